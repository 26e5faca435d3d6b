/*
 * Loads the drop-off-waiting batches that match a keyword into the batch grid, then fills the
 * receive grid from the first batch through GetConsignment. All three grids are cleared and the
 * confirm and print buttons disabled first, so a failed lookup leaves an empty screen with both
 * buttons off. A failed or throwing call shows the same warning and returns, while an empty batch
 * list shows a separate notice. Only a successful load clears, focuses and enables the consignment
 * box.
 */
using DropOff_EDI_Connect.Common;
using DropOff_EDI_Connect.Log;
using System;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Windows.Forms;
using DropOff_EDI_Connect.Models;
using DropOff_EDI_Connect.Models.JalratroFriends;
using static DropOff_EDI_Connect.Models.MasterData;

namespace DropOff_EDI_Connect.Extension.JalratroFriends
{
	public static class GetBatchExtension
	{
		readonly static ILogService _logger = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);

		public static void GetBatch(this string keyword, TextBox txtConsignment, Button btnConfirm, Button btnPrint, DataGridView dgvReceive, DataGridView dgvConfirm, DataGridView dgvBatch, CheckBox chkAll)
		{
			_logger.Info($"Start : {MethodBase.GetCurrentMethod().DeclaringType}()");
			// DoEvents lets the form repaint and process pending messages after the grids are
			// cleared and before the blocking API call.
			Application.DoEvents();
			dgvBatch.Clear();
			dgvReceive.Clear();
			dgvConfirm.Clear();
			btnConfirm.Disabled();
			btnPrint.Disabled();
			try
			{
                ApiRequestModel apiRequestModel = new ApiRequestModel
                {
                    method = HttpMethod.Get,
                    endpoint = $"external/consignment-batch?keyword={keyword}&batchStatusCode=dropoff_waiting",
                    baseUrl = sApiKFDetail.urlApi,
                    appId = sApiKFDetail.appId,
                    appKey = sApiKFDetail.appKey
                };
                BatchResponse ResponseApi = apiRequestModel.Send<BatchResponse>();
                // Success requires a response object, non-null Data and Batches, non-blank
                // ToString text and a true Success flag.
                bool IsSuccess = ResponseApi?.Data != null && ResponseApi?.Data?.Batches != null && !String.IsNullOrWhiteSpace(ResponseApi.ToString()) && ResponseApi.Success;
				if (!IsSuccess)
				{
					MessageForm.vMessageOK("ไม่สามารถดึงข้อมูล", "Batch No", "ได้", "แจ้งเตือน", "Yes");
					_logger.Info($"End : {MethodBase.GetCurrentMethod().DeclaringType}()");
					return;
				}
				if (ResponseApi.Data.Batches.Count() > 0)
				{
					foreach (var row in ResponseApi.Data.Batches)
						dgvBatch.Rows.Add(dgvBatch.RowCount + 1, row.BatchNo);
				}
				else
				{
					MessageForm.vMessageOK("", "ไม่มีพัสดุที่ต้องนำส่ง", "", "แจ้งเตือน", "ตกลง");
					_logger.Info($"End : {MethodBase.GetCurrentMethod().DeclaringType}()");
					return;
				}
			}
			catch (Exception ex)
			{
				MessageForm.vMessageOK("ไม่สามารถดึงข้อมูล", "Batch No", "ได้", "แจ้งเตือน", "Yes");
				_logger.Fatal(ex, MethodBase.GetCurrentMethod().Name + "()");
				_logger.Info($"End : {MethodBase.GetCurrentMethod().DeclaringType}()");
				return;
			}
			if (dgvBatch.RowCount > 0)
			{
				dgvConfirm.Clear();
				dgvReceive.Clear();
				// Column 1 holds the batch number, and column 0 holds the running row number. Only
				// the first listed batch is loaded into the receive grid.
				dgvBatch.Rows[0].Cells[1].Value.ToString().GetConsignment(dgvReceive, dgvConfirm, chkAll);
				txtConsignment.ClearAndFocus();
				txtConsignment.Enabled = true;
				// The buttons stay disabled after the load, even though the receive grid is now
				// filled.
				btnConfirm.Disabled();
				btnPrint.Disabled();
			}
			_logger.Info($"End : {MethodBase.GetCurrentMethod().DeclaringType}()");
		}
	}
}
