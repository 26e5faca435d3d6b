/*
 * Defines the shipment shapes exchanged with the drop-off services. Shipment is a flat record of
 * public fields, and its constructor sets every string to empty, the dates to a fixed early date,
 * amounts and tot_pkg to zero, and package_detail to a new list. Newtonsoft then overwrites only
 * the keys present in the JSON, so absent keys keep those defaults while an explicit null still
 * stores null. ShipmentInfoDetail is a camel-case view of similar data with no defaults, and
 * ShipmentInfoModel groups it with status, receipt and booking details.
 */
using System;
using System.Collections.Generic;

namespace DropOff_EDI_Connect.Models.Dropoff
{
    /// <summary>
    /// Snake-case fields that Newtonsoft reads and writes under their exact names; con_no and
    /// consignment_no are separate fields and nothing here keeps them in sync.
    /// </summary>
    public class Shipment
    {
        public string branch_id;
        public string con_no;
        public string received;
        public string location;
        public string requested_date;
        /// <summary>
        /// created_date and booking_datetime are DateTime here, while DropoffShipment keeps
        /// created_date as text.
        /// </summary>
        public DateTime created_date;
        public string cust_id;
        public string consignment_no;
        public string sender_name;
        public string sender_address;
        public string sender_moo;
        public string sender_village;
        public string sender_soi;
        public string sender_road;
        public string sender_subdistrict;
        public string sender_district;
        public string sender_province;
        public string sender_zipcode;
        public string sender_mobile1;
        public string sender_mobile2;
        public string sender_telephone;
        public string sender_email;
        public string sender_contactperson;
        public string recipient_name;
        public string recipient_address;
        public string recipient_address2;
        public string recipient_moo;
        public string recipient_village;
        public string recipient_soi;
        public string recipient_road;
        public string recipient_subdistrict;
        public string recipient_district;
        public string recipient_province;
        public string recipient_zipcode;
        public string recipient_postalcodeId;
        public string recipient_mobile1;
        public string recipient_mobile2;
        public string recipient_telephone;
        public string recipient_email;
        public string recipient_contactperson;
        public string special_note;
        /// <summary>
        /// A string here, whereas DropoffShipment.booking_no is an int.
        /// </summary>
        public string booking_no;
        public DateTime booking_datetime;
        public string service_code;
        /// <summary>
        /// Nullable so that a JSON null can be stored, though the constructor starts cod_amount and
        /// declare_value at 0, not null.
        /// </summary>
        public decimal? cod_amount;
        public string cod_type;
        public int tot_pkg = 0;
        public decimal? declare_value;
        public string ref_no;
        /// <summary>
        /// picked_up_status and can_dropoff are text, not bools like DropoffShipment.picked_up.
        /// </summary>
        public string picked_up_status;
        public string payer_id;
        public string route_code;
        public string linehual_code;
        public string merchant_id;
        public string merchant_name;
        public string can_dropoff;
        public string dropoff_location;
        public string dc_code;
        public string dc_zone;
        public string batch_type;

        /// <summary>
        /// Starts as an empty, non-null list, so packages can be added without a null check unless
        /// a JSON null replaces it.
        /// </summary>
        public List<Package> package_detail = new List<Package>();

        /// <summary>
        /// Constructor assignments run after the field initializers, so the values set here decide
        /// what a new Shipment holds.
        /// </summary>
        public Shipment()
        {
            branch_id = string.Empty;
            con_no = string.Empty;
            received = string.Empty;
            location = string.Empty;
            requested_date = string.Empty;
            created_date = new DateTime(1900, 1, 1);
            cust_id = string.Empty;
            consignment_no = string.Empty;
            sender_name = string.Empty;
            sender_address = string.Empty;
            sender_moo = string.Empty;
            sender_village = string.Empty;
            sender_soi = string.Empty;
            sender_road = string.Empty;
            sender_subdistrict = string.Empty;
            sender_district = string.Empty;
            sender_province = string.Empty;
            sender_zipcode = string.Empty;
            sender_mobile1 = string.Empty;
            sender_mobile2 = string.Empty;
            sender_telephone = string.Empty;
            sender_email = string.Empty;
            sender_contactperson = string.Empty;
            recipient_name = string.Empty;
            recipient_address = string.Empty;
            recipient_address2 = string.Empty;
            recipient_moo = string.Empty;
            recipient_village = string.Empty;
            recipient_soi = string.Empty;
            recipient_road = string.Empty;
            recipient_subdistrict = string.Empty;
            recipient_district = string.Empty;
            recipient_province = string.Empty;
            recipient_zipcode = string.Empty;
            recipient_postalcodeId = string.Empty;
            recipient_mobile1 = string.Empty;
            recipient_mobile2 = string.Empty;
            recipient_telephone = string.Empty;
            recipient_email = string.Empty;
            recipient_contactperson = string.Empty;
            special_note = string.Empty;
            booking_no = string.Empty;
            booking_datetime = new DateTime(1900, 1, 1);
            service_code = string.Empty;
            cod_amount = 0;
            cod_type = string.Empty;
            tot_pkg = 0;
            declare_value = 0;
            ref_no = string.Empty;
            picked_up_status = string.Empty;
            payer_id = string.Empty;
            route_code = string.Empty;
            linehual_code = string.Empty;
            merchant_id = string.Empty;
            merchant_name = string.Empty;
            can_dropoff = string.Empty;
            dropoff_location = string.Empty;
            dc_code = string.Empty;
            dc_zone = string.Empty;
            batch_type = string.Empty;
            package_detail = new List<Package>();
        }
    }

    /// <summary>
    /// Camel-case counterpart of Shipment with no initializers: every string, nullable number and
    /// the date stay null until set. Amounts are double? here but decimal? in Shipment, so
    /// converting between them can lose decimal precision.
    /// </summary>
    public class ShipmentInfoDetail
    {
        public string custId { get; set; }
        public string consignmentNo { get; set; }
        public string senderName { get; set; } 
        public string senderAddress { get; set; }
        public string senderProvince { get; set; }
        public string senderPostalCode { get; set; }
        public string senderMobile1 { get; set; }
        public string senderMobile2 { get; set; }
        public string senderTelephone { get; set; }
        public string senderEmail { get; set; }
        public string senderContactPerson { get; set; }
        public string recipientName { get; set; } 
        public string recipientAddress { get; set; }
        public string recipientPostalCode { get; set; }
        public string recipientPostalCodeId { get; set; }
        public string recipientMobile1 { get; set; }
        public string recipientMobile2 { get; set; }
        public string recipientTelephone { get; set; }
        public string recipientEmail { get; set; }
        public string recipientContactPerson { get; set; }
        public string recipientSubDistrict { get; set; }
        public string recipientDistrict { get; set; } 
        public string recipientProvince { get; set; }
        public string specialNote { get; set; }
        public string serviceCode { get; set; }
        public double? codAmount { get; set; } 
        public string codType { get; set; } 
        /// <summary>
        /// A plain int that defaults to 0, unlike the nullable numbers around it.
        /// </summary>
        public int totalPackage { get; set; } 
        public double? declareValue { get; set; } 
        public string refNo { get; set; } 
        public string payerId { get; set; } 
        public string routeCode { get; set; } 
        public string linehualRoute { get; set; } 
        public string merchantId { get; set; } 
        /// <summary>
        /// Nullable, so null, true and false are three distinct states, unlike the plain bool isBsd
        /// in DropoffShipment.
        /// </summary>
        public bool? isBsd { get; set; }
        public string paymentType { get; set; }
        public double? totalAmount { get; set; }
        public string dcCode { get; set; }
        public string dcZone { get; set; }
        public string batchType { get; set; }
        public DateTime? estDelDate { get; set; }
    }

    /// <summary>
    /// Groups one lookup result: status, shipment details, where it was received and any booking
    /// entries. isMDE starts false and every other member starts null, so check them before use.
    /// </summary>
    public class ShipmentInfoModel{
        public StatusModel status { get; set; }
        public bool isMDE { get; set; } = false;
        public ShipmentInfoDetail shipmentInfo { get; set; }
        public ReceivedInfoDetail receivedInfo { get; set; }
        /// <summary>
        /// Holds BookingFirstMileDetail entries and is null until assigned, not an empty list.
        /// </summary>
        public List<BookingFirstMileDetail> bookingInfo { get; set; }
    }

    /// <summary>
    /// A code and status-text pair with empty defaults; ShipmentInfoModel.status is typed
    /// StatusModel, not this class.
    /// </summary>
    public class Status
    {
        public string code = string.Empty;
        public string status = string.Empty;
    }

}
