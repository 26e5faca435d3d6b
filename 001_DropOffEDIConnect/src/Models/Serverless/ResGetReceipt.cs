/*
 * Reply bundling a status with one receipt head row and its detail rows.
 */
using DropOff_EDI_Connect.Models.Serverless.Table;
using System.Collections.Generic;

namespace DropOff_EDI_Connect.Models.Serverless
{
    public class ResGetReceipt
    {
        public StatusModel status { get; set; }
        public TbReceivedDropOffHead receiptHead { get; set; }
        public List<TbReceivedDropOffDetail> receiptDetail { get; set; }
    }
}
