/*
 * Turns a string into image bytes for printing: QR codes with three fixed ThoughtWorks encoder
 * settings, a QR code from the Gma encoder, and Code 128 / EAN-128 linear barcodes from BarcodeLib
 * and BusinessRefinery. Each method works alone: it logs a Start entry, builds the image, and
 * returns the encoded bytes (JPEG, or PNG for QRcode). On any exception it logs Fatal entries and
 * returns null instead of throwing, so callers must check for null before printing. The methods
 * share only the static logger, except GenBarcode128, which also writes a fixed file in the
 * working directory.
 */
using DropOff_EDI_Connect.Log;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ThoughtWorks.QRCode.Codec;
using BusinessRefinery.Barcode;
using Gma.QrCodeNet.Encoding;
using Gma.QrCodeNet.Encoding.Windows.Render;
using BarcodeLib;

namespace DropOff_EDI_Connect.Extension
{
    public static class QRCodeExtension
    {
        #region "Member Variables"
        /// <summary>
        /// One logger for every method here. Each call writes a Start entry, then either a
        /// completion entry or two Fatal entries plus End.
        /// </summary>
        private static readonly ILogService _logger = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);
        #endregion

        /// <summary>
        /// Encodes Data at QR version 2 with error correction L, 3 pixels per module, and returns
        /// the bitmap saved as JPEG bytes, or null on failure.
        /// </summary>
        public static byte[] GenerateQrCode(this string Data)
        {

            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            try
            {
                QRCodeEncoder qrCodeEncoder = new QRCodeEncoder();
                // By the QR standard, alphanumeric mode covers only digits, uppercase A-Z, space
                // and $%*+-./:, and a version 2 symbol at level L holds at most 47 such
                // characters. Because the version is fixed here, longer input cannot grow into a
                // larger symbol.
                qrCodeEncoder.QRCodeEncodeMode = QRCodeEncoder.ENCODE_MODE.ALPHA_NUMERIC;
                qrCodeEncoder.QRCodeScale = 3;
                qrCodeEncoder.QRCodeVersion = 2;
                qrCodeEncoder.QRCodeErrorCorrect = QRCodeEncoder.ERROR_CORRECTION.L;

                System.Drawing.Bitmap image = qrCodeEncoder.Encode(Data); //Data to qr code

                MemoryStream memoryStream = new MemoryStream();
                // JPEG is lossy, so module edges in the returned bytes are slightly blurred rather
                // than pure black and white.
                image.Save(memoryStream, System.Drawing.Imaging.ImageFormat.Jpeg);
                byte[] stream = memoryStream.ToArray();
                // The bitmap is disposed only after its bytes have been copied out with ToArray,
                // so the returned array does not depend on it.
                image.Dispose();

                _logger.Info(MethodBase.GetCurrentMethod().Name + "|Generate Qr code complete");
                return stream;
            }
            catch (Exception ex)
            {
                // String.Format renders the null argument as an empty text, so the entry ends with
                // "return: ". The failing input is kept in the log.
                _logger.Fatal(ex, string.Format("Error: {0} Cannot generate Qr code, return: {1}", Data, null));
                _logger.Fatal(ex, MethodBase.GetCurrentMethod().Name + "()");
                _logger.Info(MethodBase.GetCurrentMethod().Name + "|End");
                return null;
            }
        }

        /// <summary>
        /// Same pipeline as GenerateQrCode but with 2 pixels per module and level M. Under the QR
        /// standard, version 2 at level M fits at most 38 alphanumeric characters, 9 fewer than
        /// level L.
        /// </summary>
        public static byte[] GenerateQrCode_ConsignmentNo(this string Data)
        {

            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            try
            {
                QRCodeEncoder qrCodeEncoder = new QRCodeEncoder();
                qrCodeEncoder.QRCodeEncodeMode = QRCodeEncoder.ENCODE_MODE.ALPHA_NUMERIC;
                qrCodeEncoder.QRCodeScale = 2;
                qrCodeEncoder.QRCodeVersion = 2;
                qrCodeEncoder.QRCodeErrorCorrect = QRCodeEncoder.ERROR_CORRECTION.M;

                System.Drawing.Bitmap image = qrCodeEncoder.Encode(Data); //Data to qr code

                MemoryStream memoryStream = new MemoryStream();
                image.Save(memoryStream, System.Drawing.Imaging.ImageFormat.Jpeg);
                byte[] stream = memoryStream.ToArray();
                image.Dispose();
                _logger.Info(MethodBase.GetCurrentMethod().Name + "|Generate Qr code ConsignmentNo Complete");
                return stream;
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, string.Format("Error: {0} Cannot generate Qr code, return: {1}", Data, null));
                _logger.Fatal(ex, MethodBase.GetCurrentMethod().Name + "()");
                _logger.Info(MethodBase.GetCurrentMethod().Name + "|End");
                return null;
            }
        }

        /// <summary>
        /// Byte mode accepts any characters, unlike the alphanumeric variants above. Version 4 at
        /// level H holds at most 34 bytes by the QR standard, trading capacity for the highest
        /// damage tolerance.
        /// </summary>
        public static byte[] GenerateQrCode_Batch(this string Data)
        {

            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            try
            {
                QRCodeEncoder qrCodeEncoder = new QRCodeEncoder();
                qrCodeEncoder.QRCodeEncodeMode = QRCodeEncoder.ENCODE_MODE.BYTE;
                qrCodeEncoder.QRCodeScale = 3;
                qrCodeEncoder.QRCodeVersion = 4;
                qrCodeEncoder.QRCodeErrorCorrect = QRCodeEncoder.ERROR_CORRECTION.H;

                System.Drawing.Bitmap image = qrCodeEncoder.Encode(Data); //Data to qr code

                MemoryStream memoryStream = new MemoryStream();
                image.Save(memoryStream, System.Drawing.Imaging.ImageFormat.Jpeg);
                byte[] stream = memoryStream.ToArray();
                image.Dispose();
                _logger.Info(MethodBase.GetCurrentMethod().Name + "|Generate Qr code batch complete");
                return stream;
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, string.Format("Error: {0} Cannot generate Qr code, return: {1}", Data, null));
                _logger.Fatal(ex, MethodBase.GetCurrentMethod().Name + "()");
                _logger.Info(MethodBase.GetCurrentMethod().Name + "|End");
                return null;
            }
        }

        #region QR Code

        /// <summary>
        /// Uses the Gma encoder at level H and lets it pick the symbol version from the text
        /// length, then renders PNG, which keeps modules lossless. A failure inside the block ends
        /// in the catch and returns null.
        /// </summary>
        public static byte[] QRcode(this string text)
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            try
            {
                QrEncoder qrEncoder = new QrEncoder(ErrorCorrectionLevel.H);
                qrEncoder.TryEncode(text, out QrCode qrCode);
                // Each module is drawn as 3 by 3 pixels, and QuietZoneModules.Zero adds no white
                // margin around the symbol.
                GraphicsRenderer renderer = new GraphicsRenderer(new FixedModuleSize(3, QuietZoneModules.Zero), System.Drawing.Brushes.Black, System.Drawing.Brushes.White);
                MemoryStream ms = new MemoryStream();
                renderer.WriteToStream(qrCode.Matrix, System.Drawing.Imaging.ImageFormat.Png, ms);
                ms.Position = 0;
                _logger.Info(MethodBase.GetCurrentMethod().Name + "|Generate QR code complete");
                return ms.ToArray();
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, string.Format("Error: {0} Cannot generate QR code, return: {1}", text, null));
                _logger.Fatal(ex, MethodBase.GetCurrentMethod().Name + "()");
                _logger.Info(MethodBase.GetCurrentMethod().Name + "|End");
                return null;
            }
        }

        #endregion

        /// <summary>
        /// Builds a Code 128 image sized 620 by 200 pixels with no text label. It saves the image
        /// to disk, reads the file back, and returns its bytes.
        /// </summary>
        public static byte[] GenBarcode128(this string code)
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            Barcode barcode = new Barcode();
            try
            {
                String strBarcode = code;
                int iWidth = 620, iHeight = 200;

                barcode.Alignment = AlignmentPositions.CENTER; //Alignment of the Barcode image
                TYPE barcodeType = TYPE.CODE128;
                barcode.IncludeLabel = false; //Display the UPC or EAN beneath the Barcode
                string strRotate = "Rotate180FlipXY";
                // Rotate180FlipXY is the same System.Drawing value as RotateNoneFlipNone, so the
                // image comes out unrotated. The name is parsed case-insensitively.
                barcode.RotateFlipType = (System.Drawing.RotateFlipType)Enum.Parse(typeof(System.Drawing.RotateFlipType), strRotate, true);

                // The PictureBox only holds the encoded image and takes its size. It is never
                // shown and is disposed before returning.
                PictureBox pictureBox = new PictureBox();
                // Encode has to run before SaveImage, because SaveImage writes the image from the
                // last Encode on barcode.
                pictureBox.Image = barcode.Encode(barcodeType, strBarcode, System.Drawing.Color.Black, System.Drawing.Color.White, iWidth, iHeight);
                pictureBox.Width = pictureBox.Image.Width;
                pictureBox.Height = pictureBox.Image.Height;

                SaveTypes saveType = SaveTypes.JPG;
                // The file LP.jpg sits in the process's current directory and is overwritten on
                // every call. The bytes returned are the ones just read back from it.
                barcode.SaveImage(Directory.GetCurrentDirectory() + "\\LP.jpg", saveType);

                FileStream fs = new FileStream(Directory.GetCurrentDirectory() + "\\LP.jpg", FileMode.Open);
                BinaryReader br = new BinaryReader(fs);
                // The file length is cast to int for ReadBytes, so the whole file is read in one
                // call.
                byte[] Imagedata = br.ReadBytes((int)br.BaseStream.Length);
                fs.Close();

                pictureBox.Image.Dispose();
                pictureBox.Dispose();

                _logger.Info(string.Format("{0}|Save image barcode before print {1}, Length {2}", MethodBase.GetCurrentMethod().Name, strBarcode, strBarcode.Length));

                return Imagedata;
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, string.Format("Error: {0} Cannot generate barcode 128, return: {1}", code, null));
                _logger.Fatal(ex, MethodBase.GetCurrentMethod().Name + "()");
                _logger.Info(MethodBase.GetCurrentMethod().Name + "|End");
                return null;
            }
        }
        /// <summary>
        /// Draws an EAN-128 symbol through BusinessRefinery's Linear class as JPEG with no
        /// human-readable text, returning the library's byte output or null on failure.
        /// </summary>
        public static byte[] GenerateBarcode(this string Data)
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            try
            {
                Linear barcode = new Linear();
                barcode.Symbology = Symbology.EAN128;
                barcode.Code = Data;
                barcode.Resolution = 104;
                barcode.Rotate = Rotate.Rotate0;
                barcode.Format = System.Drawing.Imaging.ImageFormat.Jpeg;
                barcode.DisplayText = false;

                var stream = barcode.drawBarcodeAsBytes();
                _logger.Info(MethodBase.GetCurrentMethod().Name + "|Generate barcode complete");
                return stream;
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, string.Format("Error: {0} Cannot generate barcode, return: {1}", Data, null));
                _logger.Fatal(ex, MethodBase.GetCurrentMethod().Name + "()");
                _logger.Info(MethodBase.GetCurrentMethod().Name + "|End");
                return null;
            }
        }
    }
}
