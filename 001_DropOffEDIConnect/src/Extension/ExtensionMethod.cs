using DropOff_EDI_Connect.Log;
using DropOff_EDI_Connect.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DropOff_EDI_Connect.Extension
{
    public static class ExtensionMethod
    {
        private static readonly ILogService _logger = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);

        #region "String"
        /// <summary>
        /// The cell as text; DBNull gives "".
        /// </summary>
        public static string GetDataRow(this DataTable dt, int row, string column)
        {
            return dt.Rows[row][column].ToString();
        }

        /// <summary>
        /// Text that is not a number gives 0.
        /// Bit columns come back as "True"/"False": they give 1 and 0.
        /// </summary>
        public static short StringToInt16(this string s)
        {
            bool flag;
            if (bool.TryParse(s?.Trim(), out flag)) return (short)(flag ? 1 : 0);
            short.TryParse(s?.Trim(), out short result);
            return result;
        }

        public static int StringToInt32(this string s)
        {
            int.TryParse(s?.Trim(), out int result);
            return result;
        }

        /// <summary>
        /// "True" in any case, or a non-zero number, gives true; anything else gives false.
        /// </summary>
        public static bool StringToBoolean(this string s)
        {
            var text = s?.Trim() ?? string.Empty;
            if (bool.TryParse(text, out bool result)) return result;
            return int.TryParse(text, out int number) && number != 0;
        }

        public static string RemoveSingleQuote(this string s)
        {
            return s?.Replace("'", string.Empty) ?? string.Empty;
        }

        /// <summary>
        /// Cuts the text to at most len characters; null gives "".
        /// </summary>
        public static string GetStringFromLen(this string s, int len)
        {
            if (s == null) return string.Empty;
            return s.Length > len ? s.Substring(0, len) : s;
        }

        /// <summary>
        /// Hides the characters from MasterData.Masking.Telephone.startDigit up to, not including,
        /// endDigit: "0812345678" becomes "08XXXX5678".
        /// </summary>
        public static string MaskingTelephone(this string s)
        {
            if (string.IsNullOrEmpty(s)) return s;
            var chars = s.ToCharArray();
            for (int i = MasterData.Masking.Telephone.startDigit; i < MasterData.Masking.Telephone.endDigit && i < chars.Length; i++)
                chars[i] = MasterData.Masking.Telephone.character;
            return new string(chars);
        }

        private static readonly List<KeyValuePair<Regex, Func<string, string>>> _maskRules = new List<KeyValuePair<Regex, Func<string, string>>>();

        static ExtensionMethod()
        {
            AddMaskRules(MasterData.MaskPasswordFields, v => new string('*', v.Length));
            AddMaskRules(MasterData.MaskPhoneFields, v => v.MaskingTelephone());
            AddMaskRules(MasterData.MaskCitizenFields, MaskAllButLastFour);
            AddMaskRules(MasterData.MaskPassportFields, MaskAllButLastFour);
        }

        /// <summary>
        /// Each field pattern ("*mobile*" etc., * = any part of a name) matches a JSON member
        /// ("mobile": "0812345678" or "mobile": 812345678) or a query/assignment pair
        /// (keyword=0812345678).
        /// </summary>
        private static void AddMaskRules(string[] fields, Func<string, string> mask)
        {
            var names = "(?:" + string.Join("|", fields.Select(f => Regex.Escape(f).Replace(@"\*", @"[\w\-]*"))) + ")";
            foreach (var pattern in new[]
            {
                "(?<head>\"" + names + "\"\\s*:\\s*\")(?<value>[^\"]*)",
                "(?<head>\"" + names + "\"\\s*:\\s*)(?<value>-?\\d+)",
                "(?<head>(?<![\\w\\-\"])" + names + "=)(?<value>[^&\\s\"]+)"
            })
            {
                _maskRules.Add(new KeyValuePair<Regex, Func<string, string>>(new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.Compiled), mask));
            }
        }

        private static string MaskAllButLastFour(string value)
        {
            return value.Length <= 4 ? new string('X', value.Length) : new string('X', value.Length - 4) + value.Substring(value.Length - 4);
        }

        /// <summary>
        /// Masks the values of the sensitive fields listed in MasterData (passwords, phone numbers,
        /// citizen and passport ids) inside a log line. Runs inside the logger, so it logs nothing.
        /// </summary>
        public static string Masking(this string s)
        {
            if (string.IsNullOrEmpty(s)) return s;
            foreach (var rule in _maskRules)
            {
                s = rule.Key.Replace(s, m => m.Groups["head"].Value + rule.Value(m.Groups["value"].Value));
            }
            return s;
        }

        /// <summary>
        /// The number of boxes (packages) on record for the consignment, from tb_shipment_drop_off.
        /// </summary>
        public static int checkTotalPackageForSave(this string consignmentNo)
        {
            using (clsDatabase db = new clsDatabase())
            {
                return db.checkTotalBoxForSave(consignmentNo);
            }
        }
        #endregion

        #region "Control"
        public static void ClearAndFocus(this TextBox t)
        {
            t.Text = string.Empty;
            t.Focus();
        }

        public static void Disabled(this Control c)
        {
            c.Enabled = false;
        }

        /// <summary>
        /// Call it as ExtensionMethod.Enabled(control): control.Enabled() binds to the property.
        /// </summary>
        public static void Enabled(this Control c)
        {
            c.Enabled = true;
        }

        /// <summary>
        /// Shows the hint as grey text; callers compare Text with the hint to tell it apart.
        /// </summary>
        public static void PlaceHolder(this TextBox t, string text)
        {
            t.Text = text;
            t.ForeColor = Color.Gray;
        }
        #endregion

        #region "DataGridView"
        // Every grid holds the consignment number in column 1, one row per scanned box.

        public static void Clear(this DataGridView d)
        {
            if (d.DataSource != null)
                d.DataSource = null;
            else
                d.Rows.Clear();
        }

        private static IEnumerable<string> Consignments(DataGridView d)
        {
            return d.Rows.Cast<DataGridViewRow>()
                .Where(row => !row.IsNewRow && row.Cells.Count > 1 && row.Cells[1].Value != null && row.Cells[1].Value.ToString().Length > 0)
                .Select(row => row.Cells[1].Value.ToString());
        }

        /// <summary>
        /// The number of distinct consignments.
        /// </summary>
        public static int CheckTotalShipment(this DataGridView d)
        {
            return Consignments(d).Distinct().Count();
        }

        /// <summary>
        /// The number of boxes, one per row.
        /// </summary>
        public static int CheckTotalBoxes(this DataGridView d)
        {
            return Consignments(d).Count();
        }

        /// <summary>
        /// True when box packageNo of the consignment is already in the grid (column 2).
        /// </summary>
        public static bool CheckTotalBoxesPackageNumber(this DataGridView d, string consignmentNo, string packageNo)
        {
            return d.Rows.Cast<DataGridViewRow>().Any(row => !row.IsNewRow
                && Convert.ToString(row.Cells[1].Value) == consignmentNo
                && Convert.ToString(row.Cells[2].Value).StringToInt32() == packageNo.StringToInt32());
        }

        /// <summary>
        /// True when every consignment in the grid has as many scanned boxes as its total on record.
        /// </summary>
        public static bool CheckScan(this DataGridView d)
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            foreach (var group in Consignments(d).GroupBy(x => x))
            {
                int total = group.Key.checkTotalPackageForSave();
                if (group.Count() != total)
                {
                    _logger.Error($"{MethodBase.GetCurrentMethod().Name}|{group.Key} scanned {group.Count()} of {total} boxes");
                    _logger.Info(MethodBase.GetCurrentMethod().Name + "|End");
                    return false;
                }
            }
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|End");
            return true;
        }

        public static bool CheckDataConfirmDuplicate(DataGridView d, string value, string columnName)
        {
            return d.Rows.Cast<DataGridViewRow>().Any(row => !row.IsNewRow && Convert.ToString(row.Cells[columnName].Value) == value);
        }

        public static int GetTotalConFromDataGridView(DataGridView d)
        {
            return d.CheckTotalShipment();
        }

        /// <summary>
        /// The sum of the box counts in column 2.
        /// </summary>
        public static int GetTotalBoxFromDataGridView(DataGridView d)
        {
            return d.Rows.Cast<DataGridViewRow>().Where(row => !row.IsNewRow).Sum(row => Convert.ToString(row.Cells[2].Value).StringToInt32());
        }
        #endregion
    }
}
