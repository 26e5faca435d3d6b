/*
 * Handles a scanned consignment number against the receive grid. A matching row that is already
 * printed moves into the confirm grid; otherwise a warning dialog is shown. Rows match on the
 * confirmConsignmentNo cell compared as text, and only the first match is used.
 */
using DropOff_EDI_Connect.Common;
using System.Linq;
using System.Windows.Forms;

namespace DropOff_EDI_Connect.Extension.JalratroFriends
{
	public static class CheckConsignmentDuplicateExtension
	{
		public static void CheckConsignmentDuplicate(this string Consignment, DataGridView dgvReceive, DataGridView dgvConfirm)
		{
			var item = dgvReceive.Rows.Cast<DataGridViewRow>()
								.Where(x => System.Convert.ToString(x.Cells["confirmConsignmentNo"].Value) == Consignment)
								.Select(s => new
								{
									consignment = System.Convert.ToString(s.Cells["confirmConsignmentNo"].Value),
									serviceCode = System.Convert.ToString(s.Cells["Receive_ServiceCode"].Value),
									StatusPrint = System.Convert.ToString(s.Cells["Receive_PrintLT"].Value),
									rowIndex = s.Index
								})
								.FirstOrDefault();
			// The printed-status text tested here is the one GetConsignment writes into the print
			// column when the print status code is MDE.
			if (item != null && item.StatusPrint == "พิมพ์แล้ว")
			{
				// The new confirm row is numbered RowCount + 1, so numbering continues after the
				// rows already confirmed.
				dgvConfirm.Rows.Add(dgvConfirm.RowCount + 1, item.consignment, item.serviceCode);
				// The row index was captured in the query, so the matched row is removed from the
				// receive grid after it has been copied.
				dgvReceive.Rows.RemoveAt(item.rowIndex);
				dgvConfirm.Refresh();
                dgvReceive.Refresh();
			}
			else if (item != null && item.StatusPrint != "True")
				MessageForm.vMessageOK("กรุณาปริ้น", "ใบปะหน้า", "ก่อน", "แจ้งเตือน", "Yes");
			else
				MessageForm.vMessageOK("กรุณาสแกนให้เลข", "Consignment", "ตรงตามรายการที่ต้องนำฝาก", "แจ้งเตือน", "Yes");
		}
	}
}
