namespace DropOff_EDI_Connect.Models
{
    /// <summary>
    /// The loyalty member taking a queue ticket; isLoyalty false means a walk-in customer.
    /// </summary>
    public class LoyaltyCustomerModel
    {
        public bool isLoyalty { get; set; }
        public string firstName { get; set; }
        public string lastName { get; set; }
        public string phone { get; set; }
        public string tier { get; set; }
    }
}
