/*
 * Messages for producing drop events. DropKafkaRequest presets most of its members, so a caller
 * can fill in only the consignment and package data. Its member names serialize as written, while
 * DropStatusProduceRequest maps its members to hyphenated keys.
 */
using System;
using Newtonsoft.Json;

namespace DropOff_EDI_Connect.Models.Kafka
{
    public class DropKafkaRequest
    {
        public string Consignment_No { get; set; }
        public string Consignment_Barcode { get; set; }
        public int Package_No { get; set; }
        public int Total_Package { get; set; }
        public string Delivery_Route { get; set; }
        public string Est_Del_Date { get; set; }
        public string Status_Code { get; set; } = "DROP";
        /// <summary>
        /// Read from MasterData.sProfile when the instance is constructed, so later changes to the
        /// profile do not reach an existing request.
        /// </summary>
        public string Location_DC { get; set; } = MasterData.sProfile.branchId;
        public string Route_Code { get; set; } = null;
        public string Vehicle { get; set; } = null;
        public string BatchNo { get; set; } = null;
        /// <summary>
        /// Stamped at construction in local time with the sortable "s" pattern yyyy-MM-ddTHH:mm:ss,
        /// with no offset; a request built early and sent later keeps its creation time.
        /// </summary>
        public string Tracking_Date { get; set; } = DateTime.Now.ToString("s");
        public string Tracking_By { get; set; } = "DOF_Machine";
        public string Person_Incharge { get; set; } = "DOF_Machine";
        public string Remark { get; set; } = MasterData.sProfile.branchId;
        public string Source { get; set; } = "DOF_Machine";
        public string Client_Name { get; set; } = null;
        public string Access_IP { get; set; } = null;
        public string Reference_No { get; set; } = null;
        public string Type { get; set; } = null;
        public string StationID { get; set; } = null;
        public string CLS_Type { get; set; } = null;
        public string MPOD_Route_Code { get; set; } = null;

        public string CageType { get; set; } = null;
        public string IS_DC_SIP_Con_KF { get; set; } = null;
    }
    public class DropStatusProduceRequest
    {
        /// <summary>
        /// A hyphenated key cannot be a C# name, so the attribute supplies it.
        /// </summary>
        [JsonProperty("consignment-no")]
        public string ConsignmentNo { get; set; }

        [JsonProperty("detail")]
        public string Detail { get; set; }
    }
}
