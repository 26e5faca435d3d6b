using System.Collections.Generic;

namespace DropOff_EDI_Connect.Models
{
    /// <summary>
    /// Body of Shipment/SaveReceived: the packages of one receipt.
    /// </summary>
    public class ShipmentToServerModel
    {
        public string branchId { get; set; }
        public string receivedNo { get; set; }
        public List<ShipmentToServerDetail> packageDetail { get; set; }
    }

    /// <summary>
    /// Names match the columns of clsDatabase.GetDetailToServerPOS, which fills it through JSON.
    /// </summary>
    public class ShipmentToServerDetail
    {
        public string consignmentNo { get; set; }
        public int packageNo { get; set; }
        public string packageType { get; set; }
        public double? packageWeight { get; set; }
        public double packageLength { get; set; }
        public double packageBreadth { get; set; }
        public double packageHeight { get; set; }
    }
}
