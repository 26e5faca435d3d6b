/*
 * Response and update shapes for listing batches, listing a batch's consignments and posting
 * consignment status changes. Each response pairs a success flag with a nested data object, so
 * callers reach the items as Data.Batches or Data.Consignments.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DropOff_EDI_Connect.Models.JalratroFriends
{
    public class BatchResponse
    {
        [JsonProperty("success")]
        public bool Success { get; set; }
        [JsonProperty("data")]
        public DataBatch Data { get; set; }
        /// <summary>
        /// Nesting keeps these names scoped to the response, so this DataBatch does not clash with
        /// JalratroFriendsModel.DataBatch.
        /// </summary>
        public class DataBatch
        {
            /// <summary>
            /// An array, unlike the List used by JalratroFriendsModel.DataBatch; a missing batches
            /// key leaves it null.
            /// </summary>
            [JsonProperty("batches")]
            public Batch[] Batches { get; set; }
        }

        public class Batch
        {
            /// <summary>
            /// The key is "batchNo", while JalratroFriendsModel.BatchesNumber uses "batchesNo".
            /// </summary>
            [JsonProperty("batchNo")]
            public string BatchNo { get; set; }
        }
    }
    public class ConsignmentResponse
    {
        [JsonProperty("success")]
        public bool Success { get; set; }
        [JsonProperty("data")]
        public DataConsignment Data { get; set; }
        public class DataConsignment
        {
            /// <summary>
            /// Left null when the consignments key is absent, so callers must check it before
            /// iterating.
            /// </summary>
            [JsonProperty("consignments")]
            public List<ConsignmentByBatch> Consignments { get; set; }
        }
        public class ConsignmentByBatch
        {
            [JsonProperty("consignmentNo")]
            public string ConsignmentNo { get; set; }
            [JsonProperty("refNo")]
            public string RefNo { get; set; }
            [JsonProperty("senderName")]
            public string SenderName { get; set; }
            [JsonProperty("receiverName")]
            public string ReceiverName { get; set; }
            [JsonProperty("statusCode")]
            public string StatusCode { get; set; }
            [JsonProperty("printStatusCode")]
            public string PrintStatusCode { get; set; }
            /// <summary>
            /// This key is PascalCase, unlike its siblings. When reading, Newtonsoft.Json falls
            /// back to a case-insensitive match, so serviceCode still binds, but writing emits
            /// ServiceCode.
            /// </summary>
            [JsonProperty("ServiceCode")]
            public string ServiceCode { get; set; }
        }
    }

    /// <summary>
    /// Reports success only, with no error text, unlike ConsignmentDetailResponse.
    /// </summary>
    public class ConsignmentUpdateResponse
    {
        [JsonProperty("success")]
        public bool Success { get; set; }
    }
    public class ConsignmentUpdateResquest
    {
        [JsonProperty("consignments")]
        public List<ConsignmentUpdate> Consignments { get; set; }
        /// <summary>
        /// Sends the status and the estimated delivery date as strings keyed by consignmentNo.
        /// JalratroFriendsModel.ConsignmentUpdate instead sends an int statusId under
        /// consignmentNumber.
        /// </summary>
        public class ConsignmentUpdate
        {
            [JsonProperty("consignmentNo")]
            public string ConsignmentNo { get; set; }
            [JsonProperty("statusCode")]
            public string StatusCode { get; set; }
            [JsonProperty("droppedLocation")]
            public string DroppedLocation { get; set; }
            [JsonProperty("estDeliveryDate")]
            public string EstDeliveryDate { get; set; }
        }
    }
}
