// Stand-in for Spire.Pdf: keeps the loaded PDF and hands it to CUPS with `lp` to print.
using System;
using System.Diagnostics;
using System.IO;
using Spire.Pdf.Print;

namespace Spire.Pdf
{
    public enum PdfPageOrientation { Portrait, Landscape }

    public class PdfPageSettings
    {
        public PdfPageOrientation Orientation { get; set; }
    }

    public class PdfDocument
    {
        private byte[] _pdf;

        public PdfPrintSettings PrintSettings { get; } = new PdfPrintSettings();
        public PdfPageSettings PageSettings { get; } = new PdfPageSettings();

        public void LoadFromStream(Stream stream)
        {
            var ms = new MemoryStream();
            stream.CopyTo(ms);
            _pdf = ms.ToArray();
        }

        /// <summary>Writes the PDF to a temp file and runs `lp -d PrinterName [-o landscape] file`.</summary>
        public void Print()
        {
            // Spire.Pdf prints through the Windows print system. This stub instead writes a temp
            // file and runs the CUPS lp command, and throws when lp exits with a nonzero code.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pdf");
            File.WriteAllBytes(file, _pdf);
            try
            {
                string args = string.IsNullOrEmpty(PrintSettings.PrinterName) ? "" : "-d \"" + PrintSettings.PrinterName + "\" ";
                if (PrintSettings.Landscape || PageSettings.Orientation == PdfPageOrientation.Landscape)
                    args += "-o landscape ";
                var psi = new ProcessStartInfo("lp", args + "\"" + file + "\"") { UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true };
                using (Process lp = Process.Start(psi))
                {
                    string error = lp.StandardError.ReadToEnd();
                    lp.StandardOutput.ReadToEnd();
                    lp.WaitForExit();
                    if (lp.ExitCode != 0)
                        throw new Exception("Print failed: " + error.Trim());
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        public void Close()
        {
            _pdf = null;
        }
    }
}

namespace Spire.Pdf.Print
{
    public class PdfPrintSettings
    {
        public string PrinterName { get; set; }
        public bool Landscape { get; set; }
    }
}
