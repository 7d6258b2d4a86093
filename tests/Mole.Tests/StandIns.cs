/*
 * Starts a VirusTotal server and an aiosmtpd mail server on fixed local ports and shares them with
 * every test of the "StandIns" collection. xUnit creates the fixture once for the collection and
 * disposes it afterwards. Start does not return until each port accepts a connection. Dispose
 * stops both processes and deletes the Maildir that the mail server fills.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace Mole.Tests
{
    /// <summary>
    /// Starts the VirusTotal stand-in and Debian's aiosmtpd on the ports of the tests' App.config.
    /// </summary>
    public sealed class StandIns : IDisposable
    {
        public const int VirusTotalPort = 18086;
        public const int SmtpPort = 12525;
        /// <summary>
        /// A unique folder per run, in which the Mailbox handler stores each mail it receives.
        /// </summary>
        public readonly string Maildir = Path.Combine(Path.GetTempPath(), "mole-maildir-" + Guid.NewGuid().ToString("N"));
        private readonly Process _virusTotal;
        private readonly Process _smtp;

        public StandIns()
        {
            _virusTotal = Start("python3", "virustotal.py " + VirusTotalPort, VirusTotalPort);
            _smtp = Start("/usr/bin/python3", "-m aiosmtpd -n -l 127.0.0.1:" + SmtpPort + " -c aiosmtpd.handlers.Mailbox " + Maildir, SmtpPort);
        }

        private static Process Start(string program, string arguments, int port)
        {
            Process process = Process.Start(new ProcessStartInfo(program, arguments) { UseShellExecute = false });
            // The port is tried up to 100 times, 100 ms apart, about 10 seconds in all, before
            // startup is reported as failed.
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    new TcpClient("127.0.0.1", port).Close();
                    return process;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            throw new InvalidOperationException(program + " " + arguments + " did not start");
        }

        public void Dispose()
        {
            _virusTotal.Kill();
            _smtp.Kill();
            // The test waits for the mail server to exit before deleting the folder it writes to.
            _smtp.WaitForExit();
            Directory.Delete(Maildir, true);
        }
    }

    /// <summary>
    /// Ties the collection name used by ScanWindowTests to the fixture.
    /// </summary>
    [CollectionDefinition("StandIns")]
    public class StandInsCollection : ICollectionFixture<StandIns>
    {
    }
}
