using BusCom;
using CrystalDecisions.CrystalReports.Engine;
using DropOff_EDI_Connect;
using DropOff_EDI_Connect.Common;
using DropOff_EDI_Connect.Extension;
using DropOff_EDI_Connect.Models;
using DropOff_EDI_Connect.Models.Dropoff;
using DropOff_EDI_Connect.Models.Feature;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace DropOff.Tests
{
    /// <summary>
    /// The staff counter jobs as the program starts and runs them, in server mode (local database) and
    /// serverless mode: the screens' own handlers are called as staff would trigger them, and the popups they
    /// open are answered (OK, or Yes to confirm) and kept for the assertions.
    /// </summary>
    public class CounterJobsTests : IDisposable
    {
        /// <summary>
        /// Created first so the files the tests write and check by relative path, such as
        /// Config.ini and Export, land in a fresh directory; it is disposed last.
        /// </summary>
        private readonly TempWorkingDirectory _dir = new TempWorkingDirectory();
        private readonly BackendStandIn _backend = new BackendStandIn();
        /// <summary>
        /// One entry per answered popup: its non-empty label texts joined with "|". Tests clear the
        /// list before a step whose message they check.
        /// </summary>
        private readonly List<string> _popups = new List<string>();
        /// <summary>
        /// A data set with a dt_Head table is a receipt, and one without it is a label; Receipts
        /// relies on this split.
        /// </summary>
        private readonly List<DataSet> _printed = new List<DataSet>();
        /// <summary>
        /// Kept in a field so Dispose can remove the same delegate from the static Printing event;
        /// a new lambda there would not match and would stay subscribed.
        /// </summary>
        private readonly Action<ReportDocument> _onPrint;
        /// <summary>
        /// A WinForms timer ticks inside the message loop that a modal dialog runs, which is how it
        /// can answer popups while the handler under test is blocked on them.
        /// </summary>
        private readonly Timer _answer = new Timer { Interval = 50 };
        private readonly Form _host = new Form();

        public CounterJobsTests()
        {
            TempWorkingDirectory.CopyReports();
            // Minimal config with the two printer names and branch BKK01, the branch the feature
            // list below and the DBKK01 receipt numbers are keyed on.
            File.WriteAllText("Config.ini", "[PRINTER]\r\nReceipt=Receipt\r\nBarcode=Label\r\n[BRANCH]\r\nBranchId=BKK01\r\n");
            // Copy keeps the data as it was at print time, independent of later changes to the
            // report's data set.
            _onPrint = r => _printed.Add(r.DataSource.Copy());
            ReportDocument.Printing += _onPrint;
            _answer.Tick += (s, e) =>
            {
                foreach (Form popup in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    _popups.Add(string.Join("|", popup.Controls.OfType<Label>().Select(l => l.Text).Where(t => t != "")));
                    // frmPopupSYOK gets Yes, which confirms, and every other modal gets OK.
                    // Setting DialogResult closes the modal, and the ToList snapshot keeps the
                    // loop off the changing OpenForms collection.
                    popup.DialogResult = popup is frmPopupSYOK ? DialogResult.Yes : DialogResult.OK;
                }
            };
            _answer.Start();
        }

        public void Dispose()
        {
            _answer.Stop();
            // Not every test calls Start, so panelMain may still be null here.
            if (frmMain.panelMain != null) Screens.CloseAll(frmMain.panelMain);
            _host.Dispose();
            // features is static; a fresh ResGetFeatureSetting keeps one test's feature flags from
            // reaching the next.
            MasterData.features = new ResGetFeatureSetting();
            ReportDocument.Printing -= _onPrint;
            _backend.Dispose();
            _dir.Dispose();
        }

        /// <summary>The program's start in the given mode, with the staff screens' host panel.</summary>
        private void Start(bool serverless)
        {
            if (serverless)
            {
                foreach (JObject feature in (JArray)_backend.Server.Store.Obj("features")["BKK01"])
                    if ((string)feature["name"] == "jalratro_go") feature["active"] = true;
            }
            else
            {
                Assert.True(new DBHelper().Execute(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.sql"))));
            }
            Program.LoadConfig();
            Program.StartUp();
            // panelMain is static, so each test hosts a new panel on its own form before opening
            // screens into it.
            frmMain.panelMain = new Panel();
            _host.Controls.Add(frmMain.panelMain);
            _host.Show();
        }

        private static void Call(Form form, string handler, EventArgs e)
        {
            // Handlers are invoked with a null sender and the given event args.
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, e });
        }

        /// <summary>Types or scans the text into the screen's box and ends it with Enter.</summary>
        private static void Scan(Form form, string text, string box = "txtScanBarcode")
        {
            ((TextBox)form.GetType().GetField(box, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).Text = text;
            // '\r' is the Enter key's character, which ends the scan in the box's KeyPress
            // handler.
            Call(form, box + "_KeyPress", new KeyPressEventArgs('\r'));
        }

        private static DataGridView Grid(Form form) => (DataGridView)form.GetType().GetField("dgvConsignment", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);

        private static string Scalar(string sql) => new DBHelper().ExecuteScalar(sql);

        /// <summary>The receipt numbers on the printed receipts (labels carry none).</summary>
        private string[] Receipts => _printed.Where(d => d.Tables.Contains("dt_Head")).Select(d => (string)d.Tables["dt_Head"].Rows[0]["received_no"]).ToArray();

        /// <summary>A receipt saved in the local database as the counter saves one, for consignments the central system knows.</summary>
        private static string SavedReceipt(params string[] consignments)
        {
            using (var db = new clsDatabase())
            {
                // The strings only receive messages from the calls; their values are not checked.
                string m1 = "", m2 = "", m3 = "";
                // Each consignment is first created through CreateShipment, then read back from
                // the local database as a DropOffDetail.
                var details = consignments.Select(con => con.CreateShipment(false, "ORDER", out m1) ? db.getDropOffDetail(con, ref m1, ref m2, ref m3) : null).ToList();
                // The head counts the shipments and the sum of their boxes, and returns the new
                // receipt number that details and packages are saved under.
                string receivedNo = db.saveDropOffHead(new DropoffShipmentHead { BranchID = "BKK01", UserID = "DROPOFF", TotalShipment = details.Count, TotalBoxes = details.Sum(d => d.QTY) });
                foreach (DropOffDetail detail in details)
                {
                    // Both the detail and the package row must save, or the test fails here.
                    Assert.True(db.saveDropOffDetail(receivedNo, detail.ConsignmentNo, detail, ref m1, ref m2, ref m3));
                    Assert.True(db.SavePackageDropoff_SIP("BKK01", receivedNo, detail.ConsignmentNo, detail.QTY, ref m1, ref m2, ref m3));
                }
                return receivedNo;
            }
        }

        [Fact]
        public void ReceiveInServerMode_CreatesUnknownConsignments_RefusesADuplicateBox_SavesAndPrintsTheReceipt()
        {
            Start(false);
            GlobalsForm.frmOrderOpen(frmMain.panelMain);
            Form order = GlobalsForm.vfrmOrder;

            // A label reads "consignment box total". The head then counts 2 shipments and 3 + 2 =
            // 5 boxes, with five grid rows and five ScanSIP packages, so the repeated box 2 of 102
            // adds nothing.
            Scan(order, "BKK0000000104 1 3");
            Scan(order, "BKK0000000102 2 2");
            Scan(order, "BKK0000000102 2 2");
            Assert.Equal(5, Grid(order).RowCount);
            Call(order, "btnConfirm_Click", EventArgs.Empty);

            Assert.Equal("2|5", Scalar("select TotalShipment || '|' || TotalBoxes from tb_ReceivedDropOffHead where Received_No = 'DBKK0100000001'"));
            Assert.Equal("5", Scalar("select count(*) from tb_shipment_drop_off_package where ScanSIP = 1"));
            Assert.Equal(new[] { "DBKK0100000001", "DBKK0100000001" }, Receipts);
            Assert.True(File.Exists(Path.Combine("Export", "DBKK0100000001.pdf")));
            Assert.Equal("DBKK0100000001", (string)_backend.Server.Store.Shipment("BKK0000000102")["receivedNo"]);
        }

        [Fact]
        public void ReceiveServerless_SavesAnUnknownConsignmentForAnotherScan_RefusesAWrongBoxTotal()
        {
            Start(true);
            GlobalsForm.frmOrderOpen(frmMain.panelMain);
            Form order = GlobalsForm.vfrmOrder;

            // The first label of the unknown consignment 106 adds no row. The popup asks for
            // another scan, and the consignment is kept for it.
            Scan(order, "BKK0000000106 1 2");
            Assert.Equal(0, Grid(order).RowCount);
            Assert.Contains(_popups, p => p.Contains("กรุณาสแกนใบปะหน้า"));
            _popups.Clear();
            // A box total of 3 contradicts the 2 given at the first scan, so the label is refused
            // with a totalBox message.
            Scan(order, "BKK0000000106 1 3");
            Assert.Contains(_popups, p => p.Contains("ข้อมูล totalBox ไม่ถูกต้อง"));
            Scan(order, "BKK0000000106 1 2");
            Scan(order, "BKK0000000106 2 2");
            // The bare number 101 is scanned twice, yet the grid holds 3 rows: 106's two boxes
            // plus one for 101.
            Scan(order, "BKK0000000101");
            Scan(order, "BKK0000000101");
            Assert.Equal(3, Grid(order).RowCount);
            Call(order, "btnConfirm_Click", EventArgs.Empty);

            var receipt = _backend.Server.Store.Receipt("DBKK0100000001");
            Assert.Equal(new[] { "BKK0000000106", "BKK0000000101" }, receipt["consignments"].Select(c => (string)c));
            Assert.Equal(new[] { "DBKK0100000001", "DBKK0100000001" }, Receipts);
            Assert.True(File.Exists(Path.Combine("Export", "DBKK0100000001.pdf")));
        }

        [Fact]
        public void ReceiveServerless_ConfirmsAgainAfterARefusedBoxCountAndAFailedSave()
        {
            Start(true);
            GlobalsForm.frmOrderOpen(frmMain.panelMain);
            Form order = GlobalsForm.vfrmOrder;
            // The first label of 106 adds no row and the second adds box 1 of 2. The first confirm
            // is therefore refused, because the grid's box count differs from the total.
            Scan(order, "BKK0000000106 1 2");
            Scan(order, "BKK0000000106 1 2");
            Call(order, "btnConfirm_Click", EventArgs.Empty);
            Assert.Contains(_popups, p => p.Contains("ไม่เท่ากับจำนวนกล่องทั้งหมด"));
            Scan(order, "BKK0000000106 2 2");
            JObject shipment = _backend.Server.Store.Shipment("BKK0000000106");
            // Marking 106 as received under another receipt makes the central save fail with
            // "already received". The grid survives, so clearing the mark lets the same confirm
            // succeed.
            shipment["receivedNo"] = "DBKK0200000001";
            Call(order, "btnConfirm_Click", EventArgs.Empty);
            Assert.Contains(_popups, p => p.Contains("already received"));

            shipment["receivedNo"] = "";
            Call(order, "btnConfirm_Click", EventArgs.Empty);

            // The failed attempts took no receipt number, so the successful save is still
            // DBKK0100000001.
            Assert.Equal(new[] { "BKK0000000106" }, _backend.Server.Store.Receipt("DBKK0100000001")["consignments"].Select(c => (string)c));
        }

        [Fact]
        public void ReceiveRefusesAScanPastSeventyShipments()
        {
            // No Start here: the order screen opens on a loose panel and its grid is filled
            // directly.
            clsGlobals.L_Th = true;
            GlobalsForm.frmOrderOpen(new Panel());
            Form order = GlobalsForm.vfrmOrder;
            // The 71 rows already exceed 70, so the next scan must be refused with a popup naming
            // 70. Rows look like (5, "BKK0000000905", "1") for i = 5.
            for (int i = 1; i <= 71; i++) Grid(order).Rows.Add(i, "BKK00000009" + i.ToString("D2"), "1");

            Scan(order, "BKK0000000101");

            Assert.Equal(71, Grid(order).RowCount);
            Assert.Contains(_popups, p => p.Contains("70"));
        }

        [Fact]
        public void CancelConsignmentsOfOneReceipt_RefusesAnotherReceiptsConsignment_AndACancelledOne()
        {
            Start(false);
            // The first receipt holds 101 and 104, and the second holds 103. CheckUpdateReceived
            // must succeed for the first before any cancel.
            string first = SavedReceipt("BKK0000000101", "BKK0000000104");
            string second = SavedReceipt("BKK0000000103");
            Assert.True(DropOffExtension.CheckUpdateReceived(first));
            GlobalsForm.frmCanceledConOpen(frmMain.panelMain);
            Form cancel = GlobalsForm.vfrmCanceledCon;

            // The first scan ties the cancel to 104's receipt. 103 belongs to the second receipt,
            // so its scan is refused with a mismatch popup.
            Scan(cancel, "BKK0000000104 1 3");
            _popups.Clear();
            Scan(cancel, "BKK0000000103");
            Assert.Contains(_popups, p => p.Contains("ใบนำฝากไม่ตรงกัน"));
            Scan(cancel, "BKK0000000101");
            // After a click on column 3 of row 1 and a rescan of 101, the grid holds 2 rows, one
            // per consignment.
            Call(cancel, "dgvConsignment_CellContentClick", new DataGridViewCellEventArgs(3, 1));
            Scan(cancel, "BKK0000000101");
            Assert.Equal(2, Grid(cancel).RowCount);
            Call(cancel, "btnConfirm_Click", EventArgs.Empty);

            // The cancel gets its own head, DBKK0100000003, numbered after the two saved receipts,
            // with received_ref naming the receipt it cancels from.
            Assert.Equal(first, Scalar("select received_ref from tb_ReceivedDropOffHead where Received_No = 'DBKK0100000003'"));
            Assert.Equal("2", Scalar("select count(*) from tb_ReceivedDropOffDetail where Received_No = '" + first + "' and canceled = 1"));
            Assert.Equal(2, ((JObject)_backend.Server.Store.Receipt(first)["canceled"]).Count);
            Assert.All(((JObject)_backend.Server.Store.Receipt(first)["canceled"]).Values(), v => Assert.StartsWith(DateTime.Now.ToString("yyyy-MM-dd HH"), (string)v));
            Assert.Equal(new[] { first, first }, Receipts);
            Assert.Equal("0", Scalar("select count(*) from tb_ReceivedDropOffDetail where Received_No = '" + second + "' and canceled = 1"));

            _popups.Clear();
            // 104 is now cancelled, so scanning it again finds nothing and adds no row.
            Scan(cancel, "BKK0000000104 1 3");
            Assert.Equal(0, Grid(cancel).RowCount);
            Assert.Contains(_popups, p => p.Contains("ไม่พบข้อมูล"));
        }

        [Fact]
        public void CancelWhosePackageSaveFails_KeepsTheShipment()
        {
            Start(false);
            SavedReceipt("BKK0000000101");
            GlobalsForm.frmCanceledConOpen(frmMain.panelMain);
            Scan(GlobalsForm.vfrmCanceledCon, "BKK0000000101");
            // Renaming the package table after the scan makes the package save inside the confirm
            // fail.
            Assert.True(new DBHelper().Execute("ALTER TABLE tb_shipment_drop_off_package RENAME TO tb_package_offline"));

            Call(GlobalsForm.vfrmCanceledCon, "btnConfirm_Click", EventArgs.Empty);

            Assert.Contains(_popups, p => p.Contains("บันทึกผิดพลาด"));
            // The shipment row is still present, so the failed save left the shipment in place.
            Assert.Equal("1", Scalar("select count(*) from tb_shipment_drop_off where consignment_no = 'BKK0000000101'"));
        }

        [Fact]
        public void ResendAReceiptFoundByItsConsignmentLabel()
        {
            Start(false);
            string receivedNo = SavedReceipt("BKK0000000101", "BKK0000000106");
            GlobalsForm.frmResendReceivedDetailOpen(frmMain.panelMain);
            Form resend = GlobalsForm.vfrmResendReceivedDetail;

            // One label of 106 finds its whole receipt: 101 plus 106's two boxes make 3 rows.
            Scan(resend, "BKK0000000106 2 2");
            Assert.Equal(3, Grid(resend).RowCount);
            Call(resend, "btnConfirm_Click", EventArgs.Empty);

            Assert.Contains(_popups, p => p.Contains("บันทึกสำเร็จ") && p.Contains(receivedNo));
            Assert.Equal(receivedNo, (string)_backend.Server.Store.Shipment("BKK0000000106")["receivedNo"]);
            Assert.Equal(0, Grid(resend).RowCount);
        }

        [Fact]
        public void GrabBookingInServerMode_SavesItsShipments_AndTheDropWaitsForEveryConsignment()
        {
            Start(false);
            GlobalsForm.frmGrabToDropOpen(frmMain.panelMain, string.Empty);
            // The booking number goes into txtBookingNo. The order screen's Tag becomes
            // "GRAB-booking|count", here two consignments, and both are saved locally with payer
            // GRAB and the booking as ref_no.
            Scan(GlobalsForm.vfrmGrabToDrop, "BK0001", "txtBookingNo");
            Assert.Equal("GRAB-BK0001|2", GlobalsForm.vfrmOrderGrab.Tag);
            Assert.Equal("2", Scalar("select count(*) from tb_shipment_drop_off where payerid = 'GRAB' and ref_no = 'BK0001'"));
            Form grab = GlobalsForm.vfrmOrderGrab;

            Scan(grab, "GRB0000000201");
            _popups.Clear();
            // Confirming with only one of the booking's two consignments is refused, and no
            // receipt head is written.
            Call(grab, "btnConfirm_Click", EventArgs.Empty);
            Assert.Contains(_popups, p => p.Contains("ไม่ครบตาม booking"));
            Assert.Equal("0", Scalar("select count(*) from tb_ReceivedDropOffHead"));
            Scan(grab, "GRB0000000202");
            Call(grab, "btnConfirm_Click", EventArgs.Empty);

            Assert.Equal("2", Scalar("select count(*) from tb_ReceivedDropOffDetail where Received_No = 'DBKK0100000001' and payerid = 'GRAB'"));
            Assert.True((bool)_backend.Server.Store.Obj("bookings")["BK0001"]["deposited"]);
            Assert.Equal("BK0001", (string)_backend.Server.Store.List("grab").Single()["data"]["bookingNo"]);
            Assert.Equal(new[] { "DBKK0100000001", "DBKK0100000001" }, Receipts);
            Assert.IsType<DropOff_EDI_Connect.Views.frmGrabToDrop>(GlobalsForm.vfrmGrabToDrop);
            // After the drop, the booking screen is shown again with Tag "NOTSHOW".
            Assert.Equal("NOTSHOW", GlobalsForm.vfrmGrabToDrop.Tag);

            // With the detail API moved under /offline, the central save for BK0002 fails. The
            // popup reports the failure together with the local receipt number DBKK0100000002.
            MasterData.sApiDropOffDetail.urlApi = _backend.Url + "/offline";
            Scan(GlobalsForm.vfrmGrabToDrop, "BK0002", "txtBookingNo");
            Scan(GlobalsForm.vfrmOrderGrab, "GRB0000000203");
            Call(GlobalsForm.vfrmOrderGrab, "btnConfirm_Click", EventArgs.Empty);
            Assert.Contains(_popups, p => p.Contains("ไม่สามารถบันทึกที่ส่วนกลางได้") && p.Contains("DBKK0100000002"));
        }

        [Fact]
        public void GrabBookingServerless_MakesShipmentsOnTheServer_ThatTheDropReceives()
        {
            Start(true);
            GlobalsForm.frmGrabToDropOpen(frmMain.panelMain, string.Empty);
            // BK9999 only produces a popup that names it; BK0002 then opens the order screen with
            // one consignment.
            Scan(GlobalsForm.vfrmGrabToDrop, "BK9999", "txtBookingNo");
            Assert.Contains(_popups, p => p.Contains("ดึงข้อมูล booking") && p.Contains("BK9999"));
            Scan(GlobalsForm.vfrmGrabToDrop, "BK0002", "txtBookingNo");
            Form grab = GlobalsForm.vfrmOrderGrab;
            Assert.Equal("GRAB-BK0002|1", grab.Tag);

            Scan(grab, "GRB0000000203");
            Call(grab, "btnConfirm_Click", EventArgs.Empty);

            Assert.Equal(new[] { "GRB0000000203" }, _backend.Server.Store.Receipt("DBKK0100000001")["consignments"].Select(c => (string)c));
            Assert.True((bool)_backend.Server.Store.Obj("bookings")["BK0002"]["deposited"]);
            Assert.Equal(new[] { "DBKK0100000001", "DBKK0100000001" }, Receipts);
        }

        [Fact]
        public void ReprintInServerMode_FindsTheReceiptByLabel_AndPrintsCancelledLinesAsCancelled()
        {
            Start(false);
            string receivedNo = SavedReceipt("BKK0000000101", "BKK0000000104");
            // One of the two lines is cancelled locally before the reprint, so the head counts 1
            // shipment and 1 box, and the cancelled line carries a cancellation note in its
            // consignment_no column.
            using (var db = new clsDatabase()) Assert.True(db.setCancelShipment(receivedNo, "BKK0000000104"));
            GlobalsForm.frmReprintOpen(frmMain.panelMain);

            // A label of 101 typed into the receipt box is enough to find the receipt.
            Scan(GlobalsForm.vfrmReprint, "BKK0000000101 1 1", "txtReceivedNo");

            Assert.Equal(new[] { receivedNo, receivedNo }, Receipts);
            DataRow head = _printed[0].Tables["dt_Head"].Rows[0];
            Assert.Equal(1, head["tot_shipments"]);
            Assert.Equal(1, head["tot_boxes"]);
            string lines = string.Join("\n", _printed[0].Tables["dt_Desc"].Rows.Cast<DataRow>().Select(r => r["consignment_no"]));
            Assert.Contains("ยกเลิกรายการ Drop", lines);
            Assert.False(_backend.Server.Store.List("kafka").Any());
        }
    }
}
