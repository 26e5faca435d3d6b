/*
 * Produces a server-side delivery date by adding transit days to the pickup date, and holds a
 * query helper for the active operation holidays on a given date.
 */
using BusCom;
using System;
using System.Data;
using System.Text;

namespace DropOff_EDI_Connect.Extension.EstimateDelDate
{
    public static class NextServiceDayServerExtension
    {
        public static string NextServiceDayServer(this DateTime pupDate, int serviceDay)
        {
            // No closed days or holidays are skipped; the time part comes from the format text,
            // not from the pickup time.
            return pupDate.AddDays(serviceDay).FormatDateTimeEng("yyyyMMdd 22:00:00");
        }

        /// <summary>
        /// Select active operation holidays on given pupDate
        /// </summary>
        /// <param name="pupDate"></param>
        /// <returns></returns>
        static DataTable ChkOpsHoliday(this DateTime pupDate)
        {
            DBHelper dbHelper = new DBHelper();
            StringBuilder query = new StringBuilder();

            query.Clear();
            query.Append("SELECT * FROM tb_operation_holiday (nolock) ");
            // Only the date part is compared, and rows whose is_active is null count as inactive.
            query.Append("WHERE CONVERT(DATE,holiday_date) = '" + pupDate.FormatDateTimeEng("yyyy-MM-dd") + "' ");
            query.Append("AND ISNULL(is_active,0) = 1;");

            return dbHelper.OpenDataTable(query.ToString(), "tb_operation_holiday");
        }
    }
}
