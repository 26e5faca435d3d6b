/*
 * Holds relative POS web API paths as constants, plus a nested class for the Kafka sync path.
 */
using BusCom;
using DropOff_EDI_Connect.Extension;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;

namespace DropOff_EDI_Connect.Const
{
    public class POSWebEndPoint
    {
        public const string getDropoffInfo = "pos/GetDropoffInfo";
        /// <summary>
        /// Takes two positional arguments, branch id then app name, through composite-format
        /// placeholders.
        /// </summary>
        public const string getFeature = "pos/feature-setting?branch_Id={0}&app_name={1}";
        public const string updateFeature = "pos/feature-setting";
        public const string IncreaseQueue = "Queue/Increase";
        public const string getDC = "postalcode/GetDC";
        /// <summary>
        /// Uses a named {branch_id} placeholder and a leading slash, so string.Format would reject
        /// it; the placeholder text has to be replaced directly.
        /// </summary>
        public const string GetCutoffTimeHistory = "/cutoff-time?branch_id={branch_id}";
        public const string SFCloudPrint = "sf/cloud-print";

        public class Kafka
        {
            public const string syncDropStatus = "kafka/sync-drop-status";
        }
    }
}
