using System;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace Mole
{
    /// <summary>
    /// The main window: a DockPanel that the scan and picture windows are shown in.
    /// </summary>
    public partial class FrmMain : Form
    {
        public FrmMain()
        {
            InitializeComponent();
            this.dockPanelMain.Theme = new PlainTheme(this.dockPanelMain);
        }

        private void newScanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (ScannerForm scanner = new ScannerForm())
            {
                if (scanner.ShowDialog(this) == DialogResult.OK)
                {
                    UrlSession session = new UrlSession();
                    session.SetUrlSession(scanner.ProjectName, scanner.Urls);
                    FrmSiteScan siteScan = new FrmSiteScan(session);
                    siteScan._dockPanelMain = this.dockPanelMain;
                    siteScan.Show(this.dockPanelMain);
                    siteScan.StartScan();
                }
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
