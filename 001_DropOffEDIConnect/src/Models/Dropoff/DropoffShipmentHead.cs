/*
 * Holds the header of one drop-off receipt: receipt number and date, branch and company details,
 * the user, and the shipment and box totals. Every field starts empty or zero.
 */
namespace DropOff_EDI_Connect.Models.Dropoff
{
    public class DropoffShipmentHead
    {
        public string Received_No = string.Empty;
        public string Received_Date = "";
        public string CompanyName = string.Empty;
        public string BranchID = string.Empty;
        public string BranchName = string.Empty;
        public string Address1 = string.Empty;
        public string Address2 = string.Empty;
        public string PostalCode = string.Empty;
        public string Telephone = string.Empty;
        public string TaxID = string.Empty;
        public string UserID = string.Empty;
        public string UserName = string.Empty;
        public int TotalShipment = 0;
        public int TotalBoxes = 0;
        /// <summary>
        /// These flags are ints, while DropoffShipment.isBsd is a bool.
        /// </summary>
        public int is_bsd = 0;
        public int canceled_con = 0;
        public string received_ref = string.Empty;
    }
}
