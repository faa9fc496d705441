/*
 * Checks that tables listed in a remote catalog are copied into the local database only when their
 * remote modify date is newer than the last copy. The test builds an SQLite file as the remote
 * catalog, with a "tables" index of names and modify dates, and points the manager's connection
 * string at its folder. Each pass runs a network check and a loop pass, then counts the new
 * ServerPropertiesEvent entries that have Local_db set. A backup is then made to fail and is
 * checked again once it succeeds.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Microsoft.Data.Sqlite;
using Server.Events;
using Xunit;

namespace Server.Tests
{
    [Collection("Manager")]
    public class LocalDbTests
    {
        private readonly ManagerFixture fixture;

        public LocalDbTests(ManagerFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// Opens a new connection for each call and returns the first column of the first row, so
        /// COUNT(*) comes back as a long; that is why the assertions compare with 2L and 1L.
        /// </summary>
        private static object Execute(string database, string sql)
        {
            using var connection = new SqliteConnection("Data Source=" + database);
            connection.Open();
            using var command = connection.CreateCommand();
            command.CommandText = sql;
            return command.ExecuteScalar();
        }

        /// <summary>
        /// The event count is taken first because the fixture keeps events from every test, so only
        /// events from this pass are counted.
        /// </summary>
        private int Copy_newer_remote_tables()
        {
            var events_before = fixture.Events_of<ServerPropertiesEvent>().Count;
            Manager.Check_network_connection();
            Assert.True(Manager.Remote_sql_server_connection);
            ManagerFixture.Run_loop_until_idle();
            return fixture.Events_of<ServerPropertiesEvent>().Skip(events_before).Count(e => e.Local_db);
        }

        [Fact]
        public void Remote_tables_are_copied_when_newer_than_the_local_copy()
        {
            var remote = Path.Combine(fixture.Folder, "remote_sql");
            Directory.CreateDirectory(remote);
            var catalog = Path.Combine(remote, "Robotools.db");
            // Both tables get a date an hour in the past, so they are newer than a table that has
            // never been copied but not newer than a copy made during this test.
            var hour_ago = DateTime.Now.AddHours(-1).ToString("yyyy-MM-dd HH:mm:ss");
            Execute(catalog, "CREATE TABLE tables (name TEXT, modify_date DATETIME);" +
                             "CREATE TABLE Tests_type (id INTEGER, name TEXT);" +
                             "CREATE TABLE Software_version (id INTEGER, version TEXT);" +
                             "INSERT INTO Tests_type VALUES (1, 'wire'), (2, 'battery');" +
                             "INSERT INTO Software_version VALUES (7, '2.1');" +
                             $"INSERT INTO tables VALUES ('Tests_type', '{hour_ago}'), ('Software_version', '{hour_ago}');");
            Manager.Remote_sql_server_connection_string = "Data Source=" + remote + ";Initial Catalog=Robotools";
            var local = Path.Combine(@"C:\RenbeLio\Robotools\Project\Files\Local DB", "Robotools.mdb");

            // Both listed tables are copied on the first pass, and the in-memory Tests_type table
            // then holds the two inserted rows.
            Assert.Equal(2, Copy_newer_remote_tables());
            Assert.Equal(2, GlobalVariables.Tests_type_table.Rows.Count);
            Assert.Equal(2L, Execute(local,
                "SELECT COUNT(*) FROM Tests_type WHERE id IN (1, 2) AND [last update date] IS NOT NULL"));
            Assert.Equal(1L, Execute(local, "SELECT COUNT(*) FROM Software_version WHERE version = '2.1'"));

            // The modify dates have not changed, so a second pass copies nothing.
            Assert.Equal(0, Copy_newer_remote_tables());

            // Moving only Tests_type an hour ahead makes it the single newer table, so this pass
            // copies one table and the log holds its name twice.
            Execute(catalog, "UPDATE tables SET modify_date = '" +
                             DateTime.Now.AddHours(1).ToString("yyyy-MM-dd HH:mm:ss") + "' WHERE name = 'Tests_type'");
            Assert.Equal(1, Copy_newer_remote_tables());
            Assert.Equal(2, Regex.Matches(ManagerFixture.Log_text(), "Local Db Test - Table name - Tests_type").Count);

            // A backup that throws once is retried on the next pass, with the same queued table.
            var failures_before = Regex.Matches(ManagerFixture.Log_text(), @"\(2123\)").Count;
            // Moving the file away and putting a directory at the same path makes the next copy
            // fail.
            File.Move(local, local + ".moved");
            Directory.CreateDirectory(local);
            Execute(catalog, "UPDATE Tests_type SET name = 'motor' WHERE id = 2");
            Manager.Check_network_connection();
            // The loop is woken directly rather than through Run_loop_until_idle, because the test
            // must wait for the failure entry, not for idle.
            Manager.Robot_background_thread_pause_event.Set();
            Assert.True(SpinWait.SpinUntil(
                () => Regex.Matches(ManagerFixture.Log_text(), @"\(2123\)").Count > failures_before, 60000));
            Directory.Delete(local);
            File.Move(local + ".moved", local);
            ManagerFixture.Run_loop_until_idle();
            // The renamed row arrives only if the queued table was copied again after the file was
            // restored.
            Assert.Equal(1L, Execute(local, "SELECT COUNT(*) FROM Tests_type WHERE name = 'motor'"));
        }
    }
}
