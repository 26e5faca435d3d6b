/*
 * Carries one booking number and branch id with a list of per-consignment details. The detail
 * names are camel-case spellings of ResBookingModelDetail's snake-case fields, such as sender_name
 * to senderName.
 */
using System.Collections.Generic;

namespace DropOff_EDI_Connect.Models.FirstMileModels
{
    /// <summary>
    /// Body of Shipment/SaveShipmentForGrab: the shipments dropped for one Grab booking.
    /// </summary>
    public class ReqSaveShipmentForGrabModel
    {
        public string bookingNo { get; set; }
        public string branchId { get; set; }
        /// <summary>
        /// Nothing here creates the list, so it stays null until a caller sets it.
        /// </summary>
        public List<ReqSaveShipmentForGrabDetail> shipmentDetail { get; set; }
    }

    public class ReqSaveShipmentForGrabDetail
    {
        public string consignmentNo { get; set; }
        public string senderName { get; set; }
        public string senderMobile { get; set; }
        public string recipientName { get; set; }
        public string recipientMobile { get; set; }
        public string recipientAddress { get; set; }
        public string recipientSubdistrict { get; set; }
        public string recipientDistrict { get; set; }
        public string recipientProvince { get; set; }
        public string recipientZipcode { get; set; }
        /// <summary>
        /// Apart from price and serviceCode, the fields from here on have no counterpart in
        /// ResBookingModelDetail, so they are filled from other data.
        /// </summary>
        public string recipientZipcodeId { get; set; }
        /// <summary>
        /// A double, like ResBookingModelDetail.price, so it copies across without conversion.
        /// </summary>
        public double price { get; set; }
        public string dropoffLocation { get; set; }
        public string receiptDropoffNo { get; set; }
        public string routeCode { get; set; }
        public string linehualRoute { get; set; }
        public string dcCode { get; set; }
        public string dcZone { get; set; }
        public string refNo { get; set; }
        public string serviceCode { get; set; }
    }
}
