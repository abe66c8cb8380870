namespace LiveEventLogListener.UI.Contols
{
    partial class FileSystemInfoExplorer
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.directoryInfoTreeView1 = new LiveEventLogListener.UI.Contols.TreeView.DirectoryInfoTreeView();
            this.fileSystemInfoListView1 = new LiveEventLogListener.UI.Contols.ListView.FileSystemInfoListView();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.directoryInfoTreeView1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.fileSystemInfoListView1);
            this.splitContainer1.Size = new System.Drawing.Size(318, 260);
            this.splitContainer1.SplitterDistance = 105;
            this.splitContainer1.TabIndex = 0;
            // 
            // directoryInfoTreeView1
            // 
            this.directoryInfoTreeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.directoryInfoTreeView1.Location = new System.Drawing.Point(0, 0);
            this.directoryInfoTreeView1.Name = "directoryInfoTreeView1";
            this.directoryInfoTreeView1.SelectedDirectory = null;
            this.directoryInfoTreeView1.Size = new System.Drawing.Size(105, 260);
            this.directoryInfoTreeView1.TabIndex = 0;
            this.directoryInfoTreeView1.AfterSelect += new LiveEventLogListener.UI.Contols.TreeView.DirectoryInfoTreeView.AfterSelectHandler(this.directoryInfoTreeView1_AfterSelect);
            this.directoryInfoTreeView1.SelectedDirectoryChanged += new LiveEventLogListener.UI.Contols.TreeView.DirectoryInfoTreeView.SelectedDirectoryChangedHandler(this.directoryInfoTreeView1_SelectedDirectoryChanged);
            // 
            // fileSystemInfoListView1
            // 
            this.fileSystemInfoListView1.Directory = null;
            this.fileSystemInfoListView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fileSystemInfoListView1.Location = new System.Drawing.Point(0, 0);
            this.fileSystemInfoListView1.Name = "fileSystemInfoListView1";
            this.fileSystemInfoListView1.Size = new System.Drawing.Size(209, 260);
            this.fileSystemInfoListView1.TabIndex = 0;
            this.fileSystemInfoListView1.SelectedFileChanged += new LiveEventLogListener.UI.Contols.ListView.FileSystemInfoListView.SelectedFileChangeHander(this.fileSystemInfoListView1_SelectedFileChanged);
            // 
            // FileSystemInfoExplorer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "FileSystemInfoExplorer";
            this.Size = new System.Drawing.Size(318, 260);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private LiveEventLogListener.UI.Contols.TreeView.DirectoryInfoTreeView directoryInfoTreeView1;
        private LiveEventLogListener.UI.Contols.ListView.FileSystemInfoListView fileSystemInfoListView1;
    }
}
