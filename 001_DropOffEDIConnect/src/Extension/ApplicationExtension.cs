using DropOff_EDI_Connect.Log;
using System;
using System.Reflection;


namespace DropOff_EDI_Connect.Extension
{
    using System.Globalization;
    using System.IO;

    public static class ApplicationExtension
    {
        private static readonly ILogService _logger = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// GetCallingAssembly resolves to the assembly of the code reading this property, so when
        /// read from IsNewestVersion it is the assembly holding this class.
        /// </summary>
        public static System.Version Version => Assembly.GetCallingAssembly().GetName().Version;
        public static string Title
        {
            get
            {
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Start");
                var lArrAttributes = Assembly.GetCallingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute),
                    false);
                if (lArrAttributes.Length > 0)
                {
                    var lAssemblyTitleAttribute = (AssemblyTitleAttribute)lArrAttributes[0];
                    // A Title attribute that exists but holds an empty string is treated like a
                    // missing one, and both cases reach the file-name fallback.
                    if (lAssemblyTitleAttribute.Title.Length > 0)
                    {
                        _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Title: {lAssemblyTitleAttribute.Title}");
                        return lAssemblyTitleAttribute.Title;
                    }
                }
                // The fallback uses the executing assembly's CodeBase, a file URI ending in a name
                // such as Connect.exe, from which only Connect is kept.
                var lStrTitleDft = Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Title: {lStrTitleDft}");
                return lStrTitleDft;
            }
        }

        public static string ProductName
        {
            get
            {
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Start");
                var lArrAttributes = Assembly.GetCallingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute),
                    false);
                var lStrProduct = (lArrAttributes.Length == 0) ? "" : ((AssemblyProductAttribute)lArrAttributes[0]).Product;
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|ProductName: {lStrProduct}");
                return lStrProduct;
            }
        }
        public static string Description
        {
            get
            {
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Start");
                var lArrAttributes = Assembly.GetCallingAssembly().GetCustomAttributes(
                    typeof(AssemblyDescriptionAttribute), false);
                var lStrDescription = (lArrAttributes.Length == 0) ? "" : ((AssemblyDescriptionAttribute)lArrAttributes[0]).Description;
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Description: {lStrDescription}");
                return lStrDescription;
            }
        }
        public static string CopyrightHolder
        {
            get
            {
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Start");
                var lArrAttributes = Assembly.GetCallingAssembly().GetCustomAttributes(
                    typeof(AssemblyCopyrightAttribute), false);
                var lStrCopyright = (lArrAttributes.Length == 0) ? "" : ((AssemblyCopyrightAttribute)lArrAttributes[0]).Copyright;
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|CopyrightHolder: {lStrCopyright}");
                return lStrCopyright;
            }
        }
        public static string CompanyName
        {
            get
            {
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Start");
                var lArrAttributes = Assembly.GetCallingAssembly().GetCustomAttributes(
                    typeof(AssemblyCompanyAttribute), false);
                var lStrCompany = (lArrAttributes.Length == 0) ? "" : ((AssemblyCompanyAttribute)lArrAttributes[0]).Company;
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|CompanyName: {lStrCompany}");
                return lStrCompany;
            }
        }

        /// <summary>
        /// Uses en-US so that month names and separators do not follow the machine's regional
        /// settings. Any exception, such as a FormatException from a bad format string, is
        /// swallowed, and the result is 1 January 1900 printed in the current culture's default
        /// pattern.
        /// </summary>
        public static string FormatDateTimeEng(this DateTime DateIn, string sFormat)
        {
            try
            {
                System.Globalization.CultureInfo provider = new System.Globalization.CultureInfo("en-US");
                return DateIn.ToString(sFormat, provider);
            }
            catch (Exception ex)
            {
                return new DateTime(1900, 1, 1).ToString();
            }

        }
        public static bool IsNewestVersion(this string new_ver)
        {

            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Start");
            try
            {
                string Ver1 = Version.ToString();
                string[] Ver1sp = Ver1.Split('.');
                string[] Ver2sp = new_ver.Split('.');

                int lenfor = 0;
                if (Ver2sp.Length < Ver1sp.Length)
                {
                    lenfor  = Ver2sp.Length;
                }
                else
                {
                    lenfor = Ver1sp.Length;
                }
                bool boolreturn = false;
                for (int i = 0; i <= (lenfor - 1); i++)
                {
                    // int.Parse throws on a non-numeric part such as "1.2a"; that case and a null
                    // new_ver both end in the catch and return false.
                    int ver1 = int.Parse(Ver1sp[i]);
                    int ver2 = int.Parse(Ver2sp[i]);
                    if (ver2 > ver1)
                    {
                        boolreturn = true;
                        break;
                    }
                    if (ver2 < ver1)
                    {
                        break;
                    }
                }
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|return: {boolreturn}");
                return boolreturn;
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, $"Error IsNewestVersion: {new_ver}");
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name}()");
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
                return false;
            }
        }
    }
}
