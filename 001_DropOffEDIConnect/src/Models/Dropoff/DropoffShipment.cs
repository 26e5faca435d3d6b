/*
 * Holds one drop-off shipment as public fields: sender, recipient, shipment details and routing
 * codes. Every string starts empty and every number and flag starts at zero or false, so a fresh
 * instance serializes with no nulls. Newtonsoft writes the public fields under their exact names.
 */
using DropOff_EDI_Connect.Models.CutoffTime;
using System;

namespace DropOff_EDI_Connect.Models.Dropoff
{
    public class DropoffShipment
    {

        //Sender.
        public string cust_id = string.Empty;
        public string consigment_no = string.Empty;
        public string sender_name = string.Empty;
        public string sender_address = string.Empty;
        public string sender_moo = string.Empty;
        public string sender_village = string.Empty;
        public string sender_soi = string.Empty;
        public string sender_road = string.Empty;
        public string sender_subdistrict = string.Empty;
        public string sender_district = string.Empty;
        public string sender_province = string.Empty;
        public string sender_zipcode = string.Empty;
        public string sender_mobile1 = string.Empty;
        public string sender_mobile2 = string.Empty;
        public string sender_telephone = string.Empty;
        public string sender_email = string.Empty;
        public string sender_contactperson = string.Empty;

        //Recipient.
        public string recipient_name = string.Empty;
        public string recipient_address = string.Empty;
        public string recipient_address2 = string.Empty;
        public string recipient_moo = string.Empty;
        public string recipient_village = string.Empty;
        public string recipient_soi = string.Empty;
        public string recipient_road = string.Empty;
        public string recipient_subdistrict = string.Empty;
        public string recipient_district = string.Empty;
        public string recipient_province = string.Empty;
        public string recipient_zipcode = string.Empty;
        public string recipient_mobile1 = string.Empty;
        public string recipient_mobile2 = string.Empty;
        public string recipient_telephone = string.Empty;
        public string recipient_email = string.Empty;
        public string recipient_contactperson = string.Empty;
        public string special_note = string.Empty;

        //Shipment Information.
        public string service_code = string.Empty;
        /// <summary>
        /// A decimal here, while ShipmentInfoDetail.codAmount is a nullable double.
        /// </summary>
        public decimal cod_amount = 0;
        public string cod_type = string.Empty;
        /// <summary>
        /// Defaults to one package, unlike Shipment, whose tot_pkg starts at 0.
        /// </summary>
        public int tot_pkg = 1;
        /// <summary>
        /// The creation date is text here, while Shipment.created_date is a DateTime, so moving a
        /// value between them needs parsing or formatting.
        /// </summary>
        public string created_date = "";
        public decimal declare_value = 0;
        public string ref_no = string.Empty;
        /// <summary>
        /// An int here, but a string in Shipment.booking_no.
        /// </summary>
        public int booking_no = 0;
        /// <summary>
        /// Starts at a fixed early date instead of DateTime.MinValue, so an unset booking carries
        /// that date when serialized.
        /// </summary>
        public DateTime booking_datetime = new DateTime(1900, 1, 1);
        public bool picked_up = false;

        public string drop_off_location = string.Empty;
        public string payer_id = string.Empty;
        public string route_code = string.Empty;
        public string linehual_code = string.Empty;
        public string merchant_id = string.Empty;
        /// <summary>
        /// A bool here, while DropoffShipmentHead.is_bsd is an int and ShipmentInfoDetail.isBsd is
        /// a nullable bool, so values need converting between them.
        /// </summary>
        public bool isBsd = false;
        public string dc_code = string.Empty;
        public string dc_zone = string.Empty;
        public string batch_type = string.Empty;
    }
}
