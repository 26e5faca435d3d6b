// Stand-in for the in-house BusCom database library: runs one T-SQL batch of the app on SQLite. It splits
// the statements, keeps parameters and DECLARE/SET/SELECT @v= variables, table variables (as temp tables that
// outlive a rollback), IF [NOT] EXISTS/ELSE, BEGIN...END, BEGIN TRAN/COMMIT/ROLLBACK, TRY...CATCH,
// ERROR_MESSAGE() and @@ERROR, and returns the first result set with bit columns as booleans.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace BusCom
{
    internal class TsqlBatch
    {
        private class Node
        {
            public List<string> Statement;
            public Node Then;
            public Node Else;
            public List<Node> Body;
            public List<Node> Catch;
        }

        private static readonly string[] StatementWords = { "declare", "insert", "update", "delete", "if", "else", "begin", "end", "commit", "rollback" };

        private readonly SqliteConnection _connection;
        private readonly string _catalog;
        private readonly Dictionary<string, object> _variables = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, string> _types = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, string> _tables = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private bool _inTransaction;
        private int _tryDepth;
        private int _error;
        private string _errorMessage;
        private Exception _uncaught;
        private DataTable _result;

        internal TsqlBatch(SqliteConnection connection, string catalog, SqlParameter[] parameters)
        {
            _connection = connection;
            _catalog = catalog;
            foreach (SqlParameter parameter in parameters)
            {
                Bind(parameter);
            }
        }

        /// <summary>
        /// A parameter is a variable declared and set before the batch, as SQL Server's sp_executesql does it:
        /// its value goes into the statements as a literal of its type, a Date one as the date alone.
        /// </summary>
        private void Bind(SqlParameter parameter)
        {
            string name = parameter.ParameterName.StartsWith("@") ? parameter.ParameterName : "@" + parameter.ParameterName;
            if (parameter.Value == null)
            {
                throw new InvalidOperationException("The parameterized query expects the parameter '" + name + "', which was not supplied.");
            }
            _types[name] = parameter.SqlDbType.ToString().ToLowerInvariant();
            _variables[name] = parameter.Value is DBNull ? null
                : parameter.SqlDbType == SqlDbType.Date ? Convert.ToDateTime(parameter.Value).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)
                : parameter.Value;
        }

        internal DataTable Run(string sql)
        {
            List<List<string>> statements = Split(TsqlRewriter.Tokenize(sql));
            List<Node> nodes = new List<Node>();
            for (int index = 0; index < statements.Count;)
            {
                nodes.Add(Parse(statements, ref index));
            }
            try
            {
                nodes.ForEach(Execute);
            }
            finally
            {
                if (_inTransaction)
                {
                    Sql("ROLLBACK");
                }
            }
            if (_uncaught != null)
            {
                throw _uncaught;
            }
            return _result;
        }

        /// <summary>Statements end at ';' or where the next one starts (T-SQL needs no separator).</summary>
        private static List<List<string>> Split(List<string> tokens)
        {
            List<List<string>> statements = new List<List<string>>();
            List<string> current = new List<string>();
            int depth = 0, cases = 0;
            foreach (string token in tokens)
            {
                string word = token.ToLowerInvariant();
                if (depth == 0 && cases == 0 && current.Count > 0 && (word == ";" || Starts(word, current)))
                {
                    statements.Add(current);
                    current = new List<string>();
                }
                if (word == ";")
                {
                    continue;
                }
                depth += token == "(" ? 1 : token == ")" ? -1 : 0;
                cases += depth > 0 ? 0 : word == "case" ? 1 : word == "end" && cases > 0 ? -1 : 0;
                current.Add(token);
            }
            if (current.Count > 0)
            {
                statements.Add(current);
            }
            return statements;
        }

        private static bool Starts(string word, List<string> current)
        {
            string first = current[0].ToLowerInvariant();
            if (word == "select")
            {
                return (first != "insert" || current.Any(t => t.Equals("values", StringComparison.OrdinalIgnoreCase)))
                    && !TsqlRewriter.Is(current, current.Count - 1, "union") && !TsqlRewriter.Is(current, current.Count - 1, "all");
            }
            if (word == "set")
            {
                return first != "update" || current.Any(t => t.Equals("set", StringComparison.OrdinalIgnoreCase));
            }
            return StatementWords.Contains(word);
        }

        private static Node Parse(List<List<string>> statements, ref int index)
        {
            Node node = new Node { Statement = statements[index++] };
            string first = Word(node.Statement, 0), second = Word(node.Statement, 1);
            if (first == "if")
            {
                node.Then = Parse(statements, ref index);
                if (index < statements.Count && string.Join(" ", statements[index]).ToLowerInvariant() == "else")
                {
                    index++;
                    node.Else = Parse(statements, ref index);
                }
            }
            else if (first == "begin" && (second == null || second == "try"))
            {
                node.Body = Block(statements, ref index, second == null ? "end" : "end try");
                if (second == "try")
                {
                    index++;
                    node.Catch = Block(statements, ref index, "end catch");
                }
            }
            return node;
        }

        private static List<Node> Block(List<List<string>> statements, ref int index, string end)
        {
            List<Node> nodes = new List<Node>();
            while (string.Join(" ", statements[index]).ToLowerInvariant() != end)
            {
                nodes.Add(Parse(statements, ref index));
            }
            index++;
            return nodes;
        }

        private static string Word(List<string> statement, int index)
        {
            return index < statement.Count ? statement[index].ToLowerInvariant() : null;
        }

        private void Execute(Node node)
        {
            if (node.Catch != null)
            {
                bool failed = false;
                _tryDepth++;
                try
                {
                    node.Body.ForEach(Execute);
                }
                catch (Exception ex)
                {
                    // The .NET exception's message becomes ERROR_MESSAGE(), so a failure inside
                    // SQLite reads in SQLite's wording rather than SQL Server's.
                    _errorMessage = ex.Message;
                    failed = true;
                }
                finally
                {
                    _tryDepth--;
                }
                if (failed)
                {
                    // As in SQL Server, @@ERROR holds the error as the CATCH block starts.
                    _error = 50000;
                    node.Catch.ForEach(Execute);
                }
            }
            else if (node.Body != null)
            {
                node.Body.ForEach(Execute);
            }
            else if (node.Then != null)
            {
                bool condition = false;
                Guard(() => condition = Convert.ToInt64(Scalar("SELECT CASE WHEN " + TsqlRewriter.Rewrite(Substitute(node.Statement.Skip(1))) + " THEN 1 ELSE 0 END")) != 0);
                if (condition)
                {
                    Execute(node.Then);
                }
                else if (node.Else != null)
                {
                    Execute(node.Else);
                }
            }
            else
            {
                Guard(() => Simple(node.Statement));
            }
        }

        /// <summary>Outside TRY an error ends only its statement, sets @@ERROR and is thrown when the batch ends.</summary>
        private void Guard(Action action)
        {
            try
            {
                action();
                _error = 0;
            }
            catch (Exception ex) when (_tryDepth == 0)
            {
                // Every failure sets @@ERROR to 50000, whatever went wrong, where SQL Server sets
                // the number of the actual error. The batch also goes on to the next statement
                // after any error, while in SQL Server some errors abort the whole batch.
                _error = 50000;
                _uncaught = _uncaught ?? ex;
            }
        }

        private void Simple(List<string> statement)
        {
            string first = Word(statement, 0), second = Word(statement, 1);
            if (first == "begin" || first == "commit")
            {
                // Nesting is not counted: a BEGIN TRAN inside an open transaction is ignored and
                // the first COMMIT commits everything, where SQL Server raises @@TRANCOUNT and
                // commits only at the outermost COMMIT. A COMMIT with no open transaction is
                // ignored here, where SQL Server raises an error.
                if (_inTransaction != (first == "begin"))
                {
                    Sql(first == "begin" ? "BEGIN" : "COMMIT");
                }
                _inTransaction = first == "begin";
            }
            else if (first == "rollback")
            {
                Rollback();
            }
            else if (first == "declare")
            {
                Declare(statement);
            }
            else if (first == "set")
            {
                Assign(statement[1], Scalar("SELECT " + TsqlRewriter.Rewrite(Substitute(statement.Skip(3)))));
            }
            else if (first == "select" && second != null && second.StartsWith("@") && Word(statement, 2) == "=")
            {
                SelectInto(statement);
            }
            else if (first == "select")
            {
                string sql = string.Join(" ", statement).IndexOf("sys . databases", StringComparison.OrdinalIgnoreCase) >= 0
                    ? DatabaseInformation(string.Join(" ", statement)) : TsqlRewriter.Rewrite(Substitute(statement));
                // Only the first SELECT's rows are kept, and once they are, a later plain SELECT
                // is not run at all, where SQL Server runs each one and returns every result set.
                _result = _result ?? Query(sql);
            }
            else
            {
                Sql(TsqlRewriter.Rewrite(Substitute(statement)));
            }
        }

        private void Declare(List<string> statement)
        {
            string name = statement[1];
            if (_types.ContainsKey(name) || _tables.ContainsKey(name))
            {
                throw new InvalidOperationException("The variable name '" + name + "' has already been declared.");
            }
            if (Word(statement, 2) == "table")
            {
                _tables[name] = "CREATE TEMP TABLE tv_" + name.Substring(1) + " "
                    + Regex.Replace(string.Join(" ", statement.Skip(3)), @"\(\s*max\s*\)", "", RegexOptions.IgnoreCase);
                Sql(_tables[name]);
                return;
            }
            _types[name] = Word(statement, 2);
            _variables[name] = null;
            int equals = statement.IndexOf("=");
            if (equals > 0)
            {
                Assign(name, Scalar("SELECT " + TsqlRewriter.Rewrite(Substitute(statement.Skip(equals + 1)))));
            }
        }

        /// <summary>SELECT @a = x, @b = y FROM ...: the last row's values, none when no row.</summary>
        private void SelectInto(List<string> statement)
        {
            List<string> names = new List<string>();
            List<string> query = new List<string> { "SELECT" };
            int depth = 0, index = 1;
            for (; index < statement.Count && (depth > 0 || !TsqlRewriter.Is(statement, index, "from")); index++)
            {
                depth += statement[index] == "(" ? 1 : statement[index] == ")" ? -1 : 0;
                if (depth == 0 && (index == 1 || statement[index - 1] == ",") && statement[index].StartsWith("@"))
                {
                    names.Add(statement[index++]);
                    continue;
                }
                query.Add(statement[index]);
            }
            query.AddRange(statement.Skip(index));
            DataTable table = Query(TsqlRewriter.Rewrite(Substitute(query)));
            foreach (DataRow row in table.Rows.Cast<DataRow>().Reverse().Take(1))
            {
                for (int i = 0; i < names.Count; i++)
                {
                    Assign(names[i], row[i]);
                }
            }
        }

        private void Assign(string name, object value)
        {
            if (!_types.TryGetValue(name, out string type))
            {
                throw new InvalidOperationException("Must declare the scalar variable \"" + name + "\".");
            }
            value = value is DBNull ? null : value;
            // Only the type word after the name is stored, so lengths are ignored: a varchar(5)
            // variable keeps a longer string whole, where SQL Server truncates it. Types that are
            // neither char nor int kinds keep the value as given, with no conversion to the
            // declared type.
            _variables[name] = value == null ? null
                : type.Contains("char") ? Convert.ToString(value, CultureInfo.InvariantCulture)
                : type.EndsWith("int") ? Convert.ToInt64(value, CultureInfo.InvariantCulture) : value;
        }

        /// <summary>SQL Server keeps table variables through a rollback, SQLite's temp tables don't: copy them across.</summary>
        private void Rollback()
        {
            Dictionary<string, DataTable> saved = _tables.Keys.ToDictionary(k => k, k => Query("SELECT * FROM tv_" + k.Substring(1)));
            // A ROLLBACK with no open transaction runs SELECT 0 instead and raises nothing, where
            // SQL Server raises an error.
            Sql(_inTransaction ? "ROLLBACK" : "SELECT 0");
            _inTransaction = false;
            foreach (KeyValuePair<string, DataTable> table in saved)
            {
                Sql("DROP TABLE IF EXISTS temp.tv_" + table.Key.Substring(1));
                Sql(_tables[table.Key]);
                foreach (DataRow row in table.Value.Rows)
                {
                    using (SqliteCommand command = new SqliteCommand("INSERT INTO tv_" + table.Key.Substring(1) + " VALUES ("
                        + string.Join(", ", row.ItemArray.Select((v, i) => "@p" + i)) + ")", _connection))
                    {
                        for (int i = 0; i < row.ItemArray.Length; i++)
                        {
                            command.Parameters.AddWithValue("@p" + i, row[i]);
                        }
                        command.ExecuteNonQuery();
                    }
                }
            }
        }

        private List<string> Substitute(IEnumerable<string> statement)
        {
            List<string> source = statement.ToList(), result = new List<string>();
            for (int i = 0; i < source.Count; i++)
            {
                string token = source[i];
                if (TsqlRewriter.Is(source, i, "error_message") && TsqlRewriter.Is(source, i + 1, "("))
                {
                    // The last caught message stays in place after its CATCH block ends, and gives
                    // NULL only before any catch. SQL Server's ERROR_MESSAGE() gives NULL anywhere
                    // outside a CATCH block.
                    result.Add(Literal(_errorMessage));
                    i += 2;
                }
                else if (token.Equals("@@error", StringComparison.OrdinalIgnoreCase))
                {
                    result.Add(_error.ToString(CultureInfo.InvariantCulture));
                }
                else if (token.StartsWith("@"))
                {
                    if (_tables.ContainsKey(token))
                    {
                        result.Add("tv_" + token.Substring(1));
                    }
                    else if (_variables.TryGetValue(token, out object value))
                    {
                        result.Add(Literal(value));
                    }
                    else
                    {
                        throw new InvalidOperationException("Must declare the scalar variable \"" + token + "\".");
                    }
                }
                else
                {
                    result.Add(token);
                }
            }
            return result;
        }

        private static string Literal(object value)
        {
            // Values go into the statement as literals, so a DateTime keeps only whole seconds,
            // where a SQL Server datetime parameter keeps fractions of a second.
            return value == null ? "NULL"
                : value is string text ? "'" + text.Replace("'", "''") + "'"
                : value is bool flag ? (flag ? "1" : "0")
                : value is DateTime date ? "'" + date.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'"
                : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>GetDatabaseInformation's catalog query, answered from this SQLite file.</summary>
        private string DatabaseInformation(string statement)
        {
            Match name = Regex.Match(statement, @"DB \. name = ('(?:[^']|'')*')", RegexOptions.IgnoreCase);
            // log_mb is always 0, and data_mb is this SQLite file's page count times page size in
            // whole megabytes, rather than the sizes of SQL Server data and log files.
            return "SELECT " + Literal(_catalog) + " AS database_name, sqlite_version() AS database_version_no,"
                + " 'SQLite ' || sqlite_version() AS database_version_name, 'SQLite' AS database_edition,"
                + " (SELECT page_count * page_size / 1048576 FROM pragma_page_count(), pragma_page_size()) AS data_mb, 0 AS log_mb,"
                + " 'SQLite ' || sqlite_version() AS full_description"
                + (name.Success ? " WHERE " + Literal(_catalog) + " = " + name.Groups[1].Value + " COLLATE NOCASE" : "");
        }

        private void Sql(string sql)
        {
            using (SqliteCommand command = new SqliteCommand(sql, _connection))
            {
                Run(sql, () => command.ExecuteNonQuery());
            }
        }

        private object Scalar(string sql)
        {
            using (SqliteCommand command = new SqliteCommand(sql, _connection))
            {
                return Run(sql, () => command.ExecuteScalar());
            }
        }

        /// <summary>Rows as SQL Server gives them: bit columns, and ISNULL(bit column, 0) aliases, as booleans.</summary>
        private DataTable Query(string sql)
        {
            using (SqliteCommand command = new SqliteCommand(sql, _connection))
            using (SqliteDataReader reader = Run(sql, () => command.ExecuteReader()))
            {
                List<object[]> rows = new List<object[]>();
                while (reader.Read())
                {
                    object[] values = new object[reader.FieldCount];
                    reader.GetValues(values);
                    rows.Add(values);
                }
                HashSet<string> booleans = Booleans(sql);
                DataTable table = new DataTable();
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    bool flag = booleans.Contains(reader.GetName(i));
                    Type[] types = rows.Select(r => r[i]).Where(v => !(v is DBNull)).Select(v => v.GetType()).Distinct().ToArray();
                    table.Columns.Add(reader.GetName(i), flag ? typeof(bool) : types.Length == 1 ? types[0] : typeof(object));
                    foreach (object[] row in rows.Where(r => flag && !(r[i] is DBNull)))
                    {
                        row[i] = row[i] is string text ? text.Equals("true", StringComparison.OrdinalIgnoreCase) || text == "1" : Convert.ToInt64(row[i]) != 0;
                    }
                }
                rows.ForEach(r => table.Rows.Add(r));
                return table;
            }
        }

        private HashSet<string> Booleans(string sql)
        {
            HashSet<string> aliases = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            MatchCollection matches = Regex.Matches(sql, @"ifnull\((?:\s*[\w\[\]]+\s*\.)?\s*\[?(\w+)\]?\s*,\s*0\s*\)\s*(?:as\s+)?\[?(\w+)", RegexOptions.IgnoreCase);
            if (matches.Count > 0)
            {
                string schema = Convert.ToString(Scalar("SELECT group_concat(sql, ' ') FROM sqlite_master"));
                HashSet<string> bits = new HashSet<string>(Regex.Matches(schema, @"(\w+)\]?\s+bit\b", RegexOptions.IgnoreCase).Cast<Match>().Select(m => m.Groups[1].Value), StringComparer.OrdinalIgnoreCase);
                aliases.UnionWith(matches.Cast<Match>().Where(m => bits.Contains(m.Groups[1].Value)).Select(m => m.Groups[2].Value));
            }
            return aliases;
        }

        private static T Run<T>(string sql, Func<T> action)
        {
            try
            {
                return action();
            }
            catch (Exception ex)
            {
                ex.Data["SQL"] = sql;
                throw;
            }
        }
    }
}
