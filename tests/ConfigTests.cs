using DropOff_EDI_Connect;
using DropOff_EDI_Connect.Models;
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

                ini.IniWriteValue("PRINTER", "Receipt", "Receipt");
                ini.IniWriteValue("PRINTER", "Barcode", "Label");
                ini.IniWriteValue("BRANCH", "BranchId", "BKK01");
                clsConfigHelper.GetFileConfig();

                using (var config = new clsConfigHelper())
                {
                    MasterData.Printer printer = config.ReadPrinterConfig();
                    Assert.Equal("Receipt", printer.receipt);
                    Assert.Equal("Label", printer.licensePlate);
                    Assert.Equal("BKK01", config.ReadBranchID());
                }
                Assert.Equal("5", ini.ReadIniString("UseAds", "uAdsTimer"));
            }
        }
    }
}
