// Stand-in for the BarcodeLib library: only the members the app calls, drawn with ZXing.Net.
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using ZXing;
using ZXing.Common;
using ZXing.Rendering;

namespace BarcodeLib
{
    public enum TYPE { UNSPECIFIED, CODE128 }

    public enum SaveTypes { JPG }

    public enum AlignmentPositions { CENTER }

    public class Barcode
    {
        private Image _image;

        public AlignmentPositions Alignment { get; set; }
        public bool IncludeLabel { get; set; }
        public RotateFlipType RotateFlipType { get; set; }

        /// <summary>Draws data as a w x h barcode image; SaveImage writes the last one.</summary>
        public Image Encode(TYPE type, string data, Color foreColor, Color backColor, int width, int height)
        {
            var writer = new BarcodeWriter
            {
                Format = BarcodeFormat.CODE_128,
                Options = new EncodingOptions { Width = width, Height = height, Margin = 0, PureBarcode = !IncludeLabel },
                Renderer = new BitmapRenderer { Foreground = foreColor, Background = backColor }
            };
            Bitmap bmp = writer.Write(data);
            bmp.RotateFlip(RotateFlipType);
            _image = bmp;
            return bmp;
        }

        /// <summary>Writes through a FileStream on the exact path (Image.Save(string) ignores MONO_IOMAP).</summary>
        public void SaveImage(string fileName, SaveTypes saveType)
        {
            using (var fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                _image.Save(fs, ImageFormat.Jpeg);
        }
    }
}
