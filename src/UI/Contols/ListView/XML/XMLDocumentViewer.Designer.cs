namespace LiveEventLogListener.UI.Contols.ListView.XML
{
    partial class XMLDocumentViewer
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
            this.components = new System.ComponentModel.Container();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.xmlTreeView1 = new XMLTreeView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.nodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteFromClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.parseChiltTextToXMLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newWindowFromHereToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.xmlAttributeList1 = new XMLAttributeList();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.saveToFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.writeToToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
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
            this.splitContainer1.Panel1.Controls.Add(this.xmlTreeView1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.xmlAttributeList1);
            this.splitContainer1.Size = new System.Drawing.Size(693, 276);
            this.splitContainer1.SplitterDistance = 503;
            this.splitContainer1.TabIndex = 0;
            // 
            // xmlTreeView1
            // 
            this.xmlTreeView1.ContextMenuStrip = this.contextMenuStrip1;
            this.xmlTreeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xmlTreeView1.Document = null;
            this.xmlTreeView1.EditMode = false;
            this.xmlTreeView1.Location = new System.Drawing.Point(0, 0);
            this.xmlTreeView1.Name = "xmlTreeView1";
            this.xmlTreeView1.Size = new System.Drawing.Size(503, 276);
            this.xmlTreeView1.TabIndex = 0;
            this.xmlTreeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.xmlTreeView1_AfterSelect);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nodeToolStripMenuItem,
            this.contentToolStripMenuItem,
            this.viewToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(153, 92);
            // 
            // nodeToolStripMenuItem
            // 
            this.nodeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveToolStripMenuItem,
            this.copyToClipboardToolStripMenuItem});
            this.nodeToolStripMenuItem.Name = "nodeToolStripMenuItem";
            this.nodeToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.nodeToolStripMenuItem.Text = "&Node";
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.saveToolStripMenuItem.Text = "&Save";
            // 
            // copyToClipboardToolStripMenuItem
            // 
            this.copyToClipboardToolStripMenuItem.Name = "copyToClipboardToolStripMenuItem";
            this.copyToClipboardToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.copyToClipboardToolStripMenuItem.Text = "&Copy To Clipboard";
            this.copyToClipboardToolStripMenuItem.Click += new System.EventHandler(this.copyToClipboardToolStripMenuItem_Click);
            // 
            // contentToolStripMenuItem
            // 
            this.contentToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pasteFromClipboardToolStripMenuItem,
            this.toolStripSeparator1,
            this.parseChiltTextToXMLToolStripMenuItem,
            this.toolStripMenuItem1,
            this.writeToToolStripMenuItem});
            this.contentToolStripMenuItem.Name = "contentToolStripMenuItem";
            this.contentToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.contentToolStripMenuItem.Text = "&Content";
            // 
            // pasteFromClipboardToolStripMenuItem
            // 
            this.pasteFromClipboardToolStripMenuItem.Name = "pasteFromClipboardToolStripMenuItem";
            this.pasteFromClipboardToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.pasteFromClipboardToolStripMenuItem.Text = "&Paste From Clipboard";
            this.pasteFromClipboardToolStripMenuItem.Click += new System.EventHandler(this.pasteFromClipboardToolStripMenuItem_Click_1);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(195, 6);
            // 
            // parseChiltTextToXMLToolStripMenuItem
            // 
            this.parseChiltTextToXMLToolStripMenuItem.Name = "parseChiltTextToXMLToolStripMenuItem";
            this.parseChiltTextToXMLToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.parseChiltTextToXMLToolStripMenuItem.Text = "Parse Child &Text to XML";
            this.parseChiltTextToXMLToolStripMenuItem.Click += new System.EventHandler(this.parseChiltTextToXMLToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newWindowFromHereToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.viewToolStripMenuItem.Text = "&View";
            // 
            // newWindowFromHereToolStripMenuItem
            // 
            this.newWindowFromHereToolStripMenuItem.Name = "newWindowFromHereToolStripMenuItem";
            this.newWindowFromHereToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.newWindowFromHereToolStripMenuItem.Text = "&New window from here";
            this.newWindowFromHereToolStripMenuItem.Click += new System.EventHandler(this.newWindowFromHereToolStripMenuItem_Click);
            // 
            // xmlAttributeList1
            // 
            this.xmlAttributeList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xmlAttributeList1.EditMode = false;
            this.xmlAttributeList1.Location = new System.Drawing.Point(0, 0);
            this.xmlAttributeList1.Name = "xmlAttributeList1";
            this.xmlAttributeList1.Size = new System.Drawing.Size(186, 276);
            this.xmlAttributeList1.TabIndex = 0;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // saveToFileToolStripMenuItem
            // 
            this.saveToFileToolStripMenuItem.Name = "saveToFileToolStripMenuItem";
            this.saveToFileToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.saveToFileToolStripMenuItem.Text = "&Save To File";
            this.saveToFileToolStripMenuItem.Click += new System.EventHandler(this.saveToFileToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(195, 6);
            // 
            // writeToToolStripMenuItem
            // 
            this.writeToToolStripMenuItem.Name = "writeToToolStripMenuItem";
            this.writeToToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.writeToToolStripMenuItem.Text = "&Write To";
            this.writeToToolStripMenuItem.Click += new System.EventHandler(this.writeToToolStripMenuItem_Click);
            // 
            // XMLDocumentViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "XMLDocumentViewer";
            this.Size = new System.Drawing.Size(693, 276);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private XMLTreeView xmlTreeView1;
        private XMLAttributeList xmlAttributeList1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem nodeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToClipboardToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem contentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteFromClipboardToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem parseChiltTextToXMLToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newWindowFromHereToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem writeToToolStripMenuItem;
    }
}
