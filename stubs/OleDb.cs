// Stand-in for System.Data.OleDb with Access's provider: no Access database engine can be had on
// this machine. The database is a SQLite file at the connection string's Data Source, made when
// it isn't there; the provider, user and password are not checked. It holds only the members that
// the server calls, and hands the work on to Microsoft.Data.Sqlite. As in OleDb, the parameters
// of a command fill its ? marks in the order they are added.
using System.Data.Common;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        internal readonly SqliteConnection Connection;

        public OleDbConnection(string connection_string)
        {
            var settings = new DbConnectionStringBuilder { ConnectionString = connection_string };
            Connection = new SqliteConnection(new SqliteConnectionStringBuilder
            {
                DataSource = (string) settings["Data Source"]
            }.ToString());
        }

        public void Open()
        {
            Connection.Open();
        }

        public void Dispose()
        {
            Connection.Dispose();
        }
    }

    public class OleDbCommand : IDisposable
    {
        private readonly SqliteCommand command;

        public OleDbCommand(string command_text, OleDbConnection connection)
        {
            var mark = 0;
            command = connection.Connection.CreateCommand();
            command.CommandText = Regex.Replace(command_text, @"\?", match => "?" + ++mark);
            Parameters = new OleDbParameterCollection(command);
        }

        public OleDbParameterCollection Parameters { get; }

        public int ExecuteNonQuery()
        {
            return command.ExecuteNonQuery();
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

    public class OleDbParameterCollection
    {
        private readonly SqliteCommand command;

        internal OleDbParameterCollection(SqliteCommand command)
        {
            this.command = command;
        }

        /// <summary>
        /// The name is not used: the value fills the next ? mark of the command, numbered as the
        /// command numbered its marks.
        /// </summary>
        public void AddWithValue(string name, object value)
        {
            command.Parameters.Add(new SqliteParameter("?" + (command.Parameters.Count + 1), value));
        }
    }
}
