/*
 * Collects relative API paths for shipment and drop-off calls as compile-time constants; none has
 * a format placeholder, so each can be used as written.
 */
namespace DropOff_EDI_Connect.Const
{
    public class DropOffEndPoint
    {
        public const string getShipment = "Shipment/GetShipment";
        /// <summary>
        /// Only this path carries a version segment; every other path here begins directly with a
        /// resource name.
        /// </summary>
        public const string createShipment = "v2/Shipment";
        public const string getShipmentAlready = "dropoff/get_shipment_already";
        public const string saveReceived = "Shipment/SaveReceived";
        public const string cancelShipmentDrop = "Shipment/CancelShipmentDrop";
        public const string updateShipmentLot = "Shipment/UpdateShipmentLot";
        public const string saveShipmentForGrab = "Shipment/SaveShipmentForGrab";
        public const string saveShipmentGrab = "DropOff/SaveShipmentGrab";

        public const string saveTempDevicesDropoff = "dropoff/SaveTempDevicesDropoff";
        public const string saveEventHistory = "EventHistory/Save";
    }
}
