/*
 * Reply to saving a receipt: info carries a result code and description, and is null when absent.
 */
namespace DropOff_EDI_Connect.Models.Dropoff
{
    public class resSaveReceivedModel
    {
        public resSaveReceivedInfo info { get; set; }
    }
    public class resSaveReceivedInfo
    {
        public string code { get; set; }
        public string desc { get; set; }
    }
}
