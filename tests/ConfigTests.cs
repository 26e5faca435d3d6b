/*
 * Checks Config.ini handling in a temporary working directory. The first test lets GetFileConfig
 * create the file, reads its default language TH, and writes printer and branch values through
 * clsIniHelper. After a second GetFileConfig, those values come back through clsConfigHelper while
 * the seeded ad timer of 5 is left alone. The second test writes a full Config.ini, loads it,
 * opens the settings screen and saves without changes, then requires the file's text to be
 * identical.
 */
using DropOff_EDI_Connect;
using DropOff_EDI_Connect.Models;
using System.IO;
using Xunit;

namespace DropOff.Tests
{
    public class ConfigTests
    {
        [Fact]
        public void GetFileConfigSeedsConfigIniAndReadsBackWhatIsWritten()
        {
            using (new TempWorkingDirectory())
            {
                clsConfigHelper.GetFileConfig();
                var ini = new clsIniHelper();
                Assert.Equal("TH", ini.ReadIniString("SYSTEM", "LANGUAGE"));

                // The Barcode key is the one that feeds the printer's licensePlate field, as the
                // asserts below show.
                ini.IniWriteValue("PRINTER", "Receipt", "Receipt");
                ini.IniWriteValue("PRINTER", "Barcode", "Label");
                ini.IniWriteValue("BRANCH", "BranchId", "BKK01");
                // Called again after the writes; the clsConfigHelper reads that follow must see
                // the new values.
                clsConfigHelper.GetFileConfig();

                using (var config = new clsConfigHelper())
                {
                    MasterData.Printer printer = config.ReadPrinterConfig();
                    Assert.Equal("Receipt", printer.receipt);
                    Assert.Equal("Label", printer.licensePlate);
                    Assert.Equal("BKK01", config.ReadBranchID());
                }
                // Writing to other sections must not disturb the seeded uAdsTimer value of 5.
                Assert.Equal("5", ini.ReadIniString("UseAds", "uAdsTimer"));
            }
        }

        [Fact]
        public void SettingsScreenShowsConfigIniAndSavesItBackUnchanged()
        {
            using (new BackendStandIn())
            using (new TempWorkingDirectory())
            {
                // Receipt and Barcode hold each other's names and the True/False flags alternate,
                // so a save that swapped, reset or reordered any entry would change the text. The
                // CRLF line ends are part of the comparison too.
                string config = "[DATABASE]\r\nServerIP=.\r\nDatabaseName=WinPos\r\nUserID=sa\r\nPassword=pw\r\n[SAFEMODE]\r\nCONFIG_DB=FALSE\r\nCONFIG_LOG=FALSE\r\n"
                    + "[PRINTER]\r\nReceipt=Label\r\nBarcode=Receipt\r\n[BRANCH]\r\nBranchId=BKK01\r\n"
                    + "[UseFORM]\r\nuReprint=True\r\nuFastlane=False\r\nuEasyShip=True\r\nuJalratroClub=False\r\nuDropoff=True\r\nuBsd=False\r\n"
                    + "uELabel=False\r\nuLess5Box=True\r\nuMore5Box=False\r\nuSCL=True\r\nuKF=False\r\n"
                    + "[UseAds]\r\nuAdsLINEPay=True\r\nuAdsRTSPFAM=False\r\nuAds03=True\r\nuAds04=False\r\nuAds05=True\r\nuAdsTimer=7\r\nuAdsBanner=False\r\n";
                File.WriteAllText("Config.ini", config);
                Program.LoadConfig();
                using (var form = SettingsStartupTests.OpenSettings())
                {
                    SettingsStartupTests.Save(form);
                }
                Assert.Equal(config, File.ReadAllText("Config.ini"));
            }
        }
    }
}
