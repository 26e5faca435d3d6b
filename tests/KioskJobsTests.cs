using BusCom;
using CrystalDecisions.CrystalReports.Engine;
using DropOff_EDI_Connect;
using DropOff_EDI_Connect.Common;
using DropOff_EDI_Connect.Extension.Serverless;
using DropOff_EDI_Connect.Models;
using DropOff_EDI_Connect.Models.Feature;
using DropOff_EDI_Connect.Popup;
using DropOff_EDI_Connect.Queue;
using DropOff_EDI_Connect.Views;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DropOff.Tests
{
    /// <summary>
    /// The customer side of the kiosk, driven from the home screen in the real shell (frmMain) with the
    /// backend stand-in, a fresh local database and the cups-pdf queues. Modal popups are answered from a
    /// timer that runs inside their own message loop.
    /// </summary>
    public class KioskJobsTests
    {
        private sealed class Kiosk : IDisposable
        {
            public readonly BackendStandIn Backend = new BackendStandIn();
            private readonly TempWorkingDirectory _dir = new TempWorkingDirectory();
            public readonly List<DataSet> Printed = new List<DataSet>();
            private readonly Action<ReportDocument> _onPrint;
            public readonly frmMain Main;

            public Kiosk(bool serverless, string useForm = "")
            {
                string app = AppDomain.CurrentDomain.BaseDirectory;
                TempWorkingDirectory.CopyReports();
                // useForm becomes the body of the [UseFORM] section; the serverless user is U001
                // and the local one is DROPOFF.
                File.WriteAllText("Config.ini", "[PRINTER]\r\nReceipt=Receipt\r\nBarcode=Label\r\n[BRANCH]\r\nBranchId=BKK01\r\n[BTS3HR]\r\nUser="
                    + (serverless ? "U001" : "DROPOFF") + "\r\n[UseFORM]\r\n" + useForm);
                if (serverless) Backend.Server.Store.Obj("features")["BKK01"] = new JArray(new JObject { ["name"] = FeatureNames.JalratroGo, ["active"] = true });
                Program.LoadConfig();
                if (serverless)
                {
                    MasterData.sProfile = "BKK01".GetMasterData().profile;
                }
                else
                {
                    Assert.True(new DBHelper().Execute(File.ReadAllText(Path.Combine(app, "seed.sql"))));
                    MasterData.sProfile = new clsDatabase().GetProfile();
                }
                _onPrint = r => Printed.Add(r.DataSource.Copy());
                ReportDocument.Printing += _onPrint;
                Main = new frmMain();
                Main.Show();
            }

            /// <summary>
            /// frmMain.panelMain, MasterData.features and frmMain.IsOpenPopup are static, so they
            /// are reset here to keep the next test's kiosk from inheriting them.
            /// </summary>
            public void Dispose()
            {
                ReportDocument.Printing -= _onPrint;
                Screens.CloseAll(frmMain.panelMain);
                Main.Dispose();
                MasterData.features = new ResGetFeatureSetting();
                frmMain.IsOpenPopup = false;
                _dir.Dispose();
                Backend.Dispose();
            }
        }

        /// <summary>
        /// Finds the first control with that name anywhere under root, and throws if there is none.
        /// </summary>
        private static void Click(Control root, string button) => ((Button)root.Controls.Find(button, true)[0]).PerformClick();

        private static string Text(Control root, string control) => root.Controls.Find(control, true)[0].Text;

        /// <summary>Presses the on-screen keys of frmKeyboardV2 (btnNum_0..9, btnChar_A..Z).</summary>
        private static void Press(Form keyboard, string text)
        {
            // Digits press btnNum_ keys and every other character presses a btnChar_ key.
            foreach (char c in text) Click(keyboard, (char.IsDigit(c) ? "btnNum_" : "btnChar_") + c);
        }

        /// <summary>
        /// The keyboard's private idle timer, which the tests expect to keep running after an input
        /// error.
        /// </summary>
        private static Timer IdleTimer(Form keyboard) =>
            (Timer)typeof(frmKeyboardV2).GetField("timer1", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(keyboard);

        /// <summary>What a scanner does: the text, then Enter.</summary>
        private static void Scan(Form keyboard, string text)
        {
            keyboard.Controls.Find("txtConsignment", true)[0].Text = text;
            typeof(frmKeyboardV2).GetMethod("txtConsignment_KeyPress", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(keyboard, new object[] { null, new KeyPressEventArgs('\r') });
        }

        /// <summary>Acts on the next visible form of type T from inside its modal loop.</summary>
        private static Timer Answer<T>(Action<T> act) where T : Form
        {
            // The timer stops before act runs, so a popup is handled only once even when act opens
            // another modal loop. The timer is returned so a caller can dispose it if no popup
            // appears.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog == null) return;
                timer.Stop();
                act(dialog);
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// One entry per printed label as consignment/package, for example BKK0000000104/2 for its
        /// second box. Receipts have no dt_consignment table and are skipped.
        /// </summary>
        private static List<string> Labels(Kiosk kiosk) =>
            kiosk.Printed.Where(d => d.Tables.Contains("dt_consignment")).Select(d => d.Tables["dt_consignment"].Rows[0]["consignment_no"] + "/" + d.Tables["dt_consignment"].Rows[0]["pkg_no"]).ToList();

        private static string Scalar(string sql) => new DBHelper().ExecuteScalar(sql);

        private static void Call(Form form, string handler, EventArgs e) =>
            form.GetType().GetMethod(handler, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(form, new object[] { null, e });

        /// <summary>Runs the message loop for the given time, as the screen does while the customer waits.</summary>
        private static void Wait(double seconds)
        {
            // Pumps messages in 20 ms steps until the time is up, so timers and posted BeginInvoke
            // calls get to run.
            for (DateTime until = DateTime.Now.AddSeconds(seconds); DateTime.Now < until; System.Threading.Thread.Sleep(20)) Application.DoEvents();
        }

        [Fact]
        public void J8_NoLabel_TypedAndScannedParcelsGetTheirLabels_Serverless()
        {
            using (var kiosk = new Kiosk(true))
            {
                // Armed before the click, because the drop-off button opens the label question
                // modally; the answer picks having no label.
                Answer<frmDropoffPrintBlankLabel>(d => Click(d, "btnNotHave"));
                Click(GlobalsForm.vfrmHome, "btnDropOff");
                Form keyboard = GlobalsForm.vfrmKeyboardV2;
                Assert.Equal(new[] { keyboard }, frmMain.panelMain.Controls.OfType<Form>().Where(f => !f.IsDisposed));

                Press(keyboard, "BKK0000000103");
                Click(keyboard, "btnPrint");
                Scan(keyboard, "BKK0000000104 1 3 R01");

                Assert.Equal(new[] { "BKK0000000103/1", "BKK0000000104/1", "BKK0000000104/2", "BKK0000000104/3" }, Labels(kiosk));
                Assert.Equal(4, kiosk.Backend.Server.Store.List("temp").Count);
                Assert.False(keyboard.Controls.Find("conErrorLabel", true)[0].Visible);

                // Back leaves the home screen as the only open form.
                Click(keyboard, "btnBack");
                Assert.IsType<frmHome>(frmMain.panelMain.Controls.OfType<Form>().Single(f => !f.IsDisposed));
            }
        }

        [Fact]
        public void J8_LabelInputChecks_TooShortWrongFormatAndBareQr()
        {
            using (var kiosk = new Kiosk(false))
            {
                GlobalsForm.showKeyboardV2(frmMain.panelMain);
                Form keyboard = GlobalsForm.vfrmKeyboardV2;

                // Five characters is shorter than the length the message asks for.
                Press(keyboard, "BKK01");
                Click(keyboard, "btnPrint");
                Assert.Equal("กรุณากรอกหรือสแกนคิวอาร์โค้ด / บาร์โค้ดมากกว่า 8 หลักขึ้นไป", Text(keyboard, "conErrorLabel"));

                // A two-part scan and a six-part scan are both refused, while the four-part scan
                // further down prints.
                Scan(keyboard, "BKK0000000101 1");
                Assert.StartsWith("พบข้อมูล Scan QR มี Format ไม่ถูกต้อง", Text(keyboard, "conErrorLabel"));
                Assert.True(IdleTimer(keyboard).Enabled);
                Scan(keyboard, "BKK0000000101 1 1 R01 X Y");
                Assert.StartsWith("พบข้อมูล Scan QR มี Format ไม่ถูกต้อง", Text(keyboard, "conErrorLabel"));

                bool told = false;
                // A bare QR opens a modal error that must be answered, and nothing is printed.
                Answer<frmDropOffErrorQRCode>(d => { told = true; Click(d, "btnOK"); });
                Scan(keyboard, "KC:KC0001");
                Assert.True(told);
                Assert.True(IdleTimer(keyboard).Enabled);
                Assert.Empty(kiosk.Printed);

                // A well-formed scan prints one label and saves the shipment locally under the
                // GENERAL payer.
                Scan(keyboard, "BKK0000000101 1 1 R01");
                Assert.Equal(new[] { "BKK0000000101/1" }, Labels(kiosk));
                Assert.Equal("GENERAL", Scalar("select payerid from tb_shipment_drop_off where consignment_no = 'BKK0000000101'"));
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void J8_AFriendsParcelOnTheKeyboardOpensTheFriendsScreenInTheKeyboardsPlace(bool serverless)
        {
            using (new Kiosk(serverless))
            {
                Answer<frmDropoffPrintBlankLabel>(d => Click(d, "btnNotHave"));
                Click(GlobalsForm.vfrmHome, "btnDropOff");
                Form keyboard = GlobalsForm.vfrmKeyboardV2;

                // A Friends number typed on the keyboard brings up a popup. After it the keyboard
                // is disposed and the Friends screen takes its place, both with and without
                // serverless.
                Press(keyboard, "KFS0000000301");
                Answer<frmPopupSOK>(d => Click(d, "btnOK"));
                Click(keyboard, "btnPrint");

                Assert.True(keyboard.IsDisposed);
                Assert.IsType<frmDropOffKF>(frmMain.panelMain.Controls.OfType<Form>().Single(f => !f.IsDisposed));
            }
        }

        [Fact]
        public void SelfDropFriends_InEnglishAFailedReceivedUpdateIsToldAndNothingIsConfirmedOrPrinted()
        {
            using (var kiosk = new Kiosk(false))
            {
                // English is chosen first, yet the failure text asserted below is Thai.
                Click(GlobalsForm.vfrmHome, "btnEnglish");
                Click(GlobalsForm.vfrmHome, "btnDropOffKF");
                Form kf = GlobalsForm.vfrmDropOffKF;
                // Nothing is chosen yet: the print button has nothing to print.
                Click(kf, "btnPrint");

                Call(kf, "JalratroFriendsQR_Click", EventArgs.Empty);
                kf.Controls.Find("txtJalratroFriendsQR", true)[0].Text = "KFS:KF0001";
                Call(kf, "txtJalratroFriendsQR_KeyPress", new KeyPressEventArgs('\r'));
                ((CheckBox)kf.Controls.Find("chkAll", true)[0]).Checked = true;
                Answer<frmShowDialogCustom>(d => Click(d, "btnOK"));
                Click(kf, "btnPrint");
                foreach (string scan in new[] { "KFS0000000301 1 1 R", "KFS0000000302 1 2 R" })
                {
                    kf.Controls.Find("txtQRConsignment", true)[0].Text = scan;
                    Call(kf, "txtQRConsignment_KeyPress", new KeyPressEventArgs('\r'));
                }
                kiosk.Printed.Clear();

                // The received-update service stops answering.
                MasterData.sApiDropOffDetail.urlApi += "/down";
                // Two answers are armed: OK to the confirm question, then the popup whose first
                // message line is kept.
                string told = null;
                Answer<frmShowDialogCustom>(d => Click(d, "btnOK"));
                // Disposing the popup timer after the click stops it if no popup showed.
                using (Answer<frmPopupSOK>(d => { told = Text(d, "labelMessage1"); Click(d, "btnOK"); }))
                    Click(kf, "btnConfirm");

                Assert.Equal("ไม่สามารถบันทึกที่ส่วนกลางได้", told);
                Assert.Equal("dropoff_waiting", (string)kiosk.Backend.Server.Store.Obj("friends")["KFS0000000301"]["statusCode"]);
                Assert.DoesNotContain(kiosk.Printed, d => d.Tables.Contains("dt_Head"));
            }
        }

        [Fact]
        public void J9_HasLabel_PrintsADropoffTicketThenHome()
        {
            using (new Kiosk(false))
            {
                // The print-queue answer is armed from inside the label popup's answer, so it only
                // starts after that popup is handled. Closing the queue form leaves the home
                // screen.
                Answer<frmDropoffPrintBlankLabel>(d => { Answer<frmPrintQueue>(p => p.Close()); Click(d, "btnAlreadyHas"); });
                Click(GlobalsForm.vfrmHome, "btnDropOff");

                // The first drop-off ticket of the day is D001.
                Assert.Equal("D001", Scalar("select QueueNo from tb_JalratroQueue"));
                Assert.IsType<frmHome>(frmMain.panelMain.Controls.OfType<Form>().Single(f => !f.IsDisposed));
            }
        }

        [Fact]
        public void J9_QueueNumbersCountPerTypeAndRestartEachDay()
        {
            using (new Kiosk(false))
            {
                string today = DateTime.Now.ToString("yyyy-MM-dd"), yesterday = DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd");
                // Yesterday's A007 and B009 must not carry over, while today's A002 continues.
                Assert.True(new DBHelper().Execute("insert into tb_JalratroQueue (QueueNo, QueueDate, QueueTime, CreatedDate) values "
                    + "('A007', '" + yesterday + "', '09:00', '" + yesterday + " 09:00:00'), ('B009', '" + yesterday + "', '09:00', '" + yesterday + " 09:00:00'), "
                    + "('A002', '" + today + "', '09:00', '" + today + " 09:00:00')"));

                // GetQueueBox extends the type letter. Two A calls after A002 give A003 and A004,
                // while B, C and E each start at 001.
                foreach (string type in new[] { "A", "B", "A", "E", "C" }) type.GetQueueBox();

                DataTable rows = new DBHelper().OpenDataTable("select QueueNo from tb_JalratroQueue where QueueDate = '" + today + "' order by QueueNo", "q");
                Assert.Equal(new[] { "A002", "A003", "A004", "B001", "C001", "E001" }, rows.Rows.Cast<DataRow>().Select(r => r[0].ToString()));
            }
        }

        [Fact]
        public void J9_Serverless_TicketNumbersComeFromQueueIncrease()
        {
            using (var kiosk = new Kiosk(true))
            {
                foreach (string type in new[] { "D", "D", "A", "E", "E" }) type.GetQueueBox();

                JObject queues = kiosk.Backend.Server.Store.Obj("queues");
                string day = DateTime.Now.ToString("yyyyMMdd");
                Assert.Equal(2, (int)queues["BKK01|dropoff|" + day]);
                Assert.Equal(1, (int)queues["BKK01|prioritylane|" + day]);
                Assert.Equal(2, (int)queues["BKK01|easyship|" + day]);
            }
        }

        [Fact]
        public void J10_QueueScreenWithoutFastlaneAndEasyshipHasOnlyTheAAndBButtons()
        {
            // With both options off in [UseFORM], the queue screen is frmQueueNF with only the A
            // and B buttons.
            using (new Kiosk(false, "uFastlane=False\r\nuEasyShip=False\r\n"))
            {
                Click(GlobalsForm.vfrmHome, "btnQueue");
                Form queue = frmMain.panelMain.Controls.OfType<Form>().Single(f => !f.IsDisposed);
                Assert.IsType<frmQueueNF>(queue);
                Assert.Equal(2, queue.Controls.Find("btnQueueA", true).Length + queue.Controls.Find("btnQueueB", true).Length);
                Assert.Empty(queue.Controls.Find("btnQueueF", true));

                Click(queue, "btnClose");
                Assert.IsType<frmHome>(frmMain.panelMain.Controls.OfType<Form>().Single(f => !f.IsDisposed));

                // Turning easyship on in clsGlobals at run time switches the next queue screen to
                // frmQueue.
                clsGlobals.uEasyship = true;
                Click(GlobalsForm.vfrmHome, "btnQueue");
                Assert.IsType<frmQueue>(frmMain.panelMain.Controls.OfType<Form>().Single(f => !f.IsDisposed));
            }
        }

        [Fact]
        public void J10_ATapDuringTheWaitAfterATicketIssuesNoSecondTicket()
        {
            using (new Kiosk(false, "uFastlane=True\r\nuEasyShip=True\r\n"))
            {
                Click(GlobalsForm.vfrmHome, "btnQueue");
                Form queue = GlobalsForm.vfrmQueue;
                var ticketA = (Button)queue.Controls.Find("btnQueueA", true)[0];
                // IsClick is read to tell when the first ticket is done.
                var ticketDone = typeof(frmQueue).GetField("IsClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

                // The customer taps again once the ticket is out, while the button still waits.
                new System.Threading.Thread(() =>
                {
                    // The worker thread waits up to 5 seconds. BeginInvoke then posts the second
                    // tap to the form's thread, where it runs while Wait pumps messages.
                    System.Threading.SpinWait.SpinUntil(() => (bool)ticketDone.GetValue(queue), 5000);
                    queue.BeginInvoke((Action)(() => ticketA.PerformClick()));
                }).Start();
                ticketA.PerformClick();
                // Three seconds of message pumping let the button's wait and the posted second tap
                // play out.
                Wait(3);

                // group_concat over all rows gives only A001, so the second tap made no ticket,
                // and the button ends up enabled again.
                Assert.Equal("A001", Scalar("select group_concat(QueueNo) from tb_JalratroQueue"));
                Assert.True(ticketA.Enabled);
            }
        }

        [Fact]
        public void B9_SelfDrop_ReceivesTheRecordedShipmentsAndPrintsTheReceipt()
        {
            using (var kiosk = new Kiosk(false))
            {
                // Two shipments with three temp packages for user DROPOFF, plus one row for user
                // OTHER that must not be counted.
                Assert.True(new DBHelper().Execute(
                    "insert into tb_shipment_drop_off (consignment_no, tot_pkg, payerid, recipient_name, recipient_zipcode) values ('BKK0000000101', 1, 'GENERAL', 'A', '10110'), ('BKK0000000102', 2, 'LAZADA', 'B', '10500');"
                    + "insert into tb_tmp_shipment_dropoff (consignment_no, package_no, dim_weight, user_id, shipment_status) values "
                    + "('BKK0000000101', 1, 1.5, 'DROPOFF', 1), ('BKK0000000102', 1, 2, 'DROPOFF', 1), ('BKK0000000102', 2, 3, 'DROPOFF', 1), ('BKK0000000105', 1, 1, 'OTHER', 1)"));

                Click(GlobalsForm.vfrmHome, "btnSelfDrop");
                Form dropOff = GlobalsForm.vfrmDropOff;
                // Totals count only the DROPOFF rows: 2 consignments and 3 boxes.
                Assert.Equal("จำนวนรายการ:2; จำนวนกล่อง:3", Text(dropOff, "labelTotal"));
                Click(dropOff, "btnConfirm");

                // One head with counter 1, 2 shipments and 3 boxes; SQLite's || joins the columns
                // into one string.
                Assert.Equal("DBKK0100000001|2|3", Scalar("select Received_No || '|' || TotalShipment || '|' || TotalBoxes from tb_ReceivedDropOffHead"));
                Assert.Equal("3", Scalar("select count(*) from tb_shipment_drop_off_package"));
                DataTable receipt = kiosk.Printed.First().Tables["dt_Desc"];
                // Receipt lines may hold more text after a carriage return, so only the number
                // before it is compared, after sorting.
                Assert.Equal(new[] { "BKK0000000101", "BKK0000000102" }, receipt.Rows.Cast<DataRow>().Select(r => r["consignment_no"].ToString().Split('\r')[0]).OrderBy(c => c));
                Assert.Single(kiosk.Backend.Server.Store.List("savedReceived"));
                Assert.IsType<frmHome>(frmMain.panelMain.Controls.OfType<Form>().Single(f => !f.IsDisposed));
            }
        }

        [Fact]
        public void B15_ContactShowsTheBranchNumbersAndLetsTheIdleTimerGoOnClose()
        {
            using (var kiosk = new Kiosk(false))
            {
                frmMain.ShowContact();
                string shown = null;
                // Captures the telephone and mobile labels, then closes the popup.
                Answer<frmShowCallCenter>(d => { shown = Text(d, "labelTelephone") + " " + Text(d, "labelMobile"); Click(d, "btnClose"); });
                Click(kiosk.Main, "btnContact");

                Assert.Equal("โทรศัพท์: 02-000-0001 มือถือ: 0810000001", shown);
                // The popup flag is cleared again once the contact popup closes.
                Assert.False(frmMain.IsOpenPopup);
            }
        }
    }
}
