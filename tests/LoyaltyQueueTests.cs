/*
 * Drives the club queue screens by calling their private handlers through reflection, with a bare
 * Panel standing as frmMain.panelMain. The tests then check which form the panel holds and which
 * rows tb_JalratroQueue receives. The first test needs BackendStandIn, a temporary working
 * directory and a Config.ini read by Program.LoadConfig before any screen opens. The second test
 * sets the clsGlobals service flags one combination at a time and asserts which loyalty queue
 * screen OpenActiveForm places on the panel.
 */
using BusCom;
using DropOff_EDI_Connect;
using DropOff_EDI_Connect.Common;
using DropOff_EDI_Connect.Popup;
using DropOff_EDI_Connect.Queue;
using DropOff_EDI_Connect.Views;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace DropOff.Tests
{
    /// <summary>
    /// The Jalratro Club queue (issue 11): which queue screen opens, and the member's ticket. Needs the
    /// cups-pdf queue Receipt.
    /// </summary>
    public class LoyaltyQueueTests
    {
        /// <summary>
        /// Looks the handler up among non-public instance methods and passes the form itself as the
        /// sender; a misspelt name makes GetMethod return null, so the call then throws.
        /// </summary>
        private static void Invoke(Form form, string handler, EventArgs e)
        {
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form, e });
        }

        /// <summary>The mobile screen's OK with the number typed; gives the screen that comes next.</summary>
        private static Form EnterMobile(string mobileNo)
        {
            // The mobile screen opens inside the panel, and its number box is reached through the
            // Controls collection by control name.
            GlobalsForm.frmJalratroClubMobileOpen(frmMain.panelMain);
            GlobalsForm.vfrmJalratroClubMobile.Controls["txtMobile"].Text = mobileNo;
            Invoke(GlobalsForm.vfrmJalratroClubMobile, "btnConfirm_Click", EventArgs.Empty);
            // Single throws unless exactly one Form is on the panel after the confirm, so the
            // screen that replaced the mobile screen is what is returned.
            return frmMain.panelMain.Controls.OfType<Form>().Single();
        }

        [Fact]
        public void ClubMemberByMobileAndQr_GetsTicketAWithNameAndTier_UnknownNumberGoesTheOrdinaryWay()
        {
            using (new BackendStandIn())
            using (new TempWorkingDirectory())
            using (frmMain.panelMain = new Panel())
            {
                // The UseFORM key switches the club on, and the receipt printer and branch are set
                // in the same file before LoadConfig reads it from the temporary directory.
                File.WriteAllText("Config.ini", "[PRINTER]\r\nReceipt=Receipt\r\n[BRANCH]\r\nBranchId=BKK01\r\n[UseFORM]\r\nuJalratroClub=True\r\n");
                Program.LoadConfig();

                // A number the backend knows leads to the validation screen; GetQueueBox("A") then
                // issues a queue A ticket, and the validation form is disposed before the QR
                // screen opens.
                Assert.IsType<frmLoyaltyValidate>(EnterMobile("0898765432"));
                QueueBox.GetQueueBox("A");
                GlobalsForm.vfrmLoyaltyValidate.Dispose();

                GlobalsForm.frmJalratroClubQRCodeOpen(frmMain.panelMain);
                GlobalsForm.vfrmJalratroClubQRCode.Controls["txtQRCode"].Text = "KC:KC0001";
                // A carriage-return key press is how the QR screen submits the text in its box.
                Invoke(GlobalsForm.vfrmJalratroClubQRCode, "txtQRCode_KeyPress", new KeyPressEventArgs('\r'));
                Assert.IsType<frmLoyaltyValidate>(frmMain.panelMain.Controls.OfType<Form>().Single());
                QueueBox.GetQueueBox("A");
                GlobalsForm.vfrmLoyaltyValidate.Dispose();

                // A number the backend does not know goes to the non-member screen and gets a
                // queue B ticket instead.
                Assert.IsType<frmQueseNotJalratroClub>(EnterMobile("0800000000"));
                QueueBox.GetQueueBox("B");

                DataTable rows = new DBHelper().OpenDataTable("select QueueNo, CustomerName, CustomerTier, CustomerTel from tb_JalratroQueue order by QueueNo", "tb");
                // Each row is joined with "|" in column order: both member tickets carry name,
                // tier and phone, while B001 has empty or null fields, so it reads "B001|||".
                Assert.Equal(new[] { "A001|สมชาย ใจดี|GOLD|0898765432", "A002|สมชาย ใจดี|GOLD|0898765432", "B001|||" },
                    rows.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)));
            }
        }

        [Fact]
        public void OpenActiveForm_WithTheClubOn_OpensTheScreenForTheServicesOn()
        {
            // Each tuple pairs one on/off combination of the three services with the screen
            // expected, and all eight combinations appear: both fastlane and easyship gives the
            // 5-button screen, either of them with dropoff gives the 4-button screen, and all
            // three give frmQueueLoyalty.
            var screens = new (bool fastlane, bool easyship, bool dropoff, Type screen)[]
            {
                (false, false, false, typeof(frmQueueLoyalty2btn)),
                (true, false, false, typeof(frmQueueLoyalty3btn)), (false, true, false, typeof(frmQueueLoyalty3btn)), (false, false, true, typeof(frmQueueLoyalty3btn)),
                (true, false, true, typeof(frmQueueLoyalty4btn)), (false, true, true, typeof(frmQueueLoyalty4btn)),
                (true, true, false, typeof(frmQueueLoyalty5btn)),
                (true, true, true, typeof(frmQueueLoyalty)),
            };
            // The club flag stays on for every pass of the loop and is switched off after the last
            // one.
            clsGlobals.uJalratroClub = true;
            foreach (var s in screens)
            {
                clsGlobals.uFastlane = s.fastlane;
                clsGlobals.uEasyship = s.easyship;
                clsGlobals.uDropoff = s.dropoff;
                // Each pass gets a fresh panel; CloseAll and then disposal clear it before the
                // next combination.
                using (frmMain.panelMain = new Panel())
                {
                    new OpenForm().OpenActiveForm();
                    // Assert.Single both checks that exactly one control was added and returns it
                    // for the type check.
                    Assert.IsType(s.screen, Assert.Single(frmMain.panelMain.Controls));
                    Screens.CloseAll(frmMain.panelMain);
                }
            }
            clsGlobals.uJalratroClub = false;
        }
    }
}
