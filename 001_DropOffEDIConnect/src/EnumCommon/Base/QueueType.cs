/*
 * Lists queue categories, each tagged with a lowercase Description string. The underlying values
 * run 0 to 5 in declared order, so reordering members changes them.
 */
using System.ComponentModel;

namespace DropOff_EDI_Connect.EnumCommon.Base
{
    public enum QueueType
    {
        [Browsable(true), Description("easyship")]
        Easyship,
        [Browsable(true), Description("prioritylane")]
        Prioritylane,
        [Browsable(true), Description("fastlane")]
        Fastlane,
        [Browsable(true), Description("dropoff")]
        Dropoff,
        [Browsable(true), Description("morefivebox")]
        Morefivebox,
        [Browsable(true), Description("lessfivebox")]
        Lessfivebox
    }
}
