using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace Server.Tests
{
    /// <summary>
    /// Starts the static Manager once, as Program.Main does, in a fresh working folder with
    /// settings that point at this machine, and records every published event.
    /// </summary>
    public class ManagerFixture
    {
        public readonly string Folder = Directory.CreateTempSubdirectory("server_tests_").FullName;
        public readonly List<object> Events = new List<object>();

        public ManagerFixture()
        {
            Directory.SetCurrentDirectory(Folder);
            Manager.Application_local_folder_path = Folder + Path.DirectorySeparatorChar;
            Manager.Event_published += server_event =>
            {
                lock (Events)
                    Events.Add(server_event);
            };
            Manager.Start(new NameValueCollection
            {
                ["Project_type"] = "Robotools",
                ["Work_offline"] = "false",
                ["Debug_show_raw_data_window"] = "true",
                ["Debug_show_selection_window"] = "false",
                ["Debug_show_graph_window"] = "true",
                ["Enable_excel_file"] = "false",
                ["Remote_files_server_address"] = "http://127.0.0.1:9/",
                ["Remote_sql_server_connection_string"] = "Data Source=localhost;Initial Catalog=Robotools",
                ["Robot_serial_port"] = ""
            });
            Wait_until_idle();
        }

        public List<T> Events_of<T>()
        {
            lock (Events)
                return Events.OfType<T>().ToList();
        }

        public static string Log_text()
        {
            return File.ReadAllText(Path.Combine(Manager.LOG_FILES_FOLDER_PATH,
                DateTime.Now.ToString("yyyy-MM-dd") + ".log"));
        }

        /// <summary>
        /// Wakes the background loop and waits until it has signalled that it is idle and parked.
        /// </summary>
        public static void Run_loop_until_idle()
        {
            Manager.Close_app_auto_reset_event.Reset();
            Manager.Robot_background_thread_pause_event.Set();
            Wait_until_idle();
        }

        private static void Wait_until_idle()
        {
            Assert.True(Manager.Close_app_auto_reset_event.WaitOne(TimeSpan.FromSeconds(120)), "loop not idle");
            Assert.True(SpinWait.SpinUntil(() => !Manager.Robot_background_thread_pause_event.WaitOne(0), 5000));
        }
    }

    [CollectionDefinition("Manager")]
    public class ManagerCollection : ICollectionFixture<ManagerFixture>
    {
    }
}
