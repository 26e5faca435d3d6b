/*
 * Sends a PUT to external/consignment/update/print-label with a one-entry request from
 * ConsignmentUpdateResquest. The entry carries the given status code and the default branch id. It
 * returns true only on a successful response.
 */
using DropOff_EDI_Connect.Common;
using DropOff_EDI_Connect.Log;
using DropOff_EDI_Connect.Models;
using DropOff_EDI_Connect.Models.JalratroFriends;
using static DropOff_EDI_Connect.Models.MasterData;
using System;
using System.Net.Http;
using System.Reflection;

namespace DropOff_EDI_Connect.Extension.JalratroFriends
{
	public static class UpdatePrintLabelExtension
	{
		private static readonly ILogService _logger = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);

		public static bool UpdatePrintLabel(this string Consignment, string statusCode)
		{
			try
			{
                ApiRequestModel apiRequestModel = new ApiRequestModel
                {
                    method = HttpMethod.Put,
                    endpoint = "external/consignment/update/print-label",
                    baseUrl = sApiKFDetail.urlApi,
                    appId = sApiKFDetail.appId,
                    appKey = sApiKFDetail.appKey,
                    data = Consignment.ConsignmentUpdateResquest(null, statusCode)
                };
                ConsignmentUpdateResponse ResponseApi = apiRequestModel.Send<ConsignmentUpdateResponse>();
                bool IsSuccess = ResponseApi != null && !String.IsNullOrWhiteSpace(ResponseApi.ToString()) && ResponseApi.Success;
				// A failed response shows a warning naming the consignment, while an exception is
				// only logged; both return false.
				if (!IsSuccess)
				{
					MessageForm.vMessageOK("บันทึกสถานะปริ้นไม่สำเร็จ", "Consignment :" + Consignment, "", "แจ้งเตือน", "Yes");
					return false;
				}
				return true;
			}
			catch (Exception ex)
			{
				_logger.Fatal(ex, MethodBase.GetCurrentMethod().Name + "()");
				return false;
			}
		}
	}
}
