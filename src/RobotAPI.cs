using System;
using System.Collections.Concurrent;
using System.IO.Ports;
using System.Threading;

namespace Server
{
    /// <summary>
    /// The link to a robot over a serial port: one message a line, fields separated by commas. A
    /// request is answered by a line of the same fields followed by the value; a line that starts
    /// with "T," is telemetry, the readings in TelemetryIndex order, which the robot sends by
    /// itself.
    /// </summary>
    public class RobotAPI
    {
        private SerialPort serial_port;
        private readonly BlockingCollection<string> answers = new BlockingCollection<string>();

        /// <summary>
        /// Raised on the port's reading thread with the readings of each telemetry line.
        /// </summary>
        public event Action<string[]> Telemetry_received;

        public string[] Last_telemetry { get; private set; }

        public void Open(string port_name)
        {
            serial_port = new SerialPort(port_name, 115200) { NewLine = "\n" };
            serial_port.Open();
            new Thread(Read_lines) { IsBackground = true, Name = "Robot Port" }.Start();
        }

        /// <summary>
        /// Sends a request and waits up to the timeout in milliseconds for its answer; returns the
        /// answer's value, or null when none came.
        /// </summary>
        public string Send_request(int timeout, params int[] fields)
        {
            var request = string.Join(",", fields);
            while (answers.TryTake(out _))
            {
            }
            serial_port.WriteLine(request);
            var deadline = DateTime.Now.AddMilliseconds(timeout);
            while (answers.TryTake(out var answer, Math.Max(0, (int) (deadline - DateTime.Now).TotalMilliseconds)))
                if (answer.StartsWith(request + ","))
                    return answer.Substring(request.Length + 1);
            return null;
        }

        private void Read_lines()
        {
            try
            {
                while (true)
                {
                    var line = serial_port.ReadLine().Trim();
                    if (line.StartsWith("T,"))
                    {
                        Last_telemetry = line.Substring(2).Split(',');
                        Telemetry_received?.Invoke(Last_telemetry);
                    }
                    else
                        answers.Add(line);
                }
            }
            catch (Exception exception)
            {
                Manager.Catch_exception(exception, "Read_lines", 0, "Robot Port");
            }
        }
    }
}
