/*
 * Keeps a local Access copy of tables. Get_last_updated_date_time scans one table's "last update
 * date" text column for its newest value, and Backup_sql_table_to_mdb_files builds a table from a
 * DataTable's columns and inserts its rows. Both get a new, already opened connection from
 * Open_connection, which reads the four Database_ properties, so those must be set before either
 * call. Access_type turns each column's .NET type into the Access SQL type used in CREATE TABLE.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.IO;
using System.Linq;

namespace Server.API
{
    /// <summary>
    /// The local Access database: the file &lt;catalog&gt;.mdb in Database_path, opened through
    /// OleDb with Access's provider.
    /// </summary>
    public class AccessOleDbAPI
    {
        public string Database_path { get; set; }
        public string Database_initial_catalog { get; set; }
        public string Database_username { get; set; }
        public string Database_password { get; set; }

        /// <summary>
        /// With Database_path "C:\Data" and catalog "Local", the file is "C:\Data\Local.mdb".
        /// </summary>
        private string Database_file => Path.Combine(Database_path, Database_initial_catalog + ".mdb");

        /// <summary>
        /// The latest "last update date" of the local table, as written in dd/MM/yyyy HH:mm:ss;
        /// DateTime.MinValue when the database or the table isn't there yet.
        /// </summary>
        public DateTime Get_last_updated_date_time(string table_name)
        {
            var last_update = DateTime.MinValue;
            // An absent file gives MinValue without opening any connection.
            if (!File.Exists(Database_file))
                return last_update;
            try
            {
                using (var connection = Open_connection())
                using (var command = new OleDbCommand("SELECT [last update date] FROM [" + table_name + "]", connection))
                using (var reader = command.ExecuteReader())
                    while (reader.Read())
                    {
                        // The column is read as text and must match the format exactly. A value in
                        // another format raises FormatException, which the DbException handler
                        // below does not catch.
                        var date = DateTime.ParseExact(reader.GetString(0), "dd/MM/yyyy HH:mm:ss", null);
                        // Rows come in no set order, so every row is compared and the largest is
                        // kept.
                        if (date > last_update)
                            last_update = date;
                    }
            }
            catch (DbException)
            {
                // The table isn't there yet.
            }
            return last_update;
        }

        /// <summary>
        /// Writes every column and row of the table into the database under that name, dropping
        /// the old copy first when replace is set.
        /// </summary>
        public void Backup_sql_table_to_mdb_files(DataTable table, string table_name, bool replace)
        {
            // The folder must exist before the connection opens the database file in it; the call
            // does nothing when the folder is already there.
            Directory.CreateDirectory(Database_path);
            var columns = table.Columns.Cast<DataColumn>().ToList();
            using (var connection = Open_connection())
            {
                // Without replace, an existing table makes CREATE TABLE below throw a DbException,
                // and that exception reaches the caller.
                if (replace)
                    try
                    {
                        using (var drop = new OleDbCommand("DROP TABLE [" + table_name + "]", connection))
                            drop.ExecuteNonQuery();
                    }
                    catch (DbException)
                    {
                        // No old copy.
                    }
                // One column per DataTable column, in the DataTable's order, typed by Access_type.
                using (var create = new OleDbCommand("CREATE TABLE [" + table_name + "] (" + string.Join(", ",
                           columns.Select(column => "[" + column.ColumnName + "] " + Access_type(column.DataType))) +
                       ")", connection))
                    create.ExecuteNonQuery();
                // One ? per column; columns A and B on table t give "INSERT INTO [t] ([A], [B])
                // VALUES (?, ?)".
                var insert = "INSERT INTO [" + table_name + "] (" +
                             string.Join(", ", columns.Select(column => "[" + column.ColumnName + "]")) +
                             ") VALUES (" + string.Join(", ", columns.Select(column => "?")) + ")";
                foreach (DataRow row in table.Rows)
                    using (var command = new OleDbCommand(insert, connection))
                    {
                        // Parameters are positional, so they are added in the same column order as
                        // the ? marks.
                        foreach (var column in columns)
                            command.Parameters.AddWithValue("?", row[column]);
                        command.ExecuteNonQuery();
                    }
            }
        }

        /// <summary>
        /// The caller owns the returned connection and must dispose it.
        /// </summary>
        private OleDbConnection Open_connection()
        {
            // The builder quotes values holding separators such as ';', so a password cannot break
            // the string.
            var connection = new OleDbConnection(new DbConnectionStringBuilder
            {
                ["Provider"] = "Microsoft.ACE.OLEDB.12.0",
                ["Data Source"] = Database_file,
                ["User Id"] = Database_username,
                ["Jet OLEDB:Database Password"] = Database_password
            }.ConnectionString);
            connection.Open();
            return connection;
        }

        private static string Access_type(Type type)
        {
            // For example, Int64 gives INTEGER, while Decimal, Single, Double and the unsigned
            // types fall to DOUBLE. Types whose code is Object, such as byte[] or Guid, become
            // LONGTEXT.
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Boolean:
                    return "BIT";
                case TypeCode.Byte:
                case TypeCode.Int16:
                case TypeCode.Int32:
                case TypeCode.Int64:
                    return "INTEGER";
                case TypeCode.DateTime:
                    return "DATETIME";
                case TypeCode.String:
                case TypeCode.Char:
                case TypeCode.Object:
                    return "LONGTEXT";
                default:
                    return "DOUBLE";
            }
        }
    }
}
