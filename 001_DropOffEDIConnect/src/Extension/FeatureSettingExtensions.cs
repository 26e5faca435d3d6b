using DropOff_EDI_Connect.Models;
using System.Linq;

namespace DropOff_EDI_Connect.Extension
{
    public static class FeatureSettingExtensions
    {
        /// <summary>
        /// True when MasterData.features holds the named feature and it is active. Settings not
        /// loaded yet, or a feature not listed, give false.
        /// </summary>
        public static bool FeatureActive(string featureName)
        {
            var settings = MasterData.features?.FeatureSettings;
            if (settings == null) return false;
            return settings.Any(x => x != null && x.Name == featureName && x.Active);
        }
    }
}
