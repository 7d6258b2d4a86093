/*
 * Crawls a local TestSite directly with UrlProcessing, using site id 7, and checks every file that
 * was downloaded: its name, site id, MD5, type and extension-mismatch flag.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using Mole.Properties;
using Xunit;

namespace Mole.Tests
{
    public class ScanTests
    {
        [Fact]
        public void ScanListsEachDownloadedFileWithItsHashTypeAndMismatch()
        {
            string project = "test-" + Guid.NewGuid().ToString("N");
            using (TestSite site = new TestSite())
            {
                FileExtensions rules = new FileExtensions(Application.StartupPath + "\\" + Settings.Default.FileExtensionSettings);
                UrlProcessing up = new UrlProcessing(project, site.Url, 7, rules);
                // The assertions read the results right after Start returns, so the crawl finishes
                // before Start returns.
                up.Start();
                // The results are kept in memory, so the downloaded folder can be deleted before
                // they are checked.
                Directory.Delete(Path.Combine(Application.StartupPath, project), true);

                // The page plus the four files it links.
                Assert.Equal(new[] { "arch.zip", "fake.exe", "index.html", "pic.png", "tool.exe" }, up.FilesProcessed.Select(f => f.FileName).OrderBy(n => n));
                Assert.All(up.FilesProcessed, f => Assert.Equal(7u, f.SiteId));
                DirectoryList pic = up.FilesProcessed.Single(f => f.FileName == "pic.png");
                // The lowercase hex MD5 of the served bytes must equal the hash that is recorded.
                string md5 = string.Concat(MD5.Create().ComputeHash(TestSite.Png).Select(b => b.ToString("x2")));
                Assert.Equal(md5, pic.FileHashMD5);
                Assert.StartsWith("PNG image data", pic.FileType);
                Assert.False(pic.ExtMismatch);
                // fake.exe holds PNG bytes under .exe, so it is flagged, while tool.exe is a real
                // executable and is not.
                Assert.True(up.FilesProcessed.Single(f => f.FileName == "fake.exe").ExtMismatch);
                DirectoryList tool = up.FilesProcessed.Single(f => f.FileName == "tool.exe");
                Assert.StartsWith("PE32", tool.FileType);
                Assert.False(tool.ExtMismatch);
                Assert.Equal(site.Url, up.UrlProcessed.Url);
            }
        }
    }
}
