// Stand-in for System.Data.SqlClient: no SQL Server can be had on this machine. The remote catalog
// is a SQLite file on this machine, <Data Source>/<Initial Catalog>.db, whose own table "tables"
// (name, modify_date) serves as the catalog view sys.tables. It holds only the members that the
// server calls, and hands the work on to Microsoft.Data.Sqlite.
using System.Data.Common;
using System.IO;
using Microsoft.Data.Sqlite;

namespace System.Data.SqlClient
{
    public class SqlConnection : IDisposable
    {
        internal readonly SqliteConnection Connection;

        public SqlConnection(string connection_string)
        {
            var settings = new DbConnectionStringBuilder { ConnectionString = connection_string };
            Database = (string) settings["Initial Catalog"];
            Connection = new SqliteConnection(new SqliteConnectionStringBuilder
            {
                DataSource = Path.Combine((string) settings["Data Source"], Database + ".db"),
                Mode = SqliteOpenMode.ReadWrite,
                Pooling = false
            }.ToString());
        }

        public string Database { get; }

        /// <summary>
        /// Opens the catalog, which fails when it isn't there, as an unreachable server does, and
        /// attaches it once more as the schema "sys".
        /// </summary>
        public void Open()
        {
            Connection.Open();
            using (var command = Connection.CreateCommand())
            {
                command.CommandText = "ATTACH DATABASE $path AS sys";
                command.Parameters.AddWithValue("$path", Connection.DataSource);
                command.ExecuteNonQuery();
            }
        }

        public void Dispose()
        {
            Connection.Dispose();
        }
    }

    public class SqlCommand : IDisposable
    {
        private readonly SqliteCommand command;

        public SqlCommand(string command_text, SqlConnection connection)
        {
            command = connection.Connection.CreateCommand();
            command.CommandText = command_text;
        }

        public DbDataReader ExecuteReader()
        {
            return command.ExecuteReader();
        }

        public void Dispose()
        {
            command.Dispose();
        }
    }
}
