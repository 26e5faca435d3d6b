/*
 * Reprints a receipt when Enter is pressed in the number box. The key handler cleans the input and
 * passes its first word to Reprint, which picks the source by the JalratroGo feature flag. When
 * the flag is off, the local database turns the keyword into a receipt number and ReceivedForPrint
 * builds the print model; when it is on, PrintReceivedDropOff returns the model. Both paths end in
 * the same PrintDropoffReceipt call, followed by a success or error sound and message.
 */
using DropOff_EDI_Connect.Common;
using DropOff_EDI_Connect.Extension;
using DropOff_EDI_Connect.Extension.Printer;
using DropOff_EDI_Connect.Extension.Serverless;
using DropOff_EDI_Connect.Log;
using DropOff_EDI_Connect.Models;
using DropOff_EDI_Connect.Models.Feature;
using DropOff_EDI_Connect.Models.Print;
using DropOff_EDI_Connect.Models.Serverless;
using DropOff_EDI_Connect.Sound;
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace DropOff_EDI_Connect.Views
{
    /// <summary>
    /// Prints a drop-off receipt again, original and copy. The receipt number is scanned from the
    /// receipt's QR code ("R=" and the number) or typed; in server mode a consignment label also
    /// finds its latest receipt. Server mode reads the receipt from the local database,
    /// serverless mode from the server.
    /// </summary>
    public partial class frmReprint : Form
    {
        private static readonly ILogService _logger = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Plays the success or error sound for each lookup.
        /// </summary>
        private readonly SoundHelper sound = new SoundHelper();

        public frmReprint()
        {
            InitializeComponent();
        }

        private void frmReprint_Load(object sender, EventArgs e)
        {
            txtReceivedNo.Focus();
        }

        private void txtReceivedNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter (char 13) starts a lookup; other keys edit the text as usual.
            if (e.KeyChar == (char)13)
            {
                _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start: " + txtReceivedNo.Text);
                string text = txtReceivedNo.Text.RemoveSingleQuote().Trim();
                // For example, "R=12345 ABC" loses the prefix to become "12345 ABC", and the split
                // below keeps only "12345". The prefix check is case-sensitive, so "r=" stays.
                if (text.StartsWith("R=")) text = text.Substring(2);
                string[] words = text.Split(new[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                // Empty or space-only input gives no words, so nothing is looked up.
                if (words.Length > 0)
                {
                    Reprint(words[0]);
                }
                // The box is cleared and refocused whatever the outcome, ready for the next entry.
                txtReceivedNo.ClearAndFocus();
                _logger.Info(MethodBase.GetCurrentMethod().Name + "|End");
            }
        }

        /// <summary>
        /// Finds the receipt and prints it without sending the drop events again. Staff are told
        /// when it is not found or the printer fails.
        /// </summary>
        private bool Reprint(string keyword)
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start: " + keyword);
            ResSaveReceivedModel model;
            // With the flag off, getReceivedNo resolves the keyword to a receipt number, and an
            // empty or whitespace result means nothing matched.
            if (!FeatureSettingExtensions.FeatureActive(FeatureNames.JalratroGo))
            {
                using (clsDatabase db = new clsDatabase())
                {
                    string receivedNo = db.getReceivedNo(keyword);
                    if (string.IsNullOrWhiteSpace(receivedNo))
                    {
                        sound.Sound_SIP_Error2();
                        MessageForm.vMessageOK("ไม่พบหมายเลขใบนำฝาก", keyword, "กรุณาตรวจสอบหมายเลขใบนำฝาก", "Reprint");
                        return false;
                    }
                    // ReceivedForPrint must run inside the using block, because it reads the head,
                    // the detail and cancel dates through db.
                    model = ReceivedForPrint(db, receivedNo);
                }
            }
            else
            {
                // PrintReceivedDropOff tells staff itself when the receipt is not found.
                model = MasterData.sProfile.branchId.PrintReceivedDropOff(keyword);
                // A null reply, or a missing status, head or detail, counts as a failure; only the
                // error sound plays here, with no second message.
                if (model == null || model.status == null || model.tb_ReceivedDropOffHead == null || model.tb_ReceivedDropOffDetail == null)
                {
                    sound.Sound_SIP_Error2();
                    return false;
                }
            }

            string action = "", description = "", con = "";
            // Prints with "All". Any text left in action marks a failure, and description and con
            // carry the rest of the message shown to staff.
            model.PrintDropoffReceipt("All", ref action, ref description, ref con, false);
            if (action != "")
            {
                _logger.Error(MethodBase.GetCurrentMethod().Name + "|Print Receive: " + action + " " + description + " " + con);
                MessageForm.vMessageOK(action, description, con, "Print Receive");
                return false;
            }
            // The success sound plays only when printing reported no action text.
            sound.Sound_SIP_Success();
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|End");
            return true;
        }

        /// <summary>
        /// The receipt from the local database in the shape the server gives: totals without the
        /// cancelled lines, cancelled lines with the time they were cancelled.
        /// </summary>
        private static ResSaveReceivedModel ReceivedForPrint(clsDatabase db, string receivedNo)
        {
            // Head and detail are read separately by the same receipt number.
            ReceivedHeadModel head = db.GetReceivedHeadForPrint(receivedNo);
            DataTable detail = db.GetReceivedDetailForPrint(receivedNo);
            // Status code "200" is set so the model has the same non-null status, head and detail
            // that the serverless branch checks for. The ToList at the end runs every row mapping
            // while db is still open, which matters because cancelled rows without a date call
            // db.GetCanceledDate.
            return new ResSaveReceivedModel()
            {
                status = new StatusModel() { statusCode = "200" },
                tb_ReceivedDropOffHead = new ResSaveReceivedHead()
                {
                    receivedNo = receivedNo,
                    receivedDate = head.receiptDate,
                    totalShipments = head.totalShipments,
                    totalBoxes = head.totalBoxes,
                    companyName = head.companyName,
                    companyAddress1 = head.address1,
                    companyAddress2 = head.address2,
                    companyTaxId = head.taxId,
                    companyTelephone = head.telephone,
                    userId = head.userId,
                    userName = head.userName,
                    branchId = head.branchId,
                    canceledCon = head.canceledCon
                },
                tb_ReceivedDropOffDetail = detail.Rows.Cast<DataRow>().Select(row =>
                {
                    // Columns are read by name with ToString, so a DBNull field becomes an empty
                    // string before the StringToInt32 or StringToBoolean conversion.
                    string consignmentNo = row["consignmet_no"].ToString();
                    bool canceled = row["canceled"].ToString().StringToBoolean();
                    string canceledDate = row["canceled_date"].ToString();
                    // Only a cancelled row with an empty canceled_date asks the database for the
                    // date. For example, canceled true with "" calls
                    // GetCanceledDate(consignmentNo, receivedNo), while a row that is not
                    // cancelled keeps canceled_date as read.
                    return new ResSaveReceivedDetail()
                    {
                        consignmentNo = consignmentNo,
                        recipientName = row["recipient_name"].ToString(),
                        recipientMobile = row["recipient_mobile"].ToString(),
                        recepientPostalcode = row["PostalCode"].ToString(),
                        senderName = row["Sender_Name"].ToString(),
                        qty = row["qty"].ToString().StringToInt32(),
                        totalPackage = row["tot_pkg"].ToString().StringToInt32(),
                        payerId = row["payerid"].ToString(),
                        routeCode = row["route_code"].ToString(),
                        canceled = canceled,
                        canceledDate = canceled && string.IsNullOrEmpty(canceledDate) ? db.GetCanceledDate(consignmentNo, receivedNo) : canceledDate
                    };
                }).ToList()
            };
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closes this form first, then loads the main menu into frmMain.panelMain.
            this.Close();
            GlobalsForm.frmMainMenuOpen(frmMain.panelMain);
        }
    }
}
