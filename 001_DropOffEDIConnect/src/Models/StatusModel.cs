/*
 * Status code and description carried by the serverless replies, both held as strings.
 */
namespace DropOff_EDI_Connect.Models
{
    public class StatusModel
    {
        public string statusCode { get; set; }
        public string statusDesc { get; set; }
    }
}
