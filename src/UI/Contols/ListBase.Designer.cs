namespace LiveEventLogListener.UI.Contols
{
    partial class ListBase
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used. The Find Using Regex box is disposed with the list:
        /// Mono's menus do not dispose the items of their drop-downs, and the finalizer of a box
        /// that has been shown crashes the program at exit.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                this.ts_tb_Regex.Dispose();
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
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListBase));
            this.contextMenu_ListView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.find_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.ts_Menu_Save = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.selectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_Copy_Selected = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_Copy_All = new System.Windows.Forms.ToolStripMenuItem();
            this.find_ToolStripMenuItem_RelatedEntries = new System.Windows.Forms.ToolStripMenuItem();
            this.findUsingRegexToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ts_tb_Regex = new System.Windows.Forms.ToolStripTextBox();
            this.findUsingXpathToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ts_tb_XPath = new System.Windows.Forms.ToolStripTextBox();
            this.allToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.noneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.invertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.byTypeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.informationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.bySourceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sourceAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sourceBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.contextMenu_ListView.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenu_ListView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToClipboardToolStripMenuItem,
            this.toolStripSeparator1,
            this.find_ToolStripMenuItem,
            this.toolStripSeparator2,
            this.ts_Menu_Save,
            this.toolStripSeparator3,
            this.selectToolStripMenuItem});
            this.contextMenu_ListView.Name = "contextMenuStrip1";
            this.contextMenu_ListView.Size = new System.Drawing.Size(163, 110);
            // 
            // copyToClipboardToolStripMenuItem
            // 
            this.copyToClipboardToolStripMenuItem.Image = global::LiveEventLogListener.Properties.Resources.copy_f;
            this.copyToClipboardToolStripMenuItem.Name = "copyToClipboardToolStripMenuItem";
            this.copyToClipboardToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.copyToClipboardToolStripMenuItem.Text = "&Copy To Clipboard";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(159, 6);
            // 
            // find_ToolStripMenuItem
            // 
            this.find_ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.findUsingRegexToolStripMenuItem});
            this.find_ToolStripMenuItem.Image = global::LiveEventLogListener.Properties.Resources.browse;
            this.find_ToolStripMenuItem.Name = "find_ToolStripMenuItem";
            this.find_ToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.find_ToolStripMenuItem.Text = "&Find";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(159, 6);
            // 
            // ts_Menu_Save
            // 
            this.ts_Menu_Save.Image = global::LiveEventLogListener.Properties.Resources.permalink;
            this.ts_Menu_Save.Name = "ts_Menu_Save";
            this.ts_Menu_Save.Size = new System.Drawing.Size(162, 22);
            this.ts_Menu_Save.Text = "&Save";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(159, 6);
            // 
            // selectToolStripMenuItem
            // 
            this.selectToolStripMenuItem.Name = "selectToolStripMenuItem";
            this.selectToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.selectToolStripMenuItem.Text = "S&elect";
            // 
            // tsMenu_Copy_Selected
            // 
            this.tsMenu_Copy_Selected.Name = "tsMenu_Copy_Selected";
            this.tsMenu_Copy_Selected.Size = new System.Drawing.Size(115, 22);
            this.tsMenu_Copy_Selected.Text = "&Selected";
            // 
            // tsMenu_Copy_All
            // 
            this.tsMenu_Copy_All.Name = "tsMenu_Copy_All";
            this.tsMenu_Copy_All.Size = new System.Drawing.Size(115, 22);
            this.tsMenu_Copy_All.Text = "&All";
            // 
            // find_ToolStripMenuItem_RelatedEntries
            // 
            this.find_ToolStripMenuItem_RelatedEntries.Name = "find_ToolStripMenuItem_RelatedEntries";
            this.find_ToolStripMenuItem_RelatedEntries.Size = new System.Drawing.Size(157, 22);
            this.find_ToolStripMenuItem_RelatedEntries.Text = "&Find Related";
            // 
            // findUsingRegexToolStripMenuItem
            // 
            this.findUsingRegexToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ts_tb_Regex});
            this.findUsingRegexToolStripMenuItem.Image = global::LiveEventLogListener.Properties.Resources.Shell32_215.ToBitmap();
            this.findUsingRegexToolStripMenuItem.Name = "findUsingRegexToolStripMenuItem";
            this.findUsingRegexToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.findUsingRegexToolStripMenuItem.Text = "Find Using &Regex";
            // 
            // ts_tb_Regex
            // 
            this.ts_tb_Regex.Name = "ts_tb_Regex";
            this.ts_tb_Regex.Size = new System.Drawing.Size(100, 21);
            this.ts_tb_Regex.TextChanged += new System.EventHandler(this.ts_tb_Regex_TextChanged);
            // 
            // findUsingXpathToolStripMenuItem
            // 
            this.findUsingXpathToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ts_tb_XPath});
            this.findUsingXpathToolStripMenuItem.Image = global::LiveEventLogListener.Properties.Resources.script;
            this.findUsingXpathToolStripMenuItem.Name = "findUsingXpathToolStripMenuItem";
            this.findUsingXpathToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.findUsingXpathToolStripMenuItem.Text = "Find Using &XPath";
            // 
            // ts_tb_XPath
            // 
            this.ts_tb_XPath.Name = "ts_tb_XPath";
            this.ts_tb_XPath.Size = new System.Drawing.Size(100, 21);
            // 
            // allToolStripMenuItem
            // 
            this.allToolStripMenuItem.Name = "allToolStripMenuItem";
            this.allToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.allToolStripMenuItem.Text = "&All";
            // 
            // noneToolStripMenuItem
            // 
            this.noneToolStripMenuItem.Name = "noneToolStripMenuItem";
            this.noneToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.noneToolStripMenuItem.Text = "&None";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(119, 6);
            // 
            // invertToolStripMenuItem
            // 
            this.invertToolStripMenuItem.Name = "invertToolStripMenuItem";
            this.invertToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.invertToolStripMenuItem.Text = "&Invert";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(119, 6);
            // 
            // byTypeToolStripMenuItem
            // 
            this.byTypeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.informationToolStripMenuItem,
            this.toolStripMenuItem2,
            this.toolStripMenuItem3,
            this.toolStripMenuItem4});
            this.byTypeToolStripMenuItem.Name = "byTypeToolStripMenuItem";
            this.byTypeToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.byTypeToolStripMenuItem.Text = "By &Type";
            // 
            // informationToolStripMenuItem
            // 
            this.informationToolStripMenuItem.Name = "informationToolStripMenuItem";
            this.informationToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.informationToolStripMenuItem.Text = "&Information";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(130, 22);
            this.toolStripMenuItem2.Text = "...";
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(130, 22);
            this.toolStripMenuItem3.Text = "..";
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(130, 22);
            this.toolStripMenuItem4.Text = ".";
            // 
            // bySourceToolStripMenuItem
            // 
            this.bySourceToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sourceAToolStripMenuItem,
            this.sourceBToolStripMenuItem});
            this.bySourceToolStripMenuItem.Name = "bySourceToolStripMenuItem";
            this.bySourceToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.bySourceToolStripMenuItem.Text = "By &Source";
            // 
            // sourceAToolStripMenuItem
            // 
            this.sourceAToolStripMenuItem.Name = "sourceAToolStripMenuItem";
            this.sourceAToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.sourceAToolStripMenuItem.Text = "Source A";
            // 
            // sourceBToolStripMenuItem
            // 
            this.sourceBToolStripMenuItem.Name = "sourceBToolStripMenuItem";
            this.sourceBToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.sourceBToolStripMenuItem.Text = "Source B";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "error.ico");
            this.imageList1.Images.SetKeyName(1, "warning.ico");
            this.imageList1.Images.SetKeyName(2, "help.ico");
            this.imageList1.Images.SetKeyName(3, "help.ico");
            this.imageList1.Images.SetKeyName(4, "Wuaucpl 002.ico");
            this.imageList1.Images.SetKeyName(5, "Wuaucpl 003.ico");
            this.imageList1.Images.SetKeyName(6, "Wuaucpl 004.ico");
            this.imageList1.Images.SetKeyName(7, "Wuaucpl 005.ico");
            this.imageList1.Images.SetKeyName(8, "Explorer 010.ico");
            this.imageList1.Images.SetKeyName(9, "Comres 002.ico");
            this.imageList1.Images.SetKeyName(10, "Comres 014.ico");
            this.imageList1.Images.SetKeyName(11, "Comres 016.ico");
            this.imageList1.Images.SetKeyName(12, "Comres 019.ico");
            this.imageList1.Images.SetKeyName(13, "Comres 020.ico");
            this.imageList1.Images.SetKeyName(14, "Comres 027.ico");
            this.imageList1.Images.SetKeyName(15, "Comres 028.ico");
            this.imageList1.Images.SetKeyName(16, "Comres 029.ico");
            this.imageList1.Images.SetKeyName(17, "Explorer 008.ico");
            this.imageList1.Images.SetKeyName(18, "Explorer 009.ico");
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "XML Files | *.xml";
            // 
            // ListBase
            // 
            this.AllowColumnReorder = true;
            this.ContextMenuStrip = this.contextMenu_ListView;
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FullRowSelect = true;
            this.GridLines = true;
            this.ShowItemToolTips = true;
            this.View = System.Windows.Forms.View.Details;
            this.ItemActivate += new System.EventHandler(this.ListBase_ItemActivate);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ListBase_MouseClick);
            this.SearchForVirtualItem += new System.Windows.Forms.SearchForVirtualItemEventHandler(this.ListBase_SearchForVirtualItem);
            this.VirtualItemsSelectionRangeChanged += new System.Windows.Forms.ListViewVirtualItemsSelectionRangeChangedEventHandler(this.ListBase_VirtualItemsSelectionRangeChanged);
            this.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.ListBase_ColumnClick);
            this.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.ListBase_RetrieveVirtualItem);
            this.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.ListBase_ItemSelectionChanged);
            this.CacheVirtualItems += new System.Windows.Forms.CacheVirtualItemsEventHandler(this.ListBase_CacheVirtualItems);
            this.contextMenu_ListView.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        public System.Windows.Forms.ContextMenuStrip contextMenu_ListView;
        private System.Windows.Forms.ToolStripMenuItem copyToClipboardToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem find_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem ts_Menu_Save;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem selectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_Copy_Selected;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_Copy_All;
        private System.Windows.Forms.ToolStripMenuItem find_ToolStripMenuItem_RelatedEntries;
        private System.Windows.Forms.ToolStripMenuItem findUsingRegexToolStripMenuItem;
        private System.Windows.Forms.ToolStripTextBox ts_tb_Regex;
        private System.Windows.Forms.ToolStripMenuItem findUsingXpathToolStripMenuItem;
        private System.Windows.Forms.ToolStripTextBox ts_tb_XPath;
        private System.Windows.Forms.ToolStripMenuItem allToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem noneToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem invertToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem byTypeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem informationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem bySourceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sourceAToolStripMenuItem;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem sourceBToolStripMenuItem;
    }
}
