/*
 * Converts identifiers between PascalCase or camelCase and lowercase snake_case, both using
 * culture-sensitive case rules.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace DropOff_EDI_Connect.Extension
{
    public static class StringExtension
    {
        public static string ToSnakeCase(this string str)
        {
            // Adds an underscore before an uppercase letter only when it is neither the first nor
            // the last character and the previous character is not uppercase. For example,
            // "ShipmentID" gives "shipment_id" and "getX" gives "getx". A null string throws.
            return string.Concat(str.Select((x, i) => i > 0 && i < str.Length - 1 && char.IsUpper(x) && !char.IsUpper(str[i - 1])
                                                   ? "_" + x
                                                   : x.ToString())).ToLower();
        }

        public static string ToPascalCase(this string str)
        {
            // The whole string must split into a leading lowercase run, uppercase runs and
            // capitalized words. For example, "ABCDef" splits into "ABC" and "Def", giving
            // "AbcDef". Input containing digits or underscores fails to match, and the result is
            // an empty string.
            Match match = Regex.Match(str, @"^(?<word>^[a-z]+|[A-Z]+|[A-Z][a-z]+)+$");
            var group = match.Groups["word"];

            System.Globalization.TextInfo info = System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo;
            StringBuilder sbConvertedText = new StringBuilder();

            foreach (var capture in group.Captures.Cast<Capture>())
                sbConvertedText.Append(info.ToTitleCase(capture.Value.ToLower()));

            return sbConvertedText.ToString();
        }
    }
}
