using System.Drawing;

namespace DropOff_EDI_Connect.Common
{
    /// <summary>
    /// Start-up settings shared by every screen: the language flags from Config.ini [SYSTEM]
    /// LANGUAGE, the menu flags from [UseFORM] and the ad flags from [UseAds].
    /// </summary>
    public static class clsGlobals
    {
        public static bool L_En;
        public static bool L_Th;

        public static bool uReprint;
        public static bool uFastlane;
        public static bool uEasyship;
        public static bool uJalratroClub;
        public static bool uDropoff;
        public static bool uBsd;
        public static bool uELabel;
        public static bool uLess5Box;
        public static bool uMore5Box;
        public static bool uSCL;
        public static bool uKF;

        public static bool uAdsLINEPay;
        public static bool uAdsRTSPFAM;
        public static bool uAds03;
        public static bool uAds04;
        public static bool uAds05;
        public static bool uAdsBanner;
        public static int uAdsTimer;
        public static int uAdsCount;

        public static Image picture_HowToKF;
    }
}
