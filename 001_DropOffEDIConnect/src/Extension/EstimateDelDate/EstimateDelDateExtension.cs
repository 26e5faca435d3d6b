/*
 * Estimates a delivery date for a consignment. It takes the service's transit days from the
 * database or from the serverless profile and uses now as the pickup time. When the branch cutoff
 * has passed, as adjusted per payer prefix, pickup moves to tomorrow, and then the transit days
 * are added. Whether the JalratroGo feature is active decides both the transit-day source and
 * which next-day helper runs. A separate helper formats a date with a Thai weekday abbreviation.
 */
using BusCom;
using DropOff_EDI_Connect.Const;
using DropOff_EDI_Connect.Log;
using DropOff_EDI_Connect.Models.Feature;
using static DropOff_EDI_Connect.Models.MasterData;
using DropOff_EDI_Connect.Services.CutOffTime;
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;

namespace DropOff_EDI_Connect.Extension.EstimateDelDate
{
    public static class EstimateDelDateExtension
    {
        /// <summary>
        /// A fixed culture, so the date text does not depend on the thread's current culture.
        /// </summary>
        private static readonly CultureInfo _enUS = new CultureInfo("en-US");
        private static readonly ILogService _logger = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Format estimateDelDate to Thai language
        /// </summary>
        /// <param name="estimateDelDate"></param>
        /// <returns></returns>
        public static string GetEstimateDelDate(this DateTime estimateDelDate)
        {
            string thaiDay = "-";
            switch (estimateDelDate.DayOfWeek)
            {
                case DayOfWeek.Monday: thaiDay = "จ."; break;
                case DayOfWeek.Tuesday: thaiDay = "อ."; break;
                case DayOfWeek.Wednesday: thaiDay = "พ."; break;
                case DayOfWeek.Thursday: thaiDay = "พฤ."; break;
                case DayOfWeek.Friday: thaiDay = "ศ."; break;
                case DayOfWeek.Saturday: thaiDay = "ส."; break;
                case DayOfWeek.Sunday: thaiDay = "อา."; break;
                default: break;
            }

            // The abbreviation is joined directly to the date with no space between them.
            return thaiDay + estimateDelDate.ToString("dd/MM/yyyy", _enUS);
        }

        public static string GetEstDelDate(this string consignmentNo, string serviceCode)
        {
            // Falls back to three transit days when neither source supplies a value.
            int serviceDay = 3;
            StringBuilder query = new StringBuilder();

            if (!FeatureSettingExtensions.FeatureActive(FeatureNames.JalratroGo))
            {
                DBHelper dbHelper = new DBHelper();
                // The code goes to the SQL as a parameter.
                query.Append("SELECT TOP(1) transit_day FROM tb_Service (nolock) WHERE Service_Code = @serviceCode");
                // A null code is sent as an empty string parameter.
                DataTable dtServiceCode = dbHelper.OpenDataTable(query.ToString(), "transit_day", new System.Data.SqlClient.SqlParameter("@serviceCode", serviceCode ?? ""));

                // TOP(1) gives zero or one row, so no row keeps the default of three; a DBNull
                // transit_day would make Convert throw.
                if (dtServiceCode.Rows.Count == 1)
                {
                    serviceDay = Convert.ToInt16(dtServiceCode.Rows[0]["transit_day"]);
                }

                dtServiceCode.Dispose();
            }
            else
            {
                var serviceCodeResult = Models.MasterData.sProfileServerless.services.FirstOrDefault(x => x.serviceCode == serviceCode);
                // When no service matches, the value falls back to three.
                serviceDay = serviceCodeResult?.transitDay ?? 3;
            }

            var pupDate = DateTime.Now;

            //check cutoff
            var cutoffTime = CutoffTimeService.GetCutoffTimeHistory();
            // With no cutoff time the parcel counts as on time; otherwise it is late once now is
            // past the cutoff.
            bool cutOffLate = cutoffTime.HasValue ? pupDate > cutoffTime : false;
            cutOffLate = consignmentNo.AdjustCutOff(cutOffLate);

            if (cutOffLate)
            {
                // Example: three transit days and a late pickup give now plus four days, while an
                // on-time pickup gives now plus three.
                pupDate = DateTime.Now.AddDays(1);
            }
            _logger.Info("GetEstDelDate onCutoffTime: [" + (cutOffLate ? "Late" : "OnTime") + "]");

            // Both helpers add the transit days as calendar days and format with a fixed 22:00:00
            // time part, skipping no holidays or closed days.
            string strEstDelDate = !FeatureSettingExtensions.FeatureActive(FeatureNames.JalratroGo)
                ? NextServiceDayServerExtension.NextServiceDayServer(pupDate, serviceDay)
                : NextServiceDayServerlessExtension.NextServiceDayServerless(pupDate, serviceDay);

            _logger.Info($"GetEstDelDate serviceDay: [{serviceDay}]");
            return strEstDelDate;
        }

        public static bool CheckPrefix(this string consignmentNo, string[] prefix)
        {
            // An empty prefix array yields false; a null consignmentNo throws as soon as a prefix
            // is tested.
            return prefix.Any(x => consignmentNo.StartsWith(x));
        }

        /// <summary>
        /// Lazada can only make a parcel late, and Jalvidor and TikTok can only make it on time.
        /// </summary>
        public static bool AdjustCutOff(this string consignmentNo, bool cutoffLate)
        {
            //Lazada cutoff timing
            DateTime curDate = DateTime.Now;
            if (CheckPrefix(consignmentNo, PayerConst.Lazada.Prefix))
            {
                // True only from 23:45 to 23:59, because both the hour and the minute must pass;
                // at 22:50 the minute alone is not enough.
                if (curDate.Hour >= 23 && curDate.Minute >= 45)
                {
                    //late > +1day
                    cutoffLate = true;
                }
            }

            //2022-06-23 Fixed jalvidor cutoff timing 15:00
            if (CheckPrefix(consignmentNo, PayerConst.Jalvidor.Prefix))
            {
                //ontime < 15:00:00 time +1daty
                if (curDate.Hour < 15)
                {
                    // Before 15:00 Jalvidor is on time even past the branch cutoff. From 15:00 the
                    // branch result stands.
                    cutoffLate = false;
                }
            }

            //TIKTOK cutoff timing 18:00
            if (CheckPrefix(consignmentNo, PayerConst.Tiktok.Prefix))
            {
                //ontime < 18:00:00 time +1daty
                if (curDate.Hour < 18)
                {
                    // Example: a TikTok number at 17:30 is on time even past the branch cutoff,
                    // and at 18:05 the branch result stands.
                    cutoffLate = false;
                }
            }

            // The three prefix groups share no prefix, so at most one of the three rules changes
            // the result.
            _logger.Info($"AdjustCutOff consignmentNo : {consignmentNo} , datetime : {curDate} , cutoffLate : {cutoffLate}");
            return cutoffLate;
        }

    }
}
