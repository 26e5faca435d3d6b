/*
 * Receives one consignment's full record from a JSON payload: sender and recipient contact data,
 * service and COD terms, routing codes and the package list. Each member is bound to a camelCase
 * key through JsonProperty, so renaming a C# member does not change the wire key. The record is
 * the data part of ConsignmentDetailResponse.
 */
using System.Collections.Generic;
using DropOff_EDI_Connect.Models.Dropoff;
using Newtonsoft.Json;

namespace DropOff_EDI_Connect.Models.JalratroFriends
{
    /// <summary>
    /// Sender and recipient each carry two mobile numbers plus a telephone, an e-mail and a contact
    /// person; all are plain strings with no format check here.
    /// </summary>
    public class ConsignmentDetail
    {
        [JsonProperty("custId")]
        public string CustId { get; set; }
        [JsonProperty("consignmentNo")]
        public string ConsignmentNo { get; set; }
        [JsonProperty("senderName")]
        public string SenderName { get; set; }
        [JsonProperty("senderAddress")]
        public string SenderAddress { get; set; }
        [JsonProperty("senderProvince")]
        public string SenderProvince { get; set; }
        [JsonProperty("senderZipcode")]
        public string SenderZipcode { get; set; }
        [JsonProperty("senderMobile1")]
        public string SenderMobile1 { get; set; }
        [JsonProperty("senderMobile2")]
        public string SenderMobile2 { get; set; }
        [JsonProperty("senderTelephone")]
        public string SenderTelephone { get; set; }
        [JsonProperty("senderEmail")]
        public string SenderEmail { get; set; }
        [JsonProperty("senderContactperson")]
        public string SenderContactperson { get; set; }
        [JsonProperty("recipientName")]
        public string RecipientName { get; set; }
        [JsonProperty("recipientAddress")]
        public string RecipientAddress { get; set; }
        [JsonProperty("recipientSubdistrict")]
        public string RecipientSubdistrict { get; set; }
        [JsonProperty("recipientDistrict")]
        public string RecipientDistrict { get; set; }
        [JsonProperty("recipientProvince")]
        public string RecipientProvince { get; set; }
        [JsonProperty("recipientZipcode")]
        public string RecipientZipcode { get; set; }
        [JsonProperty("recipientMobile1")]
        public string RecipientMobile1 { get; set; }
        [JsonProperty("recipientMobile2")]
        public string RecipientMobile2 { get; set; }
        [JsonProperty("recipientTelephone")]
        public string RecipientTelephone { get; set; }
        [JsonProperty("recipientEmail")]
        public string RecipientEmail { get; set; }
        [JsonProperty("recipientContactperson")]
        public string RecipientContactperson { get; set; }
        [JsonProperty("specialNote")]
        public string SpecialNote { get; set; }
        [JsonProperty("serviceCode")]
        public string ServiceCode { get; set; }
        /// <summary>
        /// The COD amount stays text while TotPkg and DeclareValue are ints, so any numeric use of
        /// the amount needs a parse by the caller.
        /// </summary>
        [JsonProperty("codAmount")]
        public string CodAmount { get; set; }
        [JsonProperty("codType")]
        public string CodType { get; set; }
        [JsonProperty("totPkg")]
        public int TotPkg { get; set; }
        [JsonProperty("declareValue")]
        public int DeclareValue { get; set; }
        [JsonProperty("refNo")]
        public string RefNo { get; set; }
        [JsonProperty("merchantId")]
        public string MerchantId { get; set; }

        [JsonProperty("routeCode")]
        public string RouteCode { get; set; }
        /// <summary>
        /// Route and RouteCode are read from separate keys, so a payload can fill one and leave the
        /// other null.
        /// </summary>
        [JsonProperty("route")]
        public string Route { get; set; }
        [JsonProperty("linehualRoute")]
        public string LinehualRoute { get; set; }         
        [JsonProperty("dcCode")]
        public string DcCode { get; set; }
        [JsonProperty("dcZone")]
        public string DcZone { get; set; }
        [JsonProperty("batchType")]
        public string BatchType { get; set; }
        /// <summary>
        /// Print status and overall status are separate codes, both kept as strings.
        /// </summary>
        [JsonProperty("printStatusCode")]
        public string PrintStatusCode { get; set; }
        [JsonProperty("statusCode")]
        public string StatusCode { get; set; }
        /// <summary>
        /// A public field rather than a property, preset to an empty list, so when the packages key
        /// is absent the consignment still reports zero packages instead of a null list.
        /// </summary>
        [JsonProperty("packages")]
        public List<JalratroFriendPackageDetail> Packages = new List<JalratroFriendPackageDetail>();
    }
}
