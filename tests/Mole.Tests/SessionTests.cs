/*
 * Saves a session to XML through a stream and loads it back, checking the project name, the
 * targets, the finished site and one file with its malware fields.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace Mole.Tests
{
    public class SessionTests
    {
        [Fact]
        public void SaveThenLoadKeepsProjectTargetsSitesAndFiles()
        {
            UrlSession session = new UrlSession();
            session.SetUrlSession("saved", "http://a.test/\r\nhttp://b.test/");
            DateTime scanTime = new DateTime(2026, 12, 14, 10, 30, 0);
            // The UrlComplete entry: site id, a flag, URL, scan time and directory.
            session.UrlComplete.Add(new UrlProcessed(1, false, "http://a.test/", scanTime, "dir-a"));
            // Arguments in order: site id, site URL, name, extension, path, type, size, MD5, a
            // flag, malware, detected by and malware name.
            session.DirectoryListAll.Add(new DirectoryList(1, "http://a.test/", "tool.exe", ".exe", "dir-a/tool.exe",
                "PE32 executable", 11776, "e6fff531cbda6", false, true, "VirusTotal", "(MD5 Match) - 50%"));
            string path = Path.GetTempFileName();
            try
            {
                session.SaveXml(File.Create(path));
                // LoadXml is static and builds a new session from the stream.
                UrlSession loaded = UrlSession.LoadXml(File.OpenRead(path));

                Assert.Equal("saved", loaded.ProjectName);
                Assert.Equal(new[] { "http://a.test/", "http://b.test/" }, loaded.UrlTargets);
                UrlProcessed site = loaded.UrlComplete.Single();
                // Both sides are object arrays of boxed values, so the expected ones need the
                // right types, such as 1u for the site id.
                Assert.Equal(new object[] { 1u, "http://a.test/", scanTime, "dir-a" }, new object[] { site.SiteId, site.Url, site.ScanTime, site.Directory });
                DirectoryList file = loaded.DirectoryListAll.Single();
                // The size is compared as 11776L.
                Assert.Equal(new object[] { 1u, "tool.exe", ".exe", "PE32 executable", 11776L, "e6fff531cbda6", true, "(MD5 Match) - 50%" },
                    new object[] { file.SiteId, file.FileName, file.FileExt, file.FileType, file.FileSize, file.FileHashMD5, file.Malware, file.MalwareName });
            }
            finally
            {
                // The temporary file is removed even if an assertion fails.
                File.Delete(path);
            }
        }
    }
}
