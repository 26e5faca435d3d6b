/*
 * Runs the app's label and receipt printing code with the static ReportDocument.Printing event
 * hooked, so that each printed report is recorded as a copy of its parameters and data set, plus
 * the report object itself. The constructor moves the working directory to the test binaries,
 * where the report files are found, and sets printer names and the profile in MasterData. Dispose
 * unhooks the handler, resets the features and restores the directory, and xUnit runs it after
 * every test because each test gets a new instance. Barcodes written into the data rows are read
 * back with ZXing to check their text, and failure messages come back through the three ref string
 * parameters.
 */
using BusCom;
using CrystalDecisions.CrystalReports.Engine;
using DropOff_EDI_Connect;
using DropOff_EDI_Connect.Extension.Printer;
using DropOff_EDI_Connect.Models;
using DropOff_EDI_Connect.Models.Dropoff;
using DropOff_EDI_Connect.Models.Feature;
using DropOff_EDI_Connect.Models.Print;
using DropOff_EDI_Connect.Models.Serverless;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using Xunit;

namespace DropOff.Tests
{
    /// <summary>
    /// Label and receipt printing through the app's own code. Needs the cups-pdf queues Label and
    /// Receipt and MONO_IOMAP=all (the report paths use backslashes).
    /// </summary>
    public class PrintingTests : IDisposable
    {
        /// <summary>
        /// Captured before the constructor changes directory, so Dispose can put the process back
        /// where it started.
        /// </summary>
        private readonly string _cwd = Directory.GetCurrentDirectory();
        /// <summary>
        /// One entry per Printing event, in print order; the parameters and data are copied at
        /// print time because the report's DataSource is later cleared.
        /// </summary>
        private readonly List<Tuple<Dictionary<string, object>, DataSet>> _printed = new List<Tuple<Dictionary<string, object>, DataSet>>();
        /// <summary>
        /// The report objects themselves, kept so a test can check after the call that each one's
        /// DataSource was released.
        /// </summary>
        private readonly List<ReportDocument> _reports = new List<ReportDocument>();
        /// <summary>
        /// Held in a field so that Dispose removes the same delegate it added; the event is static,
        /// so a handler left attached would record other tests' prints.
        /// </summary>
        private readonly Action<ReportDocument> _onPrint;

        public PrintingTests()
        {
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            _onPrint = r =>
            {
                _printed.Add(Tuple.Create(new Dictionary<string, object>(r.ParameterValues), r.DataSource.Copy()));
                _reports.Add(r);
            };
            ReportDocument.Printing += _onPrint;
            // Printer names for the two queues the tests print to; the unknown-printer test
            // overwrites the receipt name.
            MasterData.sPrinter = new MasterData.Printer { licensePlate = "Label", receipt = "Receipt" };
            MasterData.sProfile = new MasterData.Profile { operatingDatetime = "08:00 - 18:00" };
        }

        public void Dispose()
        {
            ReportDocument.Printing -= _onPrint;
            MasterData.features = new ResGetFeatureSetting();
            Directory.SetCurrentDirectory(_cwd);
        }

        /// <summary>
        /// PureBarcode tells the reader the image holds only the code with no surrounding content;
        /// Text is null when no code is found.
        /// </summary>
        private static string Decode(byte[] image)
        {
            using (var code = (Bitmap)Image.FromStream(new MemoryStream(image)))
                return new ZXing.BarcodeReader { Options = { TryHarder = true, PureBarcode = true } }.Decode(code)?.Text;
        }

        private static LicensePlateModel Label()
        {
            // Package 1 of 2 on route R01, which both label barcodes encode as "X1234 1 2 R01".
            return new LicensePlateModel { consignmentNo = "X1234", packageNo = 1, totalPackage = 2, routeCode = "R01", serviceCode = "SD", isBsd = true, receiptMobile = "0812345678" };
        }

        private static ResSaveReceivedModel Receipt()
        {
            return new ResSaveReceivedModel
            {
                tb_ReceivedDropOffHead = new ResSaveReceivedHead { receivedNo = "R0001", receivedDate = "2024-03-05 14:30:00", totalShipments = 2, totalBoxes = 3, userId = "U01", userName = "N" },
                tb_ReceivedDropOffDetail = new List<ResSaveReceivedDetail>
                {
                    new ResSaveReceivedDetail { consignmentNo = "X1", qty = 1, recipientName = "A", recipientMobile = "0811111111" },
                    new ResSaveReceivedDetail { consignmentNo = "X2", qty = 2, recipientName = "B", recipientMobile = "0822222222" }
                }
            };
        }

        [Fact]
        public void PrintLP_GivesTheReportTheLabelRowAndParameters()
        {
            string m1 = "", m2 = "", m3 = "";
            // When printing fails, the first message is shown as the assertion text.
            Assert.True(Label().PrintLP(ref m1, ref m2, ref m3), m1);

            Dictionary<string, object> param = Assert.Single(_printed).Item1;
            DataRow row = _printed[0].Item2.Tables[0].Rows[0];
            Assert.Equal("X1234", row["consignment_no"]);
            Assert.Equal("X1234 1 2 R01", Decode((byte[])row["QR"]));
            Assert.Equal("X1234 1 2 R01", Decode((byte[])row["LP"]));
            // isBsd set to true reaches the report as the integer 1.
            Assert.Equal(1, param["is_bsd"]);
            string mobile = (string)param["receipt_mobile"];
            // The mobile is printed masked: it must differ from the input yet keep the first two
            // and last two digits.
            Assert.NotEqual("0812345678", mobile);
            Assert.StartsWith("08", mobile);
            Assert.EndsWith("78", mobile);
        }

        [Fact]
        public void PrintDropoffReceipt_PrintsOriginalAndCopyAndExportsPdf()
        {
            string m1 = "", m2 = "", m3 = "";
            Receipt().PrintDropoffReceipt("", ref m1, ref m2, ref m3, false);

            // One call prints twice, the original and then the copy, which are told apart by the
            // drop_head text in dt_Head.
            Assert.Equal(2, _printed.Count);
            DataRow head = _printed[0].Item2.Tables["dt_Head"].Rows[0];
            Assert.Equal("ต้นฉบับใบนำฝาก (Drop off)", head["drop_head"]);
            // The stored received date is reformatted for the receipt rather than copied as
            // stored.
            Assert.Equal("05/03/2567 14:30", head["receipt_date"]);
            Assert.Equal(2, head["tot_shipments"]);
            Assert.Equal(3, head["tot_boxes"]);
            Assert.Equal("U01,0", head["user_id"]);
            // The head QR code encodes the receipt number after an "R=" prefix.
            Assert.Equal("R=R0001", Decode((byte[])head["qrcode"]));
            Assert.Equal(2, _printed[0].Item2.Tables["dt_Desc"].Rows.Count);
            // The receipt model sets no amount, so the cash parameter arrives as a two-decimal
            // string.
            Assert.Equal("0.00", _printed[0].Item1["cash"]);
            Assert.Equal("สำเนาใบนำฝาก (Drop off)", _printed[1].Item2.Tables["dt_Head"].Rows[0]["drop_head"]);
            // A relative path, so the exported PDF sits under the working directory the
            // constructor set.
            Assert.True(File.Exists(Path.Combine("Export", "R0001.pdf")));
            // The stand-in's Dispose lets go of the report's data.
            Assert.All(_reports, r => Assert.Null(r.DataSource));
        }

        [Fact]
        public void PrintLicensePlate_FirstOfTwoLabelsFails_ReturnsFalseWithItsMessage()
        {
            int labels = 0;
            // Throws only on the first label, so the second label still prints and labels counts
            // both attempts.
            Action<ReportDocument> jam = r => { if (labels++ == 0) throw new Exception("Invalid printer specified. Label"); };
            ReportDocument.Printing += jam;
            string m1 = "", m2 = "", m3 = "";
            try
            {
                var shipment = new ShipmentInfoDetail { consignmentNo = "X1234", totalPackage = 2, serviceCode = "SD", routeCode = "R01" };
                // totalPackage 2 means two labels are printed, and a failure on one of them is
                // enough for the whole call to return false.
                Assert.False(shipment.PrintLicensePlate(ref m1, ref m2, ref m3));
            }
            finally
            {
                // Removed in finally so that the throwing handler cannot reach later tests, even
                // when the assertion above fails.
                ReportDocument.Printing -= jam;
            }

            Assert.Equal(2, labels);
            // m2 names the consignment whose label failed, and m3 holds the message shown to the
            // user.
            Assert.Equal("X1234", m2);
            Assert.Equal("กรุณาตรวจสอบ Printer", m3);
        }

        [Fact]
        public void PrintDropoffReceiptFromTheDatabase_DisposesTheOriginalAndTheCopy()
        {
            string m1 = "", m2 = "", m3 = "";
            using (new TempWorkingDirectory())
            {
                // The temporary directory starts without the report files, so CopyReports brings
                // them in before printing.
                TempWorkingDirectory.CopyReports();
                // One head row and one detail row for R0002, which the string extension reads back
                // by receipt number and branch.
                Assert.True(new DBHelper().Execute(
                    "INSERT INTO tb_ReceivedDropOffHead (Received_No, Received_Date, BranchID, UserID, UserName, TotalShipment, TotalBoxes, is_bsd) VALUES ('R0002', '2024-03-05 14:30:00', 'BKK01', 'U01', 'N', 1, 2, 0);" +
                    "INSERT INTO tb_ReceivedDropOffDetail (Received_No, ConsignmentNo, QTY, Recepient_Name, Recepient_Mobile, canceled) VALUES ('R0002', 'X2', 2, 'B', '0822222222', 0);"));
                "R0002".PrintDropoffReceipt("BKK01", "Received", ref m1, ref m2, ref m3, false);
            }

            // Both the original and the copy are built from the stored head row.
            Assert.Equal(new[] { "R0002", "R0002" }, _printed.Select(p => (string)p.Item2.Tables["dt_Head"].Rows[0]["received_no"]));
            Assert.All(_reports, r => Assert.Null(r.DataSource));
        }

        [Fact]
        public void PrintLPSFCloudPrint_SendsTheRecipientAddress()
        {
            using (var backend = new BackendStandIn())
            using (var config = new clsConfigHelper())
            {
                // Both API settings are read through clsConfigHelper inside the BackendStandIn
                // scope.
                MasterData.sApiServerless = config.ReadApiServerless();
                MasterData.sApiPosWeb = config.ReadApiPosWeb();
                MasterData.sProfile.branchId = "BKK01";
                MasterData.sUser = new MasterData.User { userId = "U001" };
                // Only SkipUsingAdobeAcrobat is active for this test; Dispose resets the feature
                // list afterwards.
                MasterData.features = new ResGetFeatureSetting { FeatureSettings = new List<FeatureSettings> { new FeatureSettings { Name = FeatureNames.SkipUsingAdobeAcrobat, Active = true } } };
                // The shipment must exist in the backend store for branch BKK01 before its label
                // is requested.
                backend.Server.Store.EnsureShipment("BKK0000000104", "BKK01");

                "BKK0000000104".PrintLPSFCloudPrint();

                var print = Assert.Single(backend.Server.Store.List("sfPrints"));
                // The print request the backend receives carries the recipient address under
                // data.shipment_mde, checked here against the expected text.
                Assert.Equal("101 ถนนเพชรเกษม หาดใหญ่ หาดใหญ่ สงขลา", (string)print["data"]["shipment_mde"]["recipient_address"]);
            }
        }

        [Fact]
        public void PrintLP_MissingReportFile_SaysReportNotFound()
        {
            string m1 = "", m2 = "", m3 = "";
            // The report files are absent from the temporary directory, so PrintLP returns false
            // and sets m3 to the not-found message.
            using (new TempWorkingDirectory())
                Assert.False(Label().PrintLP(ref m1, ref m2, ref m3));

            Assert.Equal("ค้นหาไฟล์ CR ไม่พบ", m3);
        }

        [Fact]
        public void PrintDropoffReceipt_UnknownReceiptPrinter_SaysCheckPrinter()
        {
            // A printer name that is not installed: nothing reaches the Printing event, and m3
            // carries the check-printer message.
            MasterData.sPrinter.receipt = "NoSuchPrinter";
            string m1 = "", m2 = "", m3 = "";

            Receipt().PrintDropoffReceipt("", ref m1, ref m2, ref m3, false);

            Assert.Empty(_printed);
            Assert.Equal("ตรวจสอบ Printer/พิมพ์ซ้ำที่ POS", m3);
        }
    }
}
