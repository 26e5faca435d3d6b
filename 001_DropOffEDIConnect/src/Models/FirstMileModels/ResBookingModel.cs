using System.Collections.Generic;

namespace DropOff_EDI_Connect.Models.FirstMileModels
{
    /// <summary>
    /// Reply of the first-mile booking service; code "200" with error false means success.
    /// </summary>
    public class ResBookingModel
    {
        public bool error { get; set; }
        public string code { get; set; }
        public List<ResBookingModelDetail> result { get; set; }
    }

    /// <summary>
    /// One consignment of a booking.
    /// </summary>
    public class ResBookingModelDetail
    {
        public string consignment { get; set; }
        public string sender_name { get; set; }
        public string sender_mobile { get; set; }
        public string recipient_name { get; set; }
        public string recipient_mobile { get; set; }
        public string recipient_address { get; set; }
        public string recipient_subdistrict { get; set; }
        public string recipient_district { get; set; }
        public string recipient_province { get; set; }
        public string recipient_zipcode { get; set; }
        public double price { get; set; }
        public string serviceCode { get; set; }
    }
}
