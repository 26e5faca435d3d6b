/*
 * Query model for shipment calls: branch, consignment, booking and caller identity, plus two flags
 * that default to false when unset.
 */
namespace DropOff_EDI_Connect.Models.Serverless
{
    public class ReqShipmentModel
    {
        public string branchId { get; set; }
        public bool isGetShipmentBsd { get; set; }
        public string consignmentNo { get; set; }
        public string userId { get; set; }
        public string booking { get; set; }
        public bool OnTime { get; set; }
        public string computerName { get; set; }
    }
}
