/*
 * Maps queue types to display names: each lookup rebuilds a six-entry dictionary keyed by the
 * type's code and returns the matching Locale, or an empty one when there is no match.
 */
using DropOff_EDI_Connect.Extension;
using DropOff_EDI_Connect.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DropOff_EDI_Connect.EnumCommon.Base
{
    public static class QueueCodeName
    {
        public static Locale Name(this QueueType enumValue)
            => Name(enumValue.Code());
        /// <summary>
        /// Name never returns null, so the fallback only covers a null result from ToString.
        /// </summary>
        public static string NameString(this QueueType enumValue)
            => Name(enumValue.Code()).ToString() ?? "";
        /// <summary>
        /// A code absent from Data, including null, finds the default pair whose Value is null, so
        /// a new empty Locale is returned.
        /// </summary>
        public static Locale Name(string code) => Data().FirstOrDefault(m => m.Key.Equals(code)).Value ?? new Locale();

        public static Dictionary<string, Locale> Data()
        {
            // If two queue types shared a Code, the collection initializer would throw on the
            // duplicate key.
            return
                            new Dictionary<string, Locale>()
                            {
                                {QueueType.Easyship.Code(), Locale.Create("Easyship", "Easyship", null)},
                                {QueueType.Prioritylane.Code(), Locale.Create("Prioritylane", "Prioritylane", null)},
                                {QueueType.Fastlane.Code(), Locale.Create("Fastlane", "Fastlane", null)},
                                {QueueType.Dropoff.Code(), Locale.Create("Dropoff", "Dropoff", null)},
                                {QueueType.Morefivebox.Code(), Locale.Create("Morefivebox", "Morefivebox", null)},
                                {QueueType.Lessfivebox.Code(), Locale.Create("Lessfivebox", "Lessfivebox", null)}
                            };
        }
    }
}
