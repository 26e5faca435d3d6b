/*
 * Sends the status code and branch id for every consignment in a grid as one PUT to
 * external/consignment/update/status. It returns whether the service reported success.
 */
using DropOff_EDI_Connect.Common;
using DropOff_EDI_Connect.Models;
using DropOff_EDI_Connect.Models.JalratroFriends;
using static DropOff_EDI_Connect.Models.MasterData;
using System.Net.Http;
using System.Windows.Forms;

namespace DropOff_EDI_Connect.Extension.JalratroFriends
{
	public static class UpdatestatusConsignmentExtension
	{
		public static bool UpdatestatusConsignment(this DataGridView dataGrid, string statusCode, string branchId)
		{
            // There is no try/catch here, so exceptions from building or sending the request reach
            // the caller.
            ApiRequestModel apiRequestModel = new ApiRequestModel
            {
                method = HttpMethod.Put,
                endpoint = $"external/consignment/update/status",
				baseUrl = sApiKFDetail.urlApi,
				appId = sApiKFDetail.appId,
				appKey = sApiKFDetail.appKey,
                data = string.Empty.ConsignmentUpdateResquest(dataGrid, statusCode, branchId)
            };
            ConsignmentUpdateResponse ResponseApi = apiRequestModel.Send<ConsignmentUpdateResponse>();
            bool IsSuccess = ResponseApi != null && !string.IsNullOrWhiteSpace(ResponseApi.ToString()) && ResponseApi.Success;
            if (!IsSuccess)
			{
				string Consignments = "";
				foreach (DataGridViewRow row in dataGrid.Rows)
				{
					// The failure message lists every number in the grid, each followed by a
					// comma, including after the last one.
					Consignments += row.Cells[1].Value.ToString() + ",";
				}
				MessageForm.vMessageOK("บันทึกสถานะปริ้นไม่สำเร็จ", "Consignment :" + Consignments, "", "แจ้งเตือน", "Yes");
				return false;
			}
			return true;
		}
	}
}
