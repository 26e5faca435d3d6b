/*
 * Tests drive the program's startup through its static entry points. LoadConfig reads a Config.ini
 * written into a temporary working directory and fills clsGlobals and MasterData. StartUp decides
 * whether the program runs in safe mode, and frmLogin.CheckPassword is checked against the admin
 * constant. The results land in static fields shared by every test, which is why tests run one at
 * a time.
 */
using DropOff_EDI_Connect;
using DropOff_EDI_Connect.Common;
using DropOff_EDI_Connect.Const;
using DropOff_EDI_Connect.Models;
using DropOff_EDI_Connect.Views;
using System.Configuration;
using System.IO;
using System.Linq;
using Xunit;

namespace DropOff.Tests
{
    public class StartupTests
    {
        [Fact]
        public void LoadConfigFillsGlobalsAndMasterDataFromConfigIni()
        {
            using (var backend = new BackendStandIn())
            using (new TempWorkingDirectory())
            {
                // Fastlane is switched on and EasyShip and KF are switched off, so each flag's
                // assertion below can tell a read value from a default.
                File.WriteAllText("Config.ini", "[SYSTEM]\r\nLANGUAGE=EN\r\n[PRINTER]\r\nReceipt=Receipt\r\nBarcode=Label\r\n[BRANCH]\r\nBranchId=BKK01\r\n"
                    + "[UseFORM]\r\nuFastlane=True\r\nuEasyShip=False\r\nuKF=False\r\n[UseAds]\r\nuAds03=True\r\nuAdsTimer=7\r\n");

                Program.LoadConfig();

                Assert.True(clsGlobals.L_En);
                Assert.False(clsGlobals.L_Th);
                Assert.True(clsGlobals.uFastlane);
                Assert.False(clsGlobals.uEasyship);
                Assert.False(clsGlobals.uKF);
                Assert.True(clsGlobals.uSCL);
                Assert.True(clsGlobals.uAds03);
                Assert.Equal(7, clsGlobals.uAdsTimer);
                Assert.Equal("Receipt", MasterData.sPrinter.receipt);
                Assert.Equal("Label", MasterData.sPrinter.licensePlate);
                Assert.Equal("BKK01", MasterData.sProfile.branchId);
                // The ini has no URL, so the POS web API address comes from the running
                // BackendStandIn's Url with "/poswebapi" appended.
                Assert.Equal(backend.Url + "/poswebapi", MasterData.sApiPosWeb.urlApi);
                Assert.NotNull(MasterData.features.FeatureSettings);
            }
        }

        [Fact]
        public void SafeModeOrADatabaseThatFailsOpensTheSettingsInsteadOfHome()
        {
            using (new BackendStandIn())
            using (new TempWorkingDirectory())
            {
                // CONFIG_DB=TRUE under SAFEMODE is the switch that makes StartUp return true with
                // SafeMode set.
                File.WriteAllText("Config.ini", "[BRANCH]\r\nBranchId=BKK01\r\n[SAFEMODE]\r\nCONFIG_DB=TRUE\r\n");
                Program.LoadConfig();
                Assert.True(Program.StartUp());
                Assert.True(Program.SafeMode);
                using (var main = new frmMain())
                {
                    main.Show();
                    // Single throws unless the main panel holds exactly one frmSetting, and it
                    // must be the same instance as GlobalsForm.vfrmSetting.
                    Assert.Same(GlobalsForm.vfrmSetting, frmMain.panelMain.Controls.OfType<frmSetting>().Single());
                }

                // Clearing the switch in the ini lets the next StartUp leave safe mode while the
                // database works.
                new clsIniHelper().IniWriteValue("SAFEMODE", "CONFIG_DB", "FALSE");
                Assert.True(Program.StartUp());
                Assert.False(Program.SafeMode);
                string connection = ConfigurationManager.AppSettings["DbStringCon"];
                // A connection string naming only a local server makes the database check fail,
                // which forces safe mode again. The saved string and SafeMode are restored in
                // finally so that later tests start normally.
                BackendStandIn.SetAppSetting("DbStringCon", "Data Source=.;");
                try
                {
                    Assert.True(Program.StartUp());
                    Assert.True(Program.SafeMode);
                }
                finally
                {
                    BackendStandIn.SetAppSetting("DbStringCon", connection);
                    Program.SafeMode = false;
                }
            }
        }

        [Fact]
        public void LogInRefusesAWrongOrEmptyPassword()
        {
            // A fresh feature setting replaces whatever earlier tests loaded, so the password
            // check runs without carried-over features.
            MasterData.features = new DropOff_EDI_Connect.Models.Feature.ResGetFeatureSetting();
            Assert.False(frmLogin.CheckPassword("wrong"));
            Assert.False(frmLogin.CheckPassword(""));
            Assert.True(frmLogin.CheckPassword(ConstantCenter.AdminPassword));
        }
    }
}
