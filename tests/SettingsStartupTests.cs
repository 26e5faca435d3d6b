/*
 * Exercises frmSetting through its private controls and handlers via reflection, and runs
 * Program.LoadConfig and Program.StartUp against BackendStandIn, each test in a
 * TempWorkingDirectory. Helpers seed the local database, save a counter receipt, read ini values
 * and scalars, and answer modal dialogs from a timer so that a message box cannot block the test.
 * Save clicks the settings save button, drains the exit that the button queues and restores the
 * .exe.config it rewrote, returning the connection string that was written. The tests then check
 * what reached the ini file, the local database and the backend store, and what a later start does
 * with it. The call order matters: LoadConfig runs again after anything changes the mode or the
 * config, before StartUp or the next step reads it.
 */
using BusCom;
using DropOff_EDI_Connect;
using DropOff_EDI_Connect.Common;
using DropOff_EDI_Connect.Bussiness.Feature;
using DropOff_EDI_Connect.Const;
using DropOff_EDI_Connect.Extension;
using DropOff_EDI_Connect.Extension.Serverless;
using DropOff_EDI_Connect.Models;
using DropOff_EDI_Connect.Models.Dropoff;
using DropOff_EDI_Connect.Models.Feature;
using DropOff_EDI_Connect.Services.EventHistory;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace DropOff.Tests
{
    /// <summary>
    /// The settings screen (J11-J13) and the jobs only the start sequence runs (B1-B8), each in a fresh
    /// working directory against the backend stand-in.
    /// </summary>
    public class SettingsStartupTests : IDisposable
    {
        /// <summary>The next test starts in server mode again, whatever mode this one switched to.</summary>
        public void Dispose() => MasterData.features = new ResGetFeatureSetting();

        /// <summary>
        /// Answers the message boxes a step opens: a timer on the test's own thread closes (or answers) every modal form
        /// and keeps its caption.
        /// </summary>
        public sealed class Dialogs : IDisposable
        {
            /// <summary>
            /// The caption of each modal form the timer met, in the order it met them.
            /// </summary>
            public readonly List<string> Captions = new List<string>();
            /// <summary>
            /// A WinForms timer ticks on the thread whose message loop is running, and a modal
            /// dialog runs its own loop on that thread, so ticks keep firing while the dialog is
            /// open.
            /// </summary>
            private readonly Timer _timer = new Timer { Interval = 50 };

            /// <param name="answer">None closes each dialog; any other result is set as its answer.</param>
            public Dialogs(DialogResult answer = DialogResult.None)
            {
                _timer.Tick += (s, e) =>
                {
                    // ToList takes a copy first, because closing a form changes
                    // Application.OpenForms while the loop runs.
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        Captions.Add(form.Text);
                        // Setting DialogResult on a modal form ends its dialog with that result,
                        // whereas Close ends it with no particular answer.
                        if (answer == DialogResult.None) form.Close(); else form.DialogResult = answer;
                    }
                };
                _timer.Start();
            }

            /// <summary>
            /// Disposing the timer stops it, so no dialog after this scope is answered
            /// automatically.
            /// </summary>
            public void Dispose() => _timer.Dispose();
        }

        static object Call(object target, string name, params object[] args) =>
            target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);

        /// <summary>
        /// Designer controls are private fields of the form, so they are read by field name.
        /// </summary>
        static T Field<T>(object target, string name) =>
            (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);

        internal static frmSetting OpenSettings()
        {
            var form = new frmSetting();
            // Show rather than ShowDialog, so the test keeps running while the form is open.
            form.Show();
            return form;
        }

        /// <summary>
        /// Saves the settings form as its Save button does and answers the closing message; gives the
        /// connection string written into the program's .exe.config, which is then put back as it was.
        /// </summary>
        internal static string Save(frmSetting form)
        {
            // The form writes its connection string into the config file beside the app's
            // assembly, so the file's text is kept for the finally block to put back.
            string path = typeof(frmSetting).Assembly.Location + ".config", exeConfig = File.ReadAllText(path);
            try
            {
                using (var dialogs = new Dialogs())
                {
                    Call(form, "btnDatabaseSave_Click", form, EventArgs.Empty);
                    // Application.Exit has queued the end of the message loop; it is taken off here so
                    // later dialogs on this thread still wait.
                    Application.DoEvents();
                    // Exactly one dialog, captioned SETUP Setting, must have appeared during the
                    // save.
                    Assert.Equal(new[] { "SETUP Setting" }, dialogs.Captions);
                }
                // Read from the file on disk through ConfigurationManager, before the finally
                // block restores the old text.
                return ConfigurationManager.OpenExeConfiguration(typeof(frmSetting).Assembly.Location).AppSettings.Settings["DbStringCon"].Value;
            }
            finally
            {
                File.WriteAllText(path, exeConfig);
            }
        }

        /// <summary>
        /// seed.sql is read from the test binaries folder, not from the temporary working
        /// directory.
        /// </summary>
        static void Seed() => Assert.True(new DBHelper().Execute(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.sql"))));

        static string Scalar(string sql) => new DBHelper().ExecuteScalar(sql);

        static string Config(string section, string key) => new clsIniHelper().ReadIniString(section, key);

        /// <summary>
        /// A counter receipt made earlier in server mode, as frmOrder saves it: two consignments, the first with
        /// its package scanned (SIP), the second without package rows.
        /// </summary>
        static string SaveReceipt()
        {
            var db = new clsDatabase();
            string result = "", m1 = "", m2 = "", m3 = "";
            // saveDropOffHead returns the new receipt number, which the detail rows and the
            // package row then use.
            string receivedNo = db.saveDropOffHead(new DropoffShipmentHead { BranchID = "BKK01", UserID = "DROPOFF", TotalShipment = 2, TotalBoxes = 2 });
            foreach (var con in new[] { "KEX0001", "KEX0002" })
            {
                var shipment = new ShipmentInfoDetail
                {
                    custId = "GENERAL", consignmentNo = con, senderName = "ผู้ส่ง", recipientName = "ผู้รับ " + con, recipientPostalCode = "10110",
                    recipientPostalCodeId = "1011001", recipientSubDistrict = "คลองเตย", totalPackage = 1, paymentType = "CASH", routeCode = "R101", linehualRoute = "KSLC01"
                };
                Assert.True(db.SaveShipment(shipment, ref result), result);
                // Each detail row is built from the shipment that was just saved.
                Assert.True(db.saveDropOffDetail(receivedNo, con, db.getDropOffDetail(con, ref m1, ref m2, ref m3), ref m1, ref m2, ref m3), m1);
            }
            // Only KEX0001 gets a package row, marked as scanned; KEX0002 has none, and the SIP
            // button test relies on that.
            Assert.True(db.SavePackageDropoff_SIP("BKK01", receivedNo, "KEX0001", 1, ref m1, ref m2, ref m3), m2);
            return receivedNo;
        }

        [Fact]
        public void NewInstallIsSetUpInServerModeAndTheNextStartUsesIt()
        {
            using (var backend = new BackendStandIn())
            using (new TempWorkingDirectory())
            {
                Program.LoadConfig();
                string connection;
                using (var form = OpenSettings())
                {
                    // Server mode is the default choice on a new install.
                    Assert.True(Field<RadioButton>(form, "rdbServer").Checked);
                    Field<TextBox>(form, "txtServer").Text = ".";
                    Field<TextBox>(form, "txtDatabase").Text = "WinPos";
                    Field<TextBox>(form, "txtUser").Text = "sa";
                    Field<TextBox>(form, "txtPassword").Text = "pw";
                    Field<ComboBox>(form, "comboPrinterQ").Text = "Receipt";
                    Field<ComboBox>(form, "comboPrinterB").Text = "Label";
                    // Choosing an installed queue for the Q printer shows the online label.
                    Assert.Equal("Printer Online", Field<Label>(form, "labelQ").Text);
                    Field<CheckBox>(form, "checkBoxDropoff").Checked = true;
                    Field<TextBox>(form, "txtBranch").Text = "BKK01";
                    connection = Save(form);
                }
                // The connection string is built from the server, database, user and password
                // boxes in that order.
                Assert.Equal("Data Source=.;Initial catalog=WinPos;Persist Security Info=True;User ID=sa;Password=pw;", connection);
                Assert.Equal("WinPos", Config("DATABASE", "DatabaseName"));
                Assert.Equal("FALSE", Config("SAFEMODE", "CONFIG_DB"));
                // Saving in server mode also leaves the JalratroGo feature inactive for the branch
                // in the backend.
                Assert.False((bool)backend.Server.Store.Obj("features")["BKK01"].First(f => (string)f["name"] == FeatureNames.JalratroGo)["active"]);

                // The next start: home in server mode with the saved printers, menus and branch.
                Program.LoadConfig();
                // StartUp returning true means the home screen may open; the asserts after it
                // check that the saved printers, the Dropoff menu flag and the branch were loaded.
                Assert.True(Program.StartUp());
                Assert.False(Program.SafeMode);
                Assert.Equal("Receipt", MasterData.sPrinter.receipt);
                Assert.Equal("Label", MasterData.sPrinter.licensePlate);
                Assert.True(clsGlobals.uDropoff);
                Assert.Equal("BKK01", MasterData.sProfile.branchId);
            }
        }

        [Fact]
        public void SwitchingToServerlessStartsWithTheBranchsMasterDataAndLogIn()
        {
            using (var backend = new BackendStandIn())
            using (new TempWorkingDirectory())
            {
                // The branch and the user are written before the form opens; the form then saves
                // serverless mode with the queue service on.
                File.WriteAllText("Config.ini", "[BRANCH]\r\nBranchId=BKK01\r\n[BTS3HR]\r\nUser=U001\r\n");
                Program.LoadConfig();
                using (var form = OpenSettings())
                {
                    Field<RadioButton>(form, "rdbServerless").Checked = true;
                    Field<CheckBox>(form, "checkBoxQueue").Checked = true;
                    Save(form);
                }

                // After the reload, both serverless features read as active.
                Program.LoadConfig();
                Assert.True(FeatureSettingExtensions.FeatureActive(FeatureNames.JalratroGo));
                Assert.True(FeatureSettingExtensions.FeatureActive(FeatureNames.QueueServerless));
                Assert.True(Program.StartUp());
                Assert.Equal("สาขาคลองเตย", MasterData.sProfile.branchName);
                Assert.NotEmpty(MasterData.sProfileServerless.services);
                // StartUp logs in exactly once, with the user taken from the BTS3HR section.
                Assert.Equal("U001", (string)backend.Server.Store.List("logins").Single()["userId"]);
                Assert.Equal("200", "BKK01".GetBranchConfig().status.statusCode);
            }
        }

        [Fact]
        public void TheCloseButtonShowsOnTheToolTabAndHidesOnTheDatabaseTab()
        {
            using (new BackendStandIn())
            using (new TempWorkingDirectory())
            {
                Program.LoadConfig();
                using (var form = OpenSettings())
                {
                    var tabs = Field<TabControl>(form, "tabControl1");
                    var close = Field<Button>(form, "btnClose");
                    // The close button starts hidden and then follows the selected tab.
                    Assert.False(close.Visible);
                    tabs.SelectedTab = Field<TabPage>(form, "tabTool");
                    Assert.True(close.Visible);
                    tabs.SelectedTab = Field<TabPage>(form, "tabDatabase");
                    Assert.False(close.Visible);
                }
            }
        }

        [Fact]
        public void SearchFindsAConsignmentAndAReceiptInTheLocalDatabase()
        {
            using (new BackendStandIn())
            using (new TempWorkingDirectory())
            {
                Seed();
                string receivedNo = SaveReceipt();
                Program.LoadConfig();
                using (var form = OpenSettings())
                {
                    Field<TextBox>(form, "txtSearch").Text = "KEX0001";
                    Call(form, "btnSearch_Click", form, EventArgs.Empty);
                    // One receipt holds KEX0001; searching for it fills in the receipt number,
                    // both of its details and its single package row.
                    Assert.Equal(1, Field<DataGridView>(form, "gvCon").Rows.Count);
                    Assert.Equal(receivedNo, Field<TextBox>(form, "txtReceivedNo").Text);
                    Assert.Equal(2, Field<DataGridView>(form, "gvDetail").Rows.Count);
                    Assert.Equal(1, Field<DataGridView>(form, "gvSIPSOP").Rows.Count);

                    Field<TextBox>(form, "txtSearch").Text = "KEX9999";
                    Call(form, "btnSearch_Click", form, EventArgs.Empty);
                    // A consignment that is not in the database leaves the detail grid empty.
                    Assert.Equal(0, Field<DataGridView>(form, "gvDetail").Rows.Count);

                    Field<TextBox>(form, "txtSearch").Text = "";
                    Call(form, "btnSearchDetail_Click", form, EventArgs.Empty);
                    // With the search box empty, the detail search lists both consignments of the
                    // receipt, and cell 1 of each row holds the consignment number.
                    Assert.Equal(new[] { "KEX0001", "KEX0002" }, Field<DataGridView>(form, "gvDetail").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value.ToString()));
                }
            }
        }

        [Fact]
        public void SearchFindsAConsignmentAndAReceiptOnTheServerInServerlessMode()
        {
            using (var backend = new BackendStandIn())
            using (new TempWorkingDirectory())
            {
                File.WriteAllText("Config.ini", "[BRANCH]\r\nBranchId=BKK01\r\n");
                Program.LoadConfig();
                // Turns serverless mode on for the branch in the backend, and LoadConfig runs
                // again to pick that up.
                FeatureService.UpdateFeatureSettings("BKK01", FeatureNames.JalratroGo, true);
                Program.LoadConfig();
                string branch;
                // The shipment is saved on the server first and then put on a receipt; the branch
                // output is not checked.
                Assert.True("BKK0000000102".SaveShipmentDropoff(false, out branch).IsSuccess);
                string receivedNo = SaveReceivedExtension.SaveReceived(new List<string> { "BKK0000000102" }).tb_ReceivedDropOffHead.receivedNo;
                using (var form = OpenSettings())
                {
                    Field<TextBox>(form, "txtSearch").Text = "BKK0000000102";
                    Call(form, "btnSearch_Click", form, EventArgs.Empty);
                    Assert.Equal(receivedNo, Field<DataGridView>(form, "gvCon").Rows[0].Cells[0].Value);
                    // This server shipment comes back with two package rows.
                    Assert.Equal(2, Field<DataGridView>(form, "gvSIPSOP").Rows.Count);

                    Field<TextBox>(form, "txtSearch").Text = "";
                    Field<TextBox>(form, "txtReceivedNo").Text = receivedNo;
                    Call(form, "btnSearchDetail_Click", form, EventArgs.Empty);
                    Assert.Equal(1, Field<DataGridView>(form, "gvCon").Rows.Count);
                    Assert.Equal(2, Field<DataGridView>(form, "gvDetail").Rows.Count);
                }
            }
        }

        [Fact]
        public void SipButtonMarksAPackageScannedAndReloadsTheGrids()
        {
            using (new BackendStandIn())
            using (new TempWorkingDirectory())
            {
                Seed();
                string receivedNo = SaveReceipt();
                Program.LoadConfig();
                using (var form = OpenSettings())
                {
                    Field<TextBox>(form, "txtReceivedNo").Text = receivedNo;
                    Call(form, "btnSearchDetail_Click", form, EventArgs.Empty);
                    var detail = Field<DataGridView>(form, "gvDetail");
                    Assert.Equal("SIP", detail.Columns[0].Name);
                    using (var dialogs = new Dialogs())
                    {
                        // Column 0 of row 1 is the SIP cell of KEX0002, which had no package row;
                        // exactly one dialog appears.
                        Call(form, "gvDetail_CellContentClick", detail, new DataGridViewCellEventArgs(0, 1));
                        Assert.Single(dialogs.Captions);
                    }
                    // KEX0002 now has a package row marked as scanned, so the package grid shows
                    // two rows.
                    Assert.Equal("True", Scalar("select ScanSIP from tb_shipment_drop_off_package where Consignment_No = 'KEX0002'"));
                    Assert.Equal(2, Field<DataGridView>(form, "gvSIPSOP").Rows.Count);
                }
            }
        }

        [Fact]
        public void VersionCheckUpsertsThePayersAndANewerVersionIsNewer()
        {
            using (var backend = new BackendStandIn())
            using (new TempWorkingDirectory())
            {
                Seed();
                // GRAB is removed so that the start has to add it back; GENERAL must also end up
                // with the backend's name, whether it was inserted or updated.
                new DBHelper().Execute("DELETE FROM tb_payer WHERE payerid = 'GRAB'");
                File.WriteAllText("Config.ini", "[BRANCH]\r\nBranchId=BKK01\r\n");
                Program.LoadConfig();
                Assert.True(Program.StartUp());
                Assert.Equal("Grab", Scalar("select payer_name from tb_payer where payerid = 'GRAB'"));
                Assert.Equal("General customer", Scalar("select payer_name from tb_payer where payerid = 'GENERAL'"));
                // StartUp also registers the device with the running assembly version.
                Assert.Equal("1.0.0.0", (string)backend.Server.Store.Obj("devices").Properties().Single().Value["assemblyVersion"]);

                Assert.True("1.0.0.1".IsNewestVersion());
                Assert.False("1.0.0".IsNewestVersion());
                Assert.False("0.9.9".IsNewestVersion());
            }
        }

        [Fact]
        public void SchemaUpgradeAndFriendsPayerAreHarmlessWhenDone()
        {
            using (new TempWorkingDirectory())
            {
                var db = new clsDatabase();
                // Drops the column that AlterColumn adds and inserts the old payer id, so the
                // first pass has work to do and the second pass must change nothing.
                Assert.True(new DBHelper().Execute("ALTER TABLE tb_shipment_drop_off DROP COLUMN est_del_date; INSERT INTO tb_payer (payerid) VALUES ('JalratroFriends')"));
                for (int i = 0; i < 2; i++)
                {
                    db.AlterColumn();
                    db.AddPayerJalratroFriends();
                }
                // The select returns only if est_del_date exists again after the upgrade.
                Assert.Equal("", Scalar("select est_del_date from tb_shipment_drop_off"));
                // A single payer row remains after two passes, so the old id is replaced rather
                // than joined by a second row.
                Assert.Equal("KERRYFRIENDS", Scalar("select group_concat(payerid) from tb_payer"));
            }
        }

        [Fact]
        public void ClosedBranchDoesNotOpenInEitherMode()
        {
            var today = DateTime.Now;
            using (var backend = new BackendStandIn())
            using (new TempWorkingDirectory())
            {
                Seed();
                File.WriteAllText("Config.ini", "[BRANCH]\r\nBranchId=BKK01\r\n");
                // An end-of-day row dated today keeps the branch closed in server mode.
                new DBHelper().Execute("INSERT INTO tb_EOD (ReportDate) VALUES ('" + today.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "')");
                Program.LoadConfig();
                using (var dialogs = new Dialogs())
                {
                    // The closed start shows a dialog and returns false; once the row is deleted,
                    // the start succeeds.
                    Assert.False(Program.StartUp());
                    new DBHelper().Execute("DELETE FROM tb_EOD");
                    Assert.True(Program.StartUp());

                    FeatureService.UpdateFeatureSettings("BKK01", FeatureNames.JalratroGo, true);
                    // In serverless mode, closed days come from the backend as branch|yyyyMMdd
                    // instead of from tb_EOD.
                    backend.Server.Store.List("closedDays").Add("BKK01|" + today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                    Program.LoadConfig();
                    Assert.False(Program.StartUp());
                    // One dialog per refused start, and both have the same caption.
                    Assert.Equal(new[] { "ไม่สามารถเปิดโปรแกรมได้", "ไม่สามารถเปิดโปรแกรมได้" }, dialogs.Captions);
                }
            }
        }

        [Fact]
        public void ClicksAreCountedPerDayAndUploadedAtStart()
        {
            using (var backend = new BackendStandIn())
            using (new TempWorkingDirectory())
            {
                File.WriteAllText("Config.ini", "[BRANCH]\r\nBranchId=BKK01\r\n");
                Program.LoadConfig();
                Assert.True(EventHistoryService.SaveEvent(EventClickNames.EventContactName));
                Assert.True(EventHistoryService.SaveEvent(EventClickNames.EventContactName));
                // Clicks are kept in one json file per day under EventClickNames.Path, and two
                // saves of the same event give a Count of 2.
                string date = DateTime.Now.ToString("yyyy-MM-dd");
                string file = Path.Combine(EventClickNames.Path, date + ".json");
                Assert.Contains("\"Count\":2", File.ReadAllText(file));

                Assert.True(Program.StartUp());
                // StartUp uploads the day's counts and then deletes the file; the backend keys
                // each count by branch, date and event name.
                Assert.False(File.Exists(file));
                Assert.Equal(2, (int)backend.Server.Store.Obj("events")["BKK01|" + date + "|" + EventClickNames.EventContactName]);
            }
        }

        [Fact]
        public void DcAndPackageCountAreSetWhenCalled()
        {
            using (var backend = new BackendStandIn())
            using (new TempWorkingDirectory())
            {
                Seed();
                SaveReceipt();
                File.WriteAllText("Config.ini", "[BRANCH]\r\nBranchId=BKK01\r\n");
                Program.LoadConfig();
                "KEX0001".SetDC();
                Assert.Equal("KTY", Scalar("select dc_code from tb_shipment_drop_off where consignment_no = 'KEX0001'"));

                // UpdatePackage sets the shipment's package count, after which the backend holds
                // that many packages.
                backend.Server.Store.CreateShipment("BKK0000000104", "BKK01", false);
                Assert.Equal("200", "BKK0000000104".UpdatePackage("2").statusCode);
                Assert.Equal(2, backend.Server.Store.Shipment("BKK0000000104")["packages"].Count());
            }
        }
    }
}
