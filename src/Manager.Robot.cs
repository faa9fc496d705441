using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using ClosedXML.Excel;
using Server.Events;

namespace Server
{
    public class RobotInfo
    {
        public bool Is_connected;
        public bool Robot_configuration_recived;
        public string Robot_type;
        public string Mainboard_version;
    }

    public static partial class Manager
    {
        public static RsAPI Robot;

        /// <summary>
        /// Opens the robot on the serial port; once it is connected, the loop is woken to read its
        /// configuration and then, once, its settings.
        /// </summary>
        public static void Connect_robot(string port_name)
        {
            try
            {
                Robot = new RsAPI();
                Robot.Telemetry_received += Add_telemetry_to_debug_rows;
                Robot.Open(port_name);
                Robot_info.Is_connected = true;
                Robot_info.Robot_configuration_recived = false;
                Robot_get_setting_enable = true;
                Robot_background_thread_pause_event.Set();
            }
            catch (Exception exception)
            {
                Catch_exception(exception, "Connect_robot");
            }
        }

        /// <summary>
        /// Reads the mainboard version and the mow and drive configuration into the log; true only
        /// when every answer came. The robot type is the model id of the latest telemetry.
        /// </summary>
        public static bool Find_robot_configuration()
        {
            Robot_info.Mainboard_version = Robot.Get_eeprom_string(
                RsAPI.EepromStringId.API_EEPROM_STRING_ID_MAINBOARD_VERSION_NAME, LONG_TIME_FOR_ROBOT_RESPONSE);
            Robot_info.Robot_type = Robot.Last_telemetry?[(int) RsAPI.TelemetryIndex.model_id];
            if (Robot_info.Mainboard_version == null)
                return false;
            var configuration = new List<string>();
            foreach (var (command, parameters) in new[]
                     {
                         (RsAPI.MiscellaneousType.mow_configuration, typeof(RsAPI.MiscellaneousMowConfigurationParameters)),
                         (RsAPI.MiscellaneousType.drive_configuration, typeof(RsAPI.MiscellaneousDriveConfigurationParameters))
                     })
                foreach (var parameter in Enum.GetValues(parameters))
                {
                    var value = Robot.Get_configuration(command, (int) parameter, LONG_TIME_FOR_ROBOT_RESPONSE);
                    if (value == null)
                        return false;
                    configuration.Add(command + " " + parameter + " - " + value);
                }
            Add_line_to_log_file("Robot Configuration", "Robot_type - " + Robot_info.Robot_type +
                                                        ", Mainboard version - " + Robot_info.Mainboard_version +
                                                        ", " + string.Join(", ", configuration));
            return true;
        }

        /// <summary>
        /// Reads every user setting, publishing each answer, then the debug bitmap, pausing delay
        /// milliseconds before each request and waiting up to timeout for its answer.
        /// </summary>
        public static void Get_robot_settings(int delay, int timeout)
        {
            foreach (RsAPI.UserSettingEepromNames parameter in Enum.GetValues(typeof(RsAPI.UserSettingEepromNames)))
            {
                Thread.Sleep(delay);
                var value = Robot.Get_eeprom_parameter((int) parameter, timeout);
                if (value != null)
                    Publish(new EepromParameterResponseEvent((short) parameter, int.Parse(value), parameter.ToString()));
            }
            Thread.Sleep(delay);
            robot_debug_bitmap = uint.Parse(Robot.Get_eeprom_parameter(
                (int) RsAPI.EepromParameterId.API_EEPROM_PARAM_ID_DEBUG_MISC_BITMAP, timeout));
            Robot_get_setting_enable = false;
        }

        /// <summary>
        /// The value of the named member of the connected robot's API enum of that name.
        /// </summary>
        public static int Get_index_of_enum_value(string enum_name, string value_name)
        {
            return Convert.ToInt32(Enum.Parse(Robot.GetType().GetNestedType(enum_name), value_name));
        }

        /// <summary>
        /// With the Excel file enabled, each telemetry line becomes a debug row, the time and then
        /// the readings, and the loop is woken to save it.
        /// </summary>
        public static void Add_telemetry_to_debug_rows(string[] readings)
        {
            if (!Enable_excel_file)
                return;
            var row = new List<string> { DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") };
            row.AddRange(readings);
            (Debug_selection_data_to_save ??= new List<string[]>()).Add(row.ToArray());
            Robot_background_thread_pause_event.Set();
        }

        /// <summary>
        /// Appends the row to the day's debug workbook in the Logs folder; a new workbook first
        /// gets a row of the TelemetryIndex names. Readings that are numbers are written as
        /// numbers.
        /// </summary>
        public static void Add_debug_row_to_excel(string[] row)
        {
            var path = Path.Combine(LOG_FILES_FOLDER_PATH, "Debug " + DateTime.Now.ToString("yyyy-MM-dd") + ".xlsx");
            using (var workbook = File.Exists(path) ? new XLWorkbook(path) : new XLWorkbook())
            {
                var rows = new List<string[]>();
                if (!workbook.TryGetWorksheet("Debug", out var sheet))
                {
                    sheet = workbook.AddWorksheet("Debug");
                    var header = new List<string> { "Time" };
                    header.AddRange(Enum.GetNames(typeof(RsAPI.TelemetryIndex)));
                    rows.Add(header.ToArray());
                }
                rows.Add(row);
                foreach (var values in rows)
                {
                    var line = (sheet.LastRowUsed()?.RowNumber() ?? 0) + 1;
                    for (var column = 0; column < values.Length; column++)
                        sheet.Cell(line, column + 1).Value =
                            double.TryParse(values[column], NumberStyles.Float, CultureInfo.InvariantCulture, out var number)
                                ? number
                                : values[column];
                }
                Directory.CreateDirectory(LOG_FILES_FOLDER_PATH);
                workbook.SaveAs(path);
            }
        }
    }
}
