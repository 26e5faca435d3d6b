// Stand-in for the Crystal Reports engine: no report layouts, one plain page that shows what the report was
// given (parameters, then each data row's fields as text and byte[] columns as images), printed with
// System.Drawing.Printing and exported to PDF as a page image with PDFsharp.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using CrystalDecisions.Shared;

namespace CrystalDecisions.Shared
{
    public enum ExportFormatType { PortableDocFormat }

    public enum PaperSize { DefaultPaperSize }
}

namespace CrystalDecisions.CrystalReports.Engine
{
    public class PrintOptions
    {
        public string PrinterName { get; set; }
        public CrystalDecisions.Shared.PaperSize PaperSize { get; set; }
    }

    public class ReportDocument : IDisposable
    {
        private const int Dpi = 150, PageWidth = 1240, MaxHeight = 3508, Margin = 40;
        private readonly Dictionary<string, object> _parameters = new Dictionary<string, object>();
        private string _file;

        /// <summary>Raised by PrintToPrinter before the page is sent; lets a caller see what the report was given.</summary>
        public static event Action<ReportDocument> Printing;

        public PrintOptions PrintOptions { get; } = new PrintOptions();
        public DataSet DataSource { get; private set; }
        public IDictionary<string, object> ParameterValues { get { return _parameters; } }

        /// <summary>
        /// This only checks that the file exists. The layout in it is never read, unlike Crystal
        /// Reports, which builds the report from the design stored in the file.
        /// </summary>
        public void Load(string filename)
        {
            if (!File.Exists(filename))
                throw new Exception("Load report failed. " + filename);
            _file = filename;
        }

        public void SetDataSource(DataSet dataSet)
        {
            DataSource = dataSet;
        }

        public void SetDataSource(DataTable dataTable)
        {
            DataSource = dataTable.DataSet;
            if (DataSource == null)
            {
                DataSource = new DataSet();
                DataSource.Tables.Add(dataTable.Copy());
            }
        }

        public void SetParameterValue(string name, object value)
        {
            _parameters[name] = value;
        }

        /// <summary>The stand-in has one page, so any range that starts at page 0 or 1 prints it.</summary>
        public void PrintToPrinter(int nCopies, bool collated, int startPageN, int endPageN)
        {
            string name = PrintOptions.PrinterName;
            // Mono throws NullReferenceException on an unknown PrinterName, so check the installed list first.
            if (string.IsNullOrEmpty(name) || !PrinterSettings.InstalledPrinters.Cast<string>().Contains(name))
                throw new Exception("Invalid printer specified. " + name);
            Printing?.Invoke(this);
            // With one page, any range starting above 1 prints nothing, and endPageN is never
            // read. In Crystal Reports, 0 for both page numbers prints all pages, and that case
            // reaches the print here too.
            if (startPageN > 1)
                return;
            using (Bitmap page = RenderPage())
            using (var doc = new PrintDocument())
            {
                doc.PrinterSettings.PrinterName = name;
                if (!doc.PrinterSettings.IsValid)
                    throw new Exception("Invalid printer specified. " + name);
                doc.PrinterSettings.Copies = (short)Math.Max(1, nCopies);
                doc.PrinterSettings.Collate = collated;
                doc.DocumentName = Path.GetFileNameWithoutExtension(_file);
                doc.PrintController = new StandardPrintController();
                doc.PrintPage += (s, e) =>
                {
                    Rectangle area = e.MarginBounds;
                    float scale = Math.Min((float)area.Width / page.Width, (float)area.Height / page.Height);
                    e.Graphics.DrawImage(page, area.X, area.Y, page.Width * scale, page.Height * scale);
                };
                doc.Print();
            }
        }

        /// <summary>
        /// formatType is ignored, and the PDF holds the page as one picture. Its text therefore
        /// cannot be selected or searched, unlike a Crystal Reports PDF export.
        /// </summary>
        public void ExportToDisk(ExportFormatType formatType, string fileName)
        {
            using (Bitmap page = RenderPage())
            using (var png = new MemoryStream())
            using (var pdf = new PdfSharp.Pdf.PdfDocument())
            {
                page.Save(png, ImageFormat.Png);
                png.Position = 0;
                PdfSharp.Pdf.PdfPage pdfPage = pdf.AddPage();
                pdfPage.Width = PdfSharp.Drawing.XUnit.FromPoint(page.Width * 72.0 / Dpi);
                pdfPage.Height = PdfSharp.Drawing.XUnit.FromPoint(page.Height * 72.0 / Dpi);
                using (PdfSharp.Drawing.XGraphics gfx = PdfSharp.Drawing.XGraphics.FromPdfPage(pdfPage))
                using (PdfSharp.Drawing.XImage image = PdfSharp.Drawing.XImage.FromStream(png))
                    gfx.DrawImage(image, 0, 0, pdfPage.Width.Point, pdfPage.Height.Point);
                using (var fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                    pdf.Save(fs);
            }
        }

        /// <summary>Draws the one page: report name, parameters, then every row of every table.</summary>
        internal Bitmap RenderPage()
        {
            using (var canvas = new Bitmap(PageWidth, MaxHeight))
            using (Graphics g = Graphics.FromImage(canvas))
            using (var title = new Font(FontFamily.GenericSansSerif, 14, FontStyle.Bold))
            using (var font = new Font(FontFamily.GenericSansSerif, 10))
            {
                canvas.SetResolution(Dpi, Dpi);
                g.Clear(Color.White);
                float y = Margin, width = PageWidth - 2 * Margin;
                Action<string, Font> text = (s, f) =>
                {
                    SizeF size = g.MeasureString(s, f, (int)width);
                    g.DrawString(s, f, Brushes.Black, new RectangleF(Margin, y, width, size.Height));
                    y += size.Height + 4;
                };
                text(Path.GetFileNameWithoutExtension(_file ?? ""), title);
                foreach (KeyValuePair<string, object> p in _parameters)
                    text(p.Key + ": " + p.Value, font);
                foreach (DataTable table in DataSource == null ? new DataTable[0] : DataSource.Tables.Cast<DataTable>())
                    foreach (DataRow row in table.Rows)
                    {
                        y += 12;
                        g.DrawLine(Pens.Gray, Margin, y - 8, PageWidth - Margin, y - 8);
                        foreach (DataColumn col in table.Columns)
                        {
                            var bytes = row[col] as byte[];
                            if (bytes == null)
                            {
                                text(col.ColumnName + ": " + row[col], font);
                                continue;
                            }
                            text(col.ColumnName + ":", font);
                            using (var ms = new MemoryStream(bytes))
                            using (Image img = Image.FromStream(ms))
                            {
                                float w = Math.Min(img.Width, width);
                                float h = img.Height * w / img.Width;
                                g.DrawImage(img, Margin, y, w, h);
                                y += h + 4;
                            }
                        }
                    }
                // Anything drawn below MaxHeight pixels is cut off rather than carried onto
                // another page, whereas Crystal Reports continues a long report on further pages.
                int height = (int)Math.Min(MaxHeight, y + Margin);
                Bitmap page = canvas.Clone(new Rectangle(0, 0, PageWidth, height), PixelFormat.Format24bppRgb);
                page.SetResolution(Dpi, Dpi);
                return page;
            }
        }

        public void Dispose()
        {
            DataSource = null;
            _parameters.Clear();
        }
    }
}
