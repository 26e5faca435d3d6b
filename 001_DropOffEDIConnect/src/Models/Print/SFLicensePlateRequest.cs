/*
 * Request body for a license-plate print call, serialized with Newtonsoft.Json: a request id, one
 * shipment and a list of per-package entries. The JsonProperty strings fix the wire keys, so the
 * C# properties can be renamed freely but the attribute strings cannot. Several keys differ from
 * their property: Shipment is sent as shipment_mde, DimWtPackageDesc as remark and PresortOption
 * as batch_type.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DropOff_EDI_Connect.Models.Print
{
    public class SFLicensePlateRequest
    {
		[JsonProperty("requestId")]
		public string RequestId { get; set; }

		[JsonProperty("shipment_mde")]
		public ShipmentModel Shipment { get; set; }

		[JsonProperty("package")]
		public List<PackageDetailModel> PackageDetails { get; set; }
	}

	public class PackageDetailModel
    {
		/// <summary>
		/// PackageNo and TotalPackage are plain ints, so an unset value is sent as 0 rather than
		/// left out.
		/// </summary>
		[JsonProperty("package_no")]
		public int PackageNo { get; set; }

		[JsonProperty("total_package")]
		public int TotalPackage { get; set; }

		[JsonProperty("remark")]
		public string DimWtPackageDesc { get; set; }

		[JsonProperty("weight")]
		public double Weight { get; set; }
	}

	public class ShipmentModel
    {
		[JsonProperty("consignment_no")]
		public string ConsignmentNo { get; set; }

		[JsonProperty("sender_name")]
		public string SenderName { get; set; }

		[JsonProperty("sender_mobile_no")]
		public string SenderMobileNo { get; set; }

		[JsonProperty("sender_address")]
		public string SenderAddress { get; set; }

		[JsonProperty("sender_postal_code")]
		public string SenderPostalCode { get; set; }

		[JsonProperty("sender_sub_district")]
		public string SenderSubDistrict { get; set; }

		[JsonProperty("sender_district")]
		public string SenderDistrict { get; set; }

		[JsonProperty("sender_province")]
		public string SenderProvince { get; set; }

		[JsonProperty("recipient_name")]
		public string RecipientName { get; set; }

		[JsonProperty("recipient_mobile_no")]
		public string RecipientMobileNo { get; set; }

		[JsonProperty("recipient_address")]
		public string RecipientFullAddress { get; set; }

		[JsonProperty("recipient_postal_code")]
		public string RecipientPostalCode { get; set; }

		[JsonProperty("service_code")]
		public string ServiceCode { get; set; }

		[JsonProperty("dc_code")]
		public string DCCode { get; set; }

		[JsonProperty("del_route")]
		public string DelRoute { get; set; }

		[JsonProperty("linehual_route")]
		public string LinehualRoute { get; set; }

		[JsonProperty("batch_type")]
		public string PresortOption { get; set; }

		[JsonProperty("print_by_user")]
		public string PrintByUser { get; set; }

		/// <summary>
		/// CODAmount and ShipmentPriority are non-nullable, so an unset request sends 0 and false,
		/// while a ProductList left null is sent as null under default settings.
		/// </summary>
		[JsonProperty("cod_amount")]
		public decimal CODAmount { get; set; }

		[JsonProperty("shipment_priority")]
		public bool ShipmentPriority { get; set; }

		[JsonProperty("product_list")]
		public List<string> ProductList { get; set; }
	}
}
