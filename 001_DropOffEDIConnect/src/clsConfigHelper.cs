using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using DropOff_EDI_Connect.Extension;
using DropOff_EDI_Connect.Log;
using DropOff_EDI_Connect.Models.Feature;
using static DropOff_EDI_Connect.Models.MasterData;
using DropOff_EDI_Connect.Common;
using DropOff_EDI_Connect.Helpers;

namespace DropOff_EDI_Connect
{
    /// <summary>
    /// Static readers pull INI settings through clsIniHelper and app settings through AppSetting
    /// into model objects. The instance readers return API endpoint details. Dispose releases
    /// nothing: it only sets disposedValue, which no other member checks.
    /// </summary>
    class clsConfigHelper : IDisposable
    {

        /// <summary>
        /// One logger shared by every static and instance member; in a static initializer
        /// GetCurrentMethod returns the type initializer, so DeclaringType resolves to this class.
        /// </summary>
        private static readonly ILogService _logger = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);
        #region "IDisposable Support"

        // To detect redundant calls
        private bool disposedValue = false;

        // This code added by Visual Basic to correctly implement the disposable pattern.
        protected virtual void Dispose(bool disposing)
        {
            // Guards against repeated calls so a second Dispose does nothing.
            if (!disposedValue)
            {
                if (disposing)
                {
                }
                // Set whether or not disposing is true, so the body runs at most once per
                // instance.
                disposedValue = true;
            }
        }

        // This code added by Visual Basic to correctly implement the disposable pattern.
        public void Dispose()
        {
            // Do not change this code.  Put cleanup code in Dispose(bool disposing) above.
            Dispose(true);
            // The class declares no finalizer, so this call only keeps the standard pattern intact
            // for subclasses.
            GC.SuppressFinalize(this);
        }
        #endregion

        /// <summary>
        /// Reads the same PRINTER keys as ReadPrinterConfig, but is static and logs each value
        /// read.
        /// </summary>
        public static Printer ReadPrinter()
        {
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Start");
            // A new clsIniHelper per call; the INI file it reads is decided inside that class.
            var iHelper = new clsIniHelper();
            Printer printer = new Printer
            {
                receipt = iHelper.ReadIniString("PRINTER", "Receipt"),
                licensePlate = iHelper.ReadIniString("PRINTER", "Barcode")
            };

            // The logged names are the raw INI strings, empty or otherwise, since nothing here
            // validates them.
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Read config receipt printer name: {printer.receipt}");
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Read config barcode printer name: {printer.licensePlate}");
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|return: {printer}");

            return printer;
        }
        

        /// <summary>
        /// Uses the ServerIP, DatabaseName, UserID and Password keys, which are the names
        /// GetFileConfig seeds. ReadDatabaseConfig reads the dbServer and dbCatalog family instead,
        /// with a different decryptor.
        /// </summary>
        public static Database read_database_config()
        {
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Start");
            var iHelper = new clsIniHelper();
            Database database = new Database();

            database.serverIp = iHelper.ReadIniString("DATABASE", "ServerIP");
            database.databaseName = iHelper.ReadIniString("DATABASE", "DatabaseName");
            // Credentials are read still encrypted and held in locals until decrypted below.
            var password = iHelper.ReadIniString("DATABASE", "Password");
            var userId = iHelper.ReadIniString("DATABASE", "UserID");

            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Read config DATABASE");

            // Both credentials use EncryptExtension with its shared passphrase, so a value written
            // under any other key or scheme will not come back as plain text here.
            database.password = EncryptExtension.Decrypt(password, EncryptExtension.passphrase);
            database.userId = EncryptExtension.Decrypt(userId, EncryptExtension.passphrase);

            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Decrypt password and user_id");
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|return: {database}");

            return database;
        }

        /// <summary>
        /// The key must already exist in appSettings: the indexer returns null for an unknown key,
        /// and the assignment then throws instead of adding it.
        /// </summary>
        public static void UpdateSetting(string key, string value)
        {
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Start");

            // Opens the config file that belongs to the running assembly's location rather than
            // the in-memory configuration.
            var configFile = ConfigurationManager.OpenExeConfiguration(Assembly.GetExecutingAssembly().Location);
            configFile.AppSettings.Settings[key].Value = value;
            // Writes the change to disk; without the refresh below, ConfigurationManager would
            // keep serving the value it cached earlier.
            configFile.Save();
            ConfigurationManager.RefreshSection("appSettings");

            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
        }

        /// <summary>
        /// Appends a fixed version segment, so a BaseUrl of ".../api" yields ".../api/v1/"; a
        /// BaseUrl that already ends in a slash gives a double slash.
        /// </summary>
        public ApiKFDetail ReadApiJalratroFriendsConfig()
        {
            return new ApiKFDetail
            {
                urlApi = AppSetting.DRABENEXFrinedsAPI.BaseUrl + "/v1/",
                appId = AppSetting.DRABENEXFrinedsAPI.AppId,
                appKey = AppSetting.DRABENEXFrinedsAPI.AppKey,
            };
        }
        /// <summary>
        /// Same pattern with a longer fixed suffix, "/OTP/v1/", appended to the base URL.
        /// </summary>
        public ApiOTPDetail ReadApiOTP()
        {
            return new ApiOTPDetail
            {
                urlApi = AppSetting.OTPAPI.BaseUrl + "/OTP/v1/",
                appId = AppSetting.OTPAPI.AppId,
                appKey = AppSetting.OTPAPI.AppKey
            };
        }
        /// <summary>
        /// Uses the base URL unchanged; callers supply any path segments themselves.
        /// </summary>
        public ApiDropOffDetail ReadApiDropOff()
        {
            return new ApiDropOffDetail
            {
                urlApi = AppSetting.DropOffAPI.BaseUrl,
                appId = AppSetting.DropOffAPI.AppId,
                appKey = AppSetting.DropOffAPI.AppKey
            };
        }
        public ApiServerless ReadApiServerless()
        {
            return new ApiServerless
            {
                urlApi = AppSetting.ServerlessAPI.BaseUrl,
                appId = AppSetting.ServerlessAPI.AppId,
                appKey = AppSetting.ServerlessAPI.AppKey,
            };
        }
        public ApiFirstmile ReadApiFirstmile()
        {
            return new ApiFirstmile
            {
                urlApi = AppSetting.FirstmilePosAPI.BaseUrl,
                appId = AppSetting.FirstmilePosAPI.AppId,
                appKey = AppSetting.FirstmilePosAPI.AppKey
            };
        }
        /// <summary>
        /// Only the URL is filled in; appId and appKey keep their type defaults.
        /// </summary>
        public ApiLoyalty ReadApiLoyalty()
        {
            return new ApiLoyalty()
            {
                urlApi = AppSetting.LoyaltyAPI.BaseUrl
            };
        }
        public ApiPosWeb ReadApiPosWeb()
        {
            return new ApiPosWeb()
            {
                urlApi = AppSetting.POSWebAPI.BaseUrl,
                appId = AppSetting.POSWebAPI.AppId,
                appKey = AppSetting.POSWebAPI.AppKey,
            };
        }

        public ApiKPartner ReadApiKPartner()
        {
            return new ApiKPartner()
            {
                urlApi = AppSetting.KPartnerAPI.BaseUrl,
                appId = AppSetting.KPartnerAPI.AppId,
                appKey = AppSetting.KPartnerAPI.AppKey,
            };
        }
        
        /// <summary>
        /// Same keys as the static ReadPrinter, set in the opposite order, without logging.
        /// </summary>
        public Printer ReadPrinterConfig()
        {
            var print = new Printer();
            var iHelper = new clsIniHelper();
            print.licensePlate = iHelper.ReadIniString("PRINTER", "Barcode");
            print.receipt = iHelper.ReadIniString("PRINTER", "Receipt");
            return print;
        }
        /// <summary>
        /// User and token are returned exactly as stored, with no decryption.
        /// </summary>
        public User ReadUserConfig()
        {
            var user = new User();
            var iHelper = new clsIniHelper();
            user.userId = iHelper.ReadIniString("BTS3HR", "User");
            user.token = iHelper.ReadIniString("BTS3HR", "Token");
            return user;
        }
        /// <summary>
        /// ดึงข้อมูลสาขาที่ Configure ไว้
        /// </summary>
        /// <returns>the branch id from the INI file</returns>
        public string ReadBranchID()
        {
            // Returns whatever the BRANCH section holds, unvalidated, as a string.
            var iHelper = new clsIniHelper();
            return iHelper.ReadIniString("BRANCH", "BranchId");
        }
        /// <summary>
        /// config db server
        /// </summary>
        /// <returns></returns>
        public Database ReadDatabaseConfig()
        {
            // Reads the db-prefixed keys, which GetFileConfig never seeds, so these come from an
            // INI prepared some other way.
            var database = new Database();
            var iHelper = new clsIniHelper();
            database.serverIp = iHelper.ReadIniString("DATABASE", "dbServer");
            database.databaseName = iHelper.ReadIniString("DATABASE", "dbCatalog");
            // DecryptHelper takes no passphrase argument, unlike EncryptExtension.Decrypt in
            // read_database_config.
            database.userId = DecryptHelper.Decrypt(iHelper.ReadIniString("DATABASE", "dbUserID"));
            database.password = DecryptHelper.Decrypt(iHelper.ReadIniString("DATABASE", "dbPassword"));
            return database;
        }

        /// <summary>
        /// Seeds default settings once, the first time Config.ini is missing; it never updates an
        /// existing file or fills in keys that file lacks.
        /// </summary>
        public static void GetFileConfig()
        {
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Start");

            var iHelper = new clsIniHelper();
            // Built from the process working directory, not the executable's folder, so launching
            // from another directory makes the check look elsewhere.
            var pathConfigDropoff = $@"{System.IO.Directory.GetCurrentDirectory()}\Config.ini";
            // Fixed path of the POS installation's INI, used as the source for database and
            // printer values.
            var pathConfigPos = $@"D:\Program Files\Jalratro Express (Thailand)\POS\config.ini";
            // Only this existence check uses pathConfigDropoff; where iHelper actually writes is
            // decided inside clsIniHelper.
            if (!System.IO.File.Exists(pathConfigDropoff))
            {
                // The DATABASE section is seeded only while the JalratroGo feature is off. ServerIP
                // and DatabaseName come from dbServer and dbCatalog in the POS config.ini.
                if (!FeatureSettingExtensions.FeatureActive(FeatureNames.JalratroGo))
                {
                    //Database/BJMS Loyalty
                    iHelper.IniWriteValue("DATABASE", "ServerIP", clsIniHelper.ReadIniPosString("DATABASE", "dbServer", pathConfigPos));
                    // If the POS file or key is absent, whatever ReadIniPosString returns is
                    // copied through as is.
                    iHelper.IniWriteValue("DATABASE", "DatabaseName", clsIniHelper.ReadIniPosString("DATABASE", "dbCatalog", pathConfigPos));
                    // read_database_config decrypts UserID and Password on read, so the values
                    // written here must be in the form EncryptExtension.Decrypt accepts.
                    iHelper.IniWriteValue("DATABASE", "UserID", "<ENCRYPTED_DB_USER_ID>");
                    iHelper.IniWriteValue("DATABASE", "Password", "<ENCRYPTED_DB_PASSWORD>");
                }

                //System
                iHelper.IniWriteValue("SYSTEM", "Sound", "TRUE");
                // Display defaults: font names and the TH language are written verbatim.
                iHelper.IniWriteValue("SYSTEM", "TH_FONT", "Layiji MaHaNiYom BAO 1.2");
                iHelper.IniWriteValue("SYSTEM", "EN_FONT", "Calibri");
                iHelper.IniWriteValue("SYSTEM", "LANGUAGE", "TH");
                iHelper.IniWriteValue("SYSTEM", "GOLIVE", "TRUE");

                //Printer
                iHelper.IniWriteValue("PRINTER", "Receipt", clsIniHelper.ReadIniPosString("PRINTER", "Receipt", pathConfigPos));
                // Printer names are copied from the POS config so both programs print to the same
                // devices.
                iHelper.IniWriteValue("PRINTER", "Barcode", clsIniHelper.ReadIniPosString("PRINTER", "Barcode", pathConfigPos));

                //Mode
                iHelper.IniWriteValue("SAFEMODE", "CONFIG_DB", "FALSE");
                // Both SAFEMODE flags start as "FALSE".
                iHelper.IniWriteValue("SAFEMODE", "CONFIG_LOG", "FALSE");

                //UseFORM
                iHelper.IniWriteValue("UseFORM", "uJalratroClub", "True");
                iHelper.IniWriteValue("UseFORM", "uEasyShip", "True");
                iHelper.IniWriteValue("UseFORM", "uBsd", "FALSE");
                //UseAds
                iHelper.IniWriteValue("UseAds", "uAdsLINEPay", "True");
                iHelper.IniWriteValue("UseAds", "uAdsRTSPFAM", "True");
                iHelper.IniWriteValue("UseAds", "uAds03", "True");
                iHelper.IniWriteValue("UseAds", "uAds04", "True");
                iHelper.IniWriteValue("UseAds", "uAds05", "True");
                // Every ad flag is enabled; the timer is stored as the string "5".
                iHelper.IniWriteValue("UseAds", "uAdsTimer", "5");

                //API DRABENEX SECURE
                iHelper.IniWriteValue("API", "app_key", "<API_APP_KEY>");
                // Key and id for the API section are written as fixed values alongside the
                // endpoint URLs below.
                iHelper.IniWriteValue("API", "app_id", "<API_APP_ID>");
                //LoyaltyApi
                iHelper.IniWriteValue("API", "urlLoyalty", "https://gateway.example/LoyaltyAPI/v2/LoyaltyService.svc");

                //API EDI
                iHelper.IniWriteValue("EDIAPI", "url", "http://gateway.example/ediwebapi/SmartEDI/DropoffUpdate/");

                // FIRSTMILE_API
                iHelper.IniWriteValue("FIRSTMILE", "url", "https://portal.example/firstmile-pos-api/api");
                // FIRSTMILE credentials go into the INI here, while ReadApiFirstmile takes its
                // values from AppSetting.
                iHelper.IniWriteValue("FIRSTMILE", "app_id", "<FIRSTMILE_APP_ID>");
                iHelper.IniWriteValue("FIRSTMILE", "app_key", "<FIRSTMILE_APP_KEY>");
            }

            // Logs both paths on every call, whether or not seeding happened.
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Read file config pathConfigDropoff: {pathConfigDropoff}, pathConfigPos: {pathConfigPos}");
        }
    }
}
