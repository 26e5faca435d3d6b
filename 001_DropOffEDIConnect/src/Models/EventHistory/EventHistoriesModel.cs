/*
 * Builds per-branch, per-day click counters: InitData seeds one zeroed entry per event name into
 * EventClickList. EventHistoryApiResponse holds a status code, a description, a success flag and
 * error text.
 */
using System.Collections.Generic;

namespace DropOff_EDI_Connect.Models.EventHistory
{
    public class EventHistoriesModel
    {
        public List<EventHistoryDetailModel> EventClickList { get; set; } = new List<EventHistoryDetailModel>();

        /// <summary>
        /// Appends without clearing, so a second call, or a repeated name in events, adds another
        /// entry with Count 0; a null events list fails in the foreach.
        /// </summary>
        public void InitData(string branchId, string date, List<string> events)
        {
            foreach (var e in events)
            {
                EventClickList.Add(new EventHistoryDetailModel
                {
                    BranchId = branchId, Date = date, EventName = e, Count = 0
                });
            }
        }
    }

    public class EventHistoryApiResponse
    {
        public string statusCode { get; set; }
        public string statusDesc { get; set; }
        public bool IsSuccess { get; set; }
        public string ErrorMessage { get; set; }
    }
    
    public class EventHistoryDetailModel
    {
        public string BranchId { get; set; }
        public string EventName { get; set; }
        public int Count { get; set; }
        public string Date { get; set; }
    }
}
