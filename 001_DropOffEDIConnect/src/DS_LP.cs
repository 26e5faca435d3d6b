/*
 * Builds the typed data set behind the label report. The constructor adds one
 * dt_consignmentDataTable, and the dt_consignment property finds it again by name and casts it, so
 * the name passed to the table's base constructor must stay "dt_consignment".
 */
using System.Data;

namespace DropOff_EDI_Connect
{
    /// <summary>
    /// Data set of the license plate label (Report\rptLP.rpt): one dt_consignment row per label.
    /// </summary>
    public class DS_LP : DataSet
    {
        public DS_LP()
        {
            DataSetName = "DS_LP";
            Tables.Add(new dt_consignmentDataTable());
        }

        public dt_consignmentDataTable dt_consignment
        {
            // A missing table gives null rather than an exception, because the Tables indexer
            // returns null and a cast of null succeeds.
            get { return (dt_consignmentDataTable)Tables["dt_consignment"]; }
        }

        /// <summary>
        /// QR and LP hold the QR code and linear barcode images as bytes.
        /// </summary>
        public class dt_consignmentDataTable : DataTable
        {
            public dt_consignmentDataTable() : base("dt_consignment")
            {
                // Values set on a row are converted to these column types; text that can't
                // convert, such as "abc" in pkg_no, throws.
                Columns.Add("consignment_no", typeof(string));
                Columns.Add("tot_pkg", typeof(int));
                Columns.Add("pkg_no", typeof(int));
                Columns.Add("service_code", typeof(string));
                Columns.Add("postal_code", typeof(string));
                Columns.Add("route_code", typeof(string));
                Columns.Add("QR", typeof(byte[]));
                Columns.Add("lh_route", typeof(string));
                Columns.Add("sender", typeof(string));
                Columns.Add("recipient", typeof(string));
                Columns.Add("package", typeof(string));
                Columns.Add("weight", typeof(double));
                Columns.Add("LP", typeof(byte[]));
                Columns.Add("Est_Del_Date", typeof(string));
            }

            /// <summary>
            /// DataTable's Clone and Copy use this to build the typed table, so their results still
            /// cast to dt_consignmentDataTable.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new dt_consignmentDataTable();
            }
        }
    }
}
