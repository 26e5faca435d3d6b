/*
 * Reply carrying one closeStatus flag; a missing key leaves it false.
 */
using Newtonsoft.Json;

namespace DropOff_EDI_Connect.Models.Serverless
{
    public class GetEODAlreadyRs
    {
        [JsonProperty("closeStatus")]
        public bool CloseStatus { get; set; }
    }
}
