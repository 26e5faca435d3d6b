/*
 * Wraps a consignment detail in a success flag and an error message, and defines the package entry
 * that ConsignmentDetail lists.
 */
using Newtonsoft.Json;

namespace DropOff_EDI_Connect.Models.JalratroFriends
{
    public class ConsignmentDetailResponse
    {
        [JsonProperty("success")]
        public bool Success { get; set; }
        [JsonProperty("errorMsg")]
        public string ErrorMsg { get; set; }
        [JsonProperty("data")]
        public ConsignmentDetail Data { get; set; }
    }
    /// <summary>
    /// Only the package number is an int; weight, size and the three dimensions arrive as strings
    /// and are left unparsed.
    /// </summary>
    public class JalratroFriendPackageDetail
    {
        [JsonProperty("packageNo")]
        public int PackageNo { get; set; }
        [JsonProperty("weight")]
        public string Weight { get; set; }
        [JsonProperty("sizeId")]
        public string SizeId { get; set; }
        [JsonProperty("sizeDesc")]
        public string SizeDesc { get; set; }
        [JsonProperty("length")]
        public string Length { get; set; }
        [JsonProperty("breadth")]
        public string Breadth { get; set; }
        [JsonProperty("height")]
        public string Height { get; set; }

    }
}
