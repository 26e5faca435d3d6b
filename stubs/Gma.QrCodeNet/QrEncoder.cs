// Stand-in for the QrCode.Net library (Gma.QrCodeNet): QR matrix from ZXing.Net's encoder, PNG drawn with System.Drawing.
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using ZXing.QrCode.Internal;

namespace Gma.QrCodeNet.Encoding
{
    public enum ErrorCorrectionLevel { L, M, Q, H }

    /// <summary>Square module matrix; true is a dark module.</summary>
    public class BitMatrix
    {
        private readonly bool[,] _modules;

        public BitMatrix(bool[,] modules) { _modules = modules; }

        public int Width { get { return _modules.GetLength(0); } }

        public bool this[int x, int y] { get { return _modules[x, y]; } }
    }

    public class QrCode
    {
        public BitMatrix Matrix { get; internal set; }
    }

    public class QrEncoder
    {
        private readonly ErrorCorrectionLevel _level;

        public QrEncoder(ErrorCorrectionLevel level) { _level = level; }

        /// <summary>Chooses the smallest version for content; false (and an empty code) when it doesn't fit.</summary>
        public bool TryEncode(string content, out QrCode qrCode)
        {
            qrCode = new QrCode();
            try
            {
                ZXing.QrCode.Internal.ErrorCorrectionLevel level = _level == ErrorCorrectionLevel.L ? ZXing.QrCode.Internal.ErrorCorrectionLevel.L
                    : _level == ErrorCorrectionLevel.M ? ZXing.QrCode.Internal.ErrorCorrectionLevel.M
                    : _level == ErrorCorrectionLevel.Q ? ZXing.QrCode.Internal.ErrorCorrectionLevel.Q : ZXing.QrCode.Internal.ErrorCorrectionLevel.H;
                ByteMatrix m = ZXing.QrCode.Internal.Encoder.encode(content, level).Matrix;
                var modules = new bool[m.Width, m.Height];
                for (int y = 0; y < m.Height; y++)
                    for (int x = 0; x < m.Width; x++)
                        modules[x, y] = m[x, y] == 1;
                qrCode.Matrix = new BitMatrix(modules);
                return true;
            }
            catch (ZXing.WriterException)
            {
                return false;
            }
        }
    }
}

namespace Gma.QrCodeNet.Encoding.Windows.Render
{
    public enum QuietZoneModules { Zero = 0, Two = 2, Four = 4 }

    public class FixedModuleSize
    {
        public FixedModuleSize(int moduleSize, QuietZoneModules quietZoneModules)
        {
            ModuleSize = moduleSize;
            QuietZone = (int)quietZoneModules;
        }

        public int ModuleSize { get; private set; }
        public int QuietZone { get; private set; }
    }

    public class GraphicsRenderer
    {
        private readonly FixedModuleSize _size;
        private readonly Brush _dark;
        private readonly Brush _light;

        public GraphicsRenderer(FixedModuleSize size, Brush darkBrush, Brush lightBrush)
        {
            _size = size;
            _dark = darkBrush;
            _light = lightBrush;
        }

        /// <summary>Draws the matrix with the module size and quiet zone and saves it in format to stream.</summary>
        public void WriteToStream(BitMatrix matrix, ImageFormat format, Stream stream)
        {
            int px = _size.ModuleSize, quiet = _size.QuietZone * px;
            int side = matrix.Width * px + 2 * quiet;
            using (var bmp = new Bitmap(side, side))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.FillRectangle(_light, 0, 0, side, side);
                    for (int y = 0; y < matrix.Width; y++)
                        for (int x = 0; x < matrix.Width; x++)
                            if (matrix[x, y])
                                g.FillRectangle(_dark, quiet + x * px, quiet + y * px, px, px);
                }
                bmp.Save(stream, format);
            }
        }
    }
}
