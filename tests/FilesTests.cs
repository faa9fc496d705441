/*
 * Tests Manager's file handling against its static state through the shared fixture. The tests
 * cover downloads from a local HTTP server, a failed download that is retried, unpacking both zip
 * files through the background loop, and deleting old log files. The "Manager" collection keeps
 * these tests from running in parallel with the others in that collection.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Server.Events;
using Xunit;

namespace Server.Tests
{
    [Collection("Manager")]
    public class FilesTests
    {
        private readonly ManagerFixture fixture;

        public FilesTests(ManagerFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void New_remote_files_are_downloaded_one_per_pass_and_a_failed_download_is_retried()
        {
            var remote = Directory.CreateTempSubdirectory().FullName;
            // The sub folder is listed with a trailing "/" and must be skipped. The space in
            // "first file.txt" arrives escaped in the listing and is unescaped for the local path.
            Directory.CreateDirectory(Path.Combine(remote, "Robotools", "sub folder"));
            File.WriteAllText(Path.Combine(remote, "Robotools", "first file.txt"), "first");
            File.WriteAllText(Path.Combine(remote, "Robotools", "second.txt"), "second");
            using var server = ManagerFixture.Start_server("python3",
                "-m http.server --bind 127.0.0.1 {0} --directory " + remote, out var port);
            try
            {
                Manager.Remote_files_server_address = "http://127.0.0.1:" + port + "/";
                // Only events raised after this point are compared below.
                var events_before = fixture.Events_of<ServerPropertiesEvent>().Count;
                Manager.Check_for_new_files_to_download(GlobalVariables.ProjectType.Robotools);
                ManagerFixture.Run_loop_until_idle();

                Assert.Equal("first", File.ReadAllText(Path.Combine(fixture.Folder, "first file.txt")));
                Assert.Equal("second", File.ReadAllText(Path.Combine(fixture.Folder, "second.txt")));
                // Expects three status events whose Count runs 2, 1, 0 while the two queued files
                // are downloaded.
                Assert.Equal(new[] { 2, 1, 0 },
                    fixture.Events_of<ServerPropertiesEvent>().Skip(events_before).Select(e => e.Count));
                // The local copies now exist and are not older than the server's Last-Modified, so
                // a second check queues nothing.
                Manager.Check_for_new_files_to_download(GlobalVariables.ProjectType.Robotools);
                Assert.True(Manager.Remote_files_server_connection);
                Assert.Empty(Manager.Remote_server_files_to_download);

                // missing.txt is not on the server yet, so it is queued by hand and its download
                // gets an error answer.
                var missing_file = Path.Combine(remote, "Robotools", "missing.txt");
                Manager.Remote_server_files_to_download["http://127.0.0.1:" + port + "/Robotools/missing.txt"] =
                    Path.Combine(fixture.Folder, "missing.txt");
                Manager.Robot_background_thread_pause_event.Set();
                fixture.Wait_for_event<ServerPropertiesEvent>(e => e.Message == "HTTP files download Failed");
                // Creating the file only after the failure shows that the entry stayed queued and
                // was tried again.
                File.WriteAllText(missing_file, "late");
                ManagerFixture.Run_loop_until_idle();
                Assert.Equal("late", File.ReadAllText(Path.Combine(fixture.Folder, "missing.txt")));
            }
            finally
            {
                // Killed in finally so the server process does not outlive a failed assertion.
                server.Kill();
            }
        }

        [Fact]
        public void Both_zip_files_are_unpacked_through_the_loop()
        {
            // With both unpack folders gone, Check_for_local_files must report both as absent.
            Directory.Delete(Path.Combine(fixture.Folder, "Local DB\\"), true);
            Directory.Delete(Path.Combine(fixture.Folder, @"C:\RenbeLio\"), true);
            var zip = Path.Combine(fixture.Folder, "Local DB Tamplate.zip");
            // With the zip moved away, unpacking throws FileNotFoundException, which is logged.
            // The test waits up to 60 s for that log line.
            File.Move(zip, zip + ".moved");
            Manager.Check_for_local_files();
            Assert.False(Manager.Local_db_tamplates_exist);
            Assert.False(Manager.Stm_files_exist);

            // A zip that can't be unpacked is logged, and unpacked once it is there.
            Manager.Robot_background_thread_pause_event.Set();
            Assert.True(SpinWait.SpinUntil(
                () => ManagerFixture.Log_text().Contains("FileNotFoundException: Could not find file '" + zip), 60000));
            // Putting the zip back lets the next pass of the loop unpack it.
            File.Move(zip + ".moved", zip);
            ManagerFixture.Run_loop_until_idle();

            Assert.True(File.Exists(Path.Combine(fixture.Folder, "Local DB\\", "Local DB Tamplate", "file.txt")));
            Assert.True(File.Exists(Path.Combine(@"C:\RenbeLio\", "STM Software Programmer", "file.txt")));
            Manager.Check_for_local_files();
            Assert.True(Manager.Local_db_tamplates_exist && Manager.Stm_files_exist);
            Assert.Contains("Check For STM Files - State - True", ManagerFixture.Log_text());
        }

        [Fact]
        public void Old_log_files_are_deleted_and_newer_ones_kept()
        {
            var folder = Path.Combine(fixture.Folder, "Temp\\");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "old.log"), "");
            File.WriteAllText(Path.Combine(folder, "new.log"), "");
            // With days 1 the cutoff is now minus 24 h: the 2-day-old file is deleted and the
            // 23-hour-old file is kept.
            File.SetLastWriteTime(Path.Combine(folder, "old.log"), DateTime.Now.AddDays(-2));
            File.SetLastWriteTime(Path.Combine(folder, "new.log"), DateTime.Now.AddHours(-23));

            Manager.Delete_old_log_file(folder, 1);
            // A folder that does not exist returns without throwing.
            Manager.Delete_old_log_file(Path.Combine(fixture.Folder, "no such folder"), 1);

            Assert.Equal(new[] { "new.log" }, Directory.GetFiles(folder).Select(Path.GetFileName));
        }
    }
}
