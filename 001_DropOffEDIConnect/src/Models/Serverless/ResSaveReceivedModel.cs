/*
 * Save reply made of a status, one head and its detail lines.
 */
using System.Collections.Generic;

namespace DropOff_EDI_Connect.Models.Serverless
{
    public class ResSaveReceivedModel
    {
        public StatusModel status { get; set; }
        public ResSaveReceivedHead  tb_ReceivedDropOffHead { get; set; }
        public List<ResSaveReceivedDetail> tb_ReceivedDropOffDetail { get; set; }
    }
}
