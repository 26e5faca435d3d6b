/*
 * Request body that names a shipment by consignment, branch and receipt number; unset values stay
 * null.
 */
namespace DropOff_EDI_Connect.Models.Dropoff
{
    public class ReqGetShipment
    {
        public string consignment_no { get; set; }
        public string branch_id { get; set; }
        public string received_no { get; set; }
    }
}
