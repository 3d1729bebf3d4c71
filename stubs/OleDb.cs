// Stand-in for System.Data.OleDb with the Jet provider, which runs on Windows only: the connection
// string's Data Source file is opened as an SQLite database through Microsoft.Data.Sqlite, and the
// ? placeholders are bound by position, in the order the parameters were added, as OLE DB does.
global using OleDbDataReader = Microsoft.Data.Sqlite.SqliteDataReader;
using System.Data.Common;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        internal SqliteConnection sqlite;

        public OleDbConnection(string connectionString)
        {
            // no pool: a relative name is the file in the current folder at the time it is opened
            var jet = new DbConnectionStringBuilder { ConnectionString = connectionString };
            sqlite = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = (string)jet["Data Source"], Pooling = false }.ToString());
        }

        public void Open() => sqlite.Open();

        public void Close() => sqlite.Close();

        public void Dispose() => sqlite.Dispose();
    }

    public class OleDbParameterCollection
    {
        internal SqliteParameterCollection sqlite;

        public void AddWithValue(string parameterName, object value) => sqlite.AddWithValue("?" + (sqlite.Count + 1), value);
    }

    public class OleDbCommand
    {
        SqliteCommand sqlite;

        public OleDbCommand(string commandText, OleDbConnection connection)
        {
            int n = 0;
            sqlite = new SqliteCommand(Regex.Replace(commandText, @"\?", m => "?" + ++n), connection.sqlite);
            Parameters = new OleDbParameterCollection { sqlite = sqlite.Parameters };
        }

        public OleDbParameterCollection Parameters { get; }

        public OleDbDataReader ExecuteReader() => sqlite.ExecuteReader();

        public int ExecuteNonQuery() => sqlite.ExecuteNonQuery();
    }
}
