using static DropOff_EDI_Connect.Models.MasterData;
using System;
using System.Globalization;
using System.Linq;

namespace DropOff_EDI_Connect.Extension.EstimateDelDate
{
    /// <summary>
    /// Required for Serverless function
    /// </summary>
    public static class NextServiceDayServerlessExtension
    {
        /// <summary>
        /// Caculate estimate deliver date without holiday
        /// </summary>
        /// <param name="pupdate"></param>
        /// <returns></returns>
        public static string NextServiceDayServerless(this DateTime pupdate, int serviceDay)
        {
            // Adds calendar days only, and opening days are not applied here.
            return pupdate.AddDays(serviceDay).FormatDateTimeEng("yyyyMMdd 22:00:00");
        }

        /// <summary>
        /// A fixed culture keeps both dates below in the same Gregorian text form.
        /// </summary>
        private static readonly CultureInfo _enUS = new CultureInfo("en-US");
        /// <summary>
        ///     check operation holiday.
        /// </summary>
        /// <param name="pupdate">
        ///     pupdate.
        /// </param>
        /// <returns>
        ///     null if no active holiday matches pupdate.
        ///     else returns the operation holiday.
        /// </returns>
        private static OperationHolidaysModel CheckOperationHoliday(DateTime pupdate)
        {
            // Search in global
            var holidays = Models.MasterData.sProfileServerless.operationHolidays
                .Where(x => x.isActive &&
                x.holidayDate.ToString("dd-MM-yyyy", _enUS).Equals(
                    pupdate.ToString("dd-MM-yyyy", _enUS)))
                .FirstOrDefault();

            // Dates are compared as dd-MM-yyyy text, so times of day are ignored. The first active
            // match is returned.
            return holidays;
        }
    }
}
