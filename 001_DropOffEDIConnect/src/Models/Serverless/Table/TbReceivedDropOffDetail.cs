/*
 * Row shape for a received drop-off line, linked to its head by ReceivedNo.
 */
using System;

namespace DropOff_EDI_Connect.Models.Serverless.Table
{
    public class TbReceivedDropOffDetail
    {
        public string ReceivedNo { get; set; }
        public string ConsignmentNo { get; set; }
        /// <summary>
        /// Qty, IsCanceled and CanceledDate are nullable, so null stays distinct from 0 or false.
        /// </summary>
        public int? Qty { get; set; }
        public string PayerId { get; set; }
        public string RecepientMobile { get; set; }
        public string RecepientName { get; set; }
        public string SenderName { get; set; }
        public string MerchantId { get; set; }
        public bool? IsCanceled { get; set; }
        public DateTime? CanceledDate { get; set; }
    }
}
