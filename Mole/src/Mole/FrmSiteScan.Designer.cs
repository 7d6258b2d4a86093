namespace Mole
{
    partial class FrmSiteScan
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSiteScan));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.executablesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.picturesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.picturesViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.filesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripDropDownButton2 = new System.Windows.Forms.ToolStripDropDownButton();
            this.virusTotalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.antiGenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.aLLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsSave = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmSaveSession = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.topViewCSVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bottomViewCSVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bottomUrlOnlyTXTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.executablesALLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.executablesMALWAREToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Complete = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ScanTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SiteID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Url = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Directory = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pbStatus = new System.Windows.Forms.ProgressBar();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.cms = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bwTracking = new System.ComponentModel.BackgroundWorker();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.cms.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.toolStrip1);
            this.splitContainer1.Panel1.Controls.Add(this.dataGridView1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.pbStatus);
            this.splitContainer1.Panel2.Controls.Add(this.dataGridView2);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton2,
            this.toolStripSeparator3,
            this.toolStripButton1,
            this.toolStripSeparator2,
            this.toolStripDropDownButton1,
            this.toolStripDropDownButton2,
            this.tsSave});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // toolStripButton2
            // 
            resources.ApplyResources(this.toolStripButton2, "toolStripButton2");
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // toolStripButton1
            // 
            resources.ApplyResources(this.toolStripButton1, "toolStripButton1");
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.executablesToolStripMenuItem,
            this.picturesToolStripMenuItem,
            this.picturesViewToolStripMenuItem,
            this.toolStripMenuItem1,
            this.toolStripSeparator1,
            this.filesToolStripMenuItem});
            resources.ApplyResources(this.toolStripDropDownButton1, "toolStripDropDownButton1");
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            // 
            // executablesToolStripMenuItem
            // 
            this.executablesToolStripMenuItem.Name = "executablesToolStripMenuItem";
            resources.ApplyResources(this.executablesToolStripMenuItem, "executablesToolStripMenuItem");
            this.executablesToolStripMenuItem.Click += new System.EventHandler(this.executablesToolStripMenuItem_Click);
            // 
            // picturesToolStripMenuItem
            // 
            this.picturesToolStripMenuItem.Name = "picturesToolStripMenuItem";
            resources.ApplyResources(this.picturesToolStripMenuItem, "picturesToolStripMenuItem");
            this.picturesToolStripMenuItem.Click += new System.EventHandler(this.picturesToolStripMenuItem_Click);
            // 
            // picturesViewToolStripMenuItem
            // 
            this.picturesViewToolStripMenuItem.Name = "picturesViewToolStripMenuItem";
            resources.ApplyResources(this.picturesViewToolStripMenuItem, "picturesViewToolStripMenuItem");
            this.picturesViewToolStripMenuItem.Click += new System.EventHandler(this.picturesViewToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // filesToolStripMenuItem
            // 
            this.filesToolStripMenuItem.Name = "filesToolStripMenuItem";
            resources.ApplyResources(this.filesToolStripMenuItem, "filesToolStripMenuItem");
            this.filesToolStripMenuItem.Click += new System.EventHandler(this.filesToolStripMenuItem_Click);
            // 
            // toolStripDropDownButton2
            // 
            this.toolStripDropDownButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButton2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.virusTotalToolStripMenuItem,
            this.antiGenToolStripMenuItem,
            this.toolStripSeparator4,
            this.aLLToolStripMenuItem});
            resources.ApplyResources(this.toolStripDropDownButton2, "toolStripDropDownButton2");
            this.toolStripDropDownButton2.Name = "toolStripDropDownButton2";
            // 
            // virusTotalToolStripMenuItem
            // 
            this.virusTotalToolStripMenuItem.Name = "virusTotalToolStripMenuItem";
            resources.ApplyResources(this.virusTotalToolStripMenuItem, "virusTotalToolStripMenuItem");
            this.virusTotalToolStripMenuItem.Click += new System.EventHandler(this.virusTotalToolStripMenuItem_Click);
            // 
            // antiGenToolStripMenuItem
            // 
            resources.ApplyResources(this.antiGenToolStripMenuItem, "antiGenToolStripMenuItem");
            this.antiGenToolStripMenuItem.Name = "antiGenToolStripMenuItem";
            this.antiGenToolStripMenuItem.Click += new System.EventHandler(this.antiGenToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // aLLToolStripMenuItem
            // 
            this.aLLToolStripMenuItem.Name = "aLLToolStripMenuItem";
            resources.ApplyResources(this.aLLToolStripMenuItem, "aLLToolStripMenuItem");
            this.aLLToolStripMenuItem.Click += new System.EventHandler(this.aLLToolStripMenuItem_Click);
            // 
            // tsSave
            // 
            this.tsSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsSave.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmSaveSession,
            this.toolStripSeparator6,
            this.topViewCSVToolStripMenuItem,
            this.bottomViewCSVToolStripMenuItem,
            this.bottomUrlOnlyTXTToolStripMenuItem,
            this.toolStripSeparator5,
            this.executablesALLToolStripMenuItem,
            this.executablesMALWAREToolStripMenuItem});
            resources.ApplyResources(this.tsSave, "tsSave");
            this.tsSave.Name = "tsSave";
            // 
            // tsmSaveSession
            // 
            resources.ApplyResources(this.tsmSaveSession, "tsmSaveSession");
            this.tsmSaveSession.Name = "tsmSaveSession";
            this.tsmSaveSession.Click += new System.EventHandler(this.tsmSaveSession_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // topViewCSVToolStripMenuItem
            // 
            this.topViewCSVToolStripMenuItem.Name = "topViewCSVToolStripMenuItem";
            resources.ApplyResources(this.topViewCSVToolStripMenuItem, "topViewCSVToolStripMenuItem");
            this.topViewCSVToolStripMenuItem.Click += new System.EventHandler(this.topViewCSVToolStripMenuItem_Click);
            // 
            // bottomViewCSVToolStripMenuItem
            // 
            this.bottomViewCSVToolStripMenuItem.Name = "bottomViewCSVToolStripMenuItem";
            resources.ApplyResources(this.bottomViewCSVToolStripMenuItem, "bottomViewCSVToolStripMenuItem");
            this.bottomViewCSVToolStripMenuItem.Click += new System.EventHandler(this.bottomViewCSVToolStripMenuItem_Click);
            // 
            // bottomUrlOnlyTXTToolStripMenuItem
            // 
            this.bottomUrlOnlyTXTToolStripMenuItem.Name = "bottomUrlOnlyTXTToolStripMenuItem";
            resources.ApplyResources(this.bottomUrlOnlyTXTToolStripMenuItem, "bottomUrlOnlyTXTToolStripMenuItem");
            this.bottomUrlOnlyTXTToolStripMenuItem.Click += new System.EventHandler(this.bottomUrlOnlyTXTToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // executablesALLToolStripMenuItem
            // 
            this.executablesALLToolStripMenuItem.Name = "executablesALLToolStripMenuItem";
            resources.ApplyResources(this.executablesALLToolStripMenuItem, "executablesALLToolStripMenuItem");
            this.executablesALLToolStripMenuItem.Click += new System.EventHandler(this.executablesALLToolStripMenuItem_Click);
            // 
            // executablesMALWAREToolStripMenuItem
            // 
            this.executablesMALWAREToolStripMenuItem.Name = "executablesMALWAREToolStripMenuItem";
            resources.ApplyResources(this.executablesMALWAREToolStripMenuItem, "executablesMALWAREToolStripMenuItem");
            this.executablesMALWAREToolStripMenuItem.Click += new System.EventHandler(this.executablesMALWAREToolStripMenuItem_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToOrderColumns = true;
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Complete,
            this.ScanTime,
            this.SiteID,
            this.Url,
            this.Directory});
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dataGridView1.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            // 
            // Complete
            // 
            this.Complete.DataPropertyName = "Complete";
            resources.ApplyResources(this.Complete, "Complete");
            this.Complete.Name = "Complete";
            this.Complete.ReadOnly = true;
            // 
            // ScanTime
            // 
            this.ScanTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.ScanTime.DataPropertyName = "ScanTime";
            resources.ApplyResources(this.ScanTime, "ScanTime");
            this.ScanTime.Name = "ScanTime";
            this.ScanTime.ReadOnly = true;
            // 
            // SiteID
            // 
            this.SiteID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.SiteID.DataPropertyName = "SiteID";
            resources.ApplyResources(this.SiteID, "SiteID");
            this.SiteID.Name = "SiteID";
            // 
            // Url
            // 
            this.Url.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.Url.DataPropertyName = "Url";
            resources.ApplyResources(this.Url, "Url");
            this.Url.Name = "Url";
            this.Url.ReadOnly = true;
            this.Url.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // Directory
            // 
            this.Directory.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.Directory.DataPropertyName = "Directory";
            resources.ApplyResources(this.Directory, "Directory");
            this.Directory.Name = "Directory";
            this.Directory.ReadOnly = true;
            // 
            // pbStatus
            // 
            resources.ApplyResources(this.pbStatus, "pbStatus");
            this.pbStatus.Name = "pbStatus";
            this.pbStatus.Step = 1;
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.AllowUserToOrderColumns = true;
            resources.ApplyResources(this.dataGridView2, "dataGridView2");
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.ContextMenuStrip = this.cms;
            this.dataGridView2.MultiSelect = false;
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.RowHeadersVisible = false;
            this.dataGridView2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView2.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView2_CellMouseDown);
            // 
            // cms
            // 
            this.cms.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem});
            this.cms.Name = "cms";
            resources.ApplyResources(this.cms, "cms");
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            resources.ApplyResources(this.openToolStripMenuItem, "openToolStripMenuItem");
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // bwTracking
            // 
            this.bwTracking.WorkerReportsProgress = true;
            this.bwTracking.WorkerSupportsCancellation = true;
            this.bwTracking.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.bwTracking.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.bwTracking.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // FrmSiteScan
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "FrmSiteScan";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.cms.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.ComponentModel.BackgroundWorker bwTracking;
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem executablesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem picturesToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem filesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem picturesViewToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton2;
        private System.Windows.Forms.ToolStripMenuItem virusTotalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem antiGenToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip cms;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripDropDownButton tsSave;
        private System.Windows.Forms.ToolStripMenuItem topViewCSVToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bottomViewCSVToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bottomUrlOnlyTXTToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem aLLToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem executablesALLToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem executablesMALWAREToolStripMenuItem;
        private System.Windows.Forms.ProgressBar pbStatus;
        private System.Windows.Forms.ToolStripMenuItem tsmSaveSession;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Complete;
        private System.Windows.Forms.DataGridViewTextBoxColumn ScanTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn SiteID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Url;
        private System.Windows.Forms.DataGridViewTextBoxColumn Directory;
    }
}
