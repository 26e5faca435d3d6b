/*
 * Label and receipt data shapes for printing. StandardLP uses properties with no initializers, so
 * its unset dates read DateTime.MinValue and its unset text reads null. LP and LicensePlateModel
 * are field-based label records with defaults, so a fresh one already stands for package 1 of 1
 * with empty text. ReceivedHeadModel holds a receipt's header totals and its payer, sender,
 * recipient and branch details.
 */
namespace DropOff_EDI_Connect.Models.Print
{
   public class StandardLP
    {
        public string ConsignmentNo { get; set; }
        public string QRCode { get; set; }
        /// <summary>
        /// PackageNo and QTY have no defaults, so both read 0 until set, unlike LP's packageNo and
        /// totalPackage, which start at 1.
        /// </summary>
        public int PackageNo { get; set; }
        public int QTY { get; set; }
        public string PostalCode { get; set; }
        public string RouteCode { get; set; }
        public string ServiceCode { get; set; }
        public string LHRoute { get; set; }
        /// <summary>
        /// Weight is a double here and in LP, while JalratroFriendPackageDetail carries weight as a
        /// string, so a string weight needs parsing before it fits here.
        /// </summary>
        public double Weight { get; set; }
        public string SenderName { get; set; }
        public string RecipientName { get; set; }
        public string PackageDesc { get; set; }
        public string DimWtPackageDesc { get; set; }
        public string SenderMobile { get; set; }
        public string RecipientMobile { get; set; }
        public string RecipientAddress { get; set; }
        public string RecipientTumbon { get; set; }
        public string RecipientAmphur { get; set; }
        public string RecipientProvince { get; set; }
        /// <summary>
        /// ShipmentPriority is an int with no default, so an unset priority reads 0.
        /// </summary>
        public int ShipmentPriority { get; set; }
        public System.DateTime EstDelDate { get; set; }
        public System.DateTime CreatedDate { get; set; }
        public string SizeGroup { get; set; }
        public string ProductCode { get; set; }
        public string DCCode { get; set; }
        public string DCZone { get; set; }
        public string PresortOption { get; set; }
        public string SOPDate { get; set; }
        /// <summary>
        /// A decimal, unlike the string CodAmount of ConsignmentDetail.
        /// </summary>
        public decimal CODAmount { get; set; }
        public string PriceSchemeId { get; set; }
        public bool SFPrice { get; set; }
        public string PrintByUser { get; set; }
    }
    /// <summary>
    /// A field-based label record in which every text field starts empty rather than null.
    /// </summary>
    public class LP
    {
        public string consignmentNo = string.Empty;
        public int totalPackage = 1;
        public int packageNo = 1;
        public string serviceCode = string.Empty;
        public string postalCode = string.Empty;
        public string routeCode = string.Empty;
        public string linehualRoute = string.Empty;
        public double weight = 0;
        public string sender = string.Empty;
        public string recipient = string.Empty;
        public string package = string.Empty;
        public string custId = string.Empty;
        public string sizeId = string.Empty;
        public string sizeDesc = string.Empty;
        /// <summary>
        /// Dimensions stay strings and default to empty here, but to "0" in LicensePlateModel.
        /// </summary>
        public string dimLength = string.Empty;
        public string dimBreadth = string.Empty;
        public string dimHeight = string.Empty;
        public string branchId = string.Empty;
        public string senderMobile = string.Empty;
        public string receiptMobile = string.Empty;
        public string receiptAddress = string.Empty;
        public string receiptTumbon = string.Empty;
        public string receiptAmphur = string.Empty;
        public string receiptProvince = string.Empty;
        public string printBy = string.Empty;
        /// <summary>
        /// An int flag rather than a bool; LicensePlateModel has no presort field but adds isBsd.
        /// </summary>
        public int isPresort = 0;
        public string dcCode = string.Empty;
        public string dcZone = string.Empty;
        public string batchType = string.Empty;
        /// <summary>
        /// A fixed year-1900 value, rather than DateTime.MinValue, marks an unset estimated
        /// delivery date; code comparing against MinValue will not see it as empty.
        /// </summary>
        public System.DateTime estDelDate = new System.DateTime(1900, 1, 1);
    }
    /// <summary>
    /// Mirrors LP field for field, except that it adds the isBsd flag, lacks isPresort and defaults
    /// its dimensions to "0".
    /// </summary>
    public class LicensePlateModel
    {
        public string consignmentNo = string.Empty;
        public int totalPackage = 1;
        public int packageNo = 1;
        public string serviceCode = string.Empty;
        public string postalCode = string.Empty;
        public string routeCode = string.Empty;
        public string linehualRoute = string.Empty;
        public double weight = 0;
        public string sender = string.Empty;
        public string recipient = string.Empty;
        public string package = string.Empty;
        public string custId = string.Empty;
        public string sizeId = string.Empty;
        public string sizeDesc = string.Empty;
        public string dimLength = "0";
        public string dimBreadth = "0";
        public string dimHeight = "0";
        public string branchId = string.Empty;
        public string senderMobile = string.Empty;
        public string receiptMobile = string.Empty;
        public string receiptAddress = string.Empty;
        public string receiptTumbon = string.Empty;
        public string receiptAmphur = string.Empty;
        public string receiptProvince = string.Empty;
        public bool isBsd = false;
        public string printBy = string.Empty;
        public string dcCode = string.Empty;
        public string dcZone = string.Empty;
        public string batchType = string.Empty;
        public System.DateTime estDelDate = new System.DateTime(1900, 1, 1);
    }
    /// <summary>
    /// Counts start at 0 and canceledCon starts at false; totalShipments, totalBoxes and qty are
    /// separate counters, and none is derived from another here.
    /// </summary>
    public class ReceivedHeadModel
    {
        public string receiptDate = string.Empty;
        public int totalShipments = 0;
        public int totalBoxes = 0;
        public int qty = 0;
        public string payerId = string.Empty;
        public string postalCode = string.Empty;
        public string recepientName = string.Empty;
        public string senderName = string.Empty;
        public string companyName = string.Empty;
        public string address1 = string.Empty;
        public string address2 = string.Empty;
        public string userId = string.Empty;
        public string userName = string.Empty;
        public string taxId = string.Empty;
        public string branchId = string.Empty;
        public string telephone = string.Empty;
        public bool canceledCon = false;
    }
}
