using BusCom;
using CrystalDecisions.CrystalReports.Engine;
using DropOff_EDI_Connect;
using DropOff_EDI_Connect.Extension;
using DropOff_EDI_Connect.Extension.JalratroFriends;
using DropOff_EDI_Connect.Models;
using DropOff_EDI_Connect.Models.JalratroFriends;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace DropOff.Tests
{
    /// <summary>
    /// The Friends drop-off jobs on frmDropOffKF against the backend stand-in (sender 0812345678 / KFS:KF0001,
    /// batches B0001 = KFS0000000301 (1 box), 302 (2 boxes) and B0002 = 303, 304). The form is shown, not modal;
    /// a timer answers the dialogs it opens as a user would (OK, the OTP from the stand-in) and keeps their texts.
    /// </summary>
    public sealed class FriendsJobsTests : IDisposable
    {
        private readonly TempWorkingDirectory _dir = new TempWorkingDirectory();
        private readonly BackendStandIn _backend = new BackendStandIn();
        /// <summary>
        /// A dialog runs its own message loop, so a timer tick is how the test gets to act inside
        /// one.
        /// </summary>
        private readonly Timer _answer = new Timer { Interval = 50 };
        /// <summary>
        /// Holds every dialog already answered, so a dialog that stays open for a moment is not
        /// answered again on the next tick.
        /// </summary>
        private readonly HashSet<Form> _answered = new HashSet<Form>();
        private readonly List<string> _messages = new List<string>();
        private readonly List<DataSet> _printed = new List<DataSet>();
        /// <summary>
        /// Kept in a field so Dispose can remove the same delegate from the static event; otherwise
        /// the static event would keep this instance's list alive and keep adding to it.
        /// </summary>
        private readonly Action<ReportDocument> _onPrint;
        /// <summary>
        /// Codes the OTP dialog tries in order. "sent", "wrong" and "resend" are instructions and
        /// anything else is typed as is; an empty list means a single try with the sent code.
        /// </summary>
        private readonly List<string> _otpTyped = new List<string>();
        private frmDropOffKF _form;

        public FriendsJobsTests()
        {
            _answer.Tick += (s, e) =>
            {
                // Takes only modal, visible forms not yet in _answered. The list is built before
                // the loop so answering cannot change OpenForms mid-enumeration, and BeginInvoke
                // runs each answer on the form's thread after the tick returns.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && _answered.Add(f)).ToList())
                    f.BeginInvoke((Action)(() => Answer(f)));
            };
            _answer.Start();
            _onPrint = r => _printed.Add(r.DataSource.Copy());
            ReportDocument.Printing += _onPrint;
        }

        public void Dispose()
        {
            ReportDocument.Printing -= _onPrint;
            _answer.Dispose();
            _form?.Dispose();
            _backend.Dispose();
            _dir.Dispose();
        }

        /// <summary>Starts the program's way (Config.ini, LoadConfig, StartUp) and opens the Friends screen.</summary>
        private void Start(bool serverless)
        {
            TempWorkingDirectory.CopyReports();
            File.WriteAllText("Config.ini", "[PRINTER]\r\nReceipt=Receipt\r\nBarcode=Label\r\n[BRANCH]\r\nBranchId=BKK01\r\n");
            if (serverless)
                _backend.Server.Store.Obj("features")["BKK01"].First(f => (string)f["name"] == "jalratro_go")["active"] = true;
            else
                Assert.True(new DBHelper().Execute(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.sql"))));
            // LoadConfig reads the Config.ini just written, and StartUp runs before the form is
            // created.
            Program.LoadConfig();
            Program.StartUp();
            _form = new frmDropOffKF();
            _form.Show();
        }

        private void Answer(Form f)
        {
            if (f is frmOTP)
            {
                foreach (string code in _otpTyped.DefaultIfEmpty("sent"))
                {
                    if (code == "resend")
                    {
                        Ctl<Button>(f, "btnResend").PerformClick();
                        continue;
                    }
                    // "wrong" is the sent code with every digit changed.
                    Ctl<TextBox>(f, "txtOTP").Text = code == "sent" ? Otp() : code == "wrong" ? new string(Otp().Select(c => (char)('0' + (c - '0' + 1) % 10)).ToArray()) : code;
                    Ctl<Button>(f, "btnOK").PerformClick();
                }
                // If no try closed the dialog with OK, it is cancelled so its modal loop ends.
                if (f.DialogResult != DialogResult.OK) f.DialogResult = DialogResult.Cancel;
                return;
            }
            // Any other dialog is treated as a message box: its labels, top to bottom, are joined
            // into one string, and it is closed with OK.
            _messages.Add(string.Join(" ", f.Controls.OfType<Label>().OrderBy(l => l.Top).Select(l => l.Text)));
            f.DialogResult = DialogResult.OK;
        }

        /// <summary>The last code the stand-in "sent by SMS" to the sender.</summary>
        private string Otp() =>
            _backend.Server.Store.Obj("otp").Properties().Select(p => p.Value).Last(o => (string)o["Recipient"] == "0812345678")["Code"].ToString();

        private JToken Friends(string con) => _backend.Server.Store.Obj("friends")[con];

        private T Ctl<T>(Form f, string name) => (T)f.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);

        /// <summary>
        /// Invokes a private event handler with a null sender and the given arguments.
        /// </summary>
        private void Call(string handler, EventArgs e) =>
            typeof(frmDropOffKF).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(_form, new object[] { null, e });

        /// <summary>
        /// One cell per row as text; Convert.ToString turns null cell values into empty strings.
        /// </summary>
        private string[] Column(string grid, int cell) =>
            Ctl<DataGridView>(_form, grid).Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[cell].Value)).ToArray();

        /// <summary>
        /// Opens the QR input, fills it and presses Enter, the path a scanned Friends QR takes.
        /// </summary>
        private void FindByQr(string qr)
        {
            Call("JalratroFriendsQR_Click", EventArgs.Empty);
            Ctl<TextBox>(_form, "txtJalratroFriendsQR").Text = qr;
            Call("txtJalratroFriendsQR_KeyPress", new KeyPressEventArgs('\r'));
        }

        private void Scan(string text)
        {
            Ctl<TextBox>(_form, "txtQRConsignment").Text = text;
            Call("txtQRConsignment_KeyPress", new KeyPressEventArgs('\r'));
        }

        private void PrintAllOfBatch()
        {
            Ctl<CheckBox>(_form, "chkAll").Checked = true;
            Call("btnPrint_Click", EventArgs.Empty);
        }

        [Fact]
        public void J5_FindsTheSendersBatchesByMobileWithOtpAndByQr_AndABatchClickLoadsItsConsignments()
        {
            Start(false);
            // Searching by mobile number opens the OTP dialog, which the timer passes with the
            // sent code. The first batch's consignments, 301 and 302, load straight away.
            Ctl<TextBox>(_form, "txtTelNum").Text = "0812345678";
            Call("btnSearch_Click", EventArgs.Empty);
            Assert.Equal(new[] { "B0001", "B0002" }, Column("dgvDetailWaiting", 1));
            Assert.Equal(new[] { "KFS0000000301", "KFS0000000302" }, Column("dgvDetailReceive", 3));

            // The QR is given in lower case and still finds both batches.
            FindByQr("kfs:kf0001");
            Assert.Equal(new[] { "B0001", "B0002" }, Column("dgvDetailWaiting", 1));
            // Column 1 of row 1, the second batch, replaces the list with B0002's consignments.
            Call("dgvDetailWaiting_CellMouseClick", new DataGridViewCellMouseEventArgs(1, 1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
            Assert.Equal(new[] { "KFS0000000303", "KFS0000000304" }, Column("dgvDetailReceive", 3));
            Assert.Empty(_messages);
        }

        [Fact]
        public void Otp_RefusesAShortOrWrongCodeAndPassesOnlyWithTheCodeSentToTheNumber()
        {
            Start(false);
            // Tries in order: a five-digit code, the sent code with each digit shifted, a resend,
            // then the newest sent code. The first two each raise a message box, and the last
            // passes.
            _otpTyped.AddRange(new[] { "12345", "wrong", "resend", "sent" });
            using (var otp = new frmOTP("0812345678"))
                Assert.Equal(DialogResult.OK, otp.DialogResult);
            Assert.Equal(2, _messages.Count);
            Assert.Contains("6 หลัก", _messages[0]);
            Assert.Contains("รหัส OTP ไม่ถูกต้อง", _messages[1]);

            // With "sent" removed, the dialog raised by the search sees only failed codes and a
            // resend. It is cancelled and the waiting grid stays empty.
            _otpTyped.Remove("sent");
            Ctl<TextBox>(_form, "txtTelNum").Text = "0812345678";
            Call("btnSearch_Click", EventArgs.Empty);
            Assert.Empty(Column("dgvDetailWaiting", 1));
        }

        [Fact]
        public void J6_PrintsTheTickedConsignmentsLabelsAndListsThemPrinted()
        {
            Start(false);
            FindByQr("KFS:KF0001");
            PrintAllOfBatch();

            // One label per box, so 302, with two boxes, prints twice, giving three labels for two
            // consignments.
            Assert.Equal(new[] { "KFS0000000301", "KFS0000000302", "KFS0000000302" }, _printed.Select(d => (string)d.Tables[0].Rows[0]["consignment_no"]));
            Assert.Equal(new[] { "พิมพ์แล้ว", "พิมพ์แล้ว" }, Column("dgvDetailReceive", 6));
            Assert.Equal("MDE", (string)Friends("KFS0000000302")["printStatusCode"]);
            Assert.Equal("", (string)Friends("KFS0000000303")["printStatusCode"]);
        }

        [Fact]
        public void ScanIn_TakesOnlyPrintedConsignmentsOfTheList_AndAReloadKeepsThemOut()
        {
            Start(false);
            FindByQr("KFS:KF0001");
            // Only 301 is printed, through the extension, before the first batch is clicked to
            // load the list.
            Assert.True("KFS0000000301".PrintLicensePlate());
            Call("dgvDetailWaiting_CellMouseClick", new DataGridViewCellMouseEventArgs(1, 0, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));

            // 302 is listed but unprinted, 999 is not in the list, and 301 is scanned twice. Only
            // the first 301 scan is taken.
            Scan("KFS0000000302 1 2 R");
            Scan("KFS0000000999 1 1 R");
            Scan("KFS0000000301 1 1 R");
            Scan("KFS0000000301 1 1 R");

            // Each recorded message starts with one label and a space, and only the text after it
            // is compared. The repeat of 301 gets the same not-in-list message as 999.
            Assert.Equal(new[] { "กรุณาปริ้น ใบปะหน้า ก่อน", "กรุณาสแกนให้เลข Consignment ตรงตามรายการที่ต้องนำฝาก", "กรุณาสแกนให้เลข Consignment ตรงตามรายการที่ต้องนำฝาก" },
                _messages.Select(m => m.Substring(m.IndexOf(' ') + 1)));
            Assert.Equal(new[] { "KFS0000000301" }, Column("dgvDetailConfirm", 1));
            Assert.True(Ctl<Button>(_form, "btnConfirm").Enabled);

            // With 302 printed as well, reloading B0001 lists only 302, because 301 already sits
            // in the confirm grid.
            Assert.True("KFS0000000302".PrintLicensePlate());
            "B0001".GetConsignment(Ctl<DataGridView>(_form, "dgvDetailReceive"), Ctl<DataGridView>(_form, "dgvDetailConfirm"), Ctl<CheckBox>(_form, "chkAll"));
            Assert.Equal(new[] { "KFS0000000302" }, Column("dgvDetailReceive", 3));
        }

        [Fact]
        public void ConsignmentDetailRequest_CarriesTheNumberUnderTheKeyTheDetailEndpointReads()
        {
            var detail = new ApiRequestModel
            {
                method = HttpMethod.Post,
                endpoint = "DropOff/get-shipment-kf",
                baseUrl = _backend.Url + "/posserverless/api",
                data = new JalratroFriendsModel.ConsignmentDetailRequest { ConsignmentNo = "KFS0000000302" }
            }.Send<ConsignmentDetailResponse>();

            Assert.True(detail.Success, detail.ErrorMsg);
            Assert.Equal("KFS0000000302", detail.Data.ConsignmentNo);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void J7_ConfirmsTheScannedDrop_PrintsTheReceiptAndMarksThemConfirmed(bool serverless)
        {
            Start(serverless);
            FindByQr("KFS:KF0001");
            PrintAllOfBatch();
            Scan("KFS0000000301 1 1 R");
            Scan("KFS0000000302 1 2 R");
            // Cleared after the label prints so that only what the confirm prints is left.
            _printed.Clear();

            Call("btnConfirm_Click", EventArgs.Empty);

            DataSet receipt = _printed.First(d => d.Tables.Contains("dt_Head"));
            string receivedNo = (string)receipt.Tables["dt_Head"].Rows[0]["received_no"];
            // Receipt rows may hold more than the number, so only the first 13 characters are
            // compared.
            Assert.Equal(new[] { "KFS0000000301", "KFS0000000302" }, receipt.Tables["dt_Desc"].Rows.Cast<DataRow>().Select(r => ((string)r["consignment_no"]).Substring(0, 13)));
            Assert.Equal("dropoff_confirmed", (string)Friends("KFS0000000302")["statusCode"]);
            Assert.Equal("dropoff_waiting", (string)Friends("KFS0000000303")["statusCode"]);
            if (serverless)
                Assert.Equal(receivedNo, (string)_backend.Server.Store.Shipment("KFS0000000301")["receivedNo"]);
            else
                Assert.Equal(receivedNo, new DBHelper().ExecuteScalar("select Received_No from tb_ReceivedDropOffDetail where ConsignmentNo = 'KFS0000000302'"));
            // The confirmed batch drops out of the waiting list.
            Assert.Equal(new[] { "B0002" }, Column("dgvDetailWaiting", 1));
            // Any message other than the confirmation prompts fails the test.
            Assert.Empty(_messages.Where(m => !m.Contains("ยืนยัน")));
        }
    }
}
