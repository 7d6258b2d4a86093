/*
 * Drives the main window as a user would and checks what it shows. The first test clicks New Scan
 * in the first menu, fills in and confirms the scanner dialog from a timer, then pumps messages
 * until the "Scan Complete" box appears and checks the grids of the docked scan window. The second
 * test raises an alert from a thread-pool thread and checks that the status bar shows it, then
 * that it no longer changes once the window is closed.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace Mole.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void NewScanShowsTheScanWindowInTheDockPanelAndCompletes()
        {
            using (TestSite site = new TestSite())
            using (FrmMain main = new FrmMain())
            {
                // A fresh name per run gives the scan its own folder under the startup path, and
                // the end of the test deletes that folder.
                string project = "test-" + Guid.NewGuid().ToString("N");
                main.Show();
                DockPanel panel = main.Controls.OfType<DockPanel>().Single();
                // Messages is static and shared by every test, so clearing it keeps a "Scan
                // Complete" from an earlier test from ending the wait below.
                Gui.Messages.Clear();

                // The New Scan dialog is filled in and confirmed as a user would.
                Timer fill = new Timer { Interval = 200 };
                // Each tick returns until the scanner form is open, and the timer stops on the
                // first hit so the form is filled in only once.
                fill.Tick += (s, e) =>
                {
                    ScannerForm scanner = Application.OpenForms.OfType<ScannerForm>().FirstOrDefault();
                    if (scanner == null) return;
                    fill.Stop();
                    Gui.Find<TextBox>(scanner, "txtProject").Text = project;
                    // Two targets, the site root and its index.html, give the two rows of the top
                    // grid checked below.
                    Gui.Find<TextBox>(scanner, "txtUrls").Text = site.Url + "\r\n" + site.Url + "index.html\r\n";
                    ((Button)scanner.AcceptButton).PerformClick();
                };
                // The timer starts before the click so it can fill in the dialog while the click
                // is still running.
                fill.Start();
                ((ToolStripMenuItem)main.MainMenuStrip.Items[0]).DropDownItems[0].PerformClick();

                // The scan window must already be docked when the click returns.
                FrmSiteScan scan = panel.Contents.OfType<FrmSiteScan>().Single();
                // PumpUntil waits up to its default 60 seconds.
                Assert.True(Gui.PumpUntil(() => Gui.Messages.Contains("Scan Complete")));
                Assert.Equal(project, scan.Text);
                Assert.Equal(2, Gui.Find<DataGridView>(scan, "dataGridView1").Rows.Count);
                DataGridView files = Gui.Find<DataGridView>(scan, "dataGridView2");
                Assert.Contains(files.Rows.Cast<DataGridViewRow>(), r => (string)r.Cells["FileName"].Value == "pic.png");
                Directory.Delete(Path.Combine(Application.StartupPath, project), true);
            }
        }

        [Fact]
        public void AlertFromTheScanThreadShowsInTheStatusBarUntilTheWindowCloses()
        {
            FrmMain main = new FrmMain();
            main.Show();
            ToolStripStatusLabel status = (ToolStripStatusLabel)main.Controls.OfType<StatusStrip>().Single().Items[0];

            // The alert comes from a pool thread, so the wait keeps pumping messages for up to 10
            // seconds until the label shows it.
            System.Threading.ThreadPool.QueueUserWorkItem(_ => EventAlert.OnEventAlert(this, new EventAlertArgs("http://x.test/: failed", "http://x.test/")));
            Assert.True(Gui.PumpUntil(() => status.Text == "http://x.test/: failed", 10000));

            main.Close();
            // With the window gone nothing is subscribed, so the alert is dropped.
            EventAlert.OnEventAlert(this, new EventAlertArgs("later", null));
            Assert.Equal("http://x.test/: failed", status.Text);
        }
    }
}
