/*
 * Row shape for one drop-off shipment keyed by consignment number, with payer, sender and
 * recipient address blocks, service and cash-on-delivery data, routing codes, status, booking and
 * receipt links, and per-step flags. Every number, date and flag is nullable, so code reading a
 * row must handle null rather than assume 0, false or a default date.
 */
using System;

namespace DropOff_EDI_Connect.Models.Serverless.Table
{
    public class TbShipmentDropOff
    {
        public string CustId { get; set; }
        public string ConsignmentNo { get; set; }
        public string PayerId { get; set; }
        public string PayerName { get; set; }
        public string PayerPrefix { get; set; }
        public string PayerAddress1 { get; set; }
        public string PayerAddress2 { get; set; }
        public string PayerZipcode { get; set; }
        public string PayerCountry { get; set; }
        public string PayerTelephone { get; set; }
        public string SenderName { get; set; }
        public string SenderAddress { get; set; }
        /// <summary>
        /// The moo fields are int? while the rest of each address is text, so a blank moo comes
        /// through as null, not as an empty string.
        /// </summary>
        public int? SenderMoo { get; set; }
        public string SenderVillage { get; set; }
        public string SenderSoi { get; set; }
        public string SenderRoad { get; set; }
        public string SenderSubdistrict { get; set; }
        public string SenderDistrict { get; set; }
        public string SenderProvince { get; set; }
        public string SenderZipcode { get; set; }
        public string SenderMobile1 { get; set; }
        public string SenderMobile2 { get; set; }
        public string SenderTelephone { get; set; }
        public string SenderEmail { get; set; }
        public string SenderContactperson { get; set; }
        public string RecipientName { get; set; }
        public string RecipientAddress { get; set; }
        public int? RecipientMoo { get; set; }
        public string RecipientVillage { get; set; }
        public string RecipientSoi { get; set; }
        public string RecipientRoad { get; set; }
        public string RecipientSubdistrict { get; set; }
        public string RecipientDistrict { get; set; }
        public string RecipientProvince { get; set; }
        public string RecipientZipcode { get; set; }
        public string RecipientPostalcodeId { get; set; }
        public string RecipientMobile1 { get; set; }
        public string RecipientMobile2 { get; set; }
        public string RecipientTelephone { get; set; }
        public string RecipientEmail { get; set; }
        public string RecipientContactperson { get; set; }
        public string CustRemark { get; set; }
        public string SpecialNote { get; set; }
        public string ServiceCode { get; set; }
        /// <summary>
        /// Money fields are decimal? so fractional amounts stay exact, and a null CodAmount differs
        /// from a zero amount.
        /// </summary>
        public decimal? CodAmount { get; set; }
        public string CodType { get; set; }
        public decimal? DeclareValue { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedDate { get; set; }
        public bool? PickedUp { get; set; }
        public DateTime? PickedUpDate { get; set; }
        public bool? ExportedMde { get; set; }
        public DateTime? ExportedMdeDate { get; set; }
        public string ActionCode { get; set; }
        public string MerchantId { get; set; }
        public string RefNo { get; set; }
        public string RefNo2 { get; set; }
        public string Route { get; set; }
        public string RouteCode { get; set; }
        public string LinehualRoute { get; set; }
        public string StatusCode { get; set; }
        public DateTime? StatusDatetime { get; set; }
        /// <summary>
        /// TotPkg, Qty and BoxWeight sit on the shipment, while per-box weight and size live in
        /// TbShipmentDropOffPackage rows that share the consignment number.
        /// </summary>
        public int? TotPkg { get; set; }
        public int? Qty { get; set; }
        public double? BoxWeight { get; set; }
        public int? Status { get; set; }
        public string ReceivedNo { get; set; }
        public string ReceivedType { get; set; }
        /// <summary>
        /// Properties here, including DropOffLoacation and LinehualRoute, carry no mapping
        /// attributes, so any binding by name depends on their exact spelling.
        /// </summary>
        public string DropOffLoacation { get; set; }
        public string GetByBranch { get; set; }
        public int? BookingNo { get; set; }
        public DateTime? BookingDatetime { get; set; }
        public string Package { get; set; }
        public string PaymentGwTransNo { get; set; }
        public decimal? TotalAmount { get; set; }
        /// <summary>
        /// The step flags from LpPrinted through IsConnon are separate nullable bools, and this
        /// class enforces no order among them.
        /// </summary>
        public bool? LpPrinted { get; set; }
        public bool? IsValidate { get; set; }
        public bool? IsSave { get; set; }
        public bool? IsMde { get; set; }
        public bool? IsConnon { get; set; }
        public DateTime? UpdatedDate { get; set; }
        public string DcCode { get; set; }
        public string DcZone { get; set; }
        public string BatchType { get; set; }
    }
}
