/*
 * Prints one queue ticket on a named receipt printer. PrintQueue stores the lane letter in the
 * static QueueTypes, checks that the printer is set up and online, then prints a single page whose
 * handler, printFormQueue, copies the page margins into static fields. It then picks by feature
 * flag between a database path (FormQueue) and a service path (FormQueueServerless). Both paths
 * get a ticket number and hand it to PrintGraphic, which draws centred lines from top to bottom
 * using the static CurrentY, rightMargin and line heights. MasterData.oLoyaltyCustomer is read by
 * both number paths and by PrintGraphic, and PrintGraphic replaces it with a fresh object once it
 * has used it.
 */
using BusCom;
using DropOff_EDI_Connect.Models;
using DropOff_EDI_Connect.Models.Feature;
using DropOff_EDI_Connect.Models.Queue;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;

namespace DropOff_EDI_Connect.Extension.Printer
{
    /// <summary>
    /// All layout and lane state is static, so each print overwrites the values left by the
    /// previous one rather than keeping its own copy.
    /// </summary>
    public static class PrintQueueExtension
    {
        /// <summary>
        /// Running vertical draw position in page units. PrintGraphic resets it to 0 and advances
        /// it by each line's height, minus a few small offsets.
        /// </summary>
        public static int CurrentY;
        /// <summary>
        /// Copied from e.MarginBounds on every page in printFormQueue. PrintGraphic uses
        /// rightMargin as the width that each line is centred against.
        /// </summary>
        public static int leftMargin;
        public static int rightMargin;
        public static int topMargin;
        public static int bottomMargin;
        public static int QueueWidth;
        public static int QueueHeight;
        /// <summary>
        /// Line heights, each set from its font's GetHeight for the current Graphics just before
        /// that line is drawn, then used to move CurrentY down for the next line.
        /// </summary>
        public static int Head_JALRATROHeight;
        public static int Head_EXPRESSHeight;
        public static int Head_WelcomeHeight;
        public static int DateTimeHeight;
        public static int BranchHeight;
        public static int QueueABCHeight;
        public static int FQTypeHeight;
        public static int FQTypeComment1Height;
        public static int FQTypeComment2Height;
        public static int FCom1Height;
        public static int FCom2Height;
        public static int QueueWaitHeight;
        public static int FLastHeight;
        public static int FCutoffTimeHeight;
        /// <summary>
        /// Lane letter set by PrintQueue. FormQueue compares it exactly, so it must be uppercase
        /// there, while FormQueueServerless and PrintGraphic upper-case it first.
        /// </summary>
        public static string QueueTypes = string.Empty;
        public static string mobile_no = "";
        /// <summary>
        /// Logger tagged with this class's type, shared by every method here.
        /// </summary>
        private static readonly Log.ILogService _logger = new Log.FileLogService(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        //Head
        public static Font Head_JALRATROFont = new Font("TH SarabunPSK", 18, FontStyle.Regular);
        /// <summary>
        /// One font per printed line. PrintGraphic measures and draws each line with its own font,
        /// so changing a size here moves all the lines below it.
        /// </summary>
        public static Font Head_EXPRESSFont = new Font("TH SarabunPSK", 12, FontStyle.Bold);
        public static Font Head_WelcomeFont = new Font("TH SarabunPSK", 18, FontStyle.Bold);
        public static Font DateTimeFont = new Font("TH SarabunPSK", 12, FontStyle.Bold);
        public static Font BranchFont = new Font("TH SarabunPSK", 12, FontStyle.Regular);
        //L
        public static Font QueueABCFont = new Font("Free 3 of 10", 38, FontStyle.Bold);
        /// <summary>
        /// QueueABCFont just above draws the ticket number itself, at a much larger size than the
        /// rest.
        /// </summary>
        public static Font FQTypeFont = new Font("TH SarabunPSK", 12, FontStyle.Regular);
        public static Font FQTypeComment1Font = new Font("TH SarabunPSK", 12, FontStyle.Regular);
        public static Font FQTypeComment2Font = new Font("TH SarabunPSK", 12, FontStyle.Regular);
        public static Font FCom1Font = new Font("TH SarabunPSK", 12, FontStyle.Regular);
        public static Font FCom2Font = new Font("TH SarabunPSK", 12, FontStyle.Regular);
        public static Font QueueWaitFont = new Font("TH SarabunPSK", 12, FontStyle.Regular);
        public static Font FLastFont = new Font("TH SarabunPSK", 12, FontStyle.Regular);
        public static Font FCutoffTimeFont = new Font("TH SarabunPSK", 12, FontStyle.Regular);

        // set brush color
        public static SolidBrush WhiteBrush = new SolidBrush(Color.White);
        /// <summary>
        /// TextBrush is the only brush the shown drawing code uses.
        /// </summary>
        public static SolidBrush TextBrush = new SolidBrush(Color.Black);
        public static SolidBrush RedBrush = new SolidBrush(Color.Red);
        public static SolidBrush BlackBrush = new SolidBrush(Color.Black);

        /// <summary>
        /// Entry point, written as an extension on the printer name. Every failure, whether a
        /// missing printer, an offline printer or an exception, ends in a message box and is never
        /// thrown back to the caller.
        /// </summary>
        public static void PrintQueue(this string printerName, string vQueueType)
        {
            try
            {
                _logger.Info(MethodInfo.GetCurrentMethod().Name + "|Start");
                QueueTypes = vQueueType;

                PrintDocument pd = new PrintDocument();
                pd.PrinterSettings.PrinterName = printerName;

                // Two gates must pass in order: the name must resolve to a configured printer, and
                // only then is its online state checked.
                if (PrinterExtensions.CheckAlready(printerName))
                {
                    if(PrinterExtensions.CheckOnline(printerName))
                    {
                        // The handler must be attached before Print, because Print raises
                        // PrintPage synchronously and the ticket number is only taken inside that
                        // handler.
                        pd.PrintPage += new PrintPageEventHandler(printFormQueue);
                        // StandardPrintController sends the job without showing the default
                        // printing progress dialog.
                        pd.PrintController = new StandardPrintController();
                        pd.Print();
                        // Lets the UI process pending messages after the synchronous print call
                        // returns.
                        Application.DoEvents();
                    }
                    else
                    {
                        Common.MessageForm.vMessageOK("ไม่สามารถพิมพ์คิวได้", "ตรวจสอบ Offline Mode", "เครื่องปริ้นเตอร์", "Print Queue", "Yes");
                    }
                } 
                else
                {
                    Common.MessageForm.vMessageOK("ไม่สามารถพิมพ์คิวได้", "กรุณาตรวจสอบการตั้งค่า", "ชื่อเครื่องปริ้นเตอร์", "Print Queue", "Yes");
                }

            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, "Error: Cannot print queue");
                _logger.Fatal(ex, MethodInfo.GetCurrentMethod().Name + "()");
                _logger.Info(MethodInfo.GetCurrentMethod().Name + "|End");

                // Matches the message of the exception raised when the printer name gives no valid
                // settings, so the user is shown the same "check printer name" message as the
                // CheckAlready branch. Any other exception shows its own message.
                if (ex.Message.Contains("Settings to access printer"))
                {
                    _logger.Fatal(ex, "Error: Cannot print queue, ไม่สามารถพิมพ์คิวได้กรุณาตรวจสอบการตั้งค่าชื่อเครื่องปริ้นเตอร์");
                    _logger.Fatal(ex, MethodInfo.GetCurrentMethod().Name + "()");
                    _logger.Info(MethodInfo.GetCurrentMethod().Name + "|End");

                    Common.MessageForm.vMessageOK("ไม่สามารถพิมพ์คิวได้", "กรุณาตรวจสอบการตั้งค่า", "ชื่อเครื่องปริ้นเตอร์", "Print Queue", "Yes");
                }
                else
                {
                    _logger.Fatal(ex, "Error: Print queue problem printing");
                    _logger.Fatal(ex, MethodInfo.GetCurrentMethod().Name + "()");
                    _logger.Info(MethodInfo.GetCurrentMethod().Name + "|End");

                    Common.MessageForm.vMessageOK("Problem printing ", ex.Message, "", "Print Queue", "Yes");
                }
            }
        }
        /// <summary>
        /// PrintPage handler. It runs the number path for this page and then ends the job.
        /// </summary>
        private static void printFormQueue(object sender, PrintPageEventArgs e)
        {
            _logger.Info(MethodInfo.GetCurrentMethod().Name + "|Start");
            leftMargin   = e.MarginBounds.Left;
            rightMargin = e.MarginBounds.Right;
            topMargin = e.MarginBounds.Top;
            bottomMargin = e.MarginBounds.Bottom;
            QueueWidth = e.MarginBounds.Width;
            QueueHeight = e.MarginBounds.Height;

            // When the JalratroGo feature is off, numbers come from the local table. When it is
            // on, they come from QueueService.
            if (!FeatureSettingExtensions.FeatureActive(FeatureNames.JalratroGo))
            {
                FormQueue(e.Graphics);
            }
            else
            {
                FormQueueServerless(e.Graphics);

            }

            // Only one ticket page is ever produced per job.
            e.HasMorePages = false;

            _logger.Info(MethodInfo.GetCurrentMethod().Name + "|End");
        }

        private static string EscapeSql(string value)
        {
            // Doubles single quotes for use inside a SQL string literal, for example O'Neil
            // becomes O''Neil. Null stays null.
            return value == null ? null : value.Replace("'", "''");
        }
  
        /// <summary>
        /// Takes the next number for the lane from tb_JalratroQueue, inserts the ticket row, and
        /// then prints. Nothing is printed unless the insert reports success.
        /// </summary>
        public static void FormQueue(this Graphics g)
        {
            _logger.Info(MethodInfo.GetCurrentMethod().Name + "|Start");

            DBHelper oDBHelper = new DBHelper();
            UserModel oUser = new UserModel();
            DataTable dt1;

            string cSQL = "";
            // Each lane has its own query. It returns today's highest QueueNo starting with that
            // lane letter, or a letter-plus-000 default when there are none yet, together with the
            // database server's date (yyyy-mm-dd) and time (hh:mm). A letter with no branch leaves
            // cSQL empty.
            if (QueueTypes == "A")
                cSQL = @"select isnull(MAX(QueueNo),'A000') as queue_no, convert(varchar(10),getdate(),120) as queue_date, convert(varchar(5),getdate(),108) as queue_time from tb_JalratroQueue with(nolock) where convert(varchar, QueueDate, 112) = convert(varchar, getdate(), 112) and left(QueueNo,1)='A'";
            else if (QueueTypes == "B")
                cSQL = @"select isnull(MAX(QueueNo),'B000') as queue_no, convert(varchar(10),getdate(),120) as queue_date, convert(varchar(5),getdate(),108) as queue_time from tb_JalratroQueue with(nolock) where convert(varchar, QueueDate, 112) = convert(varchar, getdate(), 112) and left(QueueNo,1)='B'";
            else if (QueueTypes == "C")
                cSQL = @"select isnull(MAX(QueueNo),'C000') as queue_no, convert(varchar(10),getdate(),120) as queue_date, convert(varchar(5),getdate(),108) as queue_time from tb_JalratroQueue with(nolock) where convert(varchar, QueueDate, 112) = convert(varchar, getdate(), 112) and left(QueueNo,1)='C'";
            else if (QueueTypes == "D")
                cSQL = @"select isnull(MAX(QueueNo),'D000') as queue_no, convert(varchar(10),getdate(),120) as queue_date, convert(varchar(5),getdate(),108) as queue_time from tb_JalratroQueue with(nolock) where convert(varchar, QueueDate, 112) = convert(varchar, getdate(), 112) and left(QueueNo,1)='D'";
            else if (QueueTypes == "E")
                cSQL = @"select isnull(MAX(QueueNo),'D000') as queue_no, convert(varchar(10),getdate(),120) as queue_date, convert(varchar(5),getdate(),108) as queue_time from tb_JalratroQueue with(nolock) where convert(varchar, QueueDate, 112) = convert(varchar, getdate(), 112) and left(QueueNo,1)='E'";
            else if (QueueTypes == "V")
                cSQL = @"select isnull(MAX(QueueNo),'V000') as queue_no, convert(varchar(10),getdate(),120) as queue_date, convert(varchar(5),getdate(),108) as queue_time from tb_JalratroQueue with(nolock) where convert(varchar, QueueDate, 112) = convert(varchar, getdate(), 112) and left(QueueNo,1)='V'";
           
            _logger.Info(MethodInfo.GetCurrentMethod().Name + "|sql: " + cSQL);
            // The result is logged as indented JSON so the value the next number is built from can
            // be traced.
            DataTable dt = oDBHelper.OpenDataTable(cSQL, "tb");
            _logger.Info(MethodInfo.GetCurrentMethod().Name + "|sql return: " + JsonConvert.SerializeObject(dt, Newtonsoft.Json.Formatting.Indented));

            // en-US pins the Gregorian calendar and ASCII digits for the local fallback date and
            // time, whatever the machine's culture is.
            CultureInfo cInfo = new CultureInfo("en-US");

            string cQueueNo = "001";
            string cQueueDate = DateTime.Now.ToString("yyyy-MM-dd", cInfo);
            string cQueueTime = DateTime.Now.ToString("HH:mm", cInfo);

            string sFullname = null;
            string sMemberTier = null;
            string sMobileNumber = null;
            // An aggregate query without GROUP BY gives one row, so this is the normal path. An
            // empty table means the query did not run as expected, and nothing is inserted or
            // printed.
            if (dt.Rows.Count > 0)
            {
                if (QueueTypes == "A")
                {
                    // The next number is the three digits after the letter plus one, padded to
                    // three places. For example, max A007 gives 007, then 8, then A008, and the
                    // A000 default gives A001.
                    cQueueNo = "A" + (int.Parse(dt.GetDataRow(0, "queue_no").Substring(1, 3)) + 1).ToString("00#");
                    // Counts today's A tickets not yet called (CalledDateTime is null). The result
                    // is only logged.
                    cSQL = "select cast(isnull(count(QueueNo),0) as char) as QueueA from tb_JalratroQueue where CalledDateTime is null and left(QueueNo,1)='A' and convert(varchar,CreatedDate,112)=convert(varchar,getdate(),112)";
                    dt1 = oDBHelper.OpenDataTable(cSQL, "tb");
                    _logger.Info(MethodInfo.GetCurrentMethod().Name + "|sql return: " + JsonConvert.SerializeObject(dt1, Newtonsoft.Json.Formatting.Indented));
                }
                else if (QueueTypes == "B")
                {
                    cQueueNo = "B" + (int.Parse(dt.GetDataRow(0, "queue_no").Substring(1, 3)) + 1).ToString("00#");
                    cSQL = "select cast(isnull(count(QueueNo),0) as char) as QueueB from tb_JalratroQueue where CalledDateTime is null and left(QueueNo,1)='B' and convert(varchar,CreatedDate,112)=convert(varchar,getdate(),112)";
                    dt1 = oDBHelper.OpenDataTable(cSQL, "tb");
                    _logger.Info(MethodInfo.GetCurrentMethod().Name + "|sql return: " + JsonConvert.SerializeObject(dt1, Newtonsoft.Json.Formatting.Indented));
                }
                else if (QueueTypes == "C")
                {
                    cQueueNo = "C" + (int.Parse(dt.GetDataRow(0, "queue_no").Substring(1, 3)) + 1).ToString("00#");
                    cSQL = "select cast(isnull(count(QueueNo),0) as char) as QueueC from tb_JalratroQueue where CalledDateTime is null and left(QueueNo,1)='C' and convert(varchar,CreatedDate,112)=convert(varchar,getdate(),112)";
                    dt1 = oDBHelper.OpenDataTable(cSQL, "tb");
                    _logger.Info(MethodInfo.GetCurrentMethod().Name + "|sql return: " + JsonConvert.SerializeObject(dt1, Newtonsoft.Json.Formatting.Indented));
                }
                else if (QueueTypes == "D")
                {
                    cQueueNo = "D" + (int.Parse(dt.GetDataRow(0, "queue_no").Substring(1, 3)) + 1).ToString("00#");
                    cSQL = "select cast(isnull(count(QueueNo),0) as char) as QueueC from tb_JalratroQueue where CalledDateTime is null and left(QueueNo,1)='D' and convert(varchar,CreatedDate,112)=convert(varchar,getdate(),112)";
                    dt1 = oDBHelper.OpenDataTable(cSQL, "tb");
                    _logger.Info(MethodInfo.GetCurrentMethod().Name + "|sql return: " + JsonConvert.SerializeObject(dt1, Newtonsoft.Json.Formatting.Indented));
                }
                else if (QueueTypes == "E")
                {
                    cQueueNo = "E" + (int.Parse(dt.GetDataRow(0, "queue_no").Substring(1, 3)) + 1).ToString("00#");
                    cSQL = "select cast(isnull(count(QueueNo),0) as char) as QueueC from tb_JalratroQueue where CalledDateTime is null and left(QueueNo,1)='E' and convert(varchar,CreatedDate,112)=convert(varchar,getdate(),112)";
                    dt1 = oDBHelper.OpenDataTable(cSQL, "tb");
                    _logger.Info(MethodInfo.GetCurrentMethod().Name + "|sql return: " + JsonConvert.SerializeObject(dt1, Newtonsoft.Json.Formatting.Indented));
                }
                else if (QueueTypes == "V")
                {
                    cQueueNo = "V" + (int.Parse(dt.GetDataRow(0, "queue_no").Substring(1, 3)) + 1).ToString("00#");
                    cSQL = "select cast(isnull(count(QueueNo),0) as char) as QueueC from tb_JalratroQueue where CalledDateTime is null and left(QueueNo,1)='V' and convert(varchar,CreatedDate,112)=convert(varchar,getdate(),112)";
                    dt1 = oDBHelper.OpenDataTable(cSQL, "tb");
                    _logger.Info(MethodInfo.GetCurrentMethod().Name + "|sql return: " + JsonConvert.SerializeObject(dt1, Newtonsoft.Json.Formatting.Indented));
                }
                    // Logs the query text last assigned above, which is the lane's waiting-count
                    // query when a lane branch ran.
                    _logger.Info(MethodInfo.GetCurrentMethod().Name + "|sql: " + cSQL);

                    // Replaces the local date and time with the database server's values, so the
                    // inserted row and the MAX lookup share one clock.
                    cQueueDate = dt.GetDataRow(0, "queue_date");
                cQueueTime = dt.GetDataRow(0, "queue_time");

                // A missing customer is replaced with a non-member object, so the isLoyalty read
                // below and the reads in PrintGraphic do not hit null.
                if (MasterData.oLoyaltyCustomer == null)
                {
                    MasterData.oLoyaltyCustomer = new LoyaltyCustomerModel();
                    MasterData.oLoyaltyCustomer.isLoyalty = false;
                }

                if (MasterData.oLoyaltyCustomer.isLoyalty)
                {
                    sFullname = MasterData.oLoyaltyCustomer.firstName + " " + MasterData.oLoyaltyCustomer.lastName;
                    sMobileNumber = MasterData.oLoyaltyCustomer.phone;
                    sMemberTier = MasterData.oLoyaltyCustomer.tier;
                }

                // Customer name, tier and phone are filled only for loyalty members. For others,
                // the null values go in as empty strings. CreatedBy takes the host name.
                cSQL = "insert into tb_JalratroQueue" +
                    "(QueueNo,QueueDate,QueueTime,CreatedDate,CreatedBy,IP,CustomerName,CustomerTier,CustomerTel)" +
                    "values(" +
                    "@queueNo, " +
                    "@queueDate, " +
                    "@queueTime, " +
                    "getdate(), " +
                    "@hostName, " +
                    "@ip," +
                    "@fullname," +
                    "@memberTier," +
                    "@mobileNumber" +
                    ")";

                _logger.Info(MethodInfo.GetCurrentMethod().Name + "|sql: " + cSQL);

                // Every value goes in as a parameter, and nulls become empty strings. The ticket
                // is printed only when Execute reports success.
                var IsSuccess = oDBHelper.Execute(cSQL,
                    new System.Data.SqlClient.SqlParameter("@queueNo", cQueueNo ?? ""),
                    new System.Data.SqlClient.SqlParameter("@queueDate", cQueueDate ?? ""),
                    new System.Data.SqlClient.SqlParameter("@queueTime", cQueueTime ?? ""),
                    new System.Data.SqlClient.SqlParameter("@hostName", oUser.host_name ?? ""),
                    new System.Data.SqlClient.SqlParameter("@ip", oUser.ip ?? ""),
                    new System.Data.SqlClient.SqlParameter("@fullname", sFullname ?? ""),
                    new System.Data.SqlClient.SqlParameter("@memberTier", sMemberTier ?? ""),
                    new System.Data.SqlClient.SqlParameter("@mobileNumber", sMobileNumber ?? ""));
                _logger.Info(MethodInfo.GetCurrentMethod().Name + "|Save queue no. " + cQueueNo + ", Date: " + cQueueDate + ", Time: " + cQueueTime);

                if (IsSuccess)
                {
                    PrintGraphic(g, cQueueNo);
                }

                _logger.Info(MethodInfo.GetCurrentMethod().Name + "|End");
            }
            else
            {
                _logger.Error(MethodInfo.GetCurrentMethod().Name + "|dt.Rows.Count <= 0");
            }
            dt.Dispose();
        }
        /// <summary>
        /// Gets the number from QueueService instead of the local table. Non-members send empty
        /// name, tier and phone strings, not null.
        /// </summary>
        public static void FormQueueServerless(this Graphics g)
        {
            string sFullname = string.Empty;
            string sMemberTier = string.Empty;
            string sMobileNumber = string.Empty;

            if (MasterData.oLoyaltyCustomer == null)
            {
                MasterData.oLoyaltyCustomer = new LoyaltyCustomerModel();
                MasterData.oLoyaltyCustomer.isLoyalty = false;
            }

            if (MasterData.oLoyaltyCustomer.isLoyalty)
            {
                sFullname = MasterData.oLoyaltyCustomer.firstName + " " + MasterData.oLoyaltyCustomer.lastName;
                sMobileNumber = MasterData.oLoyaltyCustomer.phone;
                sMemberTier = MasterData.oLoyaltyCustomer.tier;
            }


            // A letter outside A to E matches no case, so this freshly constructed response
            // reaches the print call unchanged.
            QueueIncreaseResponse oQueueIncreased = new QueueIncreaseResponse();

            // ToUpper accepts lowercase lane letters. A to E are mapped to a service queue type.
            switch (QueueTypes.ToUpper())
            {
                case "A":
                    oQueueIncreased = DropOff_EDI_Connect.Bussiness.Queue.QueueService.IncreaseQueue((EnumCommon.Base.QueueType.Prioritylane), sFullname, sMemberTier, sMobileNumber);
                    break;
                case "B":
                    oQueueIncreased = DropOff_EDI_Connect.Bussiness.Queue.QueueService.IncreaseQueue((EnumCommon.Base.QueueType.Lessfivebox), sFullname, sMemberTier, sMobileNumber);
                    break;
                case "C":
                    oQueueIncreased = DropOff_EDI_Connect.Bussiness.Queue.QueueService.IncreaseQueue((EnumCommon.Base.QueueType.Morefivebox), sFullname, sMemberTier, sMobileNumber);
                    break;
                case "D":
                    oQueueIncreased = DropOff_EDI_Connect.Bussiness.Queue.QueueService.IncreaseQueue((EnumCommon.Base.QueueType.Dropoff), sFullname, sMemberTier, sMobileNumber);
                    break;
                case "E":
                    oQueueIncreased = DropOff_EDI_Connect.Bussiness.Queue.QueueService.IncreaseQueue((EnumCommon.Base.QueueType.Easyship), sFullname, sMemberTier, sMobileNumber);
                    break;
            }
            // The ticket number is the uppercase lane letter plus RunningId padded to three
            // digits. For example, lane b with RunningId 12 prints B012.
            PrintGraphic(g, (QueueTypes.ToUpper() + oQueueIncreased.RunningId.ToString("000")));
        }
        /// <summary>
        /// Picks the lane-specific text first, then draws fixed header lines, the number and footer
        /// lines in a set order. Each line's x is (rightMargin - text width) / 2 + 40. For example,
        /// rightMargin 270 and width 100 gives 85 + 40 = 125.
        /// </summary>
        public static void PrintGraphic(this Graphics g, string queue_no)
        {
            string sBranch = "Example Parcel Plc.";
            string Expr = "";
            string welcome = "Welcome";
            string day = "Date:";
            string time = "Time:";
            string branch = "Parcel Shop : ";
            string sqtype = "";
            string qcomment = ".";
            string q1 = ".";
            string qlast = "**กรณีที่ท่านไม่อยู่รับบริการในช่วงที่เรียกคิว";
            string qlast1 = "ทางบริษัทฯ ขอสงวนสิทธิ์ในการข้ามคิว**";
            string qlast2 = ".";
            string qwait = ".";
            string cutoffTimeText = "เวลาตัดรอบ : ";

            int x = 40;

            CultureInfo cInfo = new CultureInfo("en-US");

            // The printer config is read only so its receipt printer name can appear in the log
            // line at the end.
            MasterData.Printer p = clsConfigHelper.ReadPrinter();
            string text = "(" + MasterData.sProfile.branchId + ") " + MasterData.sProfile.branchName;
            string qdate = DateTime.Now.ToString("yyyy-MM-dd", cInfo);
            string qtime = DateTime.Now.ToString("HH:mm", cInfo);
            // Cut-off time text comes from the branch profile as stored, with no formatting here.
            string qcutoffTime = MasterData.sProfile.cutoffTime;

            // Only lanes A to D set their own text. Other letters, such as E or V, keep the "."
            // and empty defaults above.
            if (QueueTypes.ToUpper() == "A")
            {
                // For lane A, membership decides whether the customer's name is printed on the
                // second comment line.
                if (MasterData.oLoyaltyCustomer.isLoyalty == true)
                {
                    sqtype = "";
                    qcomment = "ลูกค้าคนพิเศษ Example Parcel Club";
                    q1 = "Name: " + MasterData.oLoyaltyCustomer.firstName + " " + MasterData.oLoyaltyCustomer.lastName;
                }
                else
                {
                    sqtype = "";
                    qcomment = "ลูกค้าที่ทำการกรอกข้อมูลผ่าน e-Label";
                    q1 = "";
                    
                }
            }
            else if(QueueTypes.ToUpper() == "B")
            {
                // MasterData.printQueueType decides which comment lane B prints: the SCL text or
                // the parcel-count text.
                if(MasterData.printQueueType != "SCL")
                {
                    sqtype = "";
                    qcomment = "สำหรับลูกค้าที่มีพัสดุ 1-5 กล่อง";
                    q1 = "";

                }
                else
                {
                    sqtype = "";
                    qcomment = "สำหรับลูกค้า SCL";
                    q1 = "";
                }
                
            }
            else if(QueueTypes.ToUpper() == "C")
            {
                sqtype = "";
                qcomment = "สำหรับลูกค้าที่มีพัสดุ 6 กล่องขึ้นไป";
                q1 = "";
            }
            else if(QueueTypes.ToUpper() == "D")
            {
                // The embedded newline makes the type title two lines. MeasureString then gives
                // the width of the wider line for centring.
                sqtype = "(Dropoff)\n.";
                qcomment = "สำหรับลูกค้า DROP OFF";
                q1 = "";
            }

            // The loyalty customer is cleared only after the lane text above has read it, so the
            // next ticket starts as a non-member unless it is set again. FormQueue and
            // FormQueueServerless read it before this point.
            MasterData.oLoyaltyCustomer = new LoyaltyCustomerModel();


            try
            {
                // Header
                int sBranchLength = Convert.ToInt32(g.MeasureString(sBranch, Head_JALRATROFont).Width);
                // Centring uses the margin's right edge, not its width. Halving can give a
                // negative value for text wider than rightMargin.
                int sBranchCenterMargin = (rightMargin - sBranchLength) / 2;
                Head_JALRATROHeight = Convert.ToInt32(Head_JALRATROFont.GetHeight(g));
                // Drawing starts at y = 0, not at topMargin.
                CurrentY = 0;
                g.DrawString(sBranch, Head_JALRATROFont, TextBrush, sBranchCenterMargin + x, CurrentY);

                // Express
                int ExprLength = Convert.ToInt32(g.MeasureString(Expr, Head_EXPRESSFont).Width);
                int ExprCenterMargin = (rightMargin - ExprLength) / 2;
                Head_EXPRESSHeight = Convert.ToInt32(Head_EXPRESSFont.GetHeight(g));
                CurrentY = CurrentY + Head_JALRATROHeight;
                g.DrawString(Expr, Head_EXPRESSFont, TextBrush, ExprCenterMargin + x, CurrentY);

                // Welcome
                int welcomeLength = Convert.ToInt32(g.MeasureString(welcome, Head_WelcomeFont).Width);
                int welcomeCenterMargin = (rightMargin - welcomeLength) / 2;
                Head_WelcomeHeight = Convert.ToInt32(Head_WelcomeFont.GetHeight(g));
                CurrentY = CurrentY + Head_EXPRESSHeight - 25; // Offset space
                g.DrawString(welcome, Head_WelcomeFont, TextBrush, welcomeCenterMargin + x, CurrentY);

                day = day + " " + qdate;
                time = time + " " + qtime;
                String DateTimeShow = day + "   |   " + time;
                int DateTimeShowLength = Convert.ToInt32(g.MeasureString(DateTimeShow, DateTimeFont).Width);
                int DateTimeShowCenterMargin = (rightMargin - DateTimeShowLength) / 2;
                DateTimeHeight = Convert.ToInt32(DateTimeFont.GetHeight(g));
                CurrentY = CurrentY + Head_WelcomeHeight;
                g.DrawString(DateTimeShow, DateTimeFont, TextBrush, DateTimeShowCenterMargin + x, CurrentY);

                // Branch
                branch = branch + " " + text;
                int branchLength = Convert.ToInt32(g.MeasureString(branch, BranchFont).Width);
                int branchCenterMargin = (rightMargin - branchLength) / 2;
                BranchHeight = Convert.ToInt32(BranchFont.GetHeight(g));
                CurrentY = CurrentY + DateTimeHeight;
                g.DrawString(branch, BranchFont, TextBrush, branchCenterMargin + x, CurrentY);


                // CutoffTime
                qcutoffTime = cutoffTimeText + " " + qcutoffTime;
                int CutoffTimeShowLength = Convert.ToInt32(g.MeasureString(qcutoffTime, FCutoffTimeFont).Width);
                int CutoffTimeShowCenterMargin = (rightMargin - CutoffTimeShowLength) / 2;
                FCutoffTimeHeight = Convert.ToInt32(FCutoffTimeFont.GetHeight(g));
                CurrentY = CurrentY + BranchHeight;
                g.DrawString(qcutoffTime, FCutoffTimeFont, TextBrush, CutoffTimeShowCenterMargin + x, CurrentY);

                // queue number
                int qABCLength = Convert.ToInt32(g.MeasureString(queue_no, QueueABCFont).Width);
                int qABCCenterMargin = (rightMargin - qABCLength) / 2;
                QueueABCHeight = Convert.ToInt32(QueueABCFont.GetHeight(g));
                CurrentY = CurrentY + FCutoffTimeHeight;
                g.DrawString(queue_no, QueueABCFont, TextBrush, qABCCenterMargin + x, CurrentY);

                // q type title
                int qtypeLength = Convert.ToInt32(g.MeasureString(sqtype, FQTypeFont).Width);
                int qtypeCenterMargin = (rightMargin - qtypeLength) / 2;
                FQTypeHeight = Convert.ToInt32(FQTypeFont.GetHeight(g));
                // Moves the type title 10 units closer to the large number above it.
                CurrentY = CurrentY + QueueABCHeight - 10;
                g.DrawString(sqtype, FQTypeFont, TextBrush, qtypeCenterMargin + x, CurrentY);

                // q type comment line 1
                int qtypecom1Length = Convert.ToInt32(g.MeasureString(qcomment, FQTypeComment1Font).Width);
                int qtypecom1CenterMargin = (rightMargin - qtypecom1Length) / 2;
                FQTypeComment1Height = Convert.ToInt32(FQTypeComment1Font.GetHeight(g));
                CurrentY = CurrentY + FQTypeHeight;
                g.DrawString(qcomment, FQTypeComment1Font, TextBrush, qtypecom1CenterMargin + x, CurrentY);

                // q type comment line 2
                int qtypecom2Length = Convert.ToInt32(g.MeasureString(q1, FQTypeComment2Font).Width);
                int qtypecom2CenterMargin = (rightMargin - qtypecom2Length) / 2;
                FQTypeComment2Height = Convert.ToInt32(FQTypeComment2Font.GetHeight(g));
                // Tightens the gap between the two comment lines by 5 units.
                CurrentY = CurrentY + FQTypeComment1Height - 5;
                g.DrawString(q1, FQTypeComment2Font, TextBrush, qtypecom2CenterMargin + x, CurrentY);

                // q type wait
                int qwaitLength = Convert.ToInt32(g.MeasureString(qwait, QueueWaitFont).Width);
                int qwaitCenterMargin = (rightMargin - qwaitLength) / 2;
                QueueWaitHeight = Convert.ToInt32(QueueWaitFont.GetHeight(g));
                CurrentY = CurrentY + FQTypeComment2Height;
                g.DrawString(qwait, QueueWaitFont, TextBrush, qwaitCenterMargin + x, CurrentY);

                // q comment line 1
                int q1Line1CommentLength = Convert.ToInt32(g.MeasureString(qlast, FCom1Font).Width);
                int q1Line1CommentCenterMargin = (rightMargin - q1Line1CommentLength) / 2;
                FCom1Height = Convert.ToInt32(FCom1Font.GetHeight(g));
                CurrentY = CurrentY + QueueWaitHeight;
                g.DrawString(qlast, FCom1Font, TextBrush, q1Line1CommentCenterMargin + x, CurrentY);

                // q comment line 2
                int q1Line2CommentLength = Convert.ToInt32(g.MeasureString(qlast1, FCom2Font).Width);
                int q1Line2CommentCenterMargin = (rightMargin - q1Line2CommentLength) / 2;
                FCom2Height = Convert.ToInt32(FCom2Font.GetHeight(g));
                CurrentY = CurrentY + FCom1Height;
                // This line and the next are drawn 5 and 10 units above CurrentY, but CurrentY
                // itself still advances by the full line height.
                g.DrawString(qlast1, FCom2Font, TextBrush, q1Line2CommentCenterMargin + x, CurrentY - 5);

                // q comment line 3
                int q1Line3CommentLength = Convert.ToInt32(g.MeasureString(qlast2, FLastFont).Width);
                int q1Line3CommentCenterMargin = (rightMargin - q1Line3CommentLength) / 2;
                FLastHeight = Convert.ToInt32(FLastFont.GetHeight(g));
                CurrentY = CurrentY + FCom2Height;
                g.DrawString(qlast2, FLastFont, TextBrush, q1Line3CommentCenterMargin + x, CurrentY - 10);

                _logger.Info(MethodInfo.GetCurrentMethod().Name + "|Print queue no. " + queue_no + ", Date: " + qdate + ", Time: " + qtime + ", to receipt printer name: " + p.receipt);
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, "Error: Cannot print queue no." + queue_no);
                _logger.Fatal(ex, MethodInfo.GetCurrentMethod().Name + "()");
                _logger.Info(MethodInfo.GetCurrentMethod().Name + "|End");
            }
        }
    }
}
