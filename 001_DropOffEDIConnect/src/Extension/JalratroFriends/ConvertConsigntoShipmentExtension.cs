/*
 * Maps the Data section of a consignment detail response field by field onto a ShipmentInfoDetail.
 * Both the customer id and the payer id are set to the same MasterData value, upper-cased. The
 * estimated delivery date comes from GetEstDelDate on the consignment number and service code.
 * That text must match the exact pattern yyyyMMdd HH:mm:ss: eight date digits, a space, then
 * hours, minutes and seconds. A string in any other form throws, as do a null Data or a failed
 * number conversion. Each of these is logged as fatal and produces a null result rather than a
 * partly filled object.
 */
using DropOff_EDI_Connect.Extension.EstimateDelDate;
using DropOff_EDI_Connect.Log;
using DropOff_EDI_Connect.Models.Dropoff;
using DropOff_EDI_Connect.Models.JalratroFriends;
using static DropOff_EDI_Connect.Models.MasterData;
using System;
using System.Reflection;

namespace DropOff_EDI_Connect.Extension.JalratroFriends
{
	public static class ConvertConsigntoShipmentExtension
	{
		private static readonly ILogService _logger = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);

		public static ShipmentInfoDetail ConvertConsigntoShipment(this ConsignmentDetailResponse ConsignmentDetailResponse)
		{
			try
			{
				return new ShipmentInfoDetail
				{
					custId = Models.MasterData.JalratroFriends.ToUpper(),
					payerId = Models.MasterData.JalratroFriends.ToUpper(),
					consignmentNo = ConsignmentDetailResponse.Data.ConsignmentNo,
					senderName = ConsignmentDetailResponse.Data.SenderName,
					senderAddress = ConsignmentDetailResponse.Data.SenderAddress,
					senderProvince = ConsignmentDetailResponse.Data.SenderProvince,
					senderPostalCode = ConsignmentDetailResponse.Data.SenderZipcode,
					senderMobile1 = ConsignmentDetailResponse.Data.SenderMobile1,
					senderMobile2 = ConsignmentDetailResponse.Data.SenderMobile2,
					senderTelephone = ConsignmentDetailResponse.Data.SenderTelephone,
					senderEmail = ConsignmentDetailResponse.Data.SenderEmail,
					senderContactPerson = ConsignmentDetailResponse.Data.SenderContactperson,
					recipientName = ConsignmentDetailResponse.Data.RecipientName,
					recipientAddress = ConsignmentDetailResponse.Data.RecipientAddress,
					recipientSubDistrict = ConsignmentDetailResponse.Data.RecipientSubdistrict,
					recipientDistrict = ConsignmentDetailResponse.Data.RecipientDistrict,
					recipientProvince = ConsignmentDetailResponse.Data.RecipientProvince,
					recipientPostalCode = ConsignmentDetailResponse.Data.RecipientZipcode,
					recipientMobile1 = ConsignmentDetailResponse.Data.RecipientMobile1,
					recipientMobile2 = ConsignmentDetailResponse.Data.RecipientMobile2,
					recipientTelephone = ConsignmentDetailResponse.Data.RecipientTelephone,
					recipientEmail = ConsignmentDetailResponse.Data.RecipientEmail,
					recipientContactPerson = ConsignmentDetailResponse.Data.RecipientContactperson,
					serviceCode = ConsignmentDetailResponse.Data.ServiceCode,
					codAmount = Convert.ToDouble(ConsignmentDetailResponse.Data.CodAmount),
					codType = ConsignmentDetailResponse.Data.CodType,
					totalPackage = ConsignmentDetailResponse.Data.TotPkg,
					declareValue = (double)ConsignmentDetailResponse.Data.DeclareValue,
					refNo = ConsignmentDetailResponse.Data.RefNo,
					merchantId = ConsignmentDetailResponse.Data.MerchantId,
					routeCode = ConsignmentDetailResponse.Data.RouteCode,
					linehualRoute = ConsignmentDetailResponse.Data.LinehualRoute,
					dcCode = ConsignmentDetailResponse.Data.DcCode,
					dcZone = ConsignmentDetailResponse.Data.DcZone,
					batchType = ConsignmentDetailResponse.Data.BatchType,
					estDelDate = DateTime.ParseExact((ConsignmentDetailResponse.Data.ConsignmentNo).GetEstDelDate(ConsignmentDetailResponse.Data.ServiceCode), "yyyyMMdd HH:mm:ss", null)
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
