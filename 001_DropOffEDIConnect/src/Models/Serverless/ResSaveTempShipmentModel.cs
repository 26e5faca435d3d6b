/*
 * Reply to saving a temporary shipment: a status, totals of consignments and boxes, and one detail
 * row per package.
 */
using System.Collections.Generic;

namespace DropOff_EDI_Connect.Models.Serverless
{
    public class ResSaveTempShipmentModel
    {
        public StatusModel status { get; set; }
        public int totalCon { get; set; }
        public int totalBox { get; set; }
        public List<ResSaveTempShipmentDetail> shipmentDetail { get; set; }
    }

    public class ResSaveTempShipmentDetail
    {
        public int id { get; set; }
        public string consignmentNo { get; set; }
        public int packageNo { get; set; }
        /// <summary>
        /// dimWeight is a plain double, so a missing value reads as 0.
        /// </summary>
        public double dimWeight { get; set; }
    }
}
