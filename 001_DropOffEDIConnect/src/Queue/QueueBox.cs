/*
 * Prints a queue ticket for the given queue type on the configured receipt printer, but only after
 * the internet check passes. Otherwise it shows a network error and logs it. When the JalratroGo
 * feature is active, a lookup for the branch and today's date runs first and can exit the
 * application before anything prints. Sounds play on separate threads, so the caller does not wait
 * for them.
 */
using DropOff_EDI_Connect.Common;
using DropOff_EDI_Connect.Extension.Printer;
using DropOff_EDI_Connect.Internet;
using DropOff_EDI_Connect.Log;
using DropOff_EDI_Connect.Models;
using DropOff_EDI_Connect.Models.Feature;
using DropOff_EDI_Connect.Sound;
using System;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DropOff_EDI_Connect.Extension;

namespace DropOff_EDI_Connect.Queue
{
    public static class QueueBox
    {
        private static readonly ILogService _logger = new FileLogService(MethodBase
            .GetCurrentMethod().DeclaringType);
        static SoundHelper sound = new SoundHelper();
        static InternetConnection internetConnection = new InternetConnection();
        public static void GetQueueBox(this string qType)
        {
            if (internetConnection.CheckInternetConnection())
            {
                if (FeatureSettingExtensions.FeatureActive(FeatureNames.JalratroGo))
                {
                    CultureInfo culture = new CultureInfo("en-US");
                    // The date key is built as yyyyMMdd with en-US culture, so the system's own
                    // calendar cannot change the year digits.
                    var checkCloseShop = CloseShopExtension.GetEODAlready(MasterData.sProfile.branchId, DateTime.Now.ToString("yyyyMMdd", culture));
                    // A false result ends the run: the message is shown, the application exits and
                    // nothing is printed.
                    if (checkCloseShop == false)
                    {
                        MessageBox.Show($@"สาขาได้ทำการปิดร้านแล้ว วันที่ {DateTime.Now.ToString("dd/MM/yyyy", culture)}"
                            + "\r\nกรุณาทำรายการใหม่ในวันพรุ่งนี้", @"ไม่สามารถเปิดโปรแกรมได้");
                        Application.Exit();
                        return;
                    }
                }
                MasterData.Printer printer = clsConfigHelper.ReadPrinter();

                // A failure to start the click sound is logged and ignored, so printing still goes
                // ahead.
                try { var t2 = new Thread(sound.Sound_Click); t2.Start(); } catch (Exception ex) { _logger.Fatal(ex, @"Error: Sound file not found"); _logger.Fatal(ex, MethodBase.GetCurrentMethod().Name + "()"); }

                printer.receipt.PrintQueue(qType);

                // This thread starts after PrintQueue returns and is not joined, so this method
                // can return while the sound is still playing.
                var t1 = new Thread(sound.Sound_SIP_Success);
                t1.Start();
            }
            else
            {
                // The two language flags are checked separately, so if both are set, both messages
                // are shown.
                if (clsGlobals.L_En)
                    MessageForm.vMessageOK(@"Can't connect network.", @"please contact admin.", @"", @"Print Queue", "Yes");
                if (clsGlobals.L_Th)
                    MessageForm.vMessageOK(@"ไม่สามารถเชื่อมต่อ Server", @"กรุณาติดต่อเจ้าหน้าที่ Shop", @"ตรวจสอบ Network", @"Print Queue", "Yes");
                _logger.Error(MethodBase.GetCurrentMethod().Name + @"|Can't connect to this network");
            }
        }
    }
}
