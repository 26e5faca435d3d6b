using DropOff_EDI_Connect;
using DropOff_EDI_Connect.Common;
using DropOff_EDI_Connect.Const;
using DropOff_EDI_Connect.Models;
using DropOff_EDI_Connect.Views;
using System.IO;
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
                Assert.Equal(backend.Url + "/poswebapi", MasterData.sApiPosWeb.urlApi);
                Assert.NotNull(MasterData.features.FeatureSettings);
            }
        }

        [Fact]
        public void LogInRefusesAWrongOrEmptyPassword()
        {
            MasterData.features = new DropOff_EDI_Connect.Models.Feature.ResGetFeatureSetting();
            Assert.False(frmLogin.CheckPassword("wrong"));
            Assert.False(frmLogin.CheckPassword(""));
            Assert.True(frmLogin.CheckPassword(ConstantCenter.AdminPassword));
        }
    }
}
