/*
 * Checks how the manager handles a connected robot, which is played by a python script, robot.py.
 * The script reads a values file and signals readiness by creating a port file. The helper writes
 * the values, starts the script, waits for that file and connects the manager to it. Each robot
 * test clears Is_connected and kills the process in a finally block, so later tests in the shared
 * fixture start disconnected. The workbook test checks that telemetry rows are buffered only while
 * Enable_excel_file is set, and that a loop pass writes them to the day's debug workbook.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using ClosedXML.Excel;
using Server.Events;
using Xunit;

namespace Server.Tests
{
    [Collection("Manager")]
    public class RobotTests
    {
        /// <summary>
        /// The last field, 12, is what the tests expect to see in the log as Robot_type.
        /// </summary>
        private const string TELEMETRY = "T=0,0,0,0,0,0,0,12";
        private readonly ManagerFixture fixture;

        public RobotTests(ManagerFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// Starts the stand-in robot with these values and connects it as the start does.
        /// </summary>
        private Process Connect_stand_in_robot(string values)
        {
            var values_file = Path.Combine(fixture.Folder, "robot_values.txt");
            var port = Path.Combine(fixture.Folder, "robot_port");
            File.WriteAllText(values_file, values);
            // The old port file is deleted first, so the wait below succeeds only when this run's
            // script creates it.
            File.Delete(port);
            var robot = Process.Start("python3", new[] { Path.Combine(AppContext.BaseDirectory, "robot.py"), values_file, port });
            Assert.True(SpinWait.SpinUntil(() => File.Exists(port), 10000));
            Manager.Connect_robot(port);
            Assert.True(Manager.Robot_info.Is_connected);
            return robot;
        }

        [Fact]
        public void The_robot_configuration_and_settings_are_read_once_connected()
        {
            var events_before = fixture.Events_of<EepromParameterResponseEvent>().Count;
            // The answers include 145=2 and 600=9, which are checked below. No line supplies id 5.
            using var robot = Connect_stand_in_robot(TELEMETRY + "\n3,2,0=MB-7\n6,1=1\n6,2=3200\n6,3=4\n" +
                                                     "7,1=42\n7,2=4000\n7,3=2\n7,4=110\n3,1,145=2\n3,1,600=9\n");
            try
            {
                ManagerFixture.Run_loop_until_idle();
            }
            finally
            {
                // The connection flag is cleared before the process is killed, so the loop stops
                // treating the robot as present.
                Manager.Robot_info.Is_connected = false;
                robot.Kill();
            }

            Assert.Contains("Robot Configuration - Robot_type - 12, Mainboard version - MB-7, " +
                            "mow_configuration motor_type - 1, mow_configuration motor_rpm_max - 3200",
                ManagerFixture.Log_text());
            var settings = fixture.Events_of<EepromParameterResponseEvent>().Skip(events_before).ToList();
            // Assert.Equal on two sequences checks both count and order. The settings must arrive
            // as every UserSettingEepromNames member in declaration order, followed by the debug
            // bitmap parameter.
            Assert.Equal(Enum.GetNames(typeof(RsAPI.UserSettingEepromNames)).Append("API_EEPROM_PARAM_ID_DEBUG_MISC_BITMAP"),
                settings.Select(e => e.Name));
            Assert.Equal(2, settings.Single(e => e.Id == 145).Value);
            // Id 5 had no answer line, so its value is 0.
            Assert.Equal(0, settings.Single(e => e.Id == 5).Value);
            Assert.Equal((600, 9), (settings.Last().Id, settings.Last().Value));
            // This flag is clear once every setting has been read.
            Assert.False(Manager.Robot_get_setting_enable);
        }

        [Fact]
        public void A_robot_that_does_not_answer_its_configuration_is_searched_again()
        {
            // No 3,2,0 line is given, so no mainboard version is answered. The log line then ends
            // right after "Mainboard version - ", and at least two such lines within 20 seconds
            // show that the search repeats.
            using var robot = Connect_stand_in_robot(TELEMETRY + "\n6,1=1\n");
            try
            {
                Assert.True(SpinWait.SpinUntil(() => Regex.Matches(ManagerFixture.Log_text(),
                    "Search Robot Configuration - Robot_type - 12, Mainboard version - " + Environment.NewLine).Count >= 2, 20000));
                Assert.False(Manager.Robot_info.Robot_configuration_recived);
            }
            finally
            {
                Manager.Robot_info.Is_connected = false;
                // The search flag is also cleared, and a loop pass is run, so the manager is left
                // parked for the next test.
                Manager.Robot_get_setting_enable = false;
                robot.Kill();
                ManagerFixture.Run_loop_until_idle();
            }
        }

        [Fact]
        public void Telemetry_rows_are_saved_to_the_debug_workbook_through_the_loop()
        {
            // Excel output is off in the fixture settings, so the row is dropped and no buffer is
            // created.
            Manager.Add_telemetry_to_debug_rows(new[] { "1", "2" });
            Assert.Null(Manager.Debug_selection_data_to_save);
            Manager.Enable_excel_file = true;
            try
            {
                Manager.Add_telemetry_to_debug_rows(new[] { "1", "2" });
                Manager.Add_telemetry_to_debug_rows(new[] { "3", "4.5" });
                ManagerFixture.Run_loop_until_idle();
            }
            finally
            {
                Manager.Enable_excel_file = false;
            }

            // After the loop saves the rows, the buffer is left empty rather than null.
            Assert.Empty(Manager.Debug_selection_data_to_save);
            using var workbook = new XLWorkbook(Path.Combine(Manager.LOG_FILES_FOLDER_PATH,
                "Debug " + DateTime.Now.ToString("yyyy-MM-dd") + ".xlsx"));
            var sheet = workbook.Worksheet("Debug");
            // The header is row 1 and the two buffered rows are rows 2 and 3.
            Assert.Equal(3, sheet.LastRowUsed().RowNumber());
            Assert.Equal("bumper_state", sheet.Cell(1, 2).GetString());
            Assert.Equal("accelerometer_tilt_angle_vertical_raw", sheet.Cell(1, 108).GetString());
            Assert.Equal(DateTime.Now.ToString("dd/MM/yyyy"), sheet.Cell(2, 1).GetString().Substring(0, 10));
            // The text values are stored as numbers, so "4.5" reads back as 4.5.
            Assert.Equal(new[] { 1.0, 2.0, 3.0, 4.5 },
                new[] { sheet.Cell(2, 2), sheet.Cell(2, 3), sheet.Cell(3, 2), sheet.Cell(3, 3) }.Select(c => c.GetDouble()));
        }
    }
}
