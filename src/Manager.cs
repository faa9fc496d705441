/*
 * Runs one endless background worker for the Manager class. It first waits for the client-up
 * signal, then does one-time startup work: logging, the debug window configuration, a network
 * check, remote and local file checks, and old log cleanup. After that it loops, handling at most
 * one pending job per pass in a fixed priority order: robot configuration or settings, network
 * retries, single-file downloads, zip extraction, SQL table backup to a local database, and Excel
 * debug rows. Each pass stores its job in Background_thread_state; any state other than Finish
 * re-sets the pause event so the next pass starts at once. When nothing is pending, the state
 * becomes Finish, the close event is set, and the loop waits until another thread signals it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.Net.Sockets;
using System.Threading;
using Server.Events;

namespace Server
{
    public static partial class Manager
    {
        /// <summary>
        /// As an async void method, it returns to its caller at the first await that does not
        /// complete synchronously, and the rest of the loop runs as a continuation. The WaitOne and
        /// Thread.Sleep calls then block whichever thread runs that continuation.
        /// </summary>
        private static async void Background_tasks_handler()
        {
            // None of the startup steps run until another thread sets Client_up_pause_event.
            Client_up_pause_event.WaitOne(Timeout.Infinite);
            Add_line_to_log_file("Client Up", "Project type - " + Project_type);
            Publish(new DebugWindowConfigurationEvent(Debug_show_raw_data_window,
                Debug_show_selection_window, Debug_show_graph_window, Enable_excel_file));
            Check_network_connection();
            // A 300 ms pause separates the network check from the check for new remote files.
            Thread.Sleep(300);
            Check_for_new_files_to_download(Project_type);
            Check_for_local_files();
            // The temp folder is pruned with an argument of 1 and the project log folder with 7.
            Delete_old_log_file(Application_local_folder_path + "Temp\\", 1);
            Delete_old_log_file(@"C:\RenbeLio\Robotools\Project\Files\Logs\", 7);

            while (true)
            {
                try
                {
                    // Blocks here after an idle pass; the loop resumes only when another thread
                    // sets this event. It is reset before the jobs are checked, so a signal set
                    // during the pass is kept for the next one.
                    Robot_background_thread_pause_event.WaitOne(Timeout.Infinite);
                    Robot_background_thread_pause_event.Reset();
                    Background_thread_state = GlobalVariables.BackgroundThreadState.Start;
                    // The branches form a priority chain, so only the first matching job runs in a
                    // pass. If the configuration search keeps failing while the robot is
                    // connected, the flag stays false and this branch wins every following pass.
                    if (Robot_info.Is_connected && !Robot_info.Robot_configuration_recived)
                    {
                        Background_thread_state = GlobalVariables.BackgroundThreadState.Search_robot_configuration;
                        Robot_info.Robot_configuration_recived = Find_robot_configuration();
                        if (!Robot_info.Robot_configuration_recived)
                            Add_line_to_log_file("Search Robot Configuration",
                                "Robot_type - " + Robot_info.Robot_type + ", Mainboard version - " +
                                Robot_info.Mainboard_version);
                    }
                    else if (Robot_get_setting_enable)
                    {
                        Background_thread_state = GlobalVariables.BackgroundThreadState.Get_settings;
                        // After the settings read, the debug bitmap value is published under the
                        // parameter id, which is found by looking up the enum member name.
                        Get_robot_settings(200, LONG_TIME_FOR_ROBOT_RESPONSE);
                        Publish(
                            new EepromParameterResponseEvent(
                                (short)
                                Get_index_of_enum_value("EepromParameterId", "API_EEPROM_PARAM_ID_DEBUG_MISC_BITMAP"),
                                (int) robot_debug_bitmap, "API_EEPROM_PARAM_ID_DEBUG_MISC_BITMAP"));
                    }
                    else if (!Network_connection && Renew_communication_retry < 3)
                    {
                        Background_thread_state = GlobalVariables.BackgroundThreadState.Renew_network_connection;
                        Add_line_to_log_file("Renew Network Connection",
                            "network state - " + Network_connection + ", communication retry - " +
                            Renew_communication_retry);
                        Check_network_connection();
                        Renew_communication_retry++;
                        Thread.Sleep((int) MAX_FTP_CONNECTION_TIMEOUT);
                    }
                    else if (Remote_files_server_connection && Remote_server_files_to_download.Count() > 0)
                    {
                        Background_thread_state = GlobalVariables.BackgroundThreadState.Download_files;
                        // Reports the number of downloads still pending, the current file
                        // included.
                        Publish(new ServerPropertiesEvent(GlobalVariables.Tests_type_table,
                            GlobalVariables.Software_version_table, null, null, Work_offline, true,
                            Remote_server_files_to_download.Count));
                        try
                        {
                            // Any existing local copy has its attributes set to Normal, clearing
                            // read-only, and is deleted before downloading again.
                            if (File.Exists(Remote_server_files_to_download.Values.First()))
                            {
                                File.SetAttributes(Remote_server_files_to_download.Values.First(),
                                    FileAttributes.Normal);
                                File.Delete(Remote_server_files_to_download.Values.First());
                            }
                            await File_download_http(Remote_server_files_to_download.Keys.First(),
                                Remote_server_files_to_download.Values.First());
                            // The entry is removed only after the download completes. On failure
                            // it stays first and is tried again on the next pass, because the
                            // state remains Download_files.
                            Remote_server_files_to_download.Remove(Remote_server_files_to_download.Keys.First());
                        }
                        catch (Exception e1)
                        {
                            Publish(new ServerPropertiesEvent(GlobalVariables.Tests_type_table,
                                GlobalVariables.Software_version_table, "HTTP files download Failed", Network_connection,
                                Work_offline));
                            Catch_exception(e1, "Background_tasks_handler");
                        }
                    }
                    else if (!Local_db_tamplates_exist)
                    {
                        Background_thread_state = GlobalVariables.BackgroundThreadState.Download_files_tamlates;
                        // A failed extract is logged and the flag stays false, so the extract is
                        // tried again on the next pass.
                        Thread.Sleep(LONG_TIME_FOR_ROBOT_RESPONSE);
                        // A failed extract is logged and the flag stays false, so it is retried
                        // on every pass after the pause.
                        try
                        {
                            Extract_zip_file(Application_local_folder_path + "Local DB Tamplate.zip",
                                Application_local_folder_path + "Local DB\\");
                            Local_db_tamplates_exist = true;
                        }
                        catch (Exception e1)
                        {
                            Catch_exception(e1, "Background_tasks_handler");
                        }
                    }
                    else if (Remote_sql_server_connection && Remote_sql_server_tables_to_backup.Count() > 0 &&
                             Project_type == GlobalVariables.ProjectType.Robotools)
                    {
                        // The close event stays unset from here until the idle branch sets it
                        // again.
                        Close_app_auto_reset_event.Reset();
                        Background_thread_state = GlobalVariables.BackgroundThreadState.Download_loacl_db;
                        var access_device = new API.AccessOleDbAPI
                        {
                            Database_path = @"C:\RenbeLio\Robotools\Project\Files\Local DB",
                            Database_initial_catalog = Remote_sql_server_tables_to_backup.First().Database_initial_catalog,
                            Database_username = "RoboTools",
                            Database_password = "<DB_PASSWORD>"
                        };
                        var local_db_last_update_date =
                            access_device.Get_last_updated_date_time(
                                Remote_sql_server_tables_to_backup.First().Table_name);
                        // The table is copied only when the local last-update time is older than
                        // the remote Last_modify. For example, local 01/03 10:00 against remote
                        // 05/03 09:00 copies, while equal times skip the copy.
                        if (local_db_last_update_date < Remote_sql_server_tables_to_backup.First().Last_modify)
                        {
                            Add_line_to_log_file("Local Db Test",
                                "Table name - " + Remote_sql_server_tables_to_backup.First().Table_name +
                                ", local db last update - " + local_db_last_update_date + ", remote db last update - " +
                                Remote_sql_server_tables_to_backup.First().Last_modify);
                            Publish(new ServerPropertiesEvent(GlobalVariables.Tests_type_table,
                                GlobalVariables.Software_version_table, null, null, Work_offline, true,
                                Remote_sql_server_tables_to_backup.Count, null, true));
                            var external_sql_table = Remote_sql_server_tables_to_backup.First().Table;
                            // Adds a "last update date" column stamped with the current local time
                            // in dd/MM/yyyy HH:mm:ss, e.g. 05/03/2024 14:07:09. If the backup throws,
                            // the outer catch logs the error and the same first table, which already
                            // has the column, is retried on the next pass.
                            if (!external_sql_table.Columns.Contains("last update date"))
                                external_sql_table.Columns.Add("last update date");
                            foreach (DataRow dr in Remote_sql_server_tables_to_backup.First().Table.Rows)
                                dr["last update date"] = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss");
                            access_device.Backup_sql_table_to_mdb_files(external_sql_table,
                                Remote_sql_server_tables_to_backup.First().Table_name, true);
                        }
                        // The first table is removed whether or not it was copied. An exception
                        // thrown earlier skips this line, so the same table is checked again on
                        // the next pass.
                        Remote_sql_server_tables_to_backup.Remove(Remote_sql_server_tables_to_backup.First());
                    }
                    else if (!Stm_files_exist)
                    {
                        // The STM programmer archive is unpacked into C:\RenbeLio\. A failure logs
                        // the still-false flag and retries on the next pass.
                        Background_thread_state = GlobalVariables.BackgroundThreadState.Download_stm_files;
                        Thread.Sleep(LONG_TIME_FOR_ROBOT_RESPONSE);
                        try
                        {
                            Extract_zip_file(Application_local_folder_path + "STM Software Programmer.zip",
                                @"C:\RenbeLio\");
                            Stm_files_exist = true;
                            Add_line_to_log_file("Check For STM Files", "State - " + Stm_files_exist);
                        }
                        catch (Exception)
                        {
                            Add_line_to_log_file("Check For STM Files", "State - " + Stm_files_exist);
                        }
                    }
                    else if (Enable_excel_file && Debug_selection_data_to_save != null &&
                             Debug_selection_data_to_save.Count() > 0)
                    {
                        Background_thread_state = GlobalVariables.BackgroundThreadState.Save_debug_param;
                        Add_debug_row_to_excel(Debug_selection_data_to_save.First());
                        Debug_selection_data_to_save.Remove(Debug_selection_data_to_save.First());
                    }
                    else
                    {
                        // Idle: signal that closing is allowed and report zero pending downloads;
                        // the loop then pauses until the pause event is set again.
                        Background_thread_state = GlobalVariables.BackgroundThreadState.Finish;
                        Close_app_auto_reset_event.Set();
                        Publish(new ServerPropertiesEvent(GlobalVariables.Tests_type_table,
                            GlobalVariables.Software_version_table, string.Empty, Network_connection, Work_offline,
                            false, 0));
                    }
                    // The state is logged on every pass that does not throw, Finish included.
                    Add_line_to_log_file("Background Thread State", Background_thread_state.ToString());
                }
                catch (Exception exception)
                {
                    // Catching here keeps the loop alive. The state keeps whatever value the
                    // branch had set before the throw, or Start if no branch was entered.
                    Catch_exception(exception, "Background_tasks_handler", 2123, "Background Thread");
                }
                // Unless the pass ended idle, the pause event is set again, so the next WaitOne
                // returns at once and the next pending job runs without outside signaling.
                if (Background_thread_state != GlobalVariables.BackgroundThreadState.Finish)
                    Robot_background_thread_pause_event.Set();

            }
            // ReSharper disable once FunctionNeverReturns
        }
    }
}
