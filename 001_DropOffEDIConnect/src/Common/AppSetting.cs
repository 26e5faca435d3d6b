/*
 * Supplies the base URL and credentials for each external API the program calls. Every property
 * builds a new AppSettingModel on each read. BaseUrl comes from the appSettings key named like the
 * property and falls back to a built-in URL only when that key is absent. AppId and AppKey are
 * fixed in code.
 */
using DropOff_EDI_Connect.Models;
using System.Configuration;

namespace DropOff_EDI_Connect.Common
{
    public static class AppSetting
    {
        /// <summary>
        /// The ?? fallback applies only when the key is missing. A key that is present but empty
        /// yields an empty BaseUrl.
        /// </summary>
        public static AppSettingModel DropOffAPI => new AppSettingModel { BaseUrl = ConfigurationManager.AppSettings["DropOffAPI"] ?? "https://pos.parcelhub.example/dropoffwebapi/api", AppId = "<DROPOFF_APP_ID>", AppKey = "<DROPOFF_APP_KEY>" };
        public static AppSettingModel ServerlessAPI => new AppSettingModel { BaseUrl = ConfigurationManager.AppSettings["ServerlessAPI"] ?? "https://pos.parcelhub.example/posserverless/api", AppId = "<SERVERLESS_APP_ID>", AppKey = "<SERVERLESS_APP_KEY>" };
        public static AppSettingModel POSWebAPI => new AppSettingModel { BaseUrl = ConfigurationManager.AppSettings["POSWebAPI"] ?? "https://pos.parcelhub.example/poswebapi", AppId = "<POSWEB_APP_ID>", AppKey = "<POSWEB_APP_KEY>" };
        public static AppSettingModel FirstmilePosAPI => new AppSettingModel { BaseUrl = ConfigurationManager.AppSettings["FirstmilePosAPI"] ?? "https://cms.parcelhub.example/firstmile-pos-api/api", AppId = "<FIRSTMILE_APP_ID>", AppKey = "<FIRSTMILE_APP_KEY>" };
        /// <summary>
        /// This entry alone carries empty AppId and AppKey.
        /// </summary>
        public static AppSettingModel LoyaltyAPI => new AppSettingModel { BaseUrl = ConfigurationManager.AppSettings["LoyaltyAPI"] ?? "https://exch.parcelhub.example/LoyaltyAPI/v2/LoyaltyService.svc", AppId = string.Empty, AppKey = string.Empty };
        /// <summary>
        /// The config key must match the property name's exact spelling for an override to take
        /// effect.
        /// </summary>
        public static AppSettingModel DRABENEXFrinedsAPI => new AppSettingModel { BaseUrl = ConfigurationManager.AppSettings["DRABENEXFrinedsAPI"] ?? "https://friends.parcelhub.example/friend-business-api/api", AppId = "<FRIENDS_APP_ID>", AppKey = "<FRIENDS_APP_KEY>" };
        public static AppSettingModel KPartnerAPI => new AppSettingModel { BaseUrl = ConfigurationManager.AppSettings["KPartnerAPI"] ?? "https://partner.parcelhub.example", AppId = "<PARTNER_APP_ID>", AppKey = "<PARTNER_APP_KEY>" };
        public static AppSettingModel OTPAPI => new AppSettingModel { BaseUrl = ConfigurationManager.AppSettings["OTPAPI"] ?? "https://io.parcelhub.example/OTP-Api/api", AppId = "<OTP_APP_ID>", AppKey = "<OTP_APP_KEY>" };
    }
}
