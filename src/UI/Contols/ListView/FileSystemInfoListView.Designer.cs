using LiveEventLogListener.UI.Contols.ListView;
namespace LiveEventLogListener.UI.Contols.ListView
{
    partial class FileSystemInfoListView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public event FileSystemInfoListView.SelectedFileChangeHander SelectedFileChanged;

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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileSystemInfoListView));
            this.listBase1 = new LiveEventLogListener.UI.Contols.ListBase();
            this.ch_Name = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // listBase1
            // 
            this.listBase1.AllowColumnReorder = true;
            this.listBase1.AutoScroll = false;
            this.listBase1.AutoSortAndGroup = true;
            this.listBase1.CheckBoxes = true;
            this.listBase1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ch_Name});
            this.listBase1.ContextMenuStrip = this.contextMenuStrip1;
            this.listBase1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBase1.FullRowSelect = true;
            this.listBase1.GridLines = true;
            this.listBase1.LargeImageList = this.imageList1;
            this.listBase1.Location = new System.Drawing.Point(0, 0);
            this.listBase1.Name = "listBase1";
            this.listBase1.ShowItemToolTips = true;
            this.listBase1.Size = new System.Drawing.Size(436, 320);
            this.listBase1.SmallImageList = this.imageList1;
            this.listBase1.TabIndex = 0;
            this.listBase1.UseCompatibleStateImageBehavior = false;
            this.listBase1.View = System.Windows.Forms.View.Details;
            this.listBase1.OnItemSelected += new LiveEventLogListener.UI.Contols.ListBase.ItemSelectedHandler(this.listBase1_OnItemSelected);
            // 
            // ch_Name
            // 
            this.ch_Name.Text = "Name";
            this.ch_Name.Width = 428;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "documents_preferences.png");
            this.imageList1.Images.SetKeyName(1, "document.png");
            this.imageList1.Images.SetKeyName(2, "document_add.png");
            this.imageList1.Images.SetKeyName(3, "document_attachment.png");
            this.imageList1.Images.SetKeyName(4, "document_certificate.png");
            this.imageList1.Images.SetKeyName(5, "document_chart.png");
            this.imageList1.Images.SetKeyName(6, "document_check.png");
            this.imageList1.Images.SetKeyName(7, "document_connection.png");
            this.imageList1.Images.SetKeyName(8, "document_cup.png");
            this.imageList1.Images.SetKeyName(9, "document_delete.png");
            this.imageList1.Images.SetKeyName(10, "document_dirty.png");
            this.imageList1.Images.SetKeyName(11, "document_down.png");
            this.imageList1.Images.SetKeyName(12, "document_edit.png");
            this.imageList1.Images.SetKeyName(13, "document_error.png");
            this.imageList1.Images.SetKeyName(14, "document_exchange.png");
            this.imageList1.Images.SetKeyName(15, "document_find.png");
            this.imageList1.Images.SetKeyName(16, "document_forbidden.png");
            this.imageList1.Images.SetKeyName(17, "document_gear.png");
            this.imageList1.Images.SetKeyName(18, "document_heart.png");
            this.imageList1.Images.SetKeyName(19, "document_info.png");
            this.imageList1.Images.SetKeyName(20, "document_into.png");
            this.imageList1.Images.SetKeyName(21, "document_lock.png");
            this.imageList1.Images.SetKeyName(22, "document_music.png");
            this.imageList1.Images.SetKeyName(23, "document_new.png");
            this.imageList1.Images.SetKeyName(24, "document_notebook.png");
            this.imageList1.Images.SetKeyName(25, "document_ok.png");
            this.imageList1.Images.SetKeyName(26, "document_out.png");
            this.imageList1.Images.SetKeyName(27, "document_pinned.png");
            this.imageList1.Images.SetKeyName(28, "document_plain.png");
            this.imageList1.Images.SetKeyName(29, "document_plain_green.png");
            this.imageList1.Images.SetKeyName(30, "document_plain_new.png");
            this.imageList1.Images.SetKeyName(31, "document_plain_red.png");
            this.imageList1.Images.SetKeyName(32, "document_plain_yellow.png");
            this.imageList1.Images.SetKeyName(33, "document_preferences.png");
            this.imageList1.Images.SetKeyName(34, "document_pulse.png");
            this.imageList1.Images.SetKeyName(35, "document_refresh.png");
            this.imageList1.Images.SetKeyName(36, "document_stop.png");
            this.imageList1.Images.SetKeyName(37, "document_text.png");
            this.imageList1.Images.SetKeyName(38, "document_time.png");
            this.imageList1.Images.SetKeyName(39, "document_up.png");
            this.imageList1.Images.SetKeyName(40, "document_view.png");
            this.imageList1.Images.SetKeyName(41, "document_warning.png");
            this.imageList1.Images.SetKeyName(42, "document_zoom_in.png");
            this.imageList1.Images.SetKeyName(43, "document_zoom_out.png");
            this.imageList1.Images.SetKeyName(44, "documents.png");
            this.imageList1.Images.SetKeyName(45, "documents_gear.png");
            this.imageList1.Images.SetKeyName(46, "documents_new.png");
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(105, 26);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(104, 22);
            this.toolStripMenuItem1.Text = "Action";
            // 
            // FileSystemInfoListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listBase1);
            this.Name = "FileSystemInfoListView";
            this.Size = new System.Drawing.Size(436, 320);
            this.contextMenuStrip2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ListBase listBase1;
        private System.Windows.Forms.ColumnHeader ch_Name;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
    }
}
