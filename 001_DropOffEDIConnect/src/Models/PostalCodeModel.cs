/*
 * Holds the same four routing fields as KPartnerData, but with a bool Success in place of
 * KPartnerModel's numeric status.
 */
namespace DropOff_EDI_Connect.Models
{
    public class PostalCodeModel
    {
        public bool Success { get; set; }
        public PostalCodeValue Value { get; set; }
    }

    public class PostalCodeValue
    {
        public string Linehaul { get; set; }
        public string DelRoute { get; set; }
        public string DcCode { get; set; }
        public string PresortOption { get; set; }
    }
}
