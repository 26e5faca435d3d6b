/*
 * Prints drop-off receipts and package labels for a branch. Each PrintDropoffReceipt overload
 * fills a DS_RECEIPT dataset with one header row and one description row per consignment group.
 * One overload reads the data through SQL queries keyed by the received number; the other reads an
 * already loaded ResSaveReceivedModel. Both can queue one Kafka message per package on a
 * background task, then print an original and a copy through Crystal Reports or show a preview,
 * and report failures through three ref strings. PrintLPSFCloudPrint fetches one shipment from the
 * serverless API, asks SFService for a label PDF URL and prints that PDF either in-process with
 * Spire.Pdf or through an Acrobat executable found in the registry, whose path is cached in
 * SFService.AdobeAcrobatAppPath.
 */
using BusCom;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using DropOff_EDI_Connect.Common;
using DropOff_EDI_Connect.Log;
using DropOff_EDI_Connect.Models;
using DropOff_EDI_Connect.Models.Feature;
using DropOff_EDI_Connect.Models.Kafka;
using static DropOff_EDI_Connect.Models.MasterData;
using DropOff_EDI_Connect.Models.Print;
using DropOff_EDI_Connect.Models.Serverless;
using DropOff_EDI_Connect.Services.Kafka;
using DropOff_EDI_Connect.Services.SF;
using Microsoft.Win32;
using Newtonsoft.Json;
using Spire.Pdf;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DropOff_EDI_Connect.Extension.Printer
{
    /// <summary>
    /// Static holder of the extension methods; its only state is the shared logger, and printer
    /// names, profile text and API settings are read from the static MasterData on each call.
    /// </summary>
    public static class PrintDropoffReceiptExtension
    {
        /// <summary>
        /// One file logger for the whole class, named after the declaring type; every method writes
        /// its Start, End, SQL and error lines through it.
        /// </summary>
        private static readonly ILogService _logger = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Builds and prints the receipt for receivedNo by querying the database directly. On
        /// success the three ref strings are left as the caller passed them; each failure path
        /// fills them with a title, a detail and a hint for the caller to show. The queries and the
        /// dataset are built before the try block, so an empty header query, a bad date or an
        /// unparsable number throws straight to the caller with no message strings set. sendToKafka
        /// controls only the package messages, not printing.
        /// </summary>
        public static void PrintDropoffReceipt(this string receivedNo, string branchId, string receivedType, ref string strReturnMsg1, ref string strReturnMsg2, ref string strReturnMsg3, bool sendToKafka = true)
        {
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Start");
            DBHelper dbHelper = new DBHelper();
            // The report templates are looked up under the process working directory, not the
            // executable folder, so a different working directory makes Load fail and lands in the
            // "Load report failed" branch below.
            string reportpath = $@"{Directory.GetCurrentDirectory()}\Report\";
            // Lets pending window messages run before the blocking queries start, so the calling
            // form can repaint.
            Application.DoEvents();

            string reportPathReceipt = reportpath + "rptRecipt.rpt";
            string reportCopyPathReceipt = reportpath + "rptReciptCopy.rpt";
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|reportpath: {reportPathReceipt}, reportcopypath: {reportCopyPathReceipt}");

            // The values go to the SQL as parameters. A null number becomes an empty string and
            // matches no rows.
            string safeReceivedNo = receivedNo ?? string.Empty;
            // branchId gets the same null handling; it is bound only to the profile query below.
            string safeBranchId = branchId ?? string.Empty;

            // The capacity is only a starting size; the builder grows as needed and is cleared and
            // reused for every later query.
            StringBuilder sb = new StringBuilder(105);
            sb.Clear();
            // The first query joins head to detail rows only to read the header fields from row 0;
            // because it is an inner join, a receipt with a head row but no detail rows returns
            // nothing, and Rows[0] below then throws IndexOutOfRangeException.
            sb.Append("SELECT convert(varchar,h.Received_Date,120) as ReceiptDate");
            sb.Append(",isnull(h.TotalShipment, 0) as tot_shipments");
            sb.Append(",isnull(h.TotalBoxes, 0) as tot_boxes");
            sb.Append(",d.QTY");
            sb.Append(",d.payerid");
            sb.Append(",d.PostalCode");
            sb.Append(",d.Recepient_Name");
            sb.Append(",d.Sender_Name");
            sb.Append(",h.CompanyName as com_name");
            sb.Append(",h.Address1 as address1");
            sb.Append(",(h.Address2 + ' ' + h.PostalCode) as address2");
            sb.Append(",h.UserID as [user_id]");
            sb.Append(",h.UserName as [user_name]");
            sb.Append(",h.TaxID");
            sb.Append(",h.BranchID");
            sb.Append(",h.Telephone");
            sb.Append(",h.canceled_con");
            sb.Append(",isnull(h.is_bsd,0) as is_bsd");
            sb.Append(" FROM tb_ReceivedDropOffDetail as d with(nolock)");
            sb.Append(" inner join tb_ReceivedDropOffHead as h on d.Received_No = h.Received_No");
            sb.Append(" where h.Received_No = @receivedNo");
            sb.Append(" order by d.ConsignmentNo asc");
            // Parameters are bound by OpenDataTable rather than pasted into the SQL, and the whole
            // result is serialized to the log, so large receipts produce large log entries.
            DataTable dtresult = dbHelper.OpenDataTable(sb.ToString(), "table", new System.Data.SqlClient.SqlParameter("@receivedNo", safeReceivedNo));
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|sql: {sb}");
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|sql return: {JsonConvert.SerializeObject(dtresult, Newtonsoft.Json.Formatting.Indented)}");

            // All header values come from the first row; every joined row carries the same head
            // columns, so any row would give the same values.
            string receiptDate = dtresult.Rows[0]["ReceiptDate"].ToString();
            // Convert.ToBoolean(string) accepts only the text "True" or "False" in any letter
            // case; any other text in is_bsd, such as "1", throws FormatException here.
            bool isBSD = Convert.ToBoolean(dtresult.Rows[0]["is_bsd"].ToString());

            #region Header Text
            // th-TH uses the Thai Buddhist calendar by default, so the year printed is the
            // Gregorian year plus 543 while the day, month and time stay the same.
            CultureInfo thTH = new CultureInfo("th-TH");

            // The SQL style 120 text is parsed with the current culture and re-formatted as
            // dd/MM/yyyy HH:mm in th-TH, dropping the seconds.
            receiptDate = DateTime.Parse(receiptDate).ToString("dd/MM/yyyy HH:mm", thTH);
            string company_name = dtresult.Rows[0]["com_name"].ToString();
            string cp_address1 = dtresult.Rows[0]["address1"].ToString();
            string cp_address2 = dtresult.Rows[0]["address2"].ToString();
            string cp_taxid = dtresult.Rows[0]["TaxID"].ToString();
            string cp_tel = dtresult.Rows[0]["Telephone"].ToString();
            string user_id = dtresult.Rows[0]["user_id"].ToString();
            string user_nm = dtresult.Rows[0]["user_name"].ToString();
            // int.Parse throws on an empty or non-integer value; the isnull in the SQL turns a
            // NULL total into 0 first.
            int tot_shipments = int.Parse(dtresult.Rows[0]["tot_shipments"].ToString());
            int tot_boxes = int.Parse(dtresult.Rows[0]["tot_boxes"].ToString());
            #endregion

            // ds receives exactly one dt_Head row and any number of dt_Desc rows; both reports
            // below bind to this same instance.
            DS_RECEIPT ds = new DS_RECEIPT();
            ds.dt_Head.Rows.Clear();
            ds.dt_Desc.Rows.Clear();

            #region Footer Text
            sb.Clear();
            sb.Append("SELECT operating_datetime");
            sb.Append(" FROM tb_Profile Where BranchID=@branchId");
            DataTable dtOperating = dbHelper.OpenDataTable(sb.ToString(), "tb_Profile", new System.Data.SqlClient.SqlParameter("@branchId", safeBranchId));
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|sql: {sb}");
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|sql return: {JsonConvert.SerializeObject(dtOperating, Newtonsoft.Json.Formatting.Indented)}");

            #endregion

            #region 2 ดึงข้อมูลจาก tb_receivedDropOffDetail
            // Detail query for the description lines. The left join keeps a consignment even when
            // it has no shipment row, leaving tot_pkg, route_code and est_del_date NULL and
            // therefore empty strings in the loop. The query has no ORDER BY, and the grouping
            // loop only merges consignments that come back next to each other.
            sb.Clear();
            sb.Append("select ");
            sb.Append("r.ConsignmentNo as consignmet_no,");
            sb.Append("r.Recepient_Name as recipient_name,");
            sb.Append("r.Recepient_Mobile as recipient_mobile,");
            sb.Append("r.Sender_Name,");
            sb.Append("r.QTY as qty,");
            sb.Append("d.tot_pkg,");
            sb.Append("r.payerid,");
            sb.Append("r.PostalCode,");
            sb.Append("d.route_code,");
            // Appends a fixed T22:00:00 time to the converted date text; a NULL est_del_date gives
            // NULL here under the default NULL concatenation setting, which becomes an empty
            // string in the Kafka message.
            sb.Append("Convert(varchar,d.est_del_date) + 'T22:00:00' as est_del_date,");
            sb.Append("isnull(r.canceled,0) as canceled,");
            sb.Append("convert(varchar(16),r.canceled_date,120) as canceled_date");
            sb.Append(" from tb_ReceivedDropOffDetail as r with(nolock)");
            sb.Append(" left join tb_shipment_drop_off as d  with(nolock)");
            sb.Append(" on r.ConsignmentNo = d.consignment_no");
            sb.Append(" where r.Received_No = @receivedNo");
            DataTable dtdetail = dbHelper.OpenDataTable(sb.ToString(), "desc", new System.Data.SqlClient.SqlParameter("@receivedNo", safeReceivedNo));
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|sql: {sb}");
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|sql return: {JsonConvert.SerializeObject(dtdetail, Newtonsoft.Json.Formatting.Indented)}");
            #endregion

            #region 3 ตรวจสอบยกเลิก
            // A head row with a non-empty received_ref marks the whole receipt as a cancellation
            // of that reference; the filter guarantees any returned received_ref is non-empty.
            sb.Clear();
            sb.Append("SELECT isnull(h.received_ref,'0') as received_ref");
            sb.Append(" FROM tb_ReceivedDropOffHead as h with(nolock)");
            sb.Append(" WHERE h.Received_No = @receivedNo");
            sb.Append(" AND isnull(h.received_ref,'') != ''");
            DataTable dtCheckCancel = dbHelper.OpenDataTable(sb.ToString(), "ref", new System.Data.SqlClient.SqlParameter("@receivedNo", safeReceivedNo));
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|sql: {sb}");
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|sql return: {JsonConvert.SerializeObject(dtCheckCancel, Newtonsoft.Json.Formatting.Indented)}");
            #endregion

            #region 4 ตรวจสอบประเภทการชำระ
            // Payment totals stay at 0 unless the receipt is flagged is_bsd; they are passed to
            // the report as the cash and linepay parameters.
            Double totalCash = 0;
            Double totallinePay = 0;
            if (isBSD)
            {
                sb.Clear();
                // Sums total_amount per received_type, counting only is_bsd shipments that are not
                // canceled, so canceled lines never add to the printed totals.
                sb.Append("select d.received_type, sum(isnull(d.total_amount,0)) as total_amount");
                sb.Append(" from tb_ReceivedDropOffDetail as r with(nolock)");
                sb.Append(" left join tb_shipment_drop_off as d  with(nolock)");
                sb.Append(" on r.ConsignmentNo = d.consignment_no");
                sb.Append(" where r.Received_No = @receivedNo");
                sb.Append(" and isnull(d.is_bsd,0) = 1");
                sb.Append(" and isnull(r.canceled,0) = 0");
                sb.Append(" group by d.received_type");
                DataTable dtPayment = dbHelper.OpenDataTable(sb.ToString(), "payment", new System.Data.SqlClient.SqlParameter("@receivedNo", safeReceivedNo));
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|sql: {sb}");
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|sql return: {JsonConvert.SerializeObject(dtPayment, Newtonsoft.Json.Formatting.Indented)}");

                if (dtPayment.Rows.Count > 0)
                {
                    for (int i = 0; i < dtPayment.Rows.Count; i++)
                    {
                        string record_payment = dtPayment.Rows[i]["received_type"].ToString();
                        Double record_amount = Convert.ToDouble(dtPayment.Rows[i]["total_amount"].ToString());
                        // Only CASH and LINEPAY, in any letter case, are added; other types and an
                        // empty type from the left join are ignored. Two rows whose types differ
                        // only in case are both added to the same total.
                        switch (record_payment.ToUpper())
                        {
                            case "CASH":
                                totalCash = totalCash + record_amount;
                                break;
                            case "LINEPAY":
                                totallinePay = totallinePay + record_amount;
                                break;
                        }
                    }
                }
                dtPayment.Dispose();
            }
            #endregion

            #region 5 Header ของต้นฉบับ-สำเนา
            string origin = string.Empty;
            string copy = string.Empty;
            string br_cancel_no = string.Empty;
            bool isCanceled = false;
            // When a cancel reference exists, isCanceled makes every detail line below print as
            // canceled, whatever its own canceled flag says.
            if (dtCheckCancel.Rows.Count > 0)
            {
                br_cancel_no = dtCheckCancel.Rows[0]["received_ref"].ToString();
                origin = "ต้นฉบับยกเลิกใบนำฝาก: " + br_cancel_no;
                copy = "สำเนายกเลิกใบนำฝาก: " + br_cancel_no;
                isCanceled = true;
                _logger.Error($"{MethodBase.GetCurrentMethod().Name}|ต้นฉบับยกเลิกใบนำฝาก: {br_cancel_no}" +
                            $", สำเนายกเลิกใบนำฝาก: {br_cancel_no}");
            }
            else
            {
                // The plain original and copy headings; the copy heading replaces the original one
                // in the header row before the second print.
                origin = "ต้นฉบับใบนำฝาก (Drop off)";
                copy = "สำเนาใบนำฝาก (Drop off)";
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|ต้นฉบับใบนำฝาก (Drop off): {origin}" +
                            $", สำเนาใบนำฝาก (Drop off): {copy}");
            }
            #endregion

            string thanks = "ส่งไว ส่งชัวร์ ทั่วไทย";
            string operating = "เวลาทำการ จันทร์ - เสาร์ 08:00 - 18:00";

            // The literal above is replaced by the branch profile value, so the profile alone
            // decides the printed operating hours text.
            operating = MasterData.sProfile.operatingDatetime;

            string foot = "ตรวจสอบสถานะสินค้าได้ที่ http://tracking.example/th/track/";
            string contact = "ติดต่อลูกค้าสัมพันธ์ 0-2000-0000";

            #region 6 วนลูปดึงข้อมูลเลขพัสดุ
            // Groups detail rows into numbered description rows. A new group is flushed whenever
            // the next row has a different consignment number, or at the last row. Example with
            // rows A, A, B: row 0 writes A's block, row 1 adds nothing, the change to B flushes
            // "1." with A, and row 2 writes and flushes "2." with B.
            if (dtdetail.Rows.Count > 0)
            {

                // seq numbers the description rows from 1 and becomes the "1.", "2." prefix.
                int seq = 0;
                // con_no holds the consignment number of the previous row; its starting value is
                // never compared because row 0 always takes the first branch.
                string con_no = dtdetail.Rows[0]["consignmet_no"].ToString();
                string consignment_batch_no = string.Empty;
                string consignment_batch_qty = string.Empty;

                for (int i = 0; i < dtdetail.Rows.Count; i++)
                {
                    string rec_name = string.Empty;
                    string rec_tel = string.Empty;
                    // Same True/False text rule as is_bsd; a canceled value that is not one of
                    // those two strings throws FormatException.
                    bool br_status_cancel = Convert.ToBoolean(dtdetail.Rows[i]["canceled"].ToString());
                    string br_cancel_date = dtdetail.Rows[i]["canceled_date"].ToString();
                    string consignment_no = dtdetail.Rows[i]["consignmet_no"].ToString();
                    int qty = int.Parse(dtdetail.Rows[i]["qty"].ToString());
                    // Canceled lines are always written, even when the same consignment repeats,
                    // so a repeated canceled consignment appears once per row in its group.
                    if (isCanceled || br_status_cancel)
                    {
                        // An empty cancel date, including a NULL from the SQL convert, is looked
                        // up by consignment and cancel reference; br_cancel_no is empty when only
                        // this row, not the whole receipt, is canceled.
                        if (br_cancel_date == "")
                        {
                            clsDatabase dbh = new clsDatabase();
                            br_cancel_date = dbh.getCanceledDate(consignment_no, br_cancel_no);
                        }
                        rec_name = "ยกเลิกรายการ Drop\r\n" +
                                $"เวลาที่ยกเลิก: {br_cancel_date}";
                        rec_tel = "";
                        consignment_batch_no = consignment_batch_no + consignment_no + "\r\n";
                        // The qty column gets the quantity plus eight spaces, then two line
                        // breaks, making three lines that line up with the three lines written to
                        // the number column: the consignment number and the two-line text.
                        consignment_batch_qty = consignment_batch_qty + qty.ToString() + "        \r\n";
                        consignment_batch_qty += "\r\n";
                        consignment_batch_qty += "\r\n";
                        consignment_batch_no = consignment_batch_no + rec_name + "\r\n";
                        con_no = consignment_no;
                    }
                    else
                    {
                        // Recipient name and mobile come only from the first row of a run with the
                        // same consignment number; later rows of that run add nothing to the text.
                        rec_name = dtdetail.Rows[i]["recipient_name"].ToString();
                        rec_tel = dtdetail.Rows[i]["recipient_mobile"].ToString();
                        // A row starts a new block at the first row or when its number differs
                        // from the previous row's; otherwise only con_no is updated.
                        if (i == 0 || con_no != consignment_no)
                        {
                            consignment_batch_no = consignment_batch_no + consignment_no + "\r\n";
                            consignment_batch_qty = consignment_batch_qty + qty.ToString() + "        \r\n";
                            string rec_detail = $"ผู้รับ : {rec_name}" +
                                    $"\r\nMobile : {rec_tel}";
                            consignment_batch_qty += "\r\n";
                            consignment_batch_qty += "\r\n";
                            consignment_batch_no = consignment_batch_no + rec_detail + "\r\n";
                            con_no = consignment_no;
                        }
                        else
                        {
                            con_no = consignment_no;
                        }
                    }

                    // Read per row so each Kafka task below captures its own route and date
                    // values.
                    string route_code = dtdetail.Rows[i]["route_code"].ToString();
                    string estDelDate = dtdetail.Rows[i]["est_del_date"].ToString();

                    // True while another row follows; the else-if branch is then reached only for
                    // the last row, which always flushes the open block.
                    if ((i + 1) <= dtdetail.Rows.Count - 1)
                    {
                        // Looking ahead lets a block close before the next consignment's text is
                        // appended, so each description row holds exactly one consignment.
                        string next_consignment_no = dtdetail.Rows[i + 1]["consignmet_no"].ToString();
                        if (next_consignment_no != consignment_no)
                        {
                            seq = seq + 1;
                            ds.dt_Desc.Rows.Add(new object[] { (seq.ToString() + "."), consignment_batch_no, consignment_batch_qty });
                            consignment_batch_no = "";
                            consignment_batch_qty = "";
                        }
                    }
                    else if (i == dtdetail.Rows.Count - 1)
                    {
                        seq = seq + 1;
                        ds.dt_Desc.Rows.Add(new object[] { (seq.ToString() + "."), consignment_batch_no, consignment_batch_qty });
                        consignment_batch_no = "";
                        consignment_batch_qty = "";
                    }

                    // One background task per detail row, canceled rows included, started before
                    // anything is printed; printing does not wait for the tasks, and any exception
                    // inside a task is not seen by this method.
                    if (sendToKafka)
                    {
                        #region send kafka
                        Task.Run(() =>
                        {
                            // Sends qty messages for the row, one per package; with qty 3 for
                            // consignment X on route R the barcodes are "X 1 3 R", "X 2 3 R" and
                            // "X 3 3 R". A qty of 0 sends nothing.
                            for (int p = 0; p < qty; p++)
                            {
                                // Each package carries the consignment number, its 1-based package
                                // number, the total and the route, with Est_Del_Date as the text
                                // built by the SQL above.
                                var kafkaItem = new DropKafkaRequest()
                                {
                                    Consignment_No = consignment_no,
                                    Consignment_Barcode = $"{consignment_no} {p + 1} {qty} {route_code}",
                                    Package_No = p + 1,
                                    Total_Package = qty,
                                    Delivery_Route = route_code,
                                    Est_Del_Date = estDelDate
                                };

                                var kafkaRequest = new DropStatusProduceRequest()
                                {
                                    ConsignmentNo = consignment_no,
                                    Detail = JsonConvert.SerializeObject(kafkaItem)
                                };
                                // Each message is keyed by the consignment number and carries the
                                // serialized package as Detail.
                                KafkaService.SendKafka(kafkaRequest);
                            }
                        });
                        #endregion
                    }
                }
            }
            #endregion

            // The QR code encodes "R=" followed by the received number, for example "R=ABC123".
            Byte[] qrcode = QRCodeExtension.QRcode($"R={receivedNo}");
            // DataRowCollection.Add(object[]) fills columns by position, so these 18 values must
            // follow the column order of dt_Head; the sixth value is the original heading, which
            // is later swapped for the copy heading.
            ds.dt_Head.Rows.Add(
                new Object[] { company_name
                            , cp_address1
                            , cp_address2
                            , cp_taxid
                            , cp_tel
                            , origin
                            , receivedNo
                            , receiptDate
                            , tot_shipments
                            , tot_boxes
                            , user_id
                            , user_nm
                            , "", thanks, operating, foot, contact, qrcode });

            // Declared outside the try so the finally block can dispose whichever report documents
            // were created before a failure.
            ReportDocument reportFileReceipt = null, reportCopyPrintDocument = null;
            try
            {
                // When CheckAlready fails the method returns at once and skips printing, PDF
                // export and the End log line; the finally block still runs.
                if (!MasterData.sPrinter.licensePlate.CheckAlready())
                {
                    strReturnMsg1 = "ไม่สามารถพิมพ์ใบนำฝากได้";
                    strReturnMsg2 = receivedNo;
                    strReturnMsg3 = "ตรวจสอบ Printer/พิมพ์ซ้ำที่ POS";
                    _logger.Error($"{MethodBase.GetCurrentMethod().Name}|{strReturnMsg1} {strReturnMsg2} {strReturnMsg3}");
                    return;
                }
                else if (!MasterData.sPrinter.licensePlate.CheckOnline())
                {
                    // When the printer is offline the message strings are set and nothing is
                    // printed, but the method does not return early and falls through to the
                    // finally block.
                    strReturnMsg1 = "ไม่สามารถพิมพ์ Label ได้";
                    strReturnMsg2 = "ตรวจสอบ Offline Mode";
                    strReturnMsg3 = "เครื่องปริ้นเตอร์";
                    _logger.Error($"{MethodBase.GetCurrentMethod().Name}|{strReturnMsg1} {strReturnMsg2} {strReturnMsg3}");
                }
                else
                {
                    #region print receipt

                    // A new ReportDocument per call; Load must come before SetDataSource and the
                    // parameter values, which the report reads when it is printed.
                    reportFileReceipt = new ReportDocument();

                    reportFileReceipt.Load(reportPathReceipt);
                    reportFileReceipt.SetDataSource(ds);
                    // The is_bsd parameter is passed as the text "1" or "0", not as a boolean.
                    string isBsdParam = isBSD ? "1" : "0";
                    reportFileReceipt.SetParameterValue("is_bsd", isBsdParam);
                    // Amounts use the #0.#0 pattern: at least one integer digit and always two
                    // decimals, so 12.5 becomes "12.50" and 0 becomes "0.00".
                    reportFileReceipt.SetParameterValue("cash", String.Format("{0:#0.#0}", totalCash));
                    reportFileReceipt.SetParameterValue("linepay", String.Format("{0:#0.#0}", totallinePay));

                    // Any receivedType other than exactly "PDF", including null or "pdf", prints
                    // to the receipt printer.
                    if (receivedType == "PDF")
                    {
                        //Print to PDF
                        reportFileReceipt.PrintOptions.PaperSize = PaperSize.DefaultPaperSize;
                        // The preview is modal, so the method stays here until the user closes it;
                        // no copy is printed in this mode.
                        frmPreviewPrint frmPrint = new frmPreviewPrint(reportFileReceipt);
                        frmPrint.ShowDialog();
                        // Forces a collection after the preview closes so the form's report
                        // resources are freed straight away.
                        GC.Collect();
                    }
                    else
                    {
                        //Print to Printer
                        reportFileReceipt.PrintOptions.PrinterName = MasterData.sPrinter.receipt;
                        reportFileReceipt.PrintOptions.PaperSize = PaperSize.DefaultPaperSize;
                        // One copy, not collated; a start and end page of 0 prints all pages.
                        reportFileReceipt.PrintToPrinter(1, false, 0, 0);
                        // Keeps the window responsive between the synchronous print calls.
                        Application.DoEvents();
                        _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Print original dropoff receipt no." +
                                        $"{receivedNo} to receipt printer name: {MasterData.sPrinter.receipt}");

                        // The same dataset feeds the second print, so changing drop_head in its
                        // single header row is what turns the original heading into the copy
                        // heading.
                        ds.dt_Head.Rows[0]["drop_head"] = copy;
                        // Non-BSD receipts print the copy from rptReciptCopy; is_bsd receipts
                        // reprint rptRecipt with the new heading so the cash and linepay totals
                        // appear on the copy as well.
                        if (!isBSD)
                        {
                            // The copy report gets no is_bsd, cash or linepay values; only the
                            // dataset, printer and paper size are set before printing.
                            reportCopyPrintDocument = new ReportDocument();
                            reportCopyPrintDocument.Load(reportCopyPathReceipt);
                            reportCopyPrintDocument.PrintOptions.PrinterName = MasterData.sPrinter.receipt;
                            reportCopyPrintDocument.PrintOptions.PaperSize = PaperSize.DefaultPaperSize;
                            reportCopyPrintDocument.SetDataSource(ds);
                            reportCopyPrintDocument.PrintToPrinter(1, false, 0, 0);
                            Application.DoEvents();
                            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Print copy dropoff receipt no.{receivedNo}" +
                                        $" to receipt printer name: {MasterData.sPrinter.receipt}");
                        }
                        else
                        {
                            // The data source is set again so the report reads the changed
                            // heading, and the three parameter values are given again before the
                            // second print.
                            reportFileReceipt.SetDataSource(ds);
                            reportFileReceipt.SetParameterValue("is_bsd", isBsdParam);
                            reportFileReceipt.SetParameterValue("cash", String.Format("{0:#0.#0}", totalCash));
                            reportFileReceipt.SetParameterValue("linepay", String.Format("{0:#0.#0}", totallinePay));
                            reportFileReceipt.PrintToPrinter(1, false, 0, 0);
                            Application.DoEvents();
                        }
                    }
                    #endregion

                    // Runs for both the preview and the printer paths, passing the original report
                    // document and the received number to PrintToPDF.
                    PrintToPDFExtension.PrintToPDF(reportFileReceipt, receivedNo);

                }
            }
            catch (Exception ex)
            {
                // Errors are sorted by substrings of the exception message, checked in this order;
                // the first match sets the three messages and any other error puts its message in
                // strReturnMsg1 only. These checks depend on the exact wording of the Crystal
                // Reports messages.
                if (ex.Message.Contains("Load report failed"))
                {
                    //==== Return Class Information ====
                    strReturnMsg1 = "ไม่สามารถพิมพ์ใบนำฝากได้";
                    strReturnMsg2 = receivedNo;
                    strReturnMsg3 = "ค้นหาไฟล์ CR ไม่พบ";
                    _logger.Fatal(ex, "Error: " + strReturnMsg1 + " " + strReturnMsg2 + " " + strReturnMsg3);
                    //==== Return Class Information ====

                    _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name}()");
                    _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
                }
                else if (ex.Message.Contains("Invalid printer specified"))
                {
                    //==== Return Class Information ====
                    strReturnMsg1 = "ไม่สามารถพิมพ์ใบนำฝากได้";
                    strReturnMsg2 = receivedNo;
                    strReturnMsg3 = "ตรวจสอบ Printer/พิมพ์ซ้ำที่ POS";
                    _logger.Fatal(ex, "Error: " + strReturnMsg1 + " " + strReturnMsg2 + " " + strReturnMsg3);
                    //==== Return Class Information ====

                    _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name}()");
                    _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
                }
                else if (ex.Message.Contains("The type initializer for 'CrystalDecisions.CrystalReports"))
                {
                    //**************** Return Class Information *************
                    strReturnMsg1 = "ไม่สามารถพิมพ์ใบนำฝาก " + receivedNo;
                    strReturnMsg2 = "ไฟล์ CR เปิดไม่ได้";
                    strReturnMsg3 = "ติดต่อเจ้าหน้าที่/พิมพ์ซ้ำที่ POS";
                    _logger.Fatal(ex, "Error: " + strReturnMsg1 + " " + strReturnMsg2 + " " + strReturnMsg3);
                    //==== Return Class Information End ====

                    _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name}()");
                    _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
                }
                else
                {
                    // strReturnMsg2 and strReturnMsg3 keep whatever value the caller passed in for
                    // an unmatched error.
                    strReturnMsg1 = ex.Message;
                }
                // Runs after every branch, so matched errors are logged as Fatal more than once.
                _logger.Fatal(ex, "Error: " + strReturnMsg1);
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name}()");
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
            }
            finally
            {
                // Disposing in finally releases the report engine resources on success, on an
                // early return and after a caught error.
                reportFileReceipt?.Dispose();
                reportCopyPrintDocument?.Dispose();
            }
        }

        /// <summary>
        /// Prints the same receipt from a ResSaveReceivedModel already in memory, with no database
        /// queries. Here br_cancel_no stays empty, isBSD stays false and the cash and linepay
        /// totals stay 0, so the plain headings, the rptReciptCopy copy and zero amounts are used.
        /// Cancellation is taken only from each detail's canceled flag and canceledDate, with no
        /// lookup when the date is empty.
        /// </summary>
        public static void PrintDropoffReceipt(this ResSaveReceivedModel resSaveReceivedModel, string receivedType, ref string strReturnMsg1, ref string strReturnMsg2, ref string strReturnMsg3, bool sendToKafka = true)
        {
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Start");
            // Templates are found under the working directory, as in the string overload.
            string reportpath = $@"{Directory.GetCurrentDirectory()}\Report\";
            string reportPathReceipt = reportpath + "rptRecipt.rpt";
            string reportCopyPathReceipt = reportpath + "rptReciptCopy.rpt";

            #region Header Text

            CultureInfo thTH = new CultureInfo("th-TH");

            // Parsed with the current culture before the try block; a null or unparsable
            // receivedDate throws straight to the caller.
            DateTime receivedDate = DateTime.Parse(resSaveReceivedModel.tb_ReceivedDropOffHead.receivedDate);
            var receiptDate = receivedDate.ToString("dd/MM/yyyy HH:mm", thTH);

            #endregion

            // Same one-header-row dataset layout as the string overload, so both print through the
            // same report templates.
            DS_RECEIPT ds = new DS_RECEIPT();
            ds.dt_Head.Rows.Clear();
            ds.dt_Desc.Rows.Clear();

            #region 5 Header ของต้นฉบับ-สำเนา
            string origin = string.Empty;
            string copy = string.Empty;
            string br_cancel_no = string.Empty;
            bool isCanceled = false;
            Double totalCash = 0;
            Double totallinePay = 0;
            bool isBSD = false;
            if (!string.IsNullOrWhiteSpace(br_cancel_no))
            {
                origin = "ต้นฉบับยกเลิกใบนำฝาก: " + br_cancel_no;
                copy = "สำเนายกเลิกใบนำฝาก: " + br_cancel_no;
                isCanceled = true;
                _logger.Error($"{MethodBase.GetCurrentMethod().Name}|ต้นฉบับยกเลิกใบนำฝาก: {br_cancel_no}" +
                            $", สำเนายกเลิกใบนำฝาก: {br_cancel_no}");
            }
            else
            {
                origin = "ต้นฉบับใบนำฝาก (Drop off)";
                copy = "สำเนาใบนำฝาก (Drop off)";
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|ต้นฉบับใบนำฝาก (Drop off): {origin}" +
                            $", สำเนาใบนำฝาก (Drop off): {copy}");
            }
            #endregion

            string thanks = "ส่งไว ส่งชัวร์ ทั่วไทย";
            string operating = "เวลาทำการ จันทร์ - เสาร์ 08:00 - 18:00";

            // The branch profile value replaces the literal above, as in the string overload.
            operating = MasterData.sProfile.operatingDatetime;

            string foot = "ตรวจสอบสถานะสินค้าได้ที่ http://tracking.example/th/track/";
            string contact = "ติดต่อลูกค้าสัมพันธ์ 0-2000-0000";

            // A null detail list throws here; an empty list leaves dt_Desc with no rows, sends no
            // messages and still prints the header.
            var itemCount = resSaveReceivedModel.tb_ReceivedDropOffDetail.Count;
            #region 6 วนลูปดึงข้อมูลเลขพัสดุ

            if (itemCount > 0)
            {
                #region send kafka

                // Messages are queued before batching and printing, one task for the whole list,
                // canceled details included. The package count is totalPackage, not qty as in the
                // string overload, and estDeldate is passed through as stored in the model.
                if (sendToKafka)
                {
                    Task.Run(() =>
                    {
                        foreach (var dropOffPackage in resSaveReceivedModel.tb_ReceivedDropOffDetail)
                        {
                            // For totalPackage 2 on consignment X, route R, the barcodes are "X 1
                            // 2 R" and "X 2 2 R"; a totalPackage of 0 sends nothing for that
                            // detail.
                            for (int p = 0; p < dropOffPackage.totalPackage; p++)
                            {
                                var kafkaItem = new DropKafkaRequest()
                                {
                                    Consignment_No = dropOffPackage.consignmentNo,
                                    Consignment_Barcode = $"{dropOffPackage.consignmentNo} {p + 1} {dropOffPackage.totalPackage} {dropOffPackage.routeCode}",
                                    Package_No = p + 1,
                                    Total_Package = dropOffPackage.totalPackage,
                                    Delivery_Route = dropOffPackage.routeCode,
                                    Est_Del_Date = dropOffPackage.estDeldate
                                };

                                var kafkaRequest = new DropStatusProduceRequest()
                                {
                                    ConsignmentNo = dropOffPackage.consignmentNo,
                                    Detail = JsonConvert.SerializeObject(kafkaItem)
                                };
                                KafkaService.SendKafka(kafkaRequest);
                            }
                        }
                    });
                }

                #endregion

                #region create batch

                // Same grouping as the string overload: adjacent details with equal consignment
                // numbers share one numbered description row.
                int seq = 0;
                var firstItem = resSaveReceivedModel.tb_ReceivedDropOffDetail[0];
                // The value given here never matters. The check below is skipped for i == 0, and
                // every branch reassigns previousConsignmentNo before the next row is compared.
                var previousConsignmentNo = firstItem.ToString();
                string consignmentBatchNo = string.Empty;
                string consignmentBatchQty = string.Empty;

                for (int i = 0; i < itemCount; i++)
                {
                    string rec_name = string.Empty;
                    string rec_tel = string.Empty;

                    // A null canceled flag counts as not canceled.
                    var br_status_cancel = resSaveReceivedModel.tb_ReceivedDropOffDetail[i].canceled.GetValueOrDefault(false);
                    var br_cancel_date = resSaveReceivedModel.tb_ReceivedDropOffDetail[i].canceledDate;
                    var consignment_no = resSaveReceivedModel.tb_ReceivedDropOffDetail[i].consignmentNo;
                    var qty = resSaveReceivedModel.tb_ReceivedDropOffDetail[i].qty;

                    // A canceled detail is always written with its cancel time as stored, which
                    // may be null and then prints as an empty value.
                    if (isCanceled || br_status_cancel)
                    {
                        rec_name = "ยกเลิกรายการ Drop\r\n" +
                                   $"เวลาที่ยกเลิก: {br_cancel_date}";
                        rec_tel = "";
                        consignmentBatchNo = consignmentBatchNo + consignment_no + "\r\n";
                        consignmentBatchQty = consignmentBatchQty + qty.ToString() + "        \r\n";
                        consignmentBatchQty += "\r\n";
                        consignmentBatchQty += "\r\n";
                        consignmentBatchNo = consignmentBatchNo + rec_name + "\r\n";
                        previousConsignmentNo = consignment_no;
                    }
                    else
                    {
                        rec_name = resSaveReceivedModel.tb_ReceivedDropOffDetail[i].recipientName;
                        rec_tel = resSaveReceivedModel.tb_ReceivedDropOffDetail[i].recipientMobile;
                        // Recipient text is written only for the first detail of a run with the
                        // same consignment number.
                        if (i == 0 || previousConsignmentNo != consignment_no)
                        {
                            consignmentBatchNo = consignmentBatchNo + consignment_no + "\r\n";
                            consignmentBatchQty = consignmentBatchQty + qty.ToString() + "        \r\n";
                            string rec_detail = $"ผู้รับ : {rec_name}" +
                                                $"\r\nMobile : {rec_tel}";
                            consignmentBatchQty += "\r\n";
                            consignmentBatchQty += "\r\n";
                            consignmentBatchNo = consignmentBatchNo + rec_detail + "\r\n";
                            previousConsignmentNo = consignment_no;
                        }
                        else
                        {
                            previousConsignmentNo = consignment_no;
                        }
                    }

                    // True while another detail follows; otherwise this is the last detail and the
                    // open block is flushed.
                    if ((i + 1) <= itemCount - 1)
                    {
                        string next_consignment_no = resSaveReceivedModel.tb_ReceivedDropOffDetail[i + 1].consignmentNo;
                        if (next_consignment_no != consignment_no)
                        {
                            seq = seq + 1;
                            ds.dt_Desc.Rows.Add(new object[] { (seq.ToString() + "."), consignmentBatchNo, consignmentBatchQty });
                            consignmentBatchNo = "";
                            consignmentBatchQty = "";
                        }
                    }
                    else if (i == itemCount - 1)
                    {
                        seq = seq + 1;
                        ds.dt_Desc.Rows.Add(new object[] { (seq.ToString() + "."), consignmentBatchNo, consignmentBatchQty });
                        consignmentBatchNo = "";
                        consignmentBatchQty = "";
                    }
                }

                #endregion


            }

            #endregion

            // The QR code holds "R=" plus the received number from the model head.
            Byte[] qrcode = QRCodeExtension.QRcode($"R={resSaveReceivedModel.tb_ReceivedDropOffHead.receivedNo}");
            #region Footer Text

            // The user id is printed with ",0" appended, so "U01" becomes "U01,0".
            string user_id = string.Format("{0},{1}", resSaveReceivedModel.tb_ReceivedDropOffHead.userId, 0);
            #endregion

            // Positional values in dt_Head column order, as in the string overload; the totals
            // come from the model instead of SQL.
            ds.dt_Head.Rows.Add(
                new Object[] { resSaveReceivedModel.tb_ReceivedDropOffHead.companyName
                    , resSaveReceivedModel.tb_ReceivedDropOffHead.companyAddress1
                    , resSaveReceivedModel.tb_ReceivedDropOffHead.companyAddress2
                    , resSaveReceivedModel.tb_ReceivedDropOffHead.companyTaxId
                    , resSaveReceivedModel.tb_ReceivedDropOffHead.companyTelephone
                    , origin
                    , resSaveReceivedModel.tb_ReceivedDropOffHead.receivedNo
                    , receiptDate
                    , resSaveReceivedModel.tb_ReceivedDropOffHead.totalShipments
                    , resSaveReceivedModel.tb_ReceivedDropOffHead.totalBoxes
                    , user_id
                    , resSaveReceivedModel.tb_ReceivedDropOffHead.userName
                    , "", thanks, operating, foot, contact, qrcode });

            ReportDocument reportFileReceipt = null, reportCopyPrintDocument = null;
            try
            {
                // Unlike the string overload, a failed CheckAlready does not return; it only sets
                // the messages and skips printing, and the End line is still logged.
                if (!MasterData.sPrinter.licensePlate.CheckAlready())
                {
                    strReturnMsg1 = "ไม่สามารถพิมพ์ใบนำฝากได้";
                    strReturnMsg2 = resSaveReceivedModel.tb_ReceivedDropOffHead.receivedNo;
                    strReturnMsg3 = "ตรวจสอบ Printer/พิมพ์ซ้ำที่ POS";
                    _logger.Error($"{MethodBase.GetCurrentMethod().Name}|{strReturnMsg1} {strReturnMsg2} {strReturnMsg3}");
                }
                else if (!MasterData.sPrinter.licensePlate.CheckOnline())
                {
                    // An offline printer sets the messages and skips printing.
                    strReturnMsg1 = "ไม่สามารถพิมพ์ Label ได้";
                    strReturnMsg2 = "ตรวจสอบ Offline Mode";
                    strReturnMsg3 = "เครื่องปริ้นเตอร์";
                    _logger.Error($"{MethodBase.GetCurrentMethod().Name}|{strReturnMsg1} {strReturnMsg2} {strReturnMsg3}");
                }
                else
                {
                    #region print receipt

                    // Same Load, SetDataSource and parameter order as the string overload; with
                    // isBSD false the parameters are "0", "0.00" and "0.00".
                    reportFileReceipt = new ReportDocument();
                    reportFileReceipt.Load(reportPathReceipt);
                    reportFileReceipt.SetDataSource(ds);
                    string isBsdParam = isBSD ? "1" : "0";
                    reportFileReceipt.SetParameterValue("is_bsd", isBsdParam);
                    reportFileReceipt.SetParameterValue("cash", String.Format("{0:#0.#0}", totalCash));
                    reportFileReceipt.SetParameterValue("linepay", String.Format("{0:#0.#0}", totallinePay));

                    // Only the exact text "PDF" opens the modal preview; any other value prints to
                    // the receipt printer.
                    if (receivedType == "PDF")
                    {
                        //Print to PDF
                        reportFileReceipt.PrintOptions.PaperSize = PaperSize.DefaultPaperSize;
                        frmPreviewPrint frmPrint = new frmPreviewPrint(reportFileReceipt);
                        frmPrint.ShowDialog();
                        GC.Collect();
                    }
                    else
                    {
                        //Print to Printer
                        reportFileReceipt.PrintOptions.PrinterName = MasterData.sPrinter.receipt;
                        reportFileReceipt.PrintOptions.PaperSize = PaperSize.DefaultPaperSize;
                        reportFileReceipt.PrintToPrinter(1, false, 0, 0);
                        Application.DoEvents();
                        _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Print original dropoff receipt no." +
                                    $"{resSaveReceivedModel.tb_ReceivedDropOffHead.receivedNo} to receipt printer name: {MasterData.sPrinter.receipt}");

                        // Swapping the heading in the shared dataset makes the second print show
                        // the copy heading.
                        ds.dt_Head.Rows[0]["drop_head"] = copy;
                        // With isBSD fixed at false this always prints the copy through
                        // rptReciptCopy.
                        if (!isBSD)
                        {
                            reportCopyPrintDocument = new ReportDocument();
                            reportCopyPrintDocument.Load(reportCopyPathReceipt);
                            reportCopyPrintDocument.PrintOptions.PrinterName = MasterData.sPrinter.receipt;
                            reportCopyPrintDocument.PrintOptions.PaperSize = PaperSize.DefaultPaperSize;
                            reportCopyPrintDocument.SetDataSource(ds);
                            reportCopyPrintDocument.PrintToPrinter(1, false, 0, 0);
                            Application.DoEvents();
                            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Print copy dropoff receipt no.{resSaveReceivedModel.tb_ReceivedDropOffHead.receivedNo}" +
                                        $" to receipt printer name: {MasterData.sPrinter.receipt}");
                        }
                        else
                        {
                            reportFileReceipt.SetDataSource(ds);
                            reportFileReceipt.SetParameterValue("is_bsd", isBsdParam);
                            reportFileReceipt.SetParameterValue("cash", String.Format("{0:#0.#0}", totalCash));
                            reportFileReceipt.SetParameterValue("linepay", String.Format("{0:#0.#0}", totallinePay));
                            reportFileReceipt.PrintToPrinter(1, false, 0, 0);
                            Application.DoEvents();
                        }
                    }
                    #endregion

                    // Exported for both the preview and the printer paths.
                    PrintToPDFExtension.PrintToPDF(reportFileReceipt, resSaveReceivedModel.tb_ReceivedDropOffHead.receivedNo);

                }
            }
            catch (Exception ex)
            {
                // Same message-substring sorting as the string overload, keyed by the model's
                // received number.
                if (ex.Message.Contains("Load report failed"))
                {
                    //==== Return Class Information ====
                    strReturnMsg1 = "ไม่สามารถพิมพ์ใบนำฝากได้";
                    strReturnMsg2 = resSaveReceivedModel.tb_ReceivedDropOffHead.receivedNo;
                    strReturnMsg3 = "ค้นหาไฟล์ CR ไม่พบ";
                    _logger.Fatal(ex, "Error: " + strReturnMsg1 + " " + strReturnMsg2 + " " + strReturnMsg3);
                    //==== Return Class Information ====

                    _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name}()");
                    _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
                }
                else if (ex.Message.Contains("Invalid printer specified"))
                {
                    //==== Return Class Information ====
                    strReturnMsg1 = "ไม่สามารถพิมพ์ใบนำฝากได้";
                    strReturnMsg2 = resSaveReceivedModel.tb_ReceivedDropOffHead.receivedNo;
                    strReturnMsg3 = "ตรวจสอบ Printer/พิมพ์ซ้ำที่ POS";
                    _logger.Fatal(ex, "Error: " + strReturnMsg1 + " " + strReturnMsg2 + " " + strReturnMsg3);
                    //==== Return Class Information ====

                    _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name}()");
                    _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
                }
                else if (ex.Message.Contains("The type initializer for 'CrystalDecisions.CrystalReports"))
                {
                    //**************** Return Class Information *************
                    strReturnMsg1 = "ไม่สามารถพิมพ์ใบนำฝาก " + resSaveReceivedModel.tb_ReceivedDropOffHead.receivedNo;
                    strReturnMsg2 = "ไฟล์ CR เปิดไม่ได้";
                    strReturnMsg3 = "ติดต่อเจ้าหน้าที่/พิมพ์ซ้ำที่ POS";
                    _logger.Fatal(ex, "Error: " + strReturnMsg1 + " " + strReturnMsg2 + " " + strReturnMsg3);
                    //==== Return Class Information End ====

                    _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name}()");
                    _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
                }
                else
                {
                    // Unmatched errors set only strReturnMsg1.
                    strReturnMsg1 = ex.Message;
                }
                _logger.Fatal(ex, "Error: " + strReturnMsg1);
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name}()");
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
            }
            finally
            {
                reportFileReceipt?.Dispose();
                reportCopyPrintDocument?.Dispose();
            }
            // Reached on every path except an exception thrown before the try block.
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
        }
        #region License Plate

        /// <summary>
        /// Prints the license plate label for one consignment through the cloud label service. The
        /// lookup and the object set-up run before the try block, so a failed API call, a null
        /// shipment or no matching package throws to the caller; errors after that are only logged,
        /// and an empty PDF URL shows a retry message box.
        /// </summary>
        public static void PrintLPSFCloudPrint(this string consignmentNo)
        {
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Start");
            ReportDocument reportDocument = new ReportDocument();

            // GET request for the branch from MasterData and the given consignment number, sent to
            // the serverless base URL with the app id and key.
            var apiRequestModel = new ApiRequestModel
            {
                method = HttpMethod.Get,
                endpoint = string.Format("Print/PrintLicencePlateDropOff/{0}?consignmentNo={1}", MasterData.sProfile.branchId, consignmentNo),
                baseUrl = MasterData.sApiServerless.urlApi,
                appId = MasterData.sApiServerless.appId,
                appKey = MasterData.sApiServerless.appKey
            };

            var shipment = apiRequestModel.Send<ResPrintLicensePlateModel>(true);
            // The label is built for the package whose number equals the total, so for a shipment
            // of 3 packages only package 3 is printed.
            int packageNo = shipment.tb_ShipmentDropOff.totalPackage;
            // Matches the consignment number without regard to letter case; FirstOrDefault gives
            // null when no package matches, and the first read of package below then throws
            // NullReferenceException.
            var package = shipment.tb_ShipmentDropOffPackage.Where(x => x.consignmentNo.ToUpper().Equals(consignmentNo.ToUpper()) && x.packageNo.Equals(packageNo)).FirstOrDefault();

            // Collects shipment, package and user values in one place; estDelDate falls back to
            // default(DateTime) when the shipment or its date is missing.
            var _lp = new LP
            {
                custId = shipment.tb_ShipmentDropOff.custId,
                consignmentNo = consignmentNo.ToUpper(),
                totalPackage = shipment.tb_ShipmentDropOff.totalPackage,
                packageNo = packageNo,
                serviceCode = shipment.tb_ShipmentDropOff.serviceCode,
                postalCode = shipment.tb_ShipmentDropOff.recipientPostalCode,
                routeCode = shipment.tb_ShipmentDropOff.routeCode,
                linehualRoute = shipment.tb_ShipmentDropOff.linehualRoute,
                sender = shipment.tb_ShipmentDropOff.senderName,
                recipient = shipment.tb_ShipmentDropOff.recipientName,
                estDelDate = (shipment?.tb_ShipmentDropOff?.estDelDate).GetValueOrDefault(),
                branchId = MasterData.sProfile.branchId,
                senderMobile = shipment.tb_ShipmentDropOff.senderMobile1,
                receiptMobile = shipment.tb_ShipmentDropOff.recipientMobile1,
                receiptAddress = shipment.tb_ShipmentDropOff.recipientAddress,
                receiptAmphur = shipment.tb_ShipmentDropOff.recipientDistrict,
                receiptTumbon = shipment.tb_ShipmentDropOff.recipientSubDistrict,
                receiptProvince = shipment.tb_ShipmentDropOff.recipientProvince,
                printBy = MasterData.sUser.userId,
                package = string.Empty,
                weight = Convert.ToDouble(package.dimWeight),
                sizeId = package.packageType,
                sizeDesc = package.packageDesc,
                dimBreadth = package.dimBreadth.ToString(),
                dimLength = package.dimLength.ToString(),
                dimHeight = package.dimHeight.ToString(),
                dcCode = shipment.tb_ShipmentDropOff.dcCode,
                dcZone = shipment.tb_ShipmentDropOff.dcZone,
                batchType = shipment.tb_ShipmentDropOff.batchType
            };

            try
            {
                var lpItems = new List<StandardLP>();
                // The size group comes from the first surcharge entry with the same package type;
                // a null list or no match gives an empty string.
                var sizeGroup = MasterData.RateSurcharge?
                    .Where(x => x.packageType == _lp.sizeId)
                    .FirstOrDefault()?
                    .sizeGroup ?? string.Empty;

                // The QR text follows the same "consignment package total route" layout as the
                // Kafka barcodes, for example "X 3 3 R".
                StandardLP stdItem = new StandardLP()
                {
                    ConsignmentNo = _lp.consignmentNo.ToUpper(),
                    QRCode = $"{_lp.consignmentNo.ToUpper()} {_lp.packageNo} {_lp.totalPackage} {_lp.routeCode}",
                    PackageNo = _lp.packageNo,
                    QTY = _lp.totalPackage,
                    PostalCode = _lp.postalCode,
                    RouteCode = _lp.routeCode,
                    ServiceCode = _lp.serviceCode,
                    LHRoute = _lp.linehualRoute,
                    Weight = _lp.weight,
                    SenderName = _lp.sender,
                    RecipientName = _lp.recipient,
                    PackageDesc = _lp.package,
                    DimWtPackageDesc = _lp.sizeDesc,
                    SenderMobile = _lp.senderMobile,
                    RecipientMobile = _lp.receiptMobile,
                    RecipientAddress = _lp.receiptAddress,
                    RecipientTumbon = _lp.receiptTumbon,
                    RecipientAmphur = _lp.receiptAmphur,
                    RecipientProvince = _lp.receiptProvince,
                    ShipmentPriority = 0,

                    EstDelDate = _lp.estDelDate,
                    CreatedDate = DateTime.Now,

                    /********** New fields added for NG *********/
                    SizeGroup = sizeGroup,
                    ProductCode = "",
                    DCCode = _lp.dcCode ?? "",
                    DCZone = _lp.dcZone ?? "",
                    PresortOption = "",
                    SOPDate = null,
                    CODAmount = Decimal.Zero,
                    PriceSchemeId = "",
                    SFPrice = false,
                    PrintByUser = _lp.printBy
                };

                // The list holds exactly one label, the one for the selected package.
                lpItems.Add(stdItem);

                //SF Cloud Print
                var pdfUrl = SFService.SFCloudPrintPDF(lpItems);
                // A non-empty URL is downloaded and printed; an empty or whitespace URL only shows
                // the message box, and nothing is logged.
                if (!string.IsNullOrWhiteSpace(pdfUrl))
                {
                    PrintLicensePlatePDF(pdfUrl, _lp.consignmentNo);
                }
                else
                {
                    var title = "Print Label Package Error";
                    var mark = "ไม่สามารถพิมพ์ลาเบลพัสดุดังกล่าวได้ในขณะนี้ กรุณาลองใหม่อีกครั้ง";
                    MessageForm.vMessageOK(mark, title, "", "", "Yes");
                }
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name}()");
            }

            reportDocument.Dispose();
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
        }

        /// <summary>
        /// Downloads the label PDF and prints it to the receipt printer. Download and print
        /// failures are logged and shown in a message box, never thrown.
        /// </summary>
        private static void PrintLicensePlatePDF(string pdfUrl, string consignmentNo)
        {
            try
            {
                // The same receipt printer setting is used for labels.
                var printerName = MasterData.sPrinter.receipt;

                // Spire.Pdf prints from memory when the SkipUsingAdobeAcrobat feature is active or
                // the printer name starts with "Microsoft"; every other printer goes through a
                // saved file and the Acrobat executable.
                using (WebClient webClient = new WebClient())
                {
                    //Skip using Adobe Acrobat
                    if (FeatureSettingExtensions.FeatureActive(FeatureNames.SkipUsingAdobeAcrobat) ||
                        printerName.StartsWith("Microsoft"))
                    {
                        //Get pdf document
                        byte[] pdfbytes = webClient.DownloadData(pdfUrl);
                        // Disposed by the using statement below, after PrintPdfDocument returns.
                        MemoryStream pdfConverted = new MemoryStream(pdfbytes);

                        //Print document
                        using (pdfConverted)
                            PrintPdfDocument(pdfConverted, printerName);
                    }
                    //Use Adobe Acrobat
                    else
                    {
                        // Files are saved under a fixed drive path in a folder per day, and the
                        // folder is created on the first label of that day.
                        var defaultPath = string.Format("D:\\POS\\LicenscPlatePDF\\{0:yyyy-MM-dd}\\", DateTime.Today);
                        if (!Directory.Exists(defaultPath)) Directory.CreateDirectory(defaultPath);
                        // Only the millisecond part of the current time is added, so a consignment
                        // X printed at millisecond 042 is saved as X_042.pdf; a second print at
                        // the same millisecond on the same day overwrites that file.
                        var filename = $"{consignmentNo}_{DateTime.Now.ToString("fff")}";
                        var fullFilename = $"{defaultPath}\\{filename}.pdf";

                        //Get pdf document
                        webClient.Proxy.Credentials = CredentialCache.DefaultNetworkCredentials;
                        // In this branch the proxy uses the logged-on user's network credentials
                        // before downloading to disk.
                        webClient.DownloadFile(pdfUrl, fullFilename);

                        //Print document
                        PrintUsingAdobeAcrobat(fullFilename, printerName);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name} Error: {ex.Message}");
                MessageForm.vMessageOK("ไม่สามารถพิมพ์ลาเบลพัสดุดังกล่าวได้ในขณะนี้ กรุณาลองใหม่อีกครั้ง", "Print Label Package Error", "", "", "Yes");
            }
        }

        /// <summary>
        /// Prints a PDF held in memory to printerName. Errors are logged and shown, not passed on.
        /// </summary>
        private static void PrintPdfDocument(MemoryStream memoryStream, string printerName)
        {
            // Declared outside the try so the finally block can close a document that failed
            // partway through loading or printing.
            PdfDocument pdfDocument = null;
            try
            {
                pdfDocument = new PdfDocument();
                pdfDocument.LoadFromStream(memoryStream);
                pdfDocument.PrintSettings.PrinterName = printerName;
                // Landscape is set on both the print settings and the page settings before Print
                // is called.
                pdfDocument.PrintSettings.Landscape = true;
                pdfDocument.PageSettings.Orientation = PdfPageOrientation.Landscape;
                pdfDocument.Print();
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name} Error: {ex.Message}");
                MessageForm.vMessageOK("ไม่สามารถพิมพ์ลาเบลพัสดุดังกล่าวได้ในขณะนี้ กรุณาลองใหม่อีกครั้ง", "Print Label Package Error", "", "", "Yes");
            }
            finally
            {
                // Closes the document whether or not printing succeeded; the stream itself belongs
                // to the caller.
                pdfDocument?.Close();
            }
        }

        /// <summary>
        /// Prints a saved PDF by launching the Acrobat executable with hidden-window print
        /// switches. A missing executable returns silently, and errors are only logged.
        /// </summary>
        public static void PrintUsingAdobeAcrobat(string fullFilePathForPrintProcess, string printerName)
        {
            try
            {
                // The path comes from the cache or the registry; when neither has one,
                // GetAdobeAcrobat has already offered the download prompt.
                string appPath = GetAdobeAcrobat();

                if (string.IsNullOrWhiteSpace(appPath))
                {
                    return;
                }

                // For a file D:\f.pdf and printer P1 the final arguments are: /s /h /t "D:\f.pdf"
                // "P1"; both values are quoted so spaces in paths and printer names survive.
                string printQueue = string.Format("/t \"{0}\" \"{1}\"", fullFilePathForPrintProcess, printerName);

                //Print Options
                string settings = string.Format("{0} {1} {2}", "/s", "/h", printQueue);

                // UseShellExecute with a hidden window style keeps the reader out of sight while
                // it prints.
                ProcessStartInfo printProcessInfo = new ProcessStartInfo()
                {
                    FileName = appPath,
                    Arguments = settings,
                    CreateNoWindow = true,
                    ErrorDialog = false,
                    UseShellExecute = true,
                    WindowStyle = ProcessWindowStyle.Hidden
                };

                //Print pdf
                Process printProcess = Process.Start(printProcessInfo);
                // Waits at most 7000 ms, then kills the process if it is still running, so one
                // call never blocks longer than about seven seconds.
                printProcess.WaitForExit(7000);
                if (!printProcess.HasExited)
                {
                    printProcess.Kill();
                }
                printProcess.EnableRaisingEvents = true;
                printProcess.Dispose();
            }
            catch (Exception ex)
            {
                // Launch and kill failures are only logged; the caller gets no sign that printing
                // failed.
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name} Error: {ex.Message}");
            }
        }

        /// <summary>
        /// Use for print pdf
        /// </summary>
        private static string GetAdobeAcrobat()
        {
            // Returns the cached path when one is set; otherwise it searches the registry and
            // stores the result in SFService.AdobeAcrobatAppPath. An empty result is stored too
            // but fails the cache check, so the next call searches again and may prompt again.
            try
            {
                //Search for default app
                if (!string.IsNullOrWhiteSpace(SFService.AdobeAcrobatAppPath)) return SFService.AdobeAcrobatAppPath;

                // Acrobat.exe is tried first and AcroRd32.exe only when that lookup gives nothing.
                string appPath = GetAdobeAcrobat64();

                //if not found then search for 32 bit apps directories.
                if (string.IsNullOrWhiteSpace(appPath)) appPath = GetAdobeAcrobat32();

                if (string.IsNullOrWhiteSpace(appPath))
                {
                    string title = "กรุณาติดตั้งโปรแกรม Acrobat Reader";
                    string text = "เนื่องจากไม่พบโปรแกรมดังกล่าวบนเครื่อง https://get.adobe.com/reader/";
                    // The user may open the download page; either way an empty path is returned
                    // and the label is not printed.
                    if (MessageBox.Show(text, title, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                        Process.Start("https://get.adobe.com/reader/");
                }

                //Assign to global variable
                SFService.AdobeAcrobatAppPath = appPath;
                return SFService.AdobeAcrobatAppPath;
            }
            catch (Exception ex)
            {
                // Any unexpected error gives an empty path, which makes PrintUsingAdobeAcrobat
                // return without printing.
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name} Error: {ex.Message}");
                return string.Empty;
            }
        }

        /// <summary>
        /// Reads the default value of the AcroRd32.exe key under App Paths in HKEY_LOCAL_MACHINE.
        /// </summary>
        private static string GetAdobeAcrobat32()
        {
            try
            {
                // OpenSubKey returns null for a missing key, so any missing step throws
                // NullReferenceException in this chain; the catch turns that into an empty string.
                return Registry.LocalMachine
                .OpenSubKey("Software").OpenSubKey("Microsoft").OpenSubKey("Windows").OpenSubKey("CurrentVersion")
                .OpenSubKey("App Paths").OpenSubKey("AcroRd32.exe").GetValue(string.Empty).ToString();
            }
            catch(Exception ex)
            {
                // A missing key is logged as Fatal even though the caller treats an empty result
                // as normal.
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name} Error: {ex.Message}");
                return string.Empty;
            }
        }

        /// <summary>
        /// Reads the default value of the Acrobat.exe key under App Paths in HKEY_LOCAL_MACHINE.
        /// </summary>
        private static string GetAdobeAcrobat64()
        {
            try
            {
                // Same null-key behavior as GetAdobeAcrobat32: any missing key or default value
                // ends in the catch with an empty string.
                return Registry.LocalMachine
                .OpenSubKey("Software").OpenSubKey("Microsoft").OpenSubKey("Windows").OpenSubKey("CurrentVersion")
                .OpenSubKey("App Paths").OpenSubKey("Acrobat.exe").GetValue(string.Empty).ToString();
            }
            catch (Exception ex)
            {
                // This runs on every machine without Acrobat.exe, before the AcroRd32.exe lookup
                // is tried.
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name} Error: {ex.Message}");
                return string.Empty;
            }
        }
        #endregion
    }
}
