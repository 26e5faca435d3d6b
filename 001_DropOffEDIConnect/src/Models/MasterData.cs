/*
 * Holds the application's shared settings as static members of one class, with nested types
 * grouping database, printer, sound, user, branch profile and per-service API settings. The static
 * object slots have no initializer and start null. The features object starts as a new instance,
 * and the flags and code lists start at fixed values. Constants and lookup arrays give fixed
 * limits, payer and region codes, and field-name patterns for masking. The serverless region adds
 * models for a branch profile bundle, service commit times, holidays, opening days and rate
 * surcharges.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DropOff_EDI_Connect.Models.Feature;

namespace DropOff_EDI_Connect.Models
{
    public class MasterData
    {
        /// <summary>
        /// Connection defaults that hold until the fields are overwritten; every field is a public
        /// mutable string, so any holder of an instance can change it.
        /// </summary>
        public class Database
        {
            public string serverIp = "127.0.0.1";
            public string databaseName = "WinPos";
            public string userId = "sa";
            public string password = "<db-password>";
        }

        public class Printer
        {
            public string licensePlate = string.Empty;
            public string receipt = string.Empty;
        }

        /// <summary>
        /// Because this nested class is named System, inside MasterData the bare name System
        /// resolves to it rather than to the namespace; DateTime and other types here are reached
        /// through the using directives, or global::System must be written.
        /// </summary>
        public class System
        {
            public bool sound = true;
            public string TH_Font = "TH SarabunPSK";
            public string EN_Font = "Calibri";
        }

        /// <summary>
        /// Each path is built when an instance is created, by appending a file in a Sound subfolder
        /// to the process's current directory at that moment, so if the working directory changes
        /// later, new instances point at a different folder; the backslash separators assume
        /// Windows-style paths.
        /// </summary>
        public class SIP
        {
            public string sip_success1 = Directory.GetCurrentDirectory() + @"\Sound\WHIFFPOP.wav";
            public string sip_success2 = Directory.GetCurrentDirectory() + @"\Sound\CARTPOP.wav";
            public string sip_already1 = Directory.GetCurrentDirectory() + @"\Sound\METDRIP.wav";
            public string sip_already2 = Directory.GetCurrentDirectory() + @"\Sound\CARTFX.wav";
            public string sip_error1 = Directory.GetCurrentDirectory() + @"\Sound\LONGBONG.wav";
            public string sip_error2 = Directory.GetCurrentDirectory() + @"\Sound\LOWSPIN.wav";
            public string click = Directory.GetCurrentDirectory() + @"\Sound\CLICK.wav";
            public string no = Directory.GetCurrentDirectory() + @"\Sound\NO.wav";
            public string ok = Directory.GetCurrentDirectory() + @"\Sound\OK.wav";
        }

        public class User
        {
            public string userId = string.Empty;
            public string userName = string.Empty;
            public string password = string.Empty;
            public string computerName = string.Empty;
            public string counterNo = string.Empty;
            public string token = string.Empty;
        }

        /// <summary>
        /// None of these static slots is assigned in this class, so each is null until assigned and
        /// readers must guard against null before the first load.
        /// </summary>
        public static User    sUser;
        public static Profile sProfile;
        public static ProfileServerless sProfileServerless;
        public static Printer sPrinter;
        public static ApiOTPDetail sApiOTPDetail;
        public static ApiKFDetail sApiKFDetail;
        public static ApiPosWeb  sApiPosWeb;
        public static ApiKPartner  sApiKPartner;
        public static ApiDropOffDetail  sApiDropOffDetail;
        public static ApiServerless  sApiServerless;
        public static ApiFirstmile sApiFirstmile;
        public static ApiLoyalty sApiLoyalty;
        public static LoyaltyCustomerModel oLoyaltyCustomer;
        /// <summary>
        /// Declared const, so the value is copied into calling code at compile time and a change
        /// needs every dependent assembly rebuilt.
        /// </summary>
        public const int    countOTP = 6;
        public const string FirstMileApiUAT = "https://10.112.85.175/firstmile-booking-api/api";

        public const int maxConsignmentDrop = 70;
        public const string payerIdGrab = "GRAB";

        //Feature Setting
        public static ResGetFeatureSetting features = new ResGetFeatureSetting();
        /// <summary>
        /// The lock-size pair starts unlocked, as false with an empty string, and nothing here
        /// keeps the two values in step.
        /// </summary>
        public static bool blnLockSize = false;
        public static string strLockSize = string.Empty;
        public static string JalratroFriends = "KERRYFRIENDS";
        /// <summary>
        /// These static arrays are not readonly, so both the reference and the four codes can be
        /// replaced at run time.
        /// </summary>
        public static string[] regionCheck = { "KBLC", "KSLC", "KMLC", "KPLC" };

        public static string[] payerIdJalvidor = { "JALVIDOR", "SHOPEEDOF", "SDOFEXC" };

        public static string printQueueType = "";

        /// <summary>
        /// Branch profile. Strings default to empty; isNotPrintCopy defaults to true and
        /// isJalvidorLabel to false until a loaded profile overrides them.
        /// </summary>
        public class Profile
        {
            public string branchId         = string.Empty;
            public string branchName       = string.Empty;
            public string contactPerson    = string.Empty;
            public string homeAddress      = string.Empty;
            public string address1         = string.Empty;
            public string address2         = string.Empty;
            public string road             = string.Empty;
            public string district         = string.Empty;
            public string amphur           = string.Empty;    
            public string province         = string.Empty;
            public string postalCode       = string.Empty;
            public string telephone        = string.Empty;
            public string mobile1          = string.Empty;
            public string companyName      = string.Empty;
            public string taxID            = string.Empty;
            public string cutoffTime       = string.Empty;
            public string senderPostalCode = string.Empty;
            public string senderProvince   = string.Empty;
            /// <summary>
            /// Held as a string, like cutoffTime, so any date parsing and its format are left to
            /// the reader.
            /// </summary>
            public string operatingDatetime = string.Empty;
            public bool   isNotPrintCopy   = true;
            public bool   isJalvidorLabel    = false;
            /// <summary>
            /// The local database's profile names the same flag isShopeelabel.
            /// </summary>
            public bool   isShopeelabel { set { isJalvidorLabel = value; } }
        }

        public class TotalShipment
        {
            public int totalCon = 0;
            public int totalBox = 0;
        }

        /// <summary>
        /// Shared trio of endpoint settings; the empty subclasses below add no members and differ
        /// from ApiConfig only in type, which gives each static slot in MasterData its own type.
        /// </summary>
        public class ApiConfig
        {
            public string urlApi = string.Empty;
            public string appId = string.Empty;
            public string appKey = string.Empty;
        }
        public class ApiKFDetail : ApiConfig
        {
        }
        public class ApiOTPDetail : ApiConfig
        {
        }
        public class ApiDropOffDetail : ApiConfig
        {
        }
        public class ApiServerless : ApiConfig
        {
        }
        public class ApiPosWeb : ApiConfig
        {
        }

        public class ApiKPartner : ApiConfig
        {
        }

        public class ApiFirstmile : ApiConfig
        {
        }

        /// <summary>
        /// The only subclass with extra members: an auth scheme defaulting to Bearer and an access
        /// token, on top of the inherited url, app id and key.
        /// </summary>
        public class ApiLoyalty : ApiConfig
        {
            public string authType = "Bearer";
            public string accessToken = "<loyalty-access-token>";
        }

        public class Masking
        {
            public class Telephone
            {
                /// <summary>
                /// Positions 2 and 6 and the fill character X are consts; they set bounds only, and
                /// whether either end is inclusive is not fixed here.
                /// </summary>
                public const int    startDigit = 2;
                public const int    endDigit = 6;
                public const char   character = 'X';
            }            
        }

        /// <summary>
        /// Numbered 0 to 3, and each member has a same-named pattern list below (Phone with
        /// MaskPhoneFields, and so on), so a new masking type needs both an enum member and a list.
        /// </summary>
        public enum MaskingType
        {
            Password = 0,
            Phone = 1,
            Citizen = 2,
            Passport = 3
        }
        /// <summary>
        /// Each entry is a field-name pattern with an asterisk at the start, the end or both, as in
        /// *mobile, mobile* and *mobile*; readonly fixes which array is held, but its elements can
        /// still be changed.
        /// </summary>
        public static readonly string[] MaskPhoneFields = { "*mobile", "mobile*", "*mobile*", "*member_id*", "*cust_name", "*Phone*", "*keyword*", "*telephone*" };
        public static readonly string[] MaskPasswordFields = { "*Password", "*PWD*", "*token*", "*apiKey*" };
        public static readonly string[] MaskCitizenFields = { "*citizenId*", "*idCard*" };
        public static readonly string[] MaskPassportFields = { "*Passport*" };

        #region ServerLess
        /// <summary>
        /// Bundles a branch profile with its services, holidays, opening days and config; profile
        /// is a field while the rest are properties, and the lists stay null until filled.
        /// </summary>
        public class ProfileServerless
        {
            public Profile profile;
            public List<MasterServices> services { get; set; }
            public List<OperationHolidaysModel> operationHolidays { get; set; }
            public BranchOpen branchOpen { get; set; }
            public BranchConfig branchConfig { get; set; }
        }

        public class MasterServices
        {
            public string serviceCode { get; set; }
            public DateTime commitTime { get; set; }
            public int transitDay { get; set; }
        }

        public class OperationHolidaysModel
        {
            public DateTime holidayDate { get; set; }
            public string holidayDesc { get; set; }
            public bool isActive { get; set; }
            public DateTime createdDate { get; set; }
            public bool isPup { get; set; }
            public bool isDel { get; set; }
        }

        public class BranchOpen
        {
            public string branchId { get; set; }
            public bool isOpenMon { get; set; }
            public bool isOpenTue { get; set; }
            public bool isOpenWed { get; set; }
            public bool isOpenThu { get; set; }
            public bool isOpenFri { get; set; }
            public bool isOpenSat { get; set; }
            public bool isOpenSun { get; set; }
        }

        /// <summary>
        /// One rate row per branch and size, with five delivery price zones, three pup zones, a
        /// discount and limits; isDisplay is nullable so a missing value stays distinct from false.
        /// </summary>
        public class MasterRateSurcharge
        {
            public string branchId { get; set; }
            public string sizeId { get; set; }
            public string sizeDesc { get; set; }
            public double weightMax { get; set; }
            public int dimMax { get; set; }
            public string packageType { get; set; }
            public double discount { get; set; }
            public double priceZone1 { get; set; }
            public double priceZone2 { get; set; }
            public double priceZone3 { get; set; }
            public double priceZone4 { get; set; }
            public double priceZone5 { get; set; }
            public double pupZone1 { get; set; }
            public double pupZone2 { get; set; }
            public double pupZone3 { get; set; }
            public bool inActive { get; set; }
            public int sequence { get; set; }
            public string sizeGroup { get; set; }
            public bool? isDisplay { get; set; }
            public string groupType { get; set; }
            public int adjustDays { get; set; }
        }

        /// <summary>
        /// Static auto-property with no initializer, so it is null until assigned.
        /// </summary>
        public static List<MasterRateSurcharge> RateSurcharge { get; set; }
        #endregion
        
        /// <summary>
        /// Nullable so that having no value yet stays distinct from any real time; it starts null.
        /// </summary>
        public static DateTime? CutoffTimeToday = null;
    }
}
