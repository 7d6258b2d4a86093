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
                string project = "test-" + Guid.NewGuid().ToString("N");
                main.Show();
                DockPanel panel = main.Controls.OfType<DockPanel>().Single();
                Gui.Messages.Clear();

                // The New Scan dialog is filled in and confirmed as a user would.
                Timer fill = new Timer { Interval = 200 };
                fill.Tick += (s, e) =>
                {
                    ScannerForm scanner = Application.OpenForms.OfType<ScannerForm>().FirstOrDefault();
                    if (scanner == null) return;
                    fill.Stop();
                    Gui.Find<TextBox>(scanner, "txtProject").Text = project;
                    Gui.Find<TextBox>(scanner, "txtUrls").Text = site.Url + "\r\n" + site.Url + "index.html\r\n";
                    ((Button)scanner.AcceptButton).PerformClick();
                };
                fill.Start();
                ((ToolStripMenuItem)main.MainMenuStrip.Items[0]).DropDownItems[0].PerformClick();

                FrmSiteScan scan = panel.Contents.OfType<FrmSiteScan>().Single();
                Assert.True(Gui.PumpUntil(() => Gui.Messages.Contains("Scan Complete")));
                Assert.Equal(project, scan.Text);
                Assert.Equal(2, Gui.Find<DataGridView>(scan, "dataGridView1").Rows.Count);
                DataGridView files = Gui.Find<DataGridView>(scan, "dataGridView2");
                Assert.Contains(files.Rows.Cast<DataGridViewRow>(), r => (string)r.Cells["FileName"].Value == "pic.png");
                Directory.Delete(Path.Combine(Application.StartupPath, project), true);
            }
        }
    }
}
