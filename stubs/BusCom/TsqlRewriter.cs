// Stand-in for the in-house BusCom database library: turns one T-SQL statement of the app into SQLite's
// dialect (hints, TOP, [dbo]., N'', ISNULL, string +, LEFT/RIGHT, CONVERT styles, GETDATE, CHARINDEX, LEN,
// 'True'/'False' bit literals and INFORMATION_SCHEMA.columns).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace BusCom
{
    internal static class TsqlRewriter
    {
        /// <summary>
        /// This subquery offers only table_name and column_name, matched without regard to case.
        /// SQL Server's INFORMATION_SCHEMA.COLUMNS also has TABLE_SCHEMA, DATA_TYPE,
        /// ORDINAL_POSITION and more, so a query that reads those columns fails here.
        /// </summary>
        private const string Columns = "(SELECT m.name COLLATE NOCASE AS table_name, p.name COLLATE NOCASE AS column_name"
            + " FROM sqlite_master AS m JOIN pragma_table_info(m.name) AS p WHERE m.type = 'table')";

        /// <summary>
        /// Only these four CONVERT styles are known. Call looks up any third CONVERT argument here,
        /// so any other style throws KeyNotFoundException, although SQL Server accepts many more
        /// style numbers.
        /// </summary>
        private static readonly Dictionary<string, string> DateStyles = new Dictionary<string, string>
        {
            { "120", "%Y-%m-%d %H:%M:%S" }, { "112", "%Y%m%d" }, { "108", "%H:%M:%S" }, { "103", "%d/%m/%Y" }
        };

        /// <summary>
        /// Only these function names are translated. Any other T-SQL function, such as DATEADD, is
        /// passed to SQLite under its own name and fails there if SQLite has no function of that
        /// name.
        /// </summary>
        private static readonly string[] Functions = { "isnull", "getdate", "charindex", "len", "left", "right", "convert" };

        /// <summary>Words, @variables, numbers, 'strings' (N prefix dropped), [names] and operators; no blanks or comments.</summary>
        internal static List<string> Tokenize(string sql)
        {
            List<string> tokens = new List<string>();
            int i = 0;
            while (i < sql.Length)
            {
                char c = sql[i];
                int start = i;
                if (char.IsWhiteSpace(c))
                {
                    i++;
                    continue;
                }
                if (c == '-' && At(sql, i + 1, '-') || c == '/' && At(sql, i + 1, '*'))
                {
                    int end = c == '-' ? sql.IndexOf('\n', i) : sql.IndexOf("*/", i + 2) + 1;
                    i = end <= 0 ? sql.Length : end + 1;
                    continue;
                }
                if ((c == 'N' || c == 'n') && At(sql, i + 1, '\''))
                {
                    start = ++i;
                    c = '\'';
                }
                if (c == '\'')
                {
                    for (i++; i < sql.Length && (sql[i] != '\'' || At(sql, i + 1, '\'')); i++)
                    {
                        i += sql[i] == '\'' ? 1 : 0;
                    }
                    i = Math.Min(i + 1, sql.Length);
                }
                else if (c == '[')
                {
                    i = sql.IndexOf(']', i) < 0 ? sql.Length : sql.IndexOf(']', i) + 1;
                }
                else if (char.IsLetterOrDigit(c) || c == '_' || c == '@' || c == '#')
                {
                    for (i++; i < sql.Length && (char.IsLetterOrDigit(sql[i]) || "_@#$".IndexOf(sql[i]) >= 0 || char.IsDigit(c) && sql[i] == '.'); i++) { }
                }
                else
                {
                    i += i + 1 < sql.Length && new[] { "<>", "!=", ">=", "<=", "||" }.Contains(sql.Substring(i, 2)) ? 2 : 1;
                }
                tokens.Add(sql.Substring(start, i - start));
            }
            return tokens;
        }

        /// <summary>SQLite text of one statement whose variables are already replaced.</summary>
        internal static string Rewrite(List<string> source)
        {
            List<string> tokens = new List<string>();
            for (int i = 0; i < source.Count; i++)
            {
                if (source[i] == "(" && Is(source, i + 1, "nolock") && Is(source, i + 2, ")"))
                {
                    if (Is(tokens, tokens.Count - 1, "with"))
                    {
                        tokens.RemoveAt(tokens.Count - 1);
                    }
                    i += 2;
                }
                else if ((Is(source, i, "dbo") || Is(source, i, "[dbo]")) && Is(source, i + 1, "."))
                {
                    i++;
                }
                else if (Is(source, i, "information_schema") && Is(source, i + 1, ".") && Is(source, i + 2, "columns"))
                {
                    tokens.Add(Columns);
                    i += 2;
                }
                else
                {
                    tokens.Add(source[i] == "'True'" ? "1" : source[i] == "'False'" ? "0" : source[i]);
                }
            }
            return Level(tokens);
        }

        internal static bool Is(List<string> tokens, int index, string word)
        {
            return index >= 0 && index < tokens.Count && string.Equals(tokens[index], word, StringComparison.OrdinalIgnoreCase);
        }

        private static bool At(string text, int index, char c)
        {
            return index < text.Length && text[index] == c;
        }

        private static string Level(List<string> tokens)
        {
            int position = 0;
            return Level(tokens, ref position);
        }

        /// <summary>One parenthesis level: groups and function calls recurse, TOP n becomes LIMIT n, + beside a string becomes ||.</summary>
        private static string Level(List<string> tokens, ref int position)
        {
            List<string> items = new List<string>();
            string limit = null;
            while (position < tokens.Count && tokens[position] != ")")
            {
                string token = tokens[position++];
                string name = token.ToLowerInvariant();
                bool call = position < tokens.Count && tokens[position] == "(";
                if (token == "(")
                {
                    items.Add("(" + Level(tokens, ref position) + ")");
                    position++;
                }
                else if (name == "top")
                {
                    limit = call ? tokens[position + 1] : tokens[position];
                    position += call ? 3 : 1;
                }
                else if (call && Functions.Contains(name))
                {
                    position++;
                    items.Add(Call(name, Arguments(tokens, ref position)));
                    position++;
                }
                else
                {
                    items.Add(token);
                }
            }
            for (int i = 0; i < items.Count; i++)
            {
                if (items[i] == "+" && (i > 0 && items[i - 1].StartsWith("'") || i + 1 < items.Count && items[i + 1].StartsWith("'")))
                {
                    items[i] = "||";
                }
            }
            return string.Join(" ", items) + (limit == null ? "" : " LIMIT " + limit);
        }

        private static List<string> Arguments(List<string> tokens, ref int position)
        {
            List<string> arguments = new List<string>();
            List<string> current = new List<string>();
            for (int depth = 0; depth > 0 || tokens[position] != ")"; position++)
            {
                if (depth == 0 && tokens[position] == ",")
                {
                    arguments.Add(Level(current));
                    current = new List<string>();
                    continue;
                }
                depth += tokens[position] == "(" ? 1 : tokens[position] == ")" ? -1 : 0;
                current.Add(tokens[position]);
            }
            arguments.Add(Level(current));
            return arguments;
        }

        private static string Call(string name, List<string> a)
        {
            switch (name)
            {
                case "isnull": return "ifnull(" + a[0] + ", " + a[1] + ")";
                case "getdate": return "datetime('now', 'localtime')";
                case "charindex": return "instr(" + a[1] + ", " + a[0] + ")";
                case "len": return "length(rtrim(" + a[0] + "))";
                case "left": return "substr(" + a[0] + ", 1, " + a[1] + ")";
                case "right": return "substr(" + a[0] + ", -(" + a[1] + "))";
            }
            Match type = Regex.Match(a[0], @"^(\w+)\s*(?:\(\s*(\d+)\s*\))?");
            string typeName = type.Groups[1].Value.ToLowerInvariant();
            if (typeName == "date")
            {
                return "date(" + a[1] + ")";
            }
            if (typeName.EndsWith("int"))
            {
                return "CAST(" + a[1] + " AS INTEGER)";
            }
            string value = a.Count > 2 ? "strftime('" + DateStyles[a[2].Trim()] + "', " + a[1] + ")" : "CAST(" + a[1] + " AS TEXT)";
            return type.Groups[2].Success ? "substr(" + value + ", 1, " + type.Groups[2].Value + ")" : value;
        }
    }
}
