/*
 * Runs the main window. Its constructor gives the dock panel a PlainTheme, and its File menu opens
 * a new-scan dialog, a saved session XML or the settings dialog. A confirmed new scan builds a
 * UrlSession from the dialog's project name and URL text, shows it in a FrmSiteScan docked in the
 * panel and starts it; an opened session is only shown. From Load until FormClosed the form
 * listens to EventAlert and copies each alert's description into the status bar, moving onto the
 * UI thread when needed.
 */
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
            // Must follow InitializeComponent: PlainTheme reads the panel's current theme extender
            // to copy its factories, so the panel has to exist first.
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
                    // StartScan runs only after ShowSiteScan has docked and shown the window.
                    ShowSiteScan(session).StartScan();
                }
            }
        }

        /// <summary>
        /// Shows a scan window for the session in the DockPanel.
        /// </summary>
        private FrmSiteScan ShowSiteScan(UrlSession session)
        {
            FrmSiteScan siteScan = new FrmSiteScan(session);
            // Gives the scan window the same panel this form docks into.
            siteScan._dockPanelMain = this.dockPanelMain;
            siteScan.Show(this.dockPanelMain);
            return siteScan;
        }

        private void openSessionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Filter = "XML Files (*.xml)|*.xml|All Files (*.*)|*.*";
                ofd.Title = "Open Session XML";
                if (ofd.ShowDialog(this) == DialogResult.OK)
                {
                    try
                    {
                        // A loaded session is shown without StartScan being called.
                        ShowSiteScan(UrlSession.LoadXml(ofd.OpenFile()));
                    }
                    catch (Exception ex)
                    {
                        // Shows the inner exception's message if there is one, otherwise the
                        // exception's own.
                        MessageBox.Show(string.Format("Error opening - {0}", (ex.InnerException ?? ex).Message), "Open", MessageBoxButtons.OK);
                    }
                }
            }
        }

        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (FrmSettings settings = new FrmSettings())
            {
                settings.ShowDialog(this);
            }
        }

        private void FrmMain_Load(object sender, EventArgs e)
        {
            // The handler is attached to a static event, so it is removed in FrmMain_FormClosed;
            // otherwise alerts would keep reaching the closed form.
            EventAlert.EventAlertHandler += EventAlert_Alert;
        }

        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            EventAlert.EventAlertHandler -= EventAlert_Alert;
        }

        /// <summary>
        /// Shows an alert's text in the status bar; alerts come from the scan's worker thread.
        /// </summary>
        private void EventAlert_Alert(object sender, EventAlertArgs e)
        {
            if (this.InvokeRequired)
            {
                // Posts the same call to the UI thread without blocking the thread that raised the
                // alert; the return keeps the label from being set off that thread.
                this.BeginInvoke(new EventHandler<EventAlertArgs>(EventAlert_Alert), sender, e);
                return;
            }
            this.tsslAlert.Text = e.Description;
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
