/*
 * Creates two plain tables, dt_Head for the shop and receipt header fields and dt_Desc for the
 * receipt lines, which the two properties fetch from Tables by name. Unlike DS_LP, neither table
 * has a typed class, so each value is reached through a column name or position.
 */
using System.Data;

namespace DropOff_EDI_Connect
{
    /// <summary>
    /// Data set of the drop-off receipt (Report\rptRecipt.rpt and rptReciptCopy.rpt). The code adds
    /// dt_Head rows by position, so the column order matters.
    /// </summary>
    public class DS_RECEIPT : DataSet
    {
        public DS_RECEIPT()
        {
            DataSetName = "DS_RECEIPT";
            DataTable head = new DataTable("dt_Head");
            head.Columns.Add("com_name", typeof(string));
            head.Columns.Add("address1", typeof(string));
            head.Columns.Add("address2", typeof(string));
            head.Columns.Add("tax_id", typeof(string));
            head.Columns.Add("telephone", typeof(string));
            head.Columns.Add("drop_head", typeof(string));
            head.Columns.Add("received_no", typeof(string));
            // receipt_date is text, so the receipt shows exactly the string the caller stores.
            // Only the two totals are int and qrcode is bytes; every other header field is text.
            head.Columns.Add("receipt_date", typeof(string));
            head.Columns.Add("tot_shipments", typeof(int));
            head.Columns.Add("tot_boxes", typeof(int));
            head.Columns.Add("user_id", typeof(string));
            head.Columns.Add("user_name", typeof(string));
            head.Columns.Add("remark", typeof(string));
            head.Columns.Add("thanks", typeof(string));
            head.Columns.Add("operating", typeof(string));
            head.Columns.Add("foot", typeof(string));
            head.Columns.Add("contact", typeof(string));
            head.Columns.Add("qrcode", typeof(byte[]));
            Tables.Add(head);

            DataTable desc = new DataTable("dt_Desc");
            // seq and qty are text, unlike the int totals in dt_Head, so sorting on seq compares
            // strings: "10" comes before "2".
            desc.Columns.Add("seq", typeof(string));
            desc.Columns.Add("consignment_no", typeof(string));
            desc.Columns.Add("qty", typeof(string));
            Tables.Add(desc);
        }

        public DataTable dt_Head
        {
            // Tables returns null for a missing name, so both properties give null rather than
            // throwing.
            get { return Tables["dt_Head"]; }
        }

        public DataTable dt_Desc
        {
            get { return Tables["dt_Desc"]; }
        }
    }
}
