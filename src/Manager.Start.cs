/*
 * Holds the static state shared by the robot link, the file and SQL checks and the background
 * loop, and starts the server from a settings collection. Start parses every setting first, then
 * starts Background_tasks_handler on its own thread, opens the robot, and finally sets
 * Client_up_pause_event. Events reach whoever subscribed to Event_published. Log lines from any
 * thread, including the robot port's reading thread, go through one lock into a file per day under
 * the Logs folder, and Catch_exception turns exceptions into such lines.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Threading;

namespace Server
{
    public static partial class Manager
    {
        /// <summary>
        /// Milliseconds to wait for each robot answer, passed as the timeout of the configuration
        /// and EEPROM string requests.
        /// </summary>
        public const int LONG_TIME_FOR_ROBOT_RESPONSE = 1000;
        /// <summary>
        /// Milliseconds; Check_network_connection casts it to int for the wait on the TCP connect.
        /// </summary>
        public const long MAX_FTP_CONNECTION_TIMEOUT = 1000;
        public const string LOG_FILES_FOLDER_PATH = @"C:\RenbeLio\Robotools\Project\Files\Logs\";

        public static readonly ManualResetEvent Client_up_pause_event = new ManualResetEvent(false);
        /// <summary>
        /// Starts signalled; Connect_robot and Add_telemetry_to_debug_rows set it again to wake the
        /// background loop.
        /// </summary>
        public static readonly ManualResetEvent Robot_background_thread_pause_event = new ManualResetEvent(true);
        /// <summary>
        /// Auto-reset, so each Set releases one waiter; Program.Main blocks on it before it
        /// returns.
        /// </summary>
        public static readonly AutoResetEvent Close_app_auto_reset_event = new AutoResetEvent(false);
        public static GlobalVariables.BackgroundThreadState Background_thread_state;

        public static GlobalVariables.ProjectType Project_type;
        public static bool Work_offline;
        public static bool Debug_show_raw_data_window;
        public static bool Debug_show_selection_window;
        public static bool Debug_show_graph_window;
        public static bool Enable_excel_file;
        public static string Remote_files_server_address;
        public static string Remote_sql_server_connection_string;
        public static string Robot_serial_port;
        /// <summary>
        /// Paths are built by appending names to this value, so it must end with a directory
        /// separator, as the fixture's value does.
        /// </summary>
        public static string Application_local_folder_path = AppContext.BaseDirectory;

        public static bool Network_connection;
        public static int Renew_communication_retry;
        public static bool Remote_files_server_connection;
        /// <summary>
        /// Remote file url to the local path it is downloaded to.
        /// </summary>
        public static readonly Dictionary<string, string> Remote_server_files_to_download =
            new Dictionary<string, string>();
        public static bool Remote_sql_server_connection;
        public static List<SqlTableToBackup> Remote_sql_server_tables_to_backup = new List<SqlTableToBackup>();
        public static bool Local_db_tamplates_exist;
        public static bool Stm_files_exist;
        /// <summary>
        /// Debug rows waiting for the Excel file: the time, then the readings in TelemetryIndex order.
        /// </summary>
        public static List<string[]> Debug_selection_data_to_save;

        public static readonly RobotInfo Robot_info = new RobotInfo();
        public static bool Robot_get_setting_enable;
        /// <summary>
        /// Filled by Get_robot_settings from the debug bitmap EEPROM parameter.
        /// </summary>
        public static uint robot_debug_bitmap;

        /// <summary>
        /// Raised with every event that the server publishes to its client.
        /// </summary>
        public static event Action<object> Event_published;

        /// <summary>
        /// Serializes appends, since log lines come from the robot port thread as well as other
        /// threads.
        /// </summary>
        private static readonly object log_file_lock = new object();

        /// <summary>
        /// Reads the settings, starts the background loop on its own thread, connects the robot
        /// when a serial port is named, then lets the loop run as the client is up.
        /// </summary>
        public static void Start(NameValueCollection settings)
        {
            // Enum.Parse and bool.Parse throw on a missing or unknown value, so a bad setting ends
            // Start before any thread is started.
            Project_type = Enum.Parse<GlobalVariables.ProjectType>(settings["Project_type"]);
            Work_offline = bool.Parse(settings["Work_offline"]);
            Debug_show_raw_data_window = bool.Parse(settings["Debug_show_raw_data_window"]);
            Debug_show_selection_window = bool.Parse(settings["Debug_show_selection_window"]);
            Debug_show_graph_window = bool.Parse(settings["Debug_show_graph_window"]);
            Enable_excel_file = bool.Parse(settings["Enable_excel_file"]);
            Remote_files_server_address = settings["Remote_files_server_address"];
            Remote_sql_server_connection_string = settings["Remote_sql_server_connection_string"];
            Robot_serial_port = settings["Robot_serial_port"];
            new Thread(Background_tasks_handler) { IsBackground = true, Name = "Background Thread" }.Start();
            // An empty port, as the test settings give, skips the robot.
            if (!string.IsNullOrEmpty(Robot_serial_port))
                Connect_robot(Robot_serial_port);
            Client_up_pause_event.Set();
        }

        public static void Publish(object server_event)
        {
            // With no subscribers the event is dropped.
            Event_published?.Invoke(server_event);
        }

        /// <summary>
        /// Appends a time-stamped line to the day's log file in the Logs folder.
        /// </summary>
        public static void Add_line_to_log_file(string title, string text)
        {
            lock (log_file_lock)
            {
                // Does nothing when the folder exists. The day's file is made on the first append,
                // e.g. a "yyyy-MM-dd.log" file holding "14:03:07.125 Robot Configuration - ...".
                Directory.CreateDirectory(LOG_FILES_FOLDER_PATH);
                File.AppendAllText(Path.Combine(LOG_FILES_FOLDER_PATH, DateTime.Now.ToString("yyyy-MM-dd") + ".log"),
                    DateTime.Now.ToString("HH:mm:ss.fff") + " " + title + " - " + text + Environment.NewLine);
            }
        }

        public static void Catch_exception(Exception exception, string method_name, int code = 0,
            string title = "Exception")
        {
            // For example, a TimeoutException with message "late" caught in Connect_robot logs
            // "Exception - Connect_robot (0) TimeoutException: late".
            Add_line_to_log_file(title, method_name + " (" + code + ") " + exception.GetType().Name + ": " +
                                        exception.Message);
        }
    }
}
