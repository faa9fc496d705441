/*
 * Reads the remote SQL server's catalog. Check_remote_sql_server lists the tables from sys.tables,
 * then loads each table whole into a SqlTableToBackup. The result goes to
 * Remote_sql_server_tables_to_backup, and the Tests_type and Software_version tables are also put
 * in GlobalVariables. Manager.Check_network_connection calls it at its end.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace Server
{
    /// <summary>
    /// A remote table waiting to be copied into the local database.
    /// </summary>
    public class SqlTableToBackup
    {
        public string Database_initial_catalog;
        public string Table_name;
        /// <summary>
        /// The modify_date that sys.tables gives for the remote table.
        /// </summary>
        public DateTime Last_modify;
        /// <summary>
        /// Created empty under the table's name, then filled with every row.
        /// </summary>
        public DataTable Table;
    }

    public static partial class Manager
    {
        /// <summary>
        /// Opens the remote SQL server, sets Remote_sql_server_connection and queues every table
        /// of its catalog, read whole, with its last modify date. Failures are logged.
        /// </summary>
        private static void Check_remote_sql_server()
        {
            try
            {
                using (var connection = new SqlConnection(Remote_sql_server_connection_string))
                {
                    connection.Open();
                    // Set as soon as the connection opens, so a later query failure turns it back
                    // to false in the catch.
                    Remote_sql_server_connection = true;
                    // Names are read first and tables loaded afterwards, because the connection
                    // can have only one open reader at a time.
                    var tables = new List<SqlTableToBackup>();
                    using (var command = new SqlCommand("SELECT [name], [modify_date] FROM sys.tables", connection))
                    using (var reader = command.ExecuteReader())
                        while (reader.Read())
                            tables.Add(new SqlTableToBackup
                            {
                                Database_initial_catalog = connection.Database,
                                Table_name = reader.GetString(0),
                                Last_modify = reader.GetDateTime(1),
                                Table = new DataTable(reader.GetString(0))
                            });
                    foreach (var table in tables)
                    {
                        using (var command = new SqlCommand("SELECT * FROM [" + table.Table_name + "]", connection))
                        using (var reader = command.ExecuteReader())
                            table.Table.Load(reader);
                        // These globals are set as each table loads, so they can change even when
                        // a later table fails.
                        if (table.Table_name == "Tests_type")
                            GlobalVariables.Tests_type_table = table.Table;
                        if (table.Table_name == "Software_version")
                            GlobalVariables.Software_version_table = table.Table;
                    }
                    // Assigned only after every table has loaded; on any failure the previous list
                    // stays.
                    Remote_sql_server_tables_to_backup = tables;
                }
            }
            catch (Exception exception)
            {
                Remote_sql_server_connection = false;
                Catch_exception(exception, "Check_remote_sql_server");
            }
        }
    }
}
