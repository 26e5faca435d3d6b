// Stand-in for the BusinessRefinery barcode library: EAN128 (GS1-128) drawn with ZXing.Net's Code 128 writer.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using ZXing;
using ZXing.Common;
using ZXing.OneD;

namespace BusinessRefinery.Barcode
{
    public enum Symbology { EAN128 }

    public enum Rotate { Rotate0 }

    public class Linear
    {
        public Symbology Symbology { get; set; }
        public string Code { get; set; }
        /// <summary>Dots per inch: a bar module is 1/48 inch and the bars 1/2 inch high.</summary>
        public float Resolution { get; set; } = 96;
        /// <summary>
        /// drawBarcodeAsBytes never reads Rotate, and Rotate0 is the only value defined here, so
        /// the image is always drawn unrotated.
        /// </summary>
        public Rotate Rotate { get; set; }
        public ImageFormat Format { get; set; } = ImageFormat.Png;
        public bool DisplayText { get; set; } = true;

        /// <summary>Returns the barcode image encoded in Format.</summary>
        public byte[] drawBarcodeAsBytes()
        {
            BitMatrix bars = new Code128Writer().encode(Code, BarcodeFormat.CODE_128, 0, 1,
                new System.Collections.Generic.Dictionary<EncodeHintType, object> { { EncodeHintType.GS1_FORMAT, true } });
            int module = Math.Max(1, (int)Math.Round(Resolution / 48f));
            int quiet = 10 * module, barHeight = (int)(Resolution / 2), textHeight = DisplayText ? (int)(Resolution / 5) : 0;
            using (var bmp = new Bitmap(bars.Width * module + 2 * quiet, barHeight + textHeight))
            {
                bmp.SetResolution(Resolution, Resolution);
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    for (int x = 0; x < bars.Width; x++)
                        if (bars[x, 0])
                            g.FillRectangle(Brushes.Black, quiet + x * module, 0, module, barHeight);
                    if (DisplayText)
                        using (var font = new Font(FontFamily.GenericSansSerif, textHeight * 0.7f, GraphicsUnit.Pixel))
                            g.DrawString(Code, font, Brushes.Black, quiet, barHeight);
                }
                using (var ms = new MemoryStream())
                {
                    bmp.Save(ms, Format);
                    return ms.ToArray();
                }
            }
        }
    }
}
