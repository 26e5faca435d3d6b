/*
 * Plain data shapes for the drop-off flow: a first-mile booking record, a shipment lookup request,
 * a batch of cancel statuses, and a flat drop-off row. None of them carry JsonProperty attributes.
 * Newtonsoft.Json therefore writes each member under its exact C# name, mixed case and underscores
 * included, and reads incoming keys against those names. No type here has behaviour; callers set
 * and read the values.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace DropOff_EDI_Connect.Models.Dropoff
{
    /// <summary>
    /// estDelDate and price are non-nullable, so a booking built without them carries
    /// DateTime.MinValue and 0 rather than null.
    /// </summary>
    public class BookingFirstMileDetail
    {
        public string bookingNo { get; set; }
        public string BranchId { get; set; }
        public string consignment { get; set; }
        public string sender_name { get; set; }
        public string sender_mobile { get; set; }
        public string recipient_name { get; set; }
        public string recipient_mobile { get; set; }
        public string recipient_fulladdress { get; set; }
        public string recipient_address { get; set; }
        public string recipient_subdistrict { get; set; }
        public string recipient_district { get; set; }
        public string recipient_province { get; set; }
        public string recipient_zipcode { get; set; }
        public double price { get; set; }
        public string routeCode { get; set; }
        public string serviceCode { get; set; }
        public string linehualRoute { get; set; }
        public string dcCode { get; set; }
        public string dcZone { get; set; }
        public string batchType { get; set; }
        public DateTime estDelDate { get; set; }
    }

    public class ShipmentRequest
    {
        public string consignmentNo { get; set; }
        public string branchId { get; set; }
        public string booking { get; set; }
        public bool onTime { get; set; }
        /// <summary>
        /// Because of these initializers, a request that sets only the first four members still
        /// goes out with isGetShipmentBsd false and isSkipPos true.
        /// </summary>
        public bool isGetShipmentBsd { get; set; } = false;
        public bool isSkipPos { get; set; } = true;
    }

    public class CancelShipmentDropModel
    {
        public string branchId { get; set; }
        public List<CancelShipmentDropDetail> ConsignmentStatus { get; set; }
    }

    /// <summary>
    /// Both date members are kept as strings, so nothing here parses or checks their format;
    /// whatever text the sender supplies is passed along unchanged.
    /// </summary>
    public class CancelShipmentDropDetail
    {
        public string DC { get; set; }
        public string Tracking_DateTime { get; set; }
        public string ConsignmentNo { get; set; }
        public string StatusDate { get; set; }
        public string Status { get; set; }
    }

    /// <summary>
    /// Uses public fields instead of properties, each preset to an empty string or 0, so a fresh
    /// instance has no null text members until a caller assigns one.
    /// </summary>
    public class DropOffDetail
    {
        public string Received_No = string.Empty;
        public string ConsignmentNo = string.Empty;
        public int QTY = 0;
        public string payerid = string.Empty;
        public string PostalCode = string.Empty;
        public string Recepient_Name = string.Empty;
        public string Recipient_Address = string.Empty;
        public string Recipient_District = string.Empty;
        public string Recipient_SubDistrict = string.Empty;
        public string Recipient_Province = string.Empty;
        public string RouteCode = string.Empty;
        public string LhRoute = string.Empty;
        public string Sender_Name = string.Empty;
        public string Recepient_Mobile = string.Empty;
        public string merchant_id = string.Empty;
        public string received_type = string.Empty;
        public string refNo = string.Empty;
        public int totalPackage = 0;

    }
}
