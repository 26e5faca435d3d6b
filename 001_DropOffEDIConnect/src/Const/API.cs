/*
 * Holds relative endpoint paths as string constants in four classes: paths under external/ for
 * consignment batches and consignments, and paths for drop-off, master-data and end-of-day calls.
 * Paths containing {0} or {1} are composite format strings that callers fill with
 * string.Format-style calls, arguments in placeholder order.
 */
namespace DropOff_EDI_Connect.Const
{
    public class JalratroFriendsEndPoint
    {
        /// <summary>
        /// Both lookups fix the status filter to dropoff_waiting, and only the keyword or batch
        /// number varies. string.Format inserts it without URL encoding, so a keyword "A B" yields
        /// keyword=A B.
        /// </summary>
        public const string getBatch = "external/consignment-batch?keyword={0}&batchStatusCode=dropoff_waiting";
        public const string getConsignment = "external/consignment?batchNo={0}&consignmentStatusCode=dropoff_waiting";
        public const string getConsignmentDetail = "external/consignment/{0}";
        public const string updateStatus = "external/consignment/update/status";
        public const string updatePrintLabel = "external/consignment/update/print-label";
    }

    public class ServerlessDropOffEndPoint
    {
        public const string getShipment = "DropOff/GetShipment";
        public const string createShipment = "DropOff/Shipment";
        /// <summary>
        /// There are two placeholders: string.Format(printLicencePlate, "x", "y") gives
        /// "Print/PrintLicencePlateDropOff/x?consignmentNo=y".
        /// </summary>
        public const string printLicencePlate = "Print/PrintLicencePlateDropOff/{0}?consignmentNo={1}";
        public const string printReceivedDropOff = "Print/PrintReceivedDropOff/{0}?receivedNo={1}";
        public const string saveTempShipment = "DropOff/SaveTempShipment";
        public const string saveReceived = "DropOff/SaveReceivedV2";
        public const string updateWeightToShipment = "DropOff/UpdateWeightToShipment";
        public const string getShipmentNotWeight = "DropOff/GetShipmentNotWeight";
        public const string getTempShipmentDetail = "DropOff/GetTempShipmentDetail/{0}?userId={1}";
        public const string getShipmentKF = "DropOff/get-shipment-kf";
        public const string login = "DropOff/Login";
        public const string getConDropAlready = "DropOff/ConDropAlready";
        public const string getReceipt = "DropOff/GetReceipt/{0}";
        /// <summary>
        /// This has the same member name as JalratroFriendsEndPoint.getConsignment but a different
        /// path and one placeholder, so only the class name tells them apart.
        /// </summary>
        public const string getConsignment = "DropOff/GetConsignment/{0}";
        public const string getPasswordDropoff = "Account/GetPasswordDropoff/{0}";
        public const string saveReceivedByConsignment = "DropOff/SaveReceivedByConsignment";
    }

    public class ServerlessMasterDataEndPoint
    {
        public const string getProfile = "MasterData/GetProfile/{0}";
        public const string getMasterData = "MasterData/GetMasterData/{0}";
        public const string getBranchConfig = "MasterData/GetBranchConfig/{0}";
    }

    public class ServerlessEODEndPoint
    {
        public const string getEODAlready = "EOD/GetEODAlready/{0}?reportDate={1}";
    }
}
