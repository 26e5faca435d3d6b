// Stand-in for the ThoughtWorks QRCode library: a fixed-version QR code without quiet zone, drawn from ZXing.Net's encoder.
using System.Collections.Generic;
using System.Drawing;
using ZXing;
using ZXing.QrCode.Internal;

namespace ThoughtWorks.QRCode.Codec
{
    public class QRCodeEncoder
    {
        public enum ENCODE_MODE { ALPHA_NUMERIC, NUMERIC, BYTE }

        public enum ERROR_CORRECTION { L, M, Q, H }

        /// <summary>
        /// QRCodeEncodeMode is never read in this stub, where ZXing picks the mode from the
        /// content. The ThoughtWorks encoder encodes in the mode set here.
        /// </summary>
        public ENCODE_MODE QRCodeEncodeMode { get; set; } = ENCODE_MODE.BYTE;
        public int QRCodeScale { get; set; } = 4;
        public int QRCodeVersion { get; set; } = 7;
        public ERROR_CORRECTION QRCodeErrorCorrect { get; set; } = ERROR_CORRECTION.M;

        /// <summary>Returns a bitmap of (17 + 4 * version) * scale pixels per side.</summary>
        public Bitmap Encode(string content)
        {
            ErrorCorrectionLevel level = QRCodeErrorCorrect == ERROR_CORRECTION.L ? ErrorCorrectionLevel.L
                : QRCodeErrorCorrect == ERROR_CORRECTION.M ? ErrorCorrectionLevel.M
                : QRCodeErrorCorrect == ERROR_CORRECTION.Q ? ErrorCorrectionLevel.Q : ErrorCorrectionLevel.H;
            var hints = new Dictionary<EncodeHintType, object>();
            if (QRCodeVersion > 0)
                hints[EncodeHintType.QR_VERSION] = QRCodeVersion;
            ByteMatrix matrix = Encoder.encode(content, level, hints).Matrix;
            int scale = QRCodeScale;
            var bmp = new Bitmap(matrix.Width * scale, matrix.Height * scale);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                for (int y = 0; y < matrix.Height; y++)
                    for (int x = 0; x < matrix.Width; x++)
                        if (matrix[x, y] == 1)
                            g.FillRectangle(Brushes.Black, x * scale, y * scale, scale, scale);
            }
            return bmp;
        }
    }
}
