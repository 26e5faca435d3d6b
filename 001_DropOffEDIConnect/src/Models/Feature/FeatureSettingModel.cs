/*
 * Describes per-app feature switches, keyed by snake_case JSON names through JsonProperty. An
 * update request lists target branches or flags all branches. It reuses the read shape
 * ResGetFeatureSetting for its settings, so a fetched settings list fits the request type without
 * conversion.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DropOff_EDI_Connect.Models.Feature
{
    /// <summary>
    /// Holds feature keys as string values, so code can refer to a switch by field rather than
    /// repeat its literal.
    /// </summary>
    public static class FeatureNames
    {
        public static string JalratroGo = "jalratro_go";
        public static string QueueServerless = "queue_serverless";
        public static string UsedLabelKPartner = "used_label_kpartner";
        public static string UsedSFLicensePlate = "used_sf_license_plate_kiosk";
        public static string SkipUsingAdobeAcrobat = "skip_using_adobe_acrobat";
        public static string JalratroFriend = "jalratro_friend";
    }
    public class ReqUpdateFeatureSetting
    {
        [JsonProperty("branches")]
        public List<string> Branches { get; set; }
        [JsonProperty("all_branches")]
        public bool AllBranches { get; set; }
        [JsonProperty("app_feature_settings")]
        public List<ResGetFeatureSetting> AppFeatureSettings { get; set; }
    }

    public class ResGetFeatureSetting
    {
        [JsonProperty("app_name")]
        public string AppName { get; set; }
        [JsonProperty("feature_settings")]
        public List<FeatureSettings> FeatureSettings { get; set; }
    }

    public class FeatureSettings
    {
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("active")]
        public bool Active { get; set; }

    }
}
