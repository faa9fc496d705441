using System;
using System.Configuration;
using System.Linq;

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
            Manager.Event_published += server_event => Console.WriteLine(server_event.GetType().Name + ": " +
                string.Join(", ", server_event.GetType().GetProperties()
                    .Select(property => property.Name + " = " + property.GetValue(server_event))));
            Manager.Start(ConfigurationManager.AppSettings);
            Console.ReadLine();
            Manager.Close_app_auto_reset_event.WaitOne();
        }
    }
}
