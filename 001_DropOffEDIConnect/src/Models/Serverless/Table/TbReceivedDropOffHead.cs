/*
 * Row shape for a received drop-off head: receipt identity and date, branch and company details,
 * the user, totals, type flags, cancellation data and the processing response.
 */
using System;

namespace DropOff_EDI_Connect.Models.Serverless.Table
{
    public class TbReceivedDropOffHead
    {
        public string ReceivedNo { get; set; }
        public DateTime? ReceivedDate { get; set; }
        public string BranchId { get; set; }
        public string BranchName { get; set; }
        public string CompanyName { get; set; }
        public string CompanyAddress1 { get; set; }
        public string CompanyAddress2 { get; set; }
        public string CompanyPostalcode { get; set; }
        public string CompanyTelephone { get; set; }
        public string CompanyTaxid { get; set; }
        public string UserId { get; set; }
        public string UserName { get; set; }
        /// <summary>
        /// Totals and flags are all nullable, so null stays distinct from zero or false and readers
        /// need a fallback.
        /// </summary>
        public int? TotalShipment { get; set; }
        public int? TotalBoxes { get; set; }
        public bool? IsBsd { get; set; }
        public bool? IsConnon { get; set; }
        public bool? IsCanceledCon { get; set; }
        public string ReceivedRef { get; set; }
        public bool? Canceled { get; set; }
        public string CanceledRemark { get; set; }
        public string CanceledBy { get; set; }
        public DateTime? CanceledDate { get; set; }
        /// <summary>
        /// IsProcess sits with ResponseCode and ResponseDesc, which are plain strings with no fixed
        /// set of values here.
        /// </summary>
        public bool? IsProcess { get; set; }
        public string ResponseCode { get; set; }
        public string ResponseDesc { get; set; }
    }
}
