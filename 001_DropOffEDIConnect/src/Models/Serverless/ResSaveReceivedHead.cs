/*
 * Head of a saved receipt: its number and date, the shipment, box and package totals, the company
 * block, and the user and branch that made it.
 */
namespace DropOff_EDI_Connect.Models.Serverless
{
    public class ResSaveReceivedHead
    {
        public string receivedNo { get; set; }
        /// <summary>
        /// receivedDate is a string, unlike the DateTime? in TbReceivedDropOffHead, so the two are
        /// not interchangeable without parsing.
        /// </summary>
        public string receivedDate { get; set; }
        public int totalShipments { get; set; }
        public int totalBoxes { get; set; }
        public int totalPackage { get; set; }
        public string payerId { get; set; }
        public string recepientPostalcode { get; set; }
        public string recepientName { get; set; }
        public string companyName { get; set; }
        public string companyAddress1 { get; set; }
        public string companyAddress2 { get; set; }
        public string companyTaxId { get; set; }
        public string companyTelephone { get; set; }
        public string userId { get; set; }
        public string userName { get; set; }
        public string branchId { get; set; }
        public bool? canceledCon { get; set; }
    }
}
