/*
 * Pairs a branch id with its cutoff time, read from the JSON keys branch_id and cutoff_time; a
 * missing or null time stays null.
 */
using Newtonsoft.Json;
using System;

namespace DropOff_EDI_Connect.Models.CutoffTime
{
    public class CutoffTimeResponse
    {
        [JsonProperty("branch_id")]
        public string BranchId { get; set; }
        [JsonProperty("cutoff_time")]
        public DateTime? CutoffTime { get; set; }
    }
}
