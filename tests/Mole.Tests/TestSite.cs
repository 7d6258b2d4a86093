/*
 * Serves a temporary folder over HTTP on a free loopback port. The constructor writes the page and
 * the four files, takes a port from the system, starts an HttpListener on it and hands requests to
 * a background thread. Serve maps each path to a file in the folder, with an empty path giving
 * index.html, and answers 404 for names that are missing. Dispose closes the listener, which ends
 * the serving loop, and then deletes the folder.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Mole.Tests
{
    /// <summary>
    /// Serves a folder on 127.0.0.1 for the scans of the tests: an HTML page linking an image, an
    /// executable, a zip and a PNG saved as .exe.
    /// </summary>
    public sealed class TestSite : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        public string Folder { get; }
        public string Url { get; }

        public TestSite()
        {
            Folder = Path.Combine(Path.GetTempPath(), "mole-site-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            File.WriteAllText(Path.Combine(Folder, "index.html"),
                "<html><body><img src=\"pic.png\"><a href=\"tool.exe\">tool</a><a href=\"arch.zip\">zip</a><a href=\"fake.exe\">fake</a></body></html>");
            File.WriteAllBytes(Path.Combine(Folder, "pic.png"), Png);
            // The same PNG bytes under .exe make the extension mismatch that the scans detect.
            File.WriteAllBytes(Path.Combine(Folder, "fake.exe"), Png);
            // tool.exe is a copy of an executable in the test output folder.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TalteTec.exe"), Path.Combine(Folder, "tool.exe"));
            // A zip holding one small text entry.
            using (var zip = new Ionic.Zip.ZipFile())
            {
                zip.AddEntry("a.txt", "hello");
                zip.Save(Path.Combine(Folder, "arch.zip"));
            }

            // Port 0 lets the system choose a free port, which is then released for the
            // HttpListener; another process could take it in between.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = "http://127.0.0.1:" + port + "/";
            _listener.Prefixes.Add(Url);
            _listener.Start();
            // A background thread does not keep the process alive.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        /// <summary>A 1x1 PNG.</summary>
        public static readonly byte[] Png = Convert.FromBase64String(
            "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8z8DwHwAFBQIAX8jx0gAAAABJRU5ErkJggg==");

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                // Closing the listener makes GetContext throw, which ends the loop.
                try { context = _listener.GetContext(); }
                catch { return; }
                string name = context.Request.Url.AbsolutePath.TrimStart('/');
                // The root path maps to index.html.
                string path = Path.Combine(Folder, name.Length == 0 ? "index.html" : name);
                if (File.Exists(path))
                {
                    byte[] body = File.ReadAllBytes(path);
                    // Only .html files are sent as text/html; all other files go as octet-stream.
                    context.Response.ContentType = path.EndsWith(".html") ? "text/html" : "application/octet-stream";
                    context.Response.OutputStream.Write(body, 0, body.Length);
                }
                else
                {
                    context.Response.StatusCode = 404;
                }
                // Closing the response sends it, including the 404.
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            _listener.Close();
            Directory.Delete(Folder, true);
        }
    }
}
