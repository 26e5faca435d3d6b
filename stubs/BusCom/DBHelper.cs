// Stand-in for the in-house BusCom database library: it runs the app's T-SQL, with its SqlParameter values,
// on a local SQLite file (Mono.Data.Sqlite). The file is named from the Initial Catalog of appSettings
// DbStringCon and is created from the Database/*.sql schema beside the program when missing.
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace BusCom
{
    public class DBHelper
    {
        private readonly string _connectionString;
        private readonly string _catalog;

        public DBHelper()
        {
            _connectionString = ConfigurationManager.AppSettings["DbStringCon"] ?? "";
            _catalog = Regex.Match(_connectionString, @"Initial Catalog\s*=\s*([^;]*)", RegexOptions.IgnoreCase).Groups[1].Value.Trim();
        }

        /// <summary>Rows of the batch's first result set; SQL errors throw.</summary>
        public DataTable OpenDataTable(string sql, string tableName, params SqlParameter[] parameters)
        {
            DataTable table = Run(sql, parameters) ?? new DataTable();
            table.TableName = tableName;
            return table;
        }

        /// <summary>True when the batch ran without an error, false (and the error on stderr) otherwise.</summary>
        public bool Execute(string sql, params SqlParameter[] parameters)
        {
            try
            {
                Run(sql, parameters);
                return true;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("BusCom.DBHelper.Execute: " + ex.Message + " | " + ex.Data["SQL"]);
                return false;
            }
        }

        /// <summary>First column of the first row as a string; "" for no row or NULL. SQL errors throw.</summary>
        public string ExecuteScalar(string sql, params SqlParameter[] parameters)
        {
            DataTable table = Run(sql, parameters);
            return table == null || table.Rows.Count == 0 || table.Columns.Count == 0 ? "" : Convert.ToString(table.Rows[0][0]);
        }

        /// <summary>
        /// A SQL Server connection on the configured string, for the stored-procedure call. No SQL
        /// Server stands behind it here, so it gives up after a second.
        /// </summary>
        public SqlConnection GetConnection()
        {
            return new SqlConnection(new SqlConnectionStringBuilder(_connectionString) { ConnectTimeout = 1 }.ConnectionString);
        }

        private DataTable Run(string sql, SqlParameter[] parameters)
        {
            using (SqliteConnection connection = Open())
            {
                return new TsqlBatch(connection, _catalog, parameters).Run(sql);
            }
        }

        private SqliteConnection Open()
        {
            if (_catalog == "")
            {
                throw new InvalidOperationException("appSettings DbStringCon names no Initial Catalog");
            }
            string path = Path.GetFullPath(_catalog + ".db");
            string[] schema = File.Exists(path) ? new string[0]
                : Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database"), "*.sql").OrderBy(f => f).ToArray();
            SqliteConnection connection = new SqliteConnection("Data Source=" + path);
            connection.Open();
            try
            {
                foreach (string file in schema)
                {
                    using (SqliteCommand command = new SqliteCommand(File.ReadAllText(file), connection))
                    {
                        command.ExecuteNonQuery();
                    }
                }
            }
            catch
            {
                connection.Dispose();
                File.Delete(path);
                throw;
            }
            return connection;
        }
    }
}
