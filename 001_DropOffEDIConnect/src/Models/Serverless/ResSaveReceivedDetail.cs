/*
 * One line of a saved receipt as returned by the save call, keyed by consignment number.
 */
namespace DropOff_EDI_Connect.Models.Serverless
{
    public class ResSaveReceivedDetail
    {
        public string consignmentNo { get; set; }
        public string recipientName { get; set; }
        public string recipientMobile { get; set; }
        public string recepientPostalcode { get; set; }
        public string senderName { get; set; }
        public int qty { get; set; }
        public int totalPackage { get; set; }
        public string payerId { get; set; }
        public string routeCode { get; set; }
        /// <summary>
        /// canceled is nullable, so absent differs from false; canceledDate and estDeldate are
        /// strings that callers must parse themselves.
        /// </summary>
        public bool? canceled { get; set; }
        public string canceledDate { get; set; }
        public string estDeldate { get; set; }
    }
}
