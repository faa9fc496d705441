using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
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
            Make_zip("Local DB Tamplate");
            Make_zip("STM Software Programmer");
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

        /// <summary>
        /// Writes the zip file of that name into the program's folder, holding a folder of the
        /// same name with one file.
        /// </summary>
        public void Make_zip(string name)
        {
            var source = Directory.CreateTempSubdirectory().FullName;
            Directory.CreateDirectory(Path.Combine(source, name));
            File.WriteAllText(Path.Combine(source, name, "file.txt"), name);
            ZipFile.CreateFromDirectory(source, Path.Combine(Folder, name + ".zip"));
        }

        /// <summary>
        /// Starts a server program that listens on a free loopback port, given as {0} in its
        /// arguments, and waits until the port answers.
        /// </summary>
        public static Process Start_server(string file_name, string arguments, out int port)
        {
            var free_port = new TcpListener(IPAddress.Loopback, 0);
            free_port.Start();
            port = ((IPEndPoint) free_port.LocalEndpoint).Port;
            free_port.Stop();
            var process = Process.Start(file_name, string.Format(arguments, port));
            var server_port = port;
            Assert.True(SpinWait.SpinUntil(() =>
            {
                try
                {
                    using (new TcpClient("127.0.0.1", server_port))
                        return true;
                }
                catch (SocketException)
                {
                    return false;
                }
            }, 10000), file_name + " did not start");
            return process;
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

        public void Wait_for_event<T>(Func<T, bool> condition)
        {
            Assert.True(SpinWait.SpinUntil(() => Events_of<T>().Any(condition), 60000), "no such " + typeof(T).Name);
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
