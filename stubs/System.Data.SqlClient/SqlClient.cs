// Stand-in for SQL Server and its client, System.Data.SqlClient (no SQL Server can be had here).
// Only the members the project calls. Each statement goes to SQLite through Microsoft.Data.Sqlite,
// with just the T-SQL forms the project uses and SQLite lacks rewritten (see TSql). Integers come
// back as Int32, as SQL Server's int does.
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace System.Data.SqlClient
{
    public class SqlConnection : IDisposable
    {
        internal readonly SqliteConnection Inner;

        /// <summary>
        /// The string goes to SQLite as it stands, so it must use SQLite's form rather than SQL
        /// Server's.
        /// </summary>
        public SqlConnection(string connectionString)
        {
            Inner = new SqliteConnection(connectionString);
        }

        public void Open() { Inner.Open(); }

        public void Close() { Inner.Close(); }

        public void Dispose() { Inner.Dispose(); }
    }

    public class SqlParameterCollection
    {
        internal readonly List<KeyValuePair<string, object>> Items = new List<KeyValuePair<string, object>>();

        public void AddWithValue(string parameterName, object value)
        {
            Items.Add(new KeyValuePair<string, object>(parameterName, value));
        }
    }

    public class SqlCommand
    {
        public SqlConnection Connection { get; set; }
        public string CommandText { get; set; }
        public SqlParameterCollection Parameters { get; } = new SqlParameterCollection();

        public SqlDataReader ExecuteReader() { return new SqlDataReader(Create().ExecuteReader()); }

        public int ExecuteNonQuery() { return Create().ExecuteNonQuery(); }

        public object ExecuteScalar() { return SqlDataReader.FromSqlite(Create().ExecuteScalar()); }

        private SqliteCommand Create()
        {
            SqliteCommand command = Connection.Inner.CreateCommand();
            command.CommandText = TSql(CommandText);
            foreach (KeyValuePair<string, object> p in Parameters.Items)
                command.Parameters.AddWithValue(p.Key, p.Value);
            return command;
        }

        private const RegexOptions Options = RegexOptions.IgnoreCase;

        /// <summary>The T-SQL forms that SQLite lacks, turned into SQLite's.</summary>
        private static string TSql(string sql)
        {
            sql = Regex.Replace(sql, @"\bdbo\.", "", Options);
            sql = Regex.Replace(sql, @"\bINT\s+IDENTITY\s*\(\s*1\s*,\s*1\s*\)\s+PRIMARY\s+KEY\b", "INTEGER PRIMARY KEY AUTOINCREMENT", Options);
            sql = Regex.Replace(sql, @"\bDELETE\s+(?!FROM\b)(\w+)\s+WHERE\b", "DELETE FROM $1 WHERE", Options);
            sql = Regex.Replace(sql, @"\bINSERT\s+(?!INTO\b)(\w+)\s*\(", "INSERT INTO $1 (", Options);
            Match top;
            while ((top = Regex.Match(sql, @"\bSELECT\s+TOP\s+(\d+)\s+", Options)).Success)
            {
                // The SELECT ends at the parenthesis that closes around it, or at the statement's end.
                int end = top.Index + top.Length, depth = 0;
                for (; end < sql.Length; end++)
                {
                    char c = sql[end];
                    if (c == '\'' && (end = sql.IndexOf('\'', end + 1)) < 0)
                        end = sql.Length - 1;
                    else if (c == '(')
                        depth++;
                    else if ((c == ')' && depth-- == 0) || (c == ';' && depth == 0))
                        break;
                }
                sql = sql.Substring(0, top.Index) + "SELECT " + sql.Substring(top.Index + top.Length, end - top.Index - top.Length)
                    + " LIMIT " + top.Groups[1].Value + sql.Substring(end);
            }
            return sql;
        }
    }

    public class SqlDataReader
    {
        private readonly SqliteDataReader inner;

        internal SqlDataReader(SqliteDataReader reader) { inner = reader; }

        public bool Read() { return inner.Read(); }

        public object this[string name] { get { return FromSqlite(inner[name]); } }

        public void Close() { inner.Close(); }

        internal int FieldCount { get { return inner.FieldCount; } }

        internal string GetName(int i) { return inner.GetName(i); }

        internal object GetValue(int i) { return FromSqlite(inner.GetValue(i)); }

        /// <summary>SQLite's 64-bit integers read back as SQL Server's int where they fit.</summary>
        internal static object FromSqlite(object value)
        {
            // This turns every integer that fits into Int32, whatever the column's declared type,
            // whereas SqlClient returns Int64 for bigint columns.
            return value is long l && l >= int.MinValue && l <= int.MaxValue ? (int)l : value;
        }
    }

    public class SqlDataAdapter
    {
        private readonly SqlConnection connection;

        public SqlDataAdapter(string selectCommandText, SqlConnection selectConnection)
        {
            connection = selectConnection;
            SelectCommand = new SqlCommand { CommandText = selectCommandText, Connection = selectConnection };
        }

        public SqlDataAdapter(string selectCommandText, string selectConnectionString)
            : this(selectCommandText, new SqlConnection(selectConnectionString))
        {
        }

        public SqlCommand SelectCommand { get; }

        /// <summary>Opens the connection when it is closed, reads every row into a new table of that name, and closes it again.</summary>
        public int Fill(DataSet dataSet, string srcTable)
        {
            bool opened = connection.Inner.State != ConnectionState.Open;
            if (opened)
                connection.Open();
            try
            {
                // This throws if the DataSet already has a table of that name, whereas
                // SqlDataAdapter.Fill adds the rows to the existing table.
                DataTable table = dataSet.Tables.Add(srcTable);
                SqlDataReader reader = SelectCommand.ExecuteReader();
                // Every column is typed object here, whereas SqlDataAdapter gives each column the
                // type of its result data, such as Int32 or String.
                for (int i = 0; i < reader.FieldCount; i++)
                    table.Columns.Add(reader.GetName(i), typeof(object));
                while (reader.Read())
                {
                    object[] values = new object[reader.FieldCount];
                    for (int i = 0; i < values.Length; i++)
                        values[i] = reader.GetValue(i);
                    table.Rows.Add(values);
                }
                reader.Close();
                return table.Rows.Count;
            }
            finally
            {
                if (opened)
                    connection.Close();
            }
        }
    }
}
