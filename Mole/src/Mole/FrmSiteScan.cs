/*
 * Runs a background scan over a session's target URLs and shows the results in two grids: scanned
 * sites on top and the files found on them below. A BackgroundWorker processes one URL at a time
 * and passes each finished result to the UI thread. There it is appended to the session's
 * completed-URL list, which the top grid is bound to, and to the session-wide file list. The
 * bottom grid is bound to a separate filtered list, which the LoadGridViewFiles overloads clear
 * and refill from the full file list when a site row is selected or a file category is chosen. The
 * toolbar actions read the same session collections to open a folder or a browser, check
 * executables with VirusTotal, mail them for scanning, export CSV or text files, zip executables
 * and save the session as XML.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using Mole.Properties;
using TalteTec.Execute;
using TalteTec.Email;
using TalteTec;

namespace Mole
{
    public partial class FrmSiteScan : DockContent
    {
        /// <summary>
        /// Shared state for every handler: the scan targets, the running SiteId counter, the
        /// completed-URL list, the full file list and the filtered file list shown in the bottom
        /// grid.
        /// </summary>
        private UrlSession  _session;
        /// <summary>
        /// Set from outside the form and handed to the picture viewer, so it must be assigned
        /// before the picture view is opened.
        /// </summary>
        public DockPanel    _dockPanelMain;
        private BindingSource _url = new BindingSource();
        /// <summary>
        /// Category table read from a file in the application folder, named by a setting. It is
        /// passed to each UrlProcessing and used by isMatch to sort files into categories such as
        /// IMAGE or EXECUTABLE.
        /// </summary>
        private FileExtensions _fileExt = new FileExtensions(Application.StartupPath + "\\" + Properties.Settings.Default.FileExtensionSettings);
        /// <summary>
        /// Set by a right-click in the bottom grid and read by the context menu's Open item; it
        /// stays null until the first right-click on a data row.
        /// </summary>
        public DataGridViewRow _openRow;


        /// <summary>
        /// Binds both grids to the session's collections, so the grids show whatever those
        /// collections hold. The top grid uses the designer columns, matched through
        /// DataPropertyName, while the bottom grid builds its columns from the DirectoryList
        /// properties.
        /// </summary>
        public FrmSiteScan(UrlSession session)
        {
            InitializeComponent();
            _session = session;
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.DataSource = _session.UrlComplete;
            this.dataGridView1.AutoSize = true;
            this.dataGridView2.AutoGenerateColumns = true;
            this.dataGridView2.DataSource = _session.DirectoryListUrl;
            this.pbStatus.Minimum = 0;
            // One step is taken per URL that reports; the bar is filled when the scan completes,
            // also when some URLs threw in DoWork.
            this.pbStatus.Maximum = _session.UrlTargets.Count();
            this.pbStatus.Step = 1;
            this.Enabled = true;
            this.Text = session.ProjectName;
        }

        /// <summary>
        /// Does nothing when the session has no targets or a scan is already running, so a second
        /// call during a scan is ignored. DoWork casts the argument to List&lt;string&gt;.
        /// </summary>
        public void StartScan()
        {
            if (_session.UrlTargets != null)
            {
                if (!bwTracking.IsBusy)
                {
                    bwTracking.RunWorkerAsync(_session.UrlTargets);
                }
            }
        }

        /// <summary>
        /// Runs on the worker thread. It touches no controls and leaves all grid updates to
        /// ProgressChanged.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            List<string> list = (List<string>)e.Argument;

            if (list != null)
            {
                // The project folder is created under AppDir before any URL is processed, so each
                // UrlProcessing can write into it.
                string savepath = string.Format("{0}\\{1}", _session.AppDir, _session.ProjectName);
                if (!System.IO.Directory.Exists(savepath))
                {
                    System.IO.Directory.CreateDirectory(savepath);
                }

                foreach (string url in list)
                {
                    try
                    {
                        // The counter is raised before processing, so each URL gets a new id, even
                        // one that later throws. For example, with SiteId at 0 and targets a and
                        // b, they get ids 1 and 2.
                        _session.SiteId += 1;
                        UrlProcessing up = new UrlProcessing(_session.ProjectName, url, _session.SiteId, _fileExt);
                        // Start runs to completion on this thread before the next URL begins, so
                        // URLs are processed one after another.
                        up.Start();
                        // The percentage is always 0 and unused; the UrlProcessing rides in
                        // UserState so that ProgressChanged, on the UI thread, can add its results
                        // to the bound collections.
                        bwTracking.ReportProgress(0, up);
                    }
                    catch (Exception ex)
                    {
                        // A failing URL is logged and reported through EventAlert, and the loop
                        // moves on. That URL sends no progress report, so it adds no row to either
                        // list.
                        Console.WriteLine(ex);
                        EventAlert.OnEventAlert(this, new EventAlertArgs(string.Format("{0}: {1}", url, ex.Message), url));
                    }
                }
            }
        }

        /// <summary>
        /// Raised on the UI thread once every URL has been tried.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Loads the bottom view for the first row of the top grid. With no rows, or a
                // SiteID cell not holding a boxed uint, the empty catch swallows the error and
                // only the full bar and the message box follow.
                uint siteid = (uint)(this.dataGridView1.Rows[0].Cells["SiteID"].Value);
                LoadGridViewFiles(siteid);
            }
            catch
            { 
            }
            pbStatus.Value = pbStatus.Maximum;
            MessageBox.Show("Scan Complete");
        }

        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Each report holds one processed URL. Its row goes to the top grid's list and its
            // files to the full list.
            UrlProcessing up = (e.UserState as UrlProcessing);
            _session.UrlComplete.Add(up.UrlProcessed);
            // Files are added only to the full list; the bottom grid changes only when a
            // LoadGridViewFiles overload refills the filtered list.
            foreach (DirectoryList dl in up.FilesProcessed)
            {
                _session.DirectoryListAll.Add(dl);
            }
            pbStatus.PerformStep();
        }

       /// <summary>
       /// Also wired to RowEnter, so moving between rows with the keyboard reloads the bottom grid
       /// too. A header click has RowIndex -1 and is skipped.
       /// </summary>
       private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0)
                {
                    // The cast needs the cell to hold a boxed uint; any other value throws, the
                    // empty catch swallows it, and the bottom grid keeps its old content.
                    uint siteid = (uint)(this.dataGridView1.Rows[e.RowIndex].Cells["SiteID"].Value);
                    LoadGridViewFiles(siteid);
                }
            }
            catch { }
        }

        /// <summary>
        /// Like every overload, it clears the filtered list before refilling it, so the bottom grid
        /// shows one filter at a time. Here only files whose SiteId equals the selected site's id
        /// are kept.
        /// </summary>
        private void LoadGridViewFiles(uint siteid)
        {
            _session.DirectoryListUrl.Clear();
            foreach (DirectoryList dl in _session.DirectoryListAll)
            {
                if (dl.SiteId == siteid)
                {
                    _session.DirectoryListUrl.Add(dl);
                }
            }
       }

        /// <summary>
        /// Compares each file against every entry and adds it once per matching entry, ignoring
        /// case. With the array {"exe","EXE"}, a .exe file is added twice.
        /// </summary>
        private void LoadGridViewFiles(string[] extensions)
        {
            _session.DirectoryListUrl.Clear();
            foreach (DirectoryList dl in _session.DirectoryListAll)
            {
                foreach (string extension in extensions)
                {
                    if (string.Equals(dl.FileExt, extension, StringComparison.OrdinalIgnoreCase))
                    {
                        _session.DirectoryListUrl.Add(dl);
                    }
                }
            }
        }

        /// <summary>
        /// Shows every file from every scanned site.
        /// </summary>
        private void LoadGridViewFiles()
        {
            _session.DirectoryListUrl.Clear();
            foreach (DirectoryList dl in _session.DirectoryListAll)
            {
                _session.DirectoryListUrl.Add(dl);
            }
        }

        /// <summary>
        /// Keeps the files that isMatch puts in the named category. The check is given both the
        /// extension and the detected type.
        /// </summary>
        private void LoadGridViewFiles(string filetype)
        {
            _session.DirectoryListUrl.Clear();
            foreach (DirectoryList dl in _session.DirectoryListAll)
            {
                if (_fileExt.isMatch(dl.FileExt, filetype, dl.FileType))
                {
                    _session.DirectoryListUrl.Add(dl);
                }
            }
        }

        /// <summary>
        /// Reads from the first selected row of the top grid. With no selection, an unknown column
        /// or a null value, the swallowed exception leaves the empty string as the result. Because
        /// the top grid has MultiSelect off and FullRowSelect on, at most one row can be selected.
        /// </summary>
        private string GetGridViewCell(string cellname)
        {
            string cell = string.Empty;
            try
            {
                cell = this.dataGridView1.SelectedRows[0].Cells[cellname].Value.ToString();
            }
            catch { }
            return cell;
        }

        /// <summary>
        /// Searches every site's files, not the current bottom view. A path appears once per
        /// matching extension entry, as in the extension overload of LoadGridViewFiles.
        /// </summary>
        private string[] GetFilePaths(string[] extensions)
        {
            List<string> filepaths = new List<string>();
            foreach (DirectoryList dl in _session.DirectoryListAll)
            {
                foreach (string extension in extensions)
                {
                    if (string.Equals(extension, dl.FileExt, StringComparison.OrdinalIgnoreCase))
                    {
                        filepaths.Add(dl.FilePath);
                    }
                }
            }
            return filepaths.ToArray();
        }

        /// <summary>
        /// Searches every site's files, whatever the bottom grid is showing.
        /// </summary>
        private string[] GetFilePaths(string filetype)
        {
            List<string> filepaths = new List<string>();
            foreach (DirectoryList dl in _session.DirectoryListAll)
            {
                if (_fileExt.isMatch(dl.FileExt, filetype, dl.FileType))
                {
                    filepaths.Add(dl.FilePath);
                }
            }
            return filepaths.ToArray();
        }

        /// <summary>
        /// Filters the list passed in, not the session-wide list.
        /// </summary>
        private List<DirectoryList> GetDirectoryList(string filetype, BindingList<DirectoryList> list)
        {
            // The new list holds the same DirectoryList objects as the source, so changes made
            // through it show up in the session.
            List<DirectoryList> dl_list = new List<DirectoryList>();
            foreach (DirectoryList dl in list)
            {
                if (_fileExt.isMatch(dl.FileExt, filetype, dl.FileType))
                {
                    dl_list.Add(dl);
                }
            }
            return dl_list;
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Cancel is the default button. Only an explicit OK launches the browser, with the
            // selected top row's Url as its argument, which is empty when no row is selected.
            DialogResult dialog = MessageBox.Show("Are you sure you really want to do this? You might get pwnd!", "Open Web browser", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
            if (dialog == DialogResult.OK)
            {
                Process myprocess = new Process();
                myprocess.StartInfo.FileName = "iexplore";
                myprocess.StartInfo.Arguments = GetGridViewCell("Url");
                myprocess.Start();
            }
        }

        private void filesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LoadGridViewFiles();
        }

        private void picturesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // IMAGE, EXECUTABLE and COMPRESSED are category names looked up through isMatch in the
            // category table.
            LoadGridViewFiles("IMAGE");
        }

        private void executablesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
            LoadGridViewFiles("EXECUTABLE");
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            LoadGridViewFiles("COMPRESSED");
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            // With no whole row selected there is no folder to open.
            string directory = GetGridViewCell("Directory");
            if (!string.IsNullOrEmpty(directory))
            {
                // The selected site's Directory value is passed to the shell to open.
                Process.Start(directory);
            }
        }

        private void picturesViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmPicturesView viewform = new FrmPicturesView();

            // The viewer gets the images from all sites, not the bottom view. It is shown in the
            // dock panel before LoadPictureList(0) starts at the first picture.
            viewform._dirlist = GetDirectoryList("IMAGE", _session.DirectoryListAll);
            viewform._dockPanelMain = _dockPanelMain;
            viewform.Show(_dockPanelMain);
            viewform.LoadPictureList(0);
        }

        private void virusTotalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //get API key
            string vtApi = Properties.Settings.Default.AV_VirusTotal_API;
            // The check stops before the cursor or the bottom view is changed.
            if (string.IsNullOrEmpty(vtApi))
            {
                MessageBox.Show("VirusTotal API Key not found, please enter it under Settings", "API key missing", MessageBoxButtons.OK);
                return;
            }

            // Everything below runs on the UI thread, so the form does not respond until every
            // file has been checked. The VirusTotal pass first replaces the bottom view with every
            // executable from every site and then checks each one.
            this.Cursor = Cursors.WaitCursor;

            //now load in executable & MD5 results
            LoadGridViewFiles("EXECUTABLE");

            // Upload each file for scanning
            foreach (DirectoryList dl in _session.DirectoryListUrl)
            {
                // Per file, an MD5 lookup comes first; only when it fails is the file itself
                // uploaded. The later status check looks at whichever of the two results came
                // last.
                try
                {
                    VirusTotalResults vt = TalteTec.VirusTotalScan.MD5(vtApi, dl.FileHashMD5);
                    if (vt.ResultStatus == VirusTotalResults.Status.Success)
                    {
                            dl.Malware = vt.MalwareFound;
                            // The fields are appended to with +=, so each VirusTotal run adds more
                            // text to the same file's entries.
                            dl.MalwareDetectedBy += "VirusTotal";
                            // The percentage comes before the permalink, joined by a tab. A 12
                            // percent result gives "(MD5 Match) - 12% \t" followed by the link.
                            dl.MalwareName += string.Format("(MD5 Match) - {1}% \t{0}", vt.PermaLink, vt.MalwarePercent.ToString());
                    }
                    else
                    {
                        vt = TalteTec.VirusTotalScan.Upload(vtApi, new FileInfo(dl.FilePath));
                        if (vt.ResultStatus== VirusTotalResults.Status.Success)
                        {
                            // After an upload only the permalink is recorded, and Malware is false
                            // until a later MD5 lookup sets it.
                            dl.Malware = false;
                            dl.MalwareDetectedBy += "VirusTotal";
                            dl.MalwareName += string.Format("(Uploaded) - {0}", vt.PermaLink);
                        }
                    }

                    if (vt.ResultStatus != VirusTotalResults.Status.Success)
                    {
                        dl.Malware = false;
                        dl.MalwareDetectedBy += "VirusTotal";
                        // Records the status name, such as the failed upload's status when both
                        // calls failed.
                        dl.MalwareName += string.Format("VirusTotal Warning: [{0}]", Enum.GetName(typeof(VirusTotalResults.Status), vt.ResultStatus));
                    }
                }
                catch (Exception ex)
                {
                    // A failure on one file shows its message, and the loop goes on with the next
                    // file.
                    MessageBox.Show(ex.Message);
                }
            }
            this.Cursor = Cursors.Default;
            MessageBox.Show("VirusTotal Complete");
        }

        private void antiGenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The recipient comes from the VirusTotal "TO" setting and the sender from the Antigen
            // setting. Each executable from all sites goes in its own message; a failed send shows
            // its message and the loop moves on to the next file.
            string[] email = { Properties.Settings.Default.AV_VirusTotal_TO };
            string fileFrom = Properties.Settings.Default.AV_Antigen_FROM;

            string mailServer = Properties.Settings.Default.SMTP_RELAY_SERVER;
            string userName = Properties.Settings.Default.SMTP_USER;
            string passWord = Properties.Settings.Default.SMTP_PASS;

            // Paths come from every site's executables, not the bottom view.
            string[] filelist = GetFilePaths("EXECUTABLE");

            //email atach each file for AV Scanning
            foreach (string attachname in filelist)
            {
                try
                {
                    Send.CreateMessageWithAttachment(mailServer, userName, passWord, email, fileFrom, "SCAN", attachname, new string[] { attachname });
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            MessageBox.Show("AntiGen Complete");
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_openRow != null)
            {
                // The fallback editor is used only when reading the setting throws; an empty
                // setting is passed to Run as it is.
                string editor = "";
                //open file with this editing tool
                try
                {
                    editor = Mole.Properties.Settings.Default.FILEOPEN;
                }
                catch
                {
                    editor = "write.exe";
                }

                try
                {
                    // The quotes keep a path with spaces as a single argument. The bottom grid
                    // must have a FilePath column, which it gets from the DirectoryList property
                    // of that name.
                    string myfile = "\"" + _openRow.Cells["FilePath"].Value.ToString() + "\"";
                    Execute exe = new Execute();
                    exe.Run(editor, myfile, WindowStyle.Normal);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }

            }
        }

        private void dataGridView2_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only a right-click on a data row counts; header rows have index -1. The clicked row
            // is selected and stored before the menu opens, so Open acts on the row under the
            // pointer.
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0)
            {
                this.dataGridView2.Rows[e.RowIndex].Selected = true;
                _openRow = dataGridView2.Rows[e.RowIndex];
                dataGridView2.ContextMenuStrip.Show(Cursor.Position);
            }
        }

        private void topViewCSVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //save csv file
            saveFileDialog1.Filter = "csv files (*.csv)|*.csv|All files (*.*)|*.*";
            saveFileDialog1.FileName = "URL.csv";
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.RestoreDirectory = true;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Exports every scanned URL from the session, not just the grid's current order or
                // selection. One line per site follows the header.
                string text = "SiteID,URL,Directory,ScanTime\r\n";
                foreach (UrlProcessed up in _session.UrlComplete)
                {
                    text += string.Format("{0},{1},{2},{3}\r\n", up.SiteId.ToString(), up.Url, up.Directory, up.ScanTime.ToString());
                }

                //open csv file here
                try
                {
                    File.WriteAllText(saveFileDialog1.FileName, text);
                    Execute exe = new Execute();
                    // The saved file is handed to Execute.Run right after writing. A write or run
                    // error is shown in a message box.
                    exe.Run(saveFileDialog1.FileName, "", WindowStyle.Normal);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        private void bottomUrlOnlyTXTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //save txt file
            saveFileDialog1.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
            saveFileDialog1.FileName = "URL.txt";
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.RestoreDirectory = true;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string text = "";
                // One line per row of the bottom view, so a site with three files listed gives its
                // SiteUrl three times.
                foreach (DirectoryList dl in _session.DirectoryListUrl)
                {
                    text += string.Format("{0}\r\n", dl.SiteUrl);
                }

                //open file here
                try
                {
                    File.WriteAllText(saveFileDialog1.FileName, text);
                    Execute exe = new Execute();
                    exe.Run(saveFileDialog1.FileName, "", WindowStyle.Normal);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        private void bottomViewCSVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveFileDialog1.Filter = "csv files (*.csv)|*.csv|All files (*.*)|*.*";
            saveFileDialog1.FileName = "URL.csv";
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.RestoreDirectory = true;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Twelve header names match the twelve placeholders below. The rows come from the
                // bottom view as currently filtered.
                string text = "SiteID,SiteURL,FilePath,FileName,FileExt,FileType,FileSize,FileHashMD5,ExtMismatch,Malware,MalwareDetectedBy,MalwareName\r\n";
                foreach (DirectoryList dl in _session.DirectoryListUrl)
                {
                    // TrimEnd(null) removes trailing white space. FileType has its commas turned
                    // into semicolons so the value stays in one column.
                    text += string.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10},{11}\r\n",
                        dl.SiteId.ToString().TrimEnd(null),
                        dl.SiteUrl.TrimEnd(null),
                        dl.FilePath.TrimEnd(null),
                        dl.FileName.TrimEnd(null),
                        dl.FileExt.TrimEnd(null),
                        dl.FileType.Replace(',',';').Trim(),
                        dl.FileSize.ToString().TrimEnd(null),
                        dl.FileHashMD5.TrimEnd(null),
                        dl.ExtMismatch.ToString().TrimEnd(null),
                        dl.Malware.ToString().TrimEnd(null),
                        dl.MalwareDetectedBy.TrimEnd(null),
                        dl.MalwareName.TrimEnd(null));
                }

                //open file here
                try
                {
                    File.WriteAllText(saveFileDialog1.FileName, text);
                    Execute exe = new Execute();
                    exe.Run(saveFileDialog1.FileName, "", WindowStyle.Normal);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }

        }

        /// <summary>
        /// Calls the same handler, so it also reloads the bottom view with every executable before
        /// checking them.
        /// </summary>
        private void aLLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //virus total current view
            virusTotalToolStripMenuItem_Click(null, EventArgs.Empty);
        }

        private void executablesALLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The using block disposes of the dialog once the zip has been written or the
                // dialog is cancelled.
                using (SaveFileDialog fdl = new SaveFileDialog())
                {
                    fdl.DefaultExt = "zip";
                    fdl.Filter = "ZIP file (*.zip)|*.zip|All files (*.*)|*.*";
                    fdl.AddExtension = true;
                    fdl.RestoreDirectory = true;
                    fdl.Title = "Where do you want to save the file?";
                    fdl.InitialDirectory = @"C:/";
                    if (fdl.ShowDialog() == DialogResult.OK)
                    {
                        List<ZipInput> zipList = new List<ZipInput>();
                        foreach (DirectoryList dl in _session.DirectoryListAll)
                        {
                            if (_fileExt.isMatch(dl.FileExt, "EXECUTABLE", dl.FileType))
                            {
                                // Executables from every site go in; each one's MalwareName goes
                                // in as the second ZipInput argument.
                                zipList.Add(new ZipInput(dl.FilePath,dl.MalwareName));
                            }
                        }


                        // A non-empty setting becomes the zip password and is shown to the user;
                        // an empty or missing one passes null to ZipFiles.Create.
                        string zippass = Properties.Settings.Default.ZIP_Password;
                        
                        if (zipList.Count > 0)
                        {
                            string response = string.Empty;
                            if (!string.IsNullOrEmpty(zippass))
                            {
                                response = ZipFiles.Create(zipList.ToArray(), fdl.FileName, zippass);
                                // The "saved" message comes before the check of Create's returned
                                // string, which is shown as a second message when non-empty.
                                MessageBox.Show(string.Format("File Saved - password is \"{0}\"", zippass));
                            }
                            else
                            {
                                response = ZipFiles.Create(zipList.ToArray(), fdl.FileName, null);
                                MessageBox.Show("File Saved");
                            }
                            if (!string.IsNullOrEmpty(response))
                            {
                                MessageBox.Show(response);
                            }
                        }
                        else
                        {
                            // Also reached when the scan found no executables.
                            MessageBox.Show("No files found");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void executablesMALWAREToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                using (SaveFileDialog fdl = new SaveFileDialog())
                {
                    fdl.DefaultExt = "zip";
                    fdl.Filter = "ZIP file (*.zip)|*.zip|All files (*.*)|*.*";
                    fdl.AddExtension = true;
                    fdl.RestoreDirectory = true;
                    fdl.Title = "Where do you want to save the file?";
                    fdl.InitialDirectory = @"C:/";
                    if (fdl.ShowDialog() == DialogResult.OK)
                    {
                        List<ZipInput> zipList = new List<ZipInput>();
                        foreach (DirectoryList dl in _session.DirectoryListAll)
                        {
                            if (_fileExt.isMatch(dl.FileExt, "EXECUTABLE", dl.FileType))
                            {
                                // Only executables whose Malware flag is set go in, for example by
                                // a VirusTotal MD5 match.
                                if (dl.Malware)
                                {
                                    zipList.Add(new ZipInput(dl.FilePath, dl.MalwareName));
                                }
                            }
                        }


                        string zippass = Properties.Settings.Default.ZIP_Password;

                        if (zipList.Count > 0)
                        {
                            string response = string.Empty;
                            if (!string.IsNullOrEmpty(zippass))
                            {
                                response = ZipFiles.Create(zipList.ToArray(), fdl.FileName, zippass);
                                MessageBox.Show(string.Format("File Saved - password is \"{0}\"", zippass));
                            }
                            else
                            {
                                response = ZipFiles.Create(zipList.ToArray(), fdl.FileName, null);
                                MessageBox.Show("File Saved");
                            }
                            if (!string.IsNullOrEmpty(response))
                            {
                                MessageBox.Show(response);
                            }
                        }
                        else
                        {
                            MessageBox.Show("No files found");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void tsmSaveSession_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.InitialDirectory = _session.AppDir;
                sfd.FileName = "MOLE-Session.xml";
                sfd.Filter = "XML Files (*.xml)|*.xml|All Files (*.*)|*.*";
                sfd.Title = "Save Session XML";
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    // SaveXml writes to the stream from OpenFile, which targets the path chosen in
                    // the dialog.
                    _session.SaveXml(sfd.OpenFile());
                }
            }
            catch (Exception ex)
            {
                // The inner exception's message is shown when there is one, otherwise the outer
                // one's.
                MessageBox.Show(string.Format("Error saving - {0}", (ex.InnerException ?? ex).Message), "Save", MessageBoxButtons.OK);
            }
        }
    }
}
