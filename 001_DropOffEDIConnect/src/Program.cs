using DropOff_EDI_Connect.Bussiness.Feature;
using DropOff_EDI_Connect.Common;
using DropOff_EDI_Connect.Extension;
using DropOff_EDI_Connect.Extension.Serverless;
using DropOff_EDI_Connect.Log;
using DropOff_EDI_Connect.Models;
using DropOff_EDI_Connect.Models.Feature;
using DropOff_EDI_Connect.Services.EventHistory;
using System;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;

namespace DropOff_EDI_Connect
{
    public static class Program
    {
        private static readonly ILogService _logger = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// True when the settings screen opens instead of home: the local database can't be
        /// reached, or Config.ini asks for it with [SAFEMODE] CONFIG_DB=TRUE.
        /// </summary>
        public static bool SafeMode = false;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            LoadConfig();
            if (StartUp())
            {
                Application.Run(new frmMain());
            }
        }

        /// <summary>
        /// Config.ini into clsGlobals and MasterData, the service addresses, then the branch's
        /// feature settings, which decide between server and serverless mode.
        /// </summary>
        public static void LoadConfig()
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            clsConfigHelper.GetFileConfig();
            var iHelper = new clsIniHelper();
            clsGlobals.L_En = iHelper.ReadIniString("SYSTEM", "LANGUAGE", "TH").ToUpper() == "EN";
            clsGlobals.L_Th = !clsGlobals.L_En;
            clsGlobals.uReprint = iHelper.ReadIniString("UseFORM", "uReprint").StringToBoolean();
            clsGlobals.uFastlane = iHelper.ReadIniString("UseFORM", "uFastlane").StringToBoolean();
            clsGlobals.uEasyship = iHelper.ReadIniString("UseFORM", "uEasyShip").StringToBoolean();
            clsGlobals.uJalratroClub = iHelper.ReadIniString("UseFORM", "uJalratroClub").StringToBoolean();
            clsGlobals.uDropoff = iHelper.ReadIniString("UseFORM", "uDropoff").StringToBoolean();
            clsGlobals.uBsd = iHelper.ReadIniString("UseFORM", "uBsd").StringToBoolean();
            clsGlobals.uELabel = iHelper.ReadIniString("UseFORM", "uELabel", "True").StringToBoolean();
            clsGlobals.uLess5Box = iHelper.ReadIniString("UseFORM", "uLess5Box", "True").StringToBoolean();
            clsGlobals.uMore5Box = iHelper.ReadIniString("UseFORM", "uMore5Box", "True").StringToBoolean();
            clsGlobals.uSCL = iHelper.ReadIniString("UseFORM", "uSCL", "True").StringToBoolean();
            clsGlobals.uKF = iHelper.ReadIniString("UseFORM", "uKF", "True").StringToBoolean();
            clsGlobals.uAdsLINEPay = iHelper.ReadIniString("UseAds", "uAdsLINEPay").StringToBoolean();
            clsGlobals.uAdsRTSPFAM = iHelper.ReadIniString("UseAds", "uAdsRTSPFAM").StringToBoolean();
            clsGlobals.uAds03 = iHelper.ReadIniString("UseAds", "uAds03").StringToBoolean();
            clsGlobals.uAds04 = iHelper.ReadIniString("UseAds", "uAds04").StringToBoolean();
            clsGlobals.uAds05 = iHelper.ReadIniString("UseAds", "uAds05").StringToBoolean();
            clsGlobals.uAdsBanner = iHelper.ReadIniString("UseAds", "uAdsBanner", "True").StringToBoolean();
            int adsTimer;
            clsGlobals.uAdsTimer = int.TryParse(iHelper.ReadIniString("UseAds", "uAdsTimer"), out adsTimer) && adsTimer > 0 ? adsTimer : 5;
            clsGlobals.picture_HowToKF = Properties.Resources.HowToKF;

            // The adverts switched on take turns on the queue screen, in the order frmQueue knows
            // them. Their pictures are blank placeholders.
            PictureCommon.picture_promote_ke01 = PictureCommon.picture_promote_ke02 = PictureCommon.picture_promote_ke03 = Properties.Resources.Ads1;
            PictureCommon.picture_promote_ke04 = PictureCommon.picture_promote_ke05 = Properties.Resources.Ads1;
            bool[] adsOn = { clsGlobals.uAdsLINEPay, clsGlobals.uAdsRTSPFAM, clsGlobals.uAds03, clsGlobals.uAds04, clsGlobals.uAds05 };
            Image[] promote = { PictureCommon.picture_promote_ke01, PictureCommon.picture_promote_ke02, PictureCommon.picture_promote_ke03, PictureCommon.picture_promote_ke04, PictureCommon.picture_promote_ke05 };
            clsGlobals.uAdsCount = 0;
            for (int i = 0; i < adsOn.Length; i++)
            {
                if (adsOn[i]) PictureCommon.images[clsGlobals.uAdsCount++] = promote[i];
            }

            using (var config = new clsConfigHelper())
            {
                MasterData.sPrinter = config.ReadPrinterConfig();
                MasterData.sUser = config.ReadUserConfig();
                MasterData.sUser.computerName = Environment.MachineName;
                MasterData.sApiDropOffDetail = config.ReadApiDropOff();
                MasterData.sApiServerless = config.ReadApiServerless();
                MasterData.sApiPosWeb = config.ReadApiPosWeb();
                MasterData.sApiKFDetail = config.ReadApiJalratroFriendsConfig();
                MasterData.sApiFirstmile = config.ReadApiFirstmile();
                MasterData.sApiKPartner = config.ReadApiKPartner();
                MasterData.sApiOTPDetail = config.ReadApiOTP();
                MasterData.sApiLoyalty = config.ReadApiLoyalty();
                MasterData.sProfile = new MasterData.Profile { branchId = config.ReadBranchID() };
            }
            MasterData.features = MasterData.sProfile.branchId.GetFeatureSettings() ?? new ResGetFeatureSetting();
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|End");
        }

        /// <summary>
        /// The mode's own start: in server mode the local database (test, schema upgrade, version
        /// check, profile), in serverless mode the version check, master data and log-in. A newer
        /// version hands over to the updater and ends the program inside the version check.
        /// False when the branch has closed its day: the program does not open.
        /// </summary>
        public static bool StartUp()
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            string branchId = MasterData.sProfile.branchId;
            // Fixed to en-US so the report date stays on the Gregorian calendar.
            CultureInfo culture = new CultureInfo("en-US");
            bool closed = false;
            if (!FeatureSettingExtensions.FeatureActive(FeatureNames.JalratroGo))
            {
                using (clsDatabase db = new clsDatabase())
                {
                    SafeMode = !db.TestConnection() || new clsIniHelper().ReadIniString("SAFEMODE", "CONFIG_DB").StringToBoolean();
                    if (!SafeMode)
                    {
                        db.AlterColumn();
                        db.AddPayerJalratroFriends();
                        db.GetUpdateFromServer();
                        MasterData.sProfile = db.GetProfile();
                        // A new local database has no profile row yet: the branch stays the one
                        // saved in frmSetting.
                        if (string.IsNullOrEmpty(MasterData.sProfile.branchId)) MasterData.sProfile.branchId = branchId;
                        closed = db.ShopClose(DateTime.Now.ToString("yyyy-MM-dd", culture));
                    }
                }
            }
            else
            {
                branchId.UpdateNewVersion();
                MasterData.sProfileServerless = branchId.GetMasterData();
                if (MasterData.sProfileServerless != null && MasterData.sProfileServerless.profile != null)
                {
                    MasterData.sProfile = MasterData.sProfileServerless.profile;
                }
                // As QueueBox reads it, false means the branch has closed the day.
                closed = !branchId.GetEODAlready(DateTime.Now.ToString("yyyyMMdd", culture));
                if (!closed) branchId.Login();
            }
            if (closed)
            {
                _logger.Error(MethodBase.GetCurrentMethod().Name + "|Branch closed " + branchId);
                MessageBox.Show("สาขาได้ทำการปิดร้านแล้ว วันที่ " + DateTime.Now.ToString("dd/MM/yyyy", culture)
                    + Environment.NewLine + "กรุณาทำรายการใหม่ในวันพรุ่งนี้", "ไม่สามารถเปิดโปรแกรมได้");
                return false;
            }
            EventHistoryService.UploadEvents();
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|End");
            return true;
        }
    }
}
