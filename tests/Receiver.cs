using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace R20.Tests
{
    /// <summary>
    /// Runs stubs/receiver.py at the test configuration's PortName and collects the lines it
    /// prints, one per frame the form sends.
    /// </summary>
    public sealed class Receiver : IDisposable
    {
        private readonly Process process;
        private readonly List<string> lines = new List<string>();

        public Receiver()
        {
            string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/receiver.py");
            string port = Path.GetFullPath(ConfigurationManager.AppSettings["PortName"]);
            process = Process.Start(new ProcessStartInfo("python3", "\"" + script + "\" \"" + port + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            process.OutputDataReceived += (sender, e) => { if (e.Data != null) lock (lines) lines.Add(e.Data); };
            process.BeginOutputReadLine();
            WaitFor(1);
        }

        public int Count { get { lock (lines) return lines.Count; } }

        /// <summary>The lines printed since mark, once there are at least count of them.</summary>
        public List<string> WaitFor(int count, int mark = 0)
        {
            Pump(() => Count >= mark + count, 5000);
            lock (lines) return lines.GetRange(mark, lines.Count - mark);
        }

        /// <summary>Lets the form's events and timers run until done is true or the time is up.</summary>
        public static void Pump(Func<bool> done, int milliseconds)
        {
            var watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
        }
    }
}
