using System;
using System.Configuration;

namespace Server
{
    public static class Program
    {
        /// <summary>
        /// Starts the server with the settings of App.config; this console is its client and
        /// prints one line per published event. A line entered, or the end of the input, closes
        /// the program once the background loop is idle.
        /// </summary>
        public static void Main()
        {
            Manager.Event_published += Console.WriteLine;
            Manager.Start(ConfigurationManager.AppSettings);
            Console.ReadLine();
            Manager.Close_app_auto_reset_event.WaitOne();
        }
    }
}
