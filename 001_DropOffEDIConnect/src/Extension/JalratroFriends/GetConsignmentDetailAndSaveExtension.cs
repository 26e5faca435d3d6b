/*
 * Posts a branch code and consignment number to DropOff/get-shipment-kf on the sApiServerless
 * service, then converts the returned detail into shipment and package models. It returns null
 * when the response is missing, blank or unsuccessful, and when anything throws, after logging the
 * exception as fatal. Each conversion returns null on its own failure, so a non-null result can
 * still hold null parts, and callers must check the parts separately.
 */
using DropOff_EDI_Connect.Log;
using DropOff_EDI_Connect.Models;
using DropOff_EDI_Connect.Models.JalratroFriends;
using static DropOff_EDI_Connect.Models.MasterData;
using System;
using System.Net.Http;
using System.Reflection;

namespace DropOff_EDI_Connect.Extension.JalratroFriends
{
	public static class GetConsignmentDetailAndSaveExtension
	{
		private static readonly ILogService _logger = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);

		public static ConsignmentConvertModel GetConsignmentDetailAndSave(this string Consignment, string branchId)
		{
			try
			{
                ApiRequestModel apiRequestModel = new ApiRequestModel
                {
                    method = HttpMethod.Post,
                    endpoint = "DropOff/get-shipment-kf",
                    baseUrl = sApiServerless.urlApi,
                    appId = sApiServerless.appId,
                    appKey = sApiServerless.appKey,
                    data = new { branchCode = branchId, consignmentNo = Consignment }
                };
                ConsignmentDetailResponse ResponseApi = apiRequestModel.Send<ConsignmentDetailResponse>(true);
                // Data must be non-null, ToString must be non-blank and Success true; any other
                // response gives null without a message.
                bool IsSuccess = ResponseApi?.Data != null && !String.IsNullOrWhiteSpace(ResponseApi.ToString()) && ResponseApi.Success;
				if (!IsSuccess)
				{
					return null;
				}
				return new ConsignmentConvertModel
				{
					shipmentInfoDetail = ResponseApi.ConvertConsigntoShipment(),
					packages = ResponseApi.ConvertConsigntoPackage()
				};
			}
			catch (Exception ex)
			{
				_logger.Fatal(ex, MethodBase.GetCurrentMethod().Name + "()");
				return null;
			}
		}
	}
}
