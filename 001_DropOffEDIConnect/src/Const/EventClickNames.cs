/*
 * Defines the click-event name strings, a fixed list of them plus one static field per name, and
 * the Event_Histories path name. The fields repeat the list's entries one for one and in the same
 * order, 21 in all. A name changed in one place must be changed in the other, or a comparison
 * between a field and its list entry stops matching.
 */
using DropOff_EDI_Connect.Extension;
using System.Collections.Generic;

namespace DropOff_EDI_Connect.Const
{
    public static class EventClickNames
    {
        public static string Path = "Event_Histories";

        //ห้ามเพิ่ม-ลบ
        public static List<string> Events = new List<string>() { 
            "fastlane_elabel", "fastlane_kc"
            , "1_box", "6_box", "dof_counter", "scl", "kf"
            , "have_label", "no_label", "dof_print_label", "complete_label" 
            , "contact" 
            , "dof_shortcut", "back_button", "home_button"
            , "dof_shortcut_fastlane_elabel", "dof_shortcut_fastlane_1_box", "dof_shortcut_fastlane_6_box"
            , "dof_shortcut_fastlane_scl", "kf_counter", "kf_kiosk"
        }; //When add new event please append Repo -> ClickCount  switch case ไว้ด้วย

        /// <summary>
        /// Holds the first list entry; each field below holds the next entry of Events, in the same
        /// order.
        /// </summary>
        public static string EventFastLaneName = "fastlane_elabel";

        /// <summary>
        /// Despite the Loyalty in its name, this field's value is the fastlane_kc entry.
        /// </summary>
        public static string EventLoyaltyName = "fastlane_kc";

        public static string Event1BoxName = "1_box";

        public static string Event6BoxName = "6_box";

        public static string EventDropoffName = "dof_counter";

        public static string EventSclName = "scl";

        public static string EventKFName = "kf";

        public static string EventDofHaveLabelName = "have_label";

        public static string EventDofNoLabelName = "no_label";

        public static string EventDofPrintName = "dof_print_label";

        public static string EventDofCompleteName = "complete_label";

        public static string EventContactName = "contact";

        public static string EventDofShortcutName = "dof_shortcut";

        public static string EventBackName = "back_button";

        public static string EventHomeName = "home_button";

        /// <summary>
        /// The four shortcut names from here on extend dof_shortcut with fastlane_ and a label or
        /// box kind.
        /// </summary>
        public static string EventDofShortFastName = "dof_shortcut_fastlane_elabel";

        public static string EventDofShort1BoxName = "dof_shortcut_fastlane_1_box";

        public static string EventDofShort6BoxName = "dof_shortcut_fastlane_6_box";

        public static string EventDofShortSclName = "dof_shortcut_fastlane_scl";

        /// <summary>
        /// kf_counter and kf_kiosk are strings distinct from kf, so a plain string comparison
        /// against kf matches neither of them.
        /// </summary>
        public static string EventKfCounterName = "kf_counter";

        public static string EventKfKioskName = "kf_kiosk";
    }
}
