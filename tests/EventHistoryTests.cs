/*
 * Checks that EventHistoryService.SaveEvent adds to the counts already in today's JSON file
 * instead of starting a new one. The test writes a file with the contact count at 3 and clears the
 * service's static _path through reflection. It then expects each SaveEvent call to raise the
 * stored count by one, from 3 to 4 to 5.
 */
using DropOff_EDI_Connect.Const;
using DropOff_EDI_Connect.Models.EventHistory;
using DropOff_EDI_Connect.Services.EventHistory;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

namespace DropOff.Tests
{
    /// <summary>
    /// The kiosk's click counts: one JSON file per day in the Event_Histories folder, counted up by each click.
    /// </summary>
    public class EventHistoryTests
    {
        /// <summary>
        /// Reads the file fresh on each call and takes the single contact entry; Single throws if
        /// that event is missing or listed twice.
        /// </summary>
        private static int ContactCount(string file) =>
            JsonConvert.DeserializeObject<EventHistoriesModel>(File.ReadAllText(file)).EventClickList.Single(e => e.EventName == EventClickNames.EventContactName).Count;

        [Fact]
        public void TheFirstClickAfterStartAddsToTheDaysCountsAlreadyOnFile()
        {
            using (new TempWorkingDirectory())
            {
                File.WriteAllText("Config.ini", "[BRANCH]\r\nBranchId=BKK01\r\n");
                // Today's local date names the file that ContactCount reads back.
                string day = DateTime.Now.ToString("yyyy-MM-dd");
                string file = Path.Combine(EventClickNames.Path, day + ".json");
                var counts = new EventHistoriesModel();
                // InitData fills the list with every name in EventClickNames.Events, so the file
                // is a full day record before the contact entry is set to 3.
                counts.InitData("BKK01", day, EventClickNames.Events);
                counts.EventClickList.Single(e => e.EventName == EventClickNames.EventContactName).Count = 3;
                Directory.CreateDirectory(EventClickNames.Path);
                File.WriteAllText(file, JsonConvert.SerializeObject(counts));
                // The service's folder as a new program run starts with it.
                typeof(EventHistoryService).GetField("_path", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, string.Empty);

                Assert.True(EventHistoryService.SaveEvent(EventClickNames.EventContactName));
                Assert.Equal(4, ContactCount(file));
                Assert.True(EventHistoryService.SaveEvent(EventClickNames.EventContactName));
                Assert.Equal(5, ContactCount(file));
            }
        }
    }
}
