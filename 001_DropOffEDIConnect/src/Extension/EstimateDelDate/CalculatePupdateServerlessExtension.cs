/*
 * Moves a pickup date forward past weekdays on which the branch is closed, using the opening flags
 * stored in the shared serverless profile. The profile must be loaded before the call, since its
 * flags are read on every pass.
 */
using static DropOff_EDI_Connect.Models.MasterData;
using System;

namespace DropOff_EDI_Connect.Extension.EstimateDelDate
{
    /// <summary>
    /// Required for Serverless function
    /// </summary>
    public static class CalculatePupdateServerlessExtension
    {
        /// <summary>
        /// For Serverless Function
        /// Calculate pup date according to the branch opening days
        /// </summary>
        /// <param name="pupdate"></param>
        /// <returns></returns>
        public static DateTime CalculatePupdateServerless(this DateTime pupdate) 
        {
            // Calculate pup date 
            for (int i = 0; i < 7; i++)
            {
                // Each of the seven passes checks the current date: a closed day moves it one day
                // on, and an open day leaves it as is, so later passes repeat the same check with
                // no change.
                switch (pupdate.DayOfWeek)
                {
                    case DayOfWeek.Monday:
                        if (!Models.MasterData.sProfileServerless.branchOpen.isOpenMon)
                        {
                            // Example: a Saturday with Saturday and Sunday closed becomes Sunday,
                            // then Monday, and stays Monday; the time of day is kept.
                            pupdate = pupdate.AddDays(1);
                        }
                        break;
                    case DayOfWeek.Tuesday:
                        if (!Models.MasterData.sProfileServerless.branchOpen.isOpenTue)
                        {
                            pupdate = pupdate.AddDays(1);
                        }
                        break;
                    case DayOfWeek.Wednesday:
                        if (!Models.MasterData.sProfileServerless.branchOpen.isOpenWed)
                        {
                            pupdate = pupdate.AddDays(1);
                        }
                        break;
                    case DayOfWeek.Thursday:
                        if (!Models.MasterData.sProfileServerless.branchOpen.isOpenThu)
                        {
                            pupdate = pupdate.AddDays(1);
                        }
                        break;
                    case DayOfWeek.Friday:
                        if (!Models.MasterData.sProfileServerless.branchOpen.isOpenFri)
                        {
                            pupdate = pupdate.AddDays(1);
                        }
                        break;
                    case DayOfWeek.Saturday:
                        if (!Models.MasterData.sProfileServerless.branchOpen.isOpenSat)
                        {
                            pupdate = pupdate.AddDays(1);
                        }
                        break;
                    case DayOfWeek.Sunday:
                        if (!Models.MasterData.sProfileServerless.branchOpen.isOpenSun)
                        {
                            pupdate = pupdate.AddDays(1);
                        }
                        break;
                    default:
                        break;
                }
            }
            // After at most seven moves this is the first open day on or after the input; if every
            // day is closed, the date comes back exactly seven days later, on the same weekday.
            return pupdate;
        }

    }
}
