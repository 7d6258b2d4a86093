/*
 * Checks the scan window of the main window through its toolbar and menus. xUnit builds a new
 * instance for each test, so the constructor gives every test its own local site, main window,
 * project folder and temporary folder. It then docks a scan of two targets and pumps messages
 * until the scan completes. The VirusTotal and mail servers come from the shared StandIns fixture.
 * Dispose reloads the settings so that values a test changes, such as keys, passwords and program
 * paths, do not carry into the next test. Tests change the session's file list directly and answer
 * dialogs through Gui.FileName.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ionic.Zip;
using TalteTec.Hash;
using Mole.Properties;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace Mole.Tests
{
    /// <summary>
    /// Each test scans two sites of a local server in a scan window of the main window, then uses
    /// the window's menus as a user would.
    /// </summary>
    [Collection("StandIns")]
    public class ScanWindowTests : IDisposable
    {
        /// <summary>
        /// One instance is shared by all tests of the collection; only its Maildir is used here.
        /// </summary>
        private readonly StandIns _standIns;
        private readonly TestSite _site = new TestSite();
        private readonly FrmMain _main = new FrmMain();
        /// <summary>
        /// The scan writes its downloads to a folder of this name under the startup path, and
        /// Dispose deletes it.
        /// </summary>
        private readonly string _project = "test-" + Guid.NewGuid().ToString("N");
        /// <summary>
        /// Holds the recorder scripts, the saved CSV, text and zip files, and the executables added
        /// by AddExecutable.
        /// </summary>
        private readonly string _temp = Path.Combine(Path.GetTempPath(), "mole-out-" + Guid.NewGuid().ToString("N"));
        private readonly UrlSession _session = new UrlSession();
        private readonly FrmSiteScan _scan;
        private readonly DockPanel _panel;

        public ScanWindowTests(StandIns standIns)
        {
            _standIns = standIns;
            Directory.CreateDirectory(_temp);
            _main.Show();
            _panel = _main.Controls.OfType<DockPanel>().Single();
            _session.SetUrlSession(_project, _site.Url + "\n" + _site.Url + "index.html");
            // The scan is given the main window's panel, so windows it opens, such as the pictures
            // view, dock there too.
            _scan = new FrmSiteScan(_session) { _dockPanelMain = _panel };
            _scan.Show(_panel);
            Gui.Messages.Clear();
            // Messages are cleared before StartScan so that only this scan's "Scan Complete" ends
            // the wait.
            _scan.StartScan();
            Assert.True(Gui.PumpUntil(() => Gui.Messages.Contains("Scan Complete")));
        }

        public void Dispose()
        {
            // Reload drops the in-memory setting changes made by a test.
            Settings.Default.Reload();
            _main.Close();
            _site.Dispose();
            Directory.Delete(Path.Combine(Application.StartupPath, _project), true);
            Directory.Delete(_temp, true);
        }

        /// <summary>
        /// Sorts the names so the checks do not depend on the order of the grid's rows.
        /// </summary>
        private string[] BottomNames()
        {
            return Gui.Find<DataGridView>(_scan, "dataGridView2").Rows.Cast<DataGridViewRow>()
                .Select(r => (string)r.Cells["FileName"].Value).OrderBy(n => n).ToArray();
        }

        [Fact]
        public void ClickedSiteShowsItsFilesAndTheViewMenuFiltersAllSitesByTheRules()
        {
            DataGridView sites = Gui.Find<DataGridView>(_scan, "dataGridView1");
            Assert.Equal(2, sites.Rows.Count);
            // Selecting the second site, index.html, loads its files with SiteId 2.
            sites.CurrentCell = sites.Rows[1].Cells[1];
            Assert.All(_session.DirectoryListUrl, f => Assert.Equal(2u, f.SiteId));
            Assert.Equal(new[] { "arch.zip", "fake.exe", "index.html", "pic.png", "tool.exe" }, BottomNames());

            // The view filters cover both sites, and both serve the same page, so each name
            // appears twice. Executables keep only tool.exe, while pictures include fake.exe
            // because its content is PNG.
            Gui.Click(_scan, "executablesToolStripMenuItem");
            Assert.Equal(new[] { "tool.exe", "tool.exe" }, BottomNames());
            Gui.Click(_scan, "picturesToolStripMenuItem");
            Assert.Equal(new[] { "fake.exe", "fake.exe", "pic.png", "pic.png" }, BottomNames());
            Gui.Click(_scan, "toolStripMenuItem1");
            Assert.Equal(new[] { "arch.zip", "arch.zip" }, BottomNames());
            Gui.Click(_scan, "filesToolStripMenuItem");
            // All files of both sites: five each, ten in all.
            Assert.Equal(10, BottomNames().Length);
        }

        [Fact]
        public void PicturesViewShowsEveryImageOfAllSitesThatLoads()
        {
            DirectoryList page = _session.DirectoryListAll.First(f => f.FileName == "index.html");
            // broken.jpg is described as JPEG but points at the page's HTML file, so it cannot
            // load as an image.
            _session.DirectoryListAll.Add(new DirectoryList(1, page.SiteUrl, "broken.jpg", ".jpg", page.FilePath, "JPEG image data", 1, "", false, false, "", ""));

            Gui.Click(_scan, "picturesViewToolStripMenuItem");

            FrmPicturesView view = _panel.Contents.OfType<FrmPicturesView>().Single();
            ListView pictures = Gui.Find<ListView>(view, "lvPictures");
            // broken.jpg is absent; fake.exe shows because its bytes are PNG.
            Assert.Equal(new[] { "fake.exe", "fake.exe", "pic.png", "pic.png" }, pictures.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(n => n));
        }

        /// <summary>A program on PATH that writes the arguments it was started with to a file.</summary>
        private string Recorder(string name)
        {
            // The script writes its arguments to "<path>.args", and _temp is put first on PATH so
            // that a program started by this name finds the script.
            string path = Path.Combine(_temp, name);
            File.WriteAllText(path, "#!/bin/sh\necho \"$@\" > \"$0.args\"\n");
            Process.Start("chmod", "+x " + path).WaitForExit();
            Environment.SetEnvironmentVariable("PATH", _temp + ":" + Environment.GetEnvironmentVariable("PATH"));
            return path;
        }

        [Fact]
        public void OpenFolderWithNoSiteSelectedStartsNothing()
        {
            // With no site selected, the Open Folder click must not throw.
            Gui.Find<DataGridView>(_scan, "dataGridView1").ClearSelection();

            Assert.Null(Record.Exception(() => Gui.Click(_scan, "toolStripButton2")));
        }

        [Fact]
        public void OpenInBrowserStartsIexploreWithTheSelectedSiteAfterTheWarning()
        {
            string iexplore = Recorder("iexplore");
            DataGridView sites = Gui.Find<DataGridView>(_scan, "dataGridView1");
            // The second site is selected, so the browser gets the index.html URL.
            sites.CurrentCell = sites.Rows[1].Cells[1];

            Gui.Click(_scan, "toolStripButton1");

            // Gui answers the warning box OK and keeps its text.
            Assert.Contains("Are you sure you really want to do this? You might get pwnd!", Gui.Messages);
            // The program starts in its own process, so the test polls for its output file for up
            // to 10 seconds.
            Assert.True(Gui.PumpUntil(() => File.Exists(iexplore + ".args"), 10000));
            Assert.Equal(_site.Url + "index.html", File.ReadAllText(iexplore + ".args").Trim());
        }

        [Fact]
        public void OpenOnAFileStartsTheFileOpenProgramWithItsPath()
        {
            Settings.Default.FILEOPEN = Recorder("editor");
            DataGridView files = Gui.Find<DataGridView>(_scan, "dataGridView2");
            // _openRow is the row the context menu acts on; it is set here as a right-click would
            // set it.
            _scan._openRow = files.Rows[0];

            // Answering closes any box the click shows.
            Gui.Answering(files.ContextMenuStrip.Items["openToolStripMenuItem"].PerformClick);

            Assert.True(Gui.PumpUntil(() => File.Exists(Settings.Default.FILEOPEN + ".args"), 10000));
            Assert.Equal((string)files.Rows[0].Cells["FilePath"].Value, File.ReadAllText(Settings.Default.FILEOPEN + ".args").Trim());
        }

        [Fact]
        public void SavesWriteTheTopViewTheBottomViewAndItsUrls()
        {
            // Each answered dialog clears Gui.FileName, so it is set before every save.
            Gui.FileName = Path.Combine(_temp, "top.csv");
            Gui.Click(_scan, "topViewCSVToolStripMenuItem");
            string[] top = File.ReadAllLines(Path.Combine(_temp, "top.csv"));
            Assert.Equal("SiteID,URL,Directory,ScanTime", top[0]);
            // A header plus one row for each of the two sites.
            Assert.Equal(3, top.Length);
            Assert.StartsWith("2," + _site.Url + "index.html,", top[2]);

            Gui.FileName = Path.Combine(_temp, "bottom.csv");
            Gui.Click(_scan, "bottomViewCSVToolStripMenuItem");
            string[] bottom = File.ReadAllLines(Path.Combine(_temp, "bottom.csv"));
            // A header plus the five files shown in the bottom grid.
            Assert.Equal(6, bottom.Length);
            string tool = bottom.Single(l => l.Contains(",tool.exe,"));
            // Twelve columns: the commas of the file type became semicolons.
            Assert.Equal(12, tool.Split(',').Length);
            Assert.Contains(",PE32 executable (console) Intel 80386 Mono/.Net assembly; for MS Windows", tool);

            Gui.FileName = Path.Combine(_temp, "urls.txt");
            Gui.Click(_scan, "bottomUrlOnlyTXTToolStripMenuItem");
            // One line for each bottom row, each holding the site's root URL.
            Assert.Equal(Enumerable.Repeat(_site.Url, 5), File.ReadAllLines(Path.Combine(_temp, "urls.txt")));
        }

        [Fact]
        public void ExecutablesZipHoldsAllOrOnlyTheMalwareWithThePassword()
        {
            // The password set here must appear in the message and open the zip.
            Settings.Default.ZIP_Password = "secret";
            string all = Path.Combine(_temp, "all.zip");
            Gui.FileName = all;
            Gui.Click(_scan, "executablesALLToolStripMenuItem");
            Assert.Contains("File Saved - password is \"secret\"", Gui.Messages);
            using (ZipFile zip = ZipFile.Read(all))
            {
                // A single entry: fake.exe, a PNG under .exe, is not included.
                ZipEntry entry = zip.Single();
                Assert.Equal("tool.exe", entry.FileName);
                Assert.Equal(EncryptionAlgorithm.WinZipAes256, entry.Encryption);
                Assert.Throws<BadPasswordException>(() => entry.ExtractWithPassword(Path.Combine(_temp, "x1"), "wrong"));
                entry.ExtractWithPassword(Path.Combine(_temp, "x2"), "secret");
            }

            string malware = Path.Combine(_temp, "malware.zip");
            Gui.FileName = malware;
            Gui.Click(_scan, "executablesMALWAREToolStripMenuItem");
            // With nothing flagged, no file is written.
            Assert.Equal("No files found", Gui.Messages.Last());
            Assert.False(File.Exists(malware));

            // Flagging one tool.exe makes it the only entry.
            _session.DirectoryListAll.First(f => f.FileName == "tool.exe").Malware = true;
            Gui.FileName = malware;
            Gui.Click(_scan, "executablesMALWAREToolStripMenuItem");
            using (ZipFile zip = ZipFile.Read(malware))
            {
                Assert.Equal("tool.exe", zip.Single().FileName);
            }
        }

        /// <summary>An executable of the first site with a content of its own, the EICAR string in it or not.</summary>
        private DirectoryList AddExecutable(string name, bool eicar)
        {
            // A new GUID appended to a copy of tool.exe gives each file its own MD5; when eicar is
            // set, the fixed test string follows it. The file is added to site 1 with its hash.
            string path = Path.Combine(_temp, name);
            string tail = Guid.NewGuid().ToString() + (eicar ? @"X5O!P%@AP[4\PZX54(P^)7CC)7}$EICAR-STANDARD-ANTIVIRUS-TEST-FILE!$H+H*" : "");
            File.WriteAllBytes(path, File.ReadAllBytes(Path.Combine(_site.Folder, "tool.exe")).Concat(System.Text.Encoding.ASCII.GetBytes(tail)).ToArray());
            DirectoryList file = new DirectoryList(1, _site.Url, name, ".exe", path, "PE32 executable (console) Intel 80386",
                new FileInfo(path).Length, CalculateHash.GetMD5HashFromFile(path), false, false, "", "");
            _session.DirectoryListAll.Add(file);
            return file;
        }

        [Fact]
        public void VirusTotalUploadsUnknownExecutablesThenFlagsTheEicarFileByItsHash()
        {
            DirectoryList eicar = AddExecutable("eicar.exe", true);
            DirectoryList clean = AddExecutable("clean.exe", false);

            // With no key set, the click only shows a message and nothing is recorded.
            Settings.Default.AV_VirusTotal_API = "";
            Gui.Click(_scan, "virusTotalToolStripMenuItem");
            Assert.Equal("VirusTotal API Key not found, please enter it under Settings", Gui.Messages.Last());
            Assert.Equal("", eicar.MalwareDetectedBy);

            // The first pass uploads the unknown executables: the name holds "(Uploaded)", the MD5
            // report link and a suffix, and Malware stays false.
            Settings.Default.AV_VirusTotal_API = "testkey";
            Gui.Click(_scan, "virusTotalToolStripMenuItem");
            Assert.Equal("VirusTotal Complete", Gui.Messages.Last());
            Assert.StartsWith("(Uploaded) - http://www.virustotal.com/file-scan/report.html?id=" + eicar.FileHashMD5 + "-", eicar.MalwareName);
            Assert.False(eicar.Malware);

            // The ALL lookup then matches by hash against the server on VirusTotalPort: the EICAR
            // file gets 50% and is flagged, while the clean file gets 0% and is not.
            Gui.Click(_scan, "aLLToolStripMenuItem");
            string permalink = "http://127.0.0.1:" + StandIns.VirusTotalPort + "/file/";
            Assert.True(eicar.Malware);
            Assert.Equal("VirusTotalVirusTotal", eicar.MalwareDetectedBy);
            Assert.EndsWith("(MD5 Match) - 50% \t" + permalink + eicar.FileHashMD5, eicar.MalwareName);
            Assert.False(clean.Malware);
            Assert.EndsWith("(MD5 Match) - 0% \t" + permalink + clean.FileHashMD5, clean.MalwareName);
        }

        [Fact]
        public void AntiGenMailsEachExecutableAsAnAttachmentThroughTheRelay()
        {
            Settings.Default.SMTP_RELAY_SERVER = "127.0.0.1";
            Settings.Default.AV_VirusTotal_TO = "scanner@antigen.test";
            Settings.Default.AV_Antigen_FROM = "mole@mole.test";
            // The Mailbox handler writes each mail as a file under "new" in the Maildir.
            string inbox = Path.Combine(_standIns.Maildir, "new");

            Gui.Click(_scan, "antiGenToolStripMenuItem");

            Assert.Equal("AntiGen Complete", Gui.Messages.Last());
            string[] mails = Directory.GetFiles(inbox).Select(File.ReadAllText).ToArray();
            // One mail for each executable: tool.exe from each of the two sites.
            Assert.Equal(2, mails.Length);
            string attachment = Convert.ToBase64String(File.ReadAllBytes(Path.Combine(_site.Folder, "tool.exe")));
            Assert.All(mails, mail =>
            {
                Assert.Contains("To: scanner@antigen.test", mail);
                Assert.Contains("Subject: SCAN", mail);
                Assert.Contains("filename=tool.exe", mail);
                // Line breaks are removed because the base64 in a mail is wrapped across lines.
                Assert.Contains(attachment, mail.Replace("\r", "").Replace("\n", ""));
            });

            // With a login, mail goes only over an encrypted connection, which this relay does not offer.
            Settings.Default.SMTP_USER = "mole";
            Settings.Default.SMTP_PASS = "secret";
            Gui.Click(_scan, "antiGenToolStripMenuItem");
            Assert.Contains("Server does not support secure connections.", Gui.Messages);
            // No new mail arrives.
            Assert.Equal(2, Directory.GetFiles(inbox).Length);
        }
    }
}
