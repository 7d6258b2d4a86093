using System;
using System.Diagnostics;

namespace TalteTec.Execute
{
    /// <summary>
    /// Starts outside programs, through the shell or directly with a time limit.
    /// </summary>
    public class Execute : IDisposable
    {
        private Process _process;

        /// <summary>
        /// Starts a program through the shell; with empty arguments the file opens with its
        /// associated program.
        /// </summary>
        public void Run(string file, string arguments, WindowStyle style)
        {
            ProcessStartInfo info = new ProcessStartInfo(file, arguments);
            info.UseShellExecute = true;
            info.WindowStyle = ToProcessWindowStyle(style);
            _process = Process.Start(info);
        }

        /// <summary>
        /// Runs a program without the shell in the working folder, waits at most milliseconds for
        /// it and ends it if it still runs.
        /// </summary>
        public void RunWithTimer(string file, string arguments, string workingFolder, WindowStyle style, double milliseconds)
        {
            ProcessStartInfo info = new ProcessStartInfo(file, arguments);
            info.UseShellExecute = false;
            info.CreateNoWindow = style == WindowStyle.Hidden;
            info.WindowStyle = ToProcessWindowStyle(style);
            info.WorkingDirectory = workingFolder;
            _process = Process.Start(info);
            if (!_process.WaitForExit((int)milliseconds))
            {
                _process.Kill();
                _process.WaitForExit();
            }
        }

        private static ProcessWindowStyle ToProcessWindowStyle(WindowStyle style)
        {
            return (ProcessWindowStyle)Enum.Parse(typeof(ProcessWindowStyle), style.ToString());
        }

        public void Dispose()
        {
            if (_process != null)
            {
                _process.Dispose();
                _process = null;
            }
        }
    }
}
