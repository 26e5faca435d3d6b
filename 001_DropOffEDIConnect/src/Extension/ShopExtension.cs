/*
 * Tells whether a nullable cutoff timestamp falls on today's local date, comparing dates only so
 * the time of day is ignored.
 */
using DropOff_EDI_Connect.Log;
using System;

namespace DropOff_EDI_Connect.Extension
{
    public static class ShopExtension
    {
        #region "Cutoff Time Extension"
        
        public static bool CheckCutoffToday(this DateTime? cutoffDateTime)
        {
            // A missing cutoff counts as not today.
            if (cutoffDateTime == null)
            {
                return false;
            }

            // Compares calendar dates only: a cutoff of today at 09:00 returns true even when it
            // is already 18:00.
            if (DateTime.Now.Date == cutoffDateTime.Value.Date)
            {
                return true;
            }

            return false;
        }

        #endregion
    }
}
