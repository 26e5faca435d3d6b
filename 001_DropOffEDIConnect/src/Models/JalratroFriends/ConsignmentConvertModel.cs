/*
 * Groups one shipment's detail with its list of packages so both pass around as a single object.
 */
using System.Collections.Generic;
using DropOff_EDI_Connect.Models.Dropoff;

namespace DropOff_EDI_Connect.Models.JalratroFriends
{
    public class ConsignmentConvertModel
    {
        public ShipmentInfoDetail shipmentInfoDetail { get; set; }
        public List<Package> packages { get; set; }
    }
}
