/*
 * Fetches one consignment's detail with a GET to external/consignment/{number} on the sApiKFDetail
 * service. The detail is converted into a ConsignmentConvertModel through ConvertConsigntoShipment
 * and ConvertConsigntoPackage.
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
	public static class GetConsignmentDetailExtension
	{
		private static readonly ILogService _logger = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);

		public static ConsignmentConvertModel GetConsignmentDetail(this string Consignment)
		{
			try
			{
                ApiRequestModel apiRequestModel = new ApiRequestModel
                {
                    method = HttpMethod.Get,
                    endpoint = $"external/consignment/{Consignment}",
                    baseUrl = sApiKFDetail.urlApi,
                    appId = sApiKFDetail.appId,
                    appKey = sApiKFDetail.appKey
                };
                ConsignmentDetailResponse ResponseApi = apiRequestModel.Send<ConsignmentDetailResponse>();
                // A null response, null Data, blank ToString text or false Success returns null
                // with no message. A thrown exception is logged as fatal and also returns null, so
                // callers cannot tell the two cases apart.
                bool IsSuccess = ResponseApi?.Data != null && !String.IsNullOrWhiteSpace(ResponseApi.ToString()) && ResponseApi.Success;
				if (!IsSuccess)
				{
					return null;
				}
				// Either conversion may return null on its own, so PrintLicensePlate checks both
				// parts as well as the model.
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
