/*
 * Request and reply for a branch queue: the request names the queue type and the customer, and the
 * reply echoes the type with an integer running id that reads 0 if the key is missing.
 */
using Newtonsoft.Json;

namespace DropOff_EDI_Connect.Models.Queue
{
    public class QueueIncreaseRequest
    {
		[JsonProperty("branchId")]
		public string BranchId { get; set; }

		[JsonProperty("type")]
		public string Type { get; set; }

		[JsonProperty("customerName")]
		public string CustomerName { get; set; }

		[JsonProperty("customerTier")]
		public string CustomerTier { get; set; }

		[JsonProperty("customerTel")]
		public string CustomerTel { get; set; }
	}

	public class QueueIncreaseResponse
    {
		[JsonProperty("type")]
		public string Type { get; set; }

		[JsonProperty("runningId")]
		public int RunningId { get; set; }
	}
}
