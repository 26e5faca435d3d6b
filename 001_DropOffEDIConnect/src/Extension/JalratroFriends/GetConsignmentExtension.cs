/*
 * Fills the receive grid with one batch's consignments that are waiting for drop-off. Consignments
 * already in the confirm grid and those already confirmed are skipped. The grid and the select-all
 * box are reset before the call, so a failed call leaves an empty, unchecked list. Exceptions are
 * logged only and never shown to the user.
 */
using DropOff_EDI_Connect.Common;
using DropOff_EDI_Connect.Log;
using DropOff_EDI_Connect.Models;
using DropOff_EDI_Connect.Models.JalratroFriends;
using static DropOff_EDI_Connect.Models.MasterData;
using System;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Windows.Forms;

namespace DropOff_EDI_Connect.Extension.JalratroFriends
{
	public static class GetConsignmentExtension
	{
		private static readonly ILogService _logger = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);

		public static void GetConsignment(this string Batch_No, DataGridView dgvReceive, DataGridView dgvConfirm, CheckBox chkAll)
		{
			try
			{
				Application.DoEvents();
				dgvReceive.Clear();
				chkAll.Enabled = true;
				chkAll.Checked = false;
                ApiRequestModel apiRequestModel = new ApiRequestModel
                {
                    method = HttpMethod.Get,
                    endpoint = $"external/consignment?batchNo={Batch_No}&consignmentStatusCode=dropoff_waiting",
                    baseUrl = sApiKFDetail.urlApi,
                    appId = sApiKFDetail.appId,
                    appKey = sApiKFDetail.appKey
                };
                ConsignmentResponse ResponseApi = apiRequestModel.Send<ConsignmentResponse>();
                // The Count > -1 test holds for any non-null list, so an empty batch counts as
                // success and simply adds no rows.
                bool IsSuccess = ResponseApi?.Data != null && ResponseApi?.Data?.Consignments != null && !String.IsNullOrWhiteSpace(ResponseApi.ToString()) && ResponseApi.Success && ResponseApi?.Data?.Consignments?.Count > -1;
				if (!IsSuccess)
				{
					MessageForm.vMessageOK("ไม่สามารถดึงข้อมูล Consignment ภายใน", "Batch No: " + Batch_No, "", "แจ้งเตือน", "Yes");
					return;
				}

				foreach (ConsignmentResponse.ConsignmentByBatch row in ResponseApi.Data.Consignments)
				{
					// Confirm grid column 1 holds the consignment number, as
					// CheckConsignmentDuplicate writes it; a match means the consignment was
					// already confirmed on this screen.
					var confirmedRows = dgvConfirm.Rows.Cast<DataGridViewRow>().Where(x => Convert.ToString(x.Cells[1].Value) == row.ConsignmentNo);
					if (confirmedRows.Count() < 1)
					{
						// Rows carrying status dropoff_confirmed are skipped, even though the
						// query asked for dropoff_waiting.
						if (row.StatusCode == "dropoff_confirmed")
						{
							continue;
						}
						var PrintLabel = row.PrintStatusCode?.ToUpper() ?? string.Empty;
						// MDE in any letter case, the code PrintLicensePlate records after
						// printing, becomes the printed text that CheckConsignmentDuplicate looks
						// for; a null or different code leaves the column blank.
						var tmpPrintLabel = PrintLabel == "MDE" ? "พิมพ์แล้ว" : "";
						// Column order: unchecked box, running number, reference, consignment,
						// sender, receiver, print status, service code.
						dgvReceive.Rows.Add(false, dgvReceive.RowCount + 1, row.RefNo, row.ConsignmentNo, row.SenderName, row.ReceiverName, tmpPrintLabel, row.ServiceCode);
					}
				}
				dgvReceive.Refresh();
			}
			catch (Exception ex)
			{
				_logger.Fatal(ex, MethodBase.GetCurrentMethod().Name + "()");
			}
		}
	}
}
