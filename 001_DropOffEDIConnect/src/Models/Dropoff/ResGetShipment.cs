/*
 * Reply to a shipment lookup: info holds a result code and description plus received and location
 * text, and is null when its key is absent.
 */
using Newtonsoft.Json;

namespace DropOff_EDI_Connect.Models.Dropoff
{
    public class ResGetShipment
    {
        public ResGetShipmentInfo info { get; set; }
    }

    public class ResGetShipmentInfo
    {
        public string code { set; get; }
        public string desc { set; get; }
        public string received { set; get; }
        public string location { set; get; }
    }
}
