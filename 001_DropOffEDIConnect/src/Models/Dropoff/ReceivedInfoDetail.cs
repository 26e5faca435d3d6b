/*
 * Records where, and under which receipt, a consignment was received. Each property starts as an
 * empty string, so an unfilled instance serializes without nulls.
 */
namespace DropOff_EDI_Connect.Models.Dropoff
{
    public class ReceivedInfoDetail
    {
        public string branchId { set; get; } = string.Empty;
        public string consignmentNo { set; get; } = string.Empty;
        public string receivedNo { set; get; } = string.Empty;
        public string location { set; get; } = string.Empty;
        public string payerId { set; get; } = string.Empty;
    }
}
