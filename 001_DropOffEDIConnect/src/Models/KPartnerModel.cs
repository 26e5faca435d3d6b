namespace DropOff_EDI_Connect.Models
{
    /// <summary>
    /// success is a numeric status; 200 means data holds the routing.
    /// </summary>
    public class KPartnerModel
    {
        public int success { get; set; }
        public KPartnerData data { get; set; }
    }

    public class KPartnerData
    {
        public string lineHual { get; set; }
        public string delRoute { get; set; }
        public string dc { get; set; }
        public string presortOption { get; set; }
    }
}
