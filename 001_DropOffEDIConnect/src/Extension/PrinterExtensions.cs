using DropOff_EDI_Connect.Log;
using System;
using System.Drawing.Printing;
using System.Linq;
using System.Reflection;

namespace DropOff_EDI_Connect.Extension
{
    /// <summary>
    /// Printer checks by name, through the printers the system has installed.
    /// </summary>
    public static class PrinterExtensions
    {
        #region "Member Variables"
        private static readonly ILogService _logger = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);
        #endregion

        /// <summary>
        /// True when a printer with exactly this name is installed.
        /// </summary>
        public static bool CheckAlready(this string printerName)
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            bool result = !string.IsNullOrEmpty(printerName) && PrinterSettings.InstalledPrinters.Cast<string>().Contains(printerName);
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|printer: " + printerName + ", return: " + result);
            return result;
        }

        /// <summary>
        /// True when the printer is installed and its settings can be reached. The name is checked
        /// first, because setting an unknown PrinterName throws under Mono.
        /// </summary>
        public static bool CheckOnline(this string printerName)
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            bool result = printerName.CheckAlready() && new PrinterSettings { PrinterName = printerName }.IsValid;
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|printer: " + printerName + ", return: " + result);
            return result;
        }
    }
}
