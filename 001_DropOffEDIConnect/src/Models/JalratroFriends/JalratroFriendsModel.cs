/*
 * Request and response shapes for a batch and consignment service, keyed by JSON names through
 * JsonProperty. A keyword search returns batch numbers under batchesNo, the same key
 * ConsignmentRequest sends, so a number read from KeywordResponse fits ConsignmentRequest without
 * renaming. Consignment details arrive as ListStatusConsignment inside GetConsignmentDetail.
 * Status and print updates go out as lists of pairs, each a consignment number and an int status
 * id.
 */
using Newtonsoft.Json;
using System.Collections.Generic;


namespace DropOff_EDI_Connect.Models.JalratroFriends
{
    /// <summary>
    /// Container only: every type is nested, so refer to them as JalratroFriendsModel members.
    /// Several share names with types in ConsignmentListModel.cs but use different keys.
    /// </summary>
    public class JalratroFriendsModel
    {
        /// <summary>
        /// Holds a List of BatchesNumber under batches, where BatchResponse.DataBatch holds an
        /// array of Batch keyed batchNo. JSON bound to the wrong one of the two yields null batch
        /// numbers, because batchNo and batchesNo do not match even case-insensitively.
        /// </summary>
        public class DataBatch
        {
            [JsonProperty("batches")]
            public List<BatchesNumber> Batches { get; set; }

           
        }


       
        /// <summary>
        /// Has the same members and keys as ConsignmentNo, so either type binds the same JSON item.
        /// </summary>
        public class GetConsignment
        {
            [JsonProperty("consignmentNumber")]
            public string ConsignmentNumber { get; set; }

            [JsonProperty("refNumber")]
            public string RefNumber { get; set; }

            [JsonProperty("senderName")]
            public string SenderName { get; set; }

            [JsonProperty("receiverName")]
            public string ReceiverName { get; set; }

            /// <summary>
            /// An int id here, where ConsignmentResponse.ConsignmentByBatch keeps print status as a
            /// string code.
            /// </summary>
            [JsonProperty("printStatusId")]
            public int PrintStatusId { get; set; }
        }
        public class DataConsignment
        {
            [JsonProperty("consignments")]
            public List<GetConsignment> Consignments  { get; set; }
        }
        /// <summary>
        /// A success flag plus DataConsignment; a missing data key leaves Data null even when
        /// Success is true.
        /// </summary>
        public class GetConsignmentBybatch
        {
            [JsonProperty("success")]
            public bool Success { get; set; }


            [JsonProperty("data")]
            public DataConsignment Data { get; set; }
        }

        /// <summary>
        /// One consignment with its label fields: counts, routing, sender and recipient contacts,
        /// address parts and DC codes.
        /// </summary>
        public class ListStatusConsignment
        {
            [JsonProperty("consignmentNumber")]
            public string ConsignmentNumber { get; set; }

            /// <summary>
            /// The key is printstatusId with a lowercase s, unlike printStatusId in GetConsignment.
            /// Reading still binds through the case-insensitive fallback of Newtonsoft.Json, but
            /// writing emits the lowercase form.
            /// </summary>
            [JsonProperty("printstatusId")]
            public int PrintStatusId { get; set; }

            /// <summary>
            /// TotalPackage is an int while PackageNo is a string, so comparing the two needs a
            /// conversion.
            /// </summary>
            [JsonProperty("totalPackage")]
            public int TotalPackage { get; set; }

            [JsonProperty("packageNo")]
            public string PackageNo { get; set; }

            [JsonProperty("serviceCode")]
            public string ServiceCode { get; set; }

            [JsonProperty("postalCode")]
            public string PostalCode { get; set; }

            [JsonProperty("routeCode")]
            public string RouteCode { get; set; }

            [JsonProperty("linehualRoute")]
            public string LinehualRoute { get; set; }

            [JsonProperty("sender")]
            public string Sender { get; set; }

            [JsonProperty("recipient")]
            public string Recipient { get; set; }

            [JsonProperty("senderMobile")]
            public string SenderMobile { get; set; }


            [JsonProperty("receiptMobile")]
            public string ReceiptMobile { get; set; }

            [JsonProperty("receiptAddress")]
            public string ReceiptAddress { get; set; }

            /// <summary>
            /// These names match the receiptTumbon and receiptAmphur fields of LP and
            /// LicensePlateModel.
            /// </summary>
            [JsonProperty("receiptTumbon")]
            public string ReceiptTumbon { get; set; }

            [JsonProperty("receiptAmphur")]
            public string ReceiptAmphur { get; set; }

            [JsonProperty("receiptProvince")]
            public string ReceiptProvince { get; set; }

            [JsonProperty("dcCode")]
            public string DcCode { get; set; }

            [JsonProperty("dcZone")]
            public string DcZone { get; set; }

            [JsonProperty("batchType")]
            public string BatchType { get; set; }
            [JsonProperty("custId")]
            public string CustId { get; set; }

        }

        public class GetConsignmentDetail
        {
            [JsonProperty("success")]
            public bool Success { get; set; }

            [JsonProperty("errorMsg")]
            public string ErrorMsg { get; set; }

            [JsonProperty("data")]
            public ListStatusConsignment Data { get; set; }
        }

        /// <summary>
        /// UpdateConsignmentPrint and ConsignmentUpdate have the same two keys. UpdateConsignment
        /// and UpdateConsignmentResquest both wrap a list under consignments, each using one of the
        /// two item types.
        /// </summary>
        public class UpdateConsignmentPrint
        {
            [JsonProperty("consignmentNumber")]
            public string ConsignmentNumber { get; set; }

            [JsonProperty("statusId")]
            public int StatusId { get; set; }
        }
        public class UpdateConsignment
        {
            [JsonProperty("consignments")]
            public List<UpdateConsignmentPrint> Consignments { get; set; }
        }

        public class KeywordRequest
        {
            [JsonProperty("keyword")]
            public string Keyword { get; set; }
        }
        public class KeywordResponse
        {
            [JsonProperty("success")]
            public bool Success { get; set; }


            [JsonProperty("data")]
            public DataBatch Data { get; set; }
        }
        public class BatchesNumber
        {
            [JsonProperty("batchesNo")]
            public string BatchesNo { get; set; }
        }



        /// <summary>
        /// Sends a single batch number; an unset BatchesNo is written as a JSON null unless the
        /// serializer is set to ignore nulls.
        /// </summary>
        public class ConsignmentRequest
        {
            [JsonProperty("batchesNo")]
            public string BatchesNo { get; set; }

        }
        public class ConsignmentNo
        {
            [JsonProperty("consignmentNumber")]
            public string ConsignmentNumber { get; set; }

            [JsonProperty("refNumber")]
            public string RefNumber { get; set; }

            [JsonProperty("senderName")]
            public string SenderName { get; set; }

            [JsonProperty("receiverName")]
            public string ReceiverName { get; set; }

            [JsonProperty("printStatusId")]
            public int PrintStatusId { get; set; }
        }

        /// <summary>
        /// The key here is consignmentNo, while most other types in this container use
        /// consignmentNumber, so the two are not interchangeable on the wire.
        /// </summary>
        public class ConsignmentDetailRequest
        {
            [JsonProperty("consignmentNo")]
            public string ConsignmentNo { get; set; }
        }
        //update Consignment Status
        public class UpdateConsignmentResquest
        {
            [JsonProperty("consignments")]
            public List<ConsignmentUpdate> Consignments { get; set; }
        }
        public class ConsignmentUpdate
        {
            [JsonProperty("consignmentNumber")]
            public string ConsignmentNumber { get; set; }

            [JsonProperty("statusId")]
            public int StatusId { get; set; }
        }


        /// <summary>
        /// Carries only a success flag, so a failed update gives no error text.
        /// </summary>
        public class UpdateConsignmentResponse
        {
            [JsonProperty("success")]
            public bool Success { get; set; }
        }

    }
}
