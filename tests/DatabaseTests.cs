/*
 * Exercises clsDatabase's local save and lookup paths end to end. Each test enters a temporary
 * working directory and runs the seed script through DBHelper. It then drives clsDatabase calls
 * and checks the outcome through clsDatabase's own getters and through raw SQL via Scalar.
 * SaveReceipt is the shared setup and follows the order a drop-off takes: shipment, then receipt
 * head, then detail, then packages. Several cases put apostrophes into names and consignment
 * numbers to check they are stored and matched as written. Others check what is left in the tables
 * after a save fails.
 */
using System;
using System.Collections.Generic;
using System.IO;
using BusCom;
using DropOff_EDI_Connect;
using DropOff_EDI_Connect.Models;
using DropOff_EDI_Connect.Models.Dropoff;
using DropOff_EDI_Connect.Models.FirstMileModels;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DropOff.Tests
{
    /// <summary>
    /// The local database jobs through clsDatabase, each on a fresh WinPos.db in its own working directory,
    /// created from the shipped schema and filled with stubs/BusCom/seed.sql.
    /// </summary>
    public class DatabaseTests
    {
        /// <summary>
        /// Reads the seed script from the test binary's folder, not the temporary working
        /// directory. It asserts that Execute reports success, so a broken seed fails here rather
        /// than in a later assertion.
        /// </summary>
        private static void Seed()
        {
            Assert.True(new DBHelper().Execute(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.sql"))));
        }

        /// <summary>
        /// Returns the first value of the query as a string, which the tests compare against text
        /// such as "True", "0" or a payer name.
        /// </summary>
        private static string Scalar(string sql) => new DBHelper().ExecuteScalar(sql);

        /// <summary>A shipment with two packages on receipt DBKK0100000001; a BSD one takes its route from its postal code.</summary>
        private static string SaveReceipt(clsDatabase db, string consignmentNo, bool? isBsd)
        {
            // One set of message refs is shared by the detail and package calls; the assertions
            // below report m1 after the detail save and m2 after the package save.
            string result = "", m1 = "", m2 = "", m3 = "";
            // isBsd is nullable and only true clears routeCode and linehualRoute, so false and
            // null both carry R101 / KSLC01 into SaveShipment.
            var shipment = new ShipmentInfoDetail
            {
                custId = "GENERAL", consignmentNo = consignmentNo, senderName = "ผู้ส่ง O'Neil", recipientName = "ผู้รับ", recipientPostalCode = "10110",
                recipientPostalCodeId = "1011001", recipientSubDistrict = "คลองเตย", totalPackage = 2, isBsd = isBsd, paymentType = "CASH",
                totalAmount = 45.5, estDelDate = new DateTime(2024, 3, 6),
                routeCode = isBsd == true ? null : "R101", linehualRoute = isBsd == true ? null : "KSLC01"
            };
            Assert.True(db.SaveShipment(shipment, ref result), result);
            // Returns the new receipt number that the detail and package saves are keyed by. The
            // expected numbers are D, then the branch id BKK01, then an eight-digit counter.
            string receivedNo = db.saveDropOffHead(new DropoffShipmentHead { BranchID = "BKK01", UserID = "DROPOFF", TotalShipment = 1, TotalBoxes = 2 });
            // The detail is read back from the saved shipment rather than built here, so the
            // receipt detail gets whatever route SaveShipment stored.
            DropOffDetail detail = db.getDropOffDetail(consignmentNo, ref m1, ref m2, ref m3);
            Assert.True(db.saveDropOffDetail(receivedNo, consignmentNo, detail, ref m1, ref m2, ref m3), m1);
            // Packages are saved for the full count of 2, matching totalPackage, which is why the
            // package listing later expects numbers 1 and 2.
            Assert.True(db.SavePackageDropoff_SIP("BKK01", receivedNo, consignmentNo, 2, ref m1, ref m2, ref m3), m2);
            return receivedNo;
        }

        [Fact]
        public void ReceiptNumbersCountUpAndADetailIsSavedOnce()
        {
            using (new TempWorkingDirectory())
            {
                Seed();
                var db = new clsDatabase();
                string m1 = "", m2 = "", m3 = "";
                // The first receipt in a fresh database gets counter 1.
                Assert.Equal("DBKK0100000001", SaveReceipt(db, "KEX0001", true));
                // The lookup uses the lower-case number and still matches. The BSD shipment was
                // built with no route, so R101 here was resolved during the save.
                Assert.Equal("R101", db.getDropOffDetail("kex0001", ref m1, ref m2, ref m3).RouteCode);
                // A second head, even one with only a branch id, advances the counter to 2.
                Assert.Equal("DBKK0100000002", db.saveDropOffHead(new DropoffShipmentHead { BranchID = "BKK01" }));
                // Saving the same consignment under a second receipt must fail, and the lookup
                // after it shows the consignment still belongs to the first receipt.
                Assert.False(db.saveDropOffDetail("DBKK0100000002", "KEX0001", new DropOffDetail(), ref m1, ref m2, ref m3));
                Assert.Equal("DBKK0100000001", db.GetReceivedFromConsignment("KEX0001"));
            }
        }

        [Fact]
        public void DeclareAndIfExistsBatchesFlagBsdListPackagesAndSetDc()
        {
            using (new TempWorkingDirectory())
            {
                Seed();
                var db = new clsDatabase();
                string receivedNo = SaveReceipt(db, "KEX0001", true);
                // After UpdateFlagBsd the head's is_bsd bit reads back as the string "True".
                Assert.True(db.UpdateFlagBsd(receivedNo));
                Assert.Equal("True", Scalar("select is_bsd from tb_ReceivedDropOffHead where Received_No = '" + receivedNo + "'"));

                // One row per package, numbered from 1 in order; the first has packageLength 1.
                var packages = db.GetDetailToServerPOS("BKK01", receivedNo);
                Assert.Equal(new[] { 1, 2 }, packages.ConvertAll(p => p.packageNo));
                Assert.Equal(1, packages[0].packageLength);

                // Postal code id 5000001 with linehaul CNXLC01 gives batch type UPC and service
                // 2D. Saving again with the shipment's own 1011001 / KSLC01 values gives batch
                // type BKK.
                Assert.True(db.SaveDC("KEX0001", "5000001", "CNXLC01", "DC1", "Z1", "R500"));
                Assert.Equal("UPC", db.GetShipmentInfoDetail("KEX0001").batchType);
                Assert.Equal("2D", db.GetShipmentInfoDetail("KEX0001").serviceCode);
                Assert.True(db.SaveDC("KEX0001", "1011001", "KSLC01", "DC1", "Z1", "R101"));
                Assert.Equal("BKK", db.GetShipmentInfoDetail("KEX0001").batchType);
            }
        }

        [Fact]
        public void GrabReceiptBatchCommitsOrRollsBackWithTheError()
        {
            using (new TempWorkingDirectory())
            {
                Seed();
                var db = new clsDatabase();
                var items = new List<ResBookingModelDetail> { new ResBookingModelDetail { consignment = "GRB0001", recipient_name = "O'Brien", recipient_zipcode = "10500" } };
                string error = "";
                // The booking items go in as one receipt, and the error ref stays empty on
                // success.
                Assert.Equal("DBKK0100000001", db.SaveReceivedFromGrabToDrop("BK1", items, ref error));
                Assert.Equal("", error);
                Assert.Equal("GRAB", Scalar("select payerid from tb_ReceivedDropOffDetail where ConsignmentNo = 'GRB0001'"));

                // Saving the same items again hits a UNIQUE constraint. The method returns an
                // empty receipt number and puts the database error in the ref, and the head count
                // stays 1, so the head insert is rolled back together with the detail.
                Assert.Equal("", db.SaveReceivedFromGrabToDrop("BK1", items, ref error));
                Assert.Contains("UNIQUE", error);
                Assert.Equal("1", Scalar("select count(*) from tb_ReceivedDropOffHead"));
            }
        }

        [Fact]
        public void BitColumnsAndDateStylesReadBackAsFromSqlServer()
        {
            using (new TempWorkingDirectory())
            {
                Seed();
                var db = new clsDatabase();
                // The seeded last-login text is expected back as a DateTime.
                Assert.Equal(new DateTime(2024, 1, 1, 8, 0, 0), db.getUser().LastLogin);
                string receivedNo = SaveReceipt(db, "KEX0001", null);
                // A shipment saved with isBsd null reads back as false.
                Assert.False(db.GetShipmentInfoDetail("KEX0001").isBsd);
                Assert.Equal("False", db.CheckConsignmentCancel("KEX0001").Rows[0]["canceled_shipment"].ToString());

                // checkSOP holds while the packages are unscanned and turns false once every
                // package row has ScanPup = 1 and a BatchNo.
                Assert.True(db.checkSOP("KEX0001"));
                Assert.True(new DBHelper().Execute("update tb_shipment_drop_off_package set ScanPup = 1, BatchNo = 'B1'"));
                Assert.False(db.checkSOP("KEX0001"));

                Assert.True(db.setCancelShipment(receivedNo, "KEX0001"));
                // The cancel date is a 16-character yyyy-MM-dd HH:mm string. Only its first 13
                // characters, up to the hour, are compared with now, so the minute does not
                // matter.
                Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd HH"), db.getCanceledDate("KEX0001", receivedNo).Substring(0, 13));
                Assert.Equal(16, db.getCanceledDate("KEX0001", receivedNo).Length);
            }
        }

        [Fact]
        public void AConsignmentNumberWithAQuoteIsReceivedFoundAndCancelled()
        {
            using (new TempWorkingDirectory())
            {
                Seed();
                var db = new clsDatabase();
                string found = "";
                // The consignment number itself contains an apostrophe, and every lookup below
                // must find it as written.
                string receivedNo = SaveReceipt(db, "KEX'0001", true);
                Assert.Equal("DBKK0100000001", receivedNo);
                Assert.Equal(receivedNo, db.GetReceivedFromConsignment("KEX'0001"));
                Assert.Equal("ผู้ส่ง O'Neil", db.GetShipmentInfoDetail("KEX'0001").senderName);
                // The raw SQL doubles the quote itself, SQL's escape for a literal apostrophe, to
                // count the two package rows.
                Assert.Equal("2", Scalar("select count(*) from tb_shipment_drop_off_package where Consignment_No = 'KEX''0001'"));
                // searchCon matches a fragment of the number, and the fragment also carries the
                // quote.
                Assert.Equal("KEX'0001", db.searchCon("X'0", ref found).Rows[0]["ConsignmentNo"]);
                Assert.True(db.setCancelShipment(receivedNo, "KEX'0001"));
                // Once cancelled, the consignment no longer resolves to a receipt and the lookup
                // returns an empty string.
                Assert.Equal("", db.GetReceivedFromConsignment("KEX'0001"));
            }
        }

        [Fact]
        public void FailedSavesAreReportedAndLeaveNothingHalfSaved()
        {
            using (new TempWorkingDirectory())
            {
                Seed();
                var db = new clsDatabase();
                string result = "";
                var noRoute = new ShipmentInfoDetail { custId = "GENERAL", consignmentNo = "KEX0002", totalPackage = 1, isBsd = false, recipientPostalCodeId = "1011001" };
                // A non-BSD shipment without routeCode is refused with the message "route is
                // empty", and no shipment row is written.
                Assert.False(db.SaveShipment(noRoute, ref result));
                Assert.Equal("route is empty", result);
                Assert.Equal("0", Scalar("select count(*) from tb_shipment_drop_off where consignment_no = 'KEX0002'"));

                // A database from before AlterColumn gave the head table its received_ref column.
                Assert.True(new DBHelper().Execute("ALTER TABLE tb_ReceivedDropOffHead DROP COLUMN received_ref"));
                // Without the received_ref column, saveDropOffHead returns an empty string instead
                // of a receipt number.
                Assert.Equal("", db.saveDropOffHead(new DropoffShipmentHead { BranchID = "BKK01", UserID = "DROPOFF" }));
                MasterData.sUser = new MasterData.User { userId = "U001" };
                // The expected result is the text "500". Afterwards no detail row exists and all
                // three seeded temp rows with shipment_status 1 remain, so the failed receipt
                // leaves the pending list as it was.
                Assert.Equal("500", db.SaveReceived());
                Assert.Equal("0", Scalar("select count(*) from tb_ReceivedDropOffDetail"));
                Assert.Equal("3", Scalar("select count(*) from tb_tmp_shipment_dropoff where shipment_status = 1"));
            }
        }

        [Fact]
        public void PayersFromTheServerAreSyncedAndTheDownloadReportsSuccess()
        {
            using (new TempWorkingDirectory())
            using (var backend = new BackendStandIn())
            {
                Seed();
                // Only the branch section is written; LoadConfig reads it before the download
                // runs.
                File.WriteAllText("Config.ini", "[BRANCH]\r\nBranchId=BKK01\r\n");
                Program.LoadConfig();
                var payer = (JObject)((JArray)backend.Server.Store.Seed["payers"])[0].DeepClone();
                payer["payerid"] = "OREILLY";
                payer["payer_name"] = "O'Reilly";
                ((JArray)backend.Server.Store.Seed["payers"]).Add(payer);
                Assert.True(new clsDatabase().GetUpdateFromServer());
                Assert.Equal("O'Reilly", Scalar("select payer_name from tb_payer where payerid = 'OREILLY'"));
                Assert.Equal("General customer", Scalar("select payer_name from tb_payer where payerid = 'GENERAL'"));
            }
        }
    }
}
