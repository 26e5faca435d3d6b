/*
 * Exports a Crystal Reports document as a PDF named after the received number, inside an Export
 * folder under the current working directory. The folder is created if missing, and any existing
 * file with that name is deleted first, so each export replaces the last one. Errors are logged
 * and not thrown.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System;
using System.Reflection;

namespace DropOff_EDI_Connect.Extension.Printer
{
    public static class PrintToPDFExtension
    {
        private static readonly Log.ILogService _logger = new Log.FileLogService(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// For receivedNo R1, the path is the current directory followed by \\Export\\R1.pdf.
        /// </summary>
        public static void PrintToPDF(this ReportDocument oRpt, string receivedNo)
        {
            _logger.Info(MethodInfo.GetCurrentMethod().Name + "|Start");
            string PDFpath = System.IO.Directory.GetCurrentDirectory() + @"\\Export\\";
            string path = PDFpath + receivedNo + ".pdf";
            
           
           _logger.Info(MethodInfo.GetCurrentMethod().Name + "|path: " + path);
            

            try
            {
                if (!System.IO.Directory.Exists(PDFpath))
                    System.IO.Directory.CreateDirectory(PDFpath);
                // delete an existing export file
                if (System.IO.File.Exists(path))
                {
                    // The delete comes before the export, so a failure between the two leaves no
                    // file.
                    System.IO.File.Delete(path);
                    _logger.Info(MethodInfo.GetCurrentMethod().Name + "|Delete file drop no." +receivedNo);
                }
                oRpt.ExportToDisk(ExportFormatType.PortableDocFormat, path);
                _logger.Info(MethodInfo.GetCurrentMethod().Name + "|File drop no." + receivedNo+ " To PDF File");
            }
            catch (Exception ex)
            {
                // An export failure is only logged. The caller cannot tell whether the PDF was
                // written.
                _logger.Fatal(ex, "Error: Cannot print drop no." + receivedNo);
                _logger.Fatal(ex, MethodInfo.GetCurrentMethod().Name + "()");
                _logger.Info(MethodInfo.GetCurrentMethod().Name + "|End");
            }
        }

      
    }
}
