/*
 * Shows the solutions of a SharePoint farm as rows of a details-style list and lets the user add a
 * new one. Callers fill the list through the Add overloads and empty it with Clear, and each row
 * shows one solution's name. The list's context menu opens a file dialog limited to .wsp files.
 * Choosing OK adds that file to the local farm's solution collection without changing the rows
 * already shown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LiveEventLogListener.UI.Contols.TreeView;
using Microsoft.SharePoint.Administration;

namespace LiveEventLogListener.SharePoint.UI.Controls.ListView
{
    public class SPSoloutionList : UserControl
    {

        /// <summary>
        /// Row for one solution; only the name is copied into the row text.
        /// </summary>
        public class SPSoloutionListViewItem : ListViewItem
        {
            public SPSoloutionListViewItem(SPSolution soloution)
            {
                this.Text = soloution.Name;
            }
        }

        #region windows-form pieces -------------------------------

        private TableLayoutPanel tableLayoutPanel1;
        private LiveEventLogListener.UI.Contols.ListBase listBase1;
        private System.ComponentModel.IContainer components = null;
        private ContextMenuStrip contextMenuStrip1;
        private ToolTip toolTip1;
        private HelpProvider helpProvider1;
        private ImageList imageList1;
        private OpenFileDialog openFileDialog1;
        private ToolStripMenuItem deployNewSoloutionToolStripMenuItem;


        public SPSoloutionList()
        {
            InitializeComponent();
        }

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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.listBase1 = new LiveEventLogListener.UI.Contols.ListBase();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deployNewSoloutionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.tableLayoutPanel1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.listBase1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(327, 243);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // listBase1
            // 
            this.listBase1.AllowColumnReorder = true;
            this.listBase1.AutoScroll = false;
            this.listBase1.AutoSortAndGroup = true;
            this.listBase1.ContextMenuStrip = this.contextMenuStrip1;
            this.listBase1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBase1.FullRowSelect = true;
            this.listBase1.GridLines = true;
            this.listBase1.Location = new System.Drawing.Point(3, 3);
            this.listBase1.Name = "listBase1";
            this.listBase1.ShowItemToolTips = true;
            this.listBase1.Size = new System.Drawing.Size(321, 237);
            this.listBase1.TabIndex = 0;
            this.listBase1.UseCompatibleStateImageBehavior = false;
            this.listBase1.View = System.Windows.Forms.View.Details;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deployNewSoloutionToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(184, 26);
            // 
            // deployNewSoloutionToolStripMenuItem
            // 
            this.deployNewSoloutionToolStripMenuItem.Name = "deployNewSoloutionToolStripMenuItem";
            this.deployNewSoloutionToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.deployNewSoloutionToolStripMenuItem.Text = "&Deploy New Solution";
            this.deployNewSoloutionToolStripMenuItem.Click += new System.EventHandler(this.deployNewSoloutionToolStripMenuItem_Click);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "wsp";
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Filter = "WSS Solution Files |*.wsp";
            this.openFileDialog1.Title = "Please select the WSS Solution File for deployment";
            // 
            // SPSoloutionList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "SPSoloutionList";
            this.Size = new System.Drawing.Size(327, 243);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private void deployNewSoloutionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Cancelling the dialog leaves the farm untouched.
            if (System.Windows.Forms.DialogResult.OK == openFileDialog1.ShowDialog())
            {

                Microsoft.SharePoint.Administration.SPFarm.Local.Solutions.Add(openFileDialog1.FileName);
            }
        }

        public void Add(SPSolutionCollection soloutions)
        {
            // Redraw is held until the loop ends, so a long collection repaints once rather than
            // once per row.
            this.listBase1.BeginUpdate();
            foreach (SPSolution sol in soloutions)
            {
                this.Add(sol);
            }
            this.listBase1.EndUpdate();
        }

        public void Add(SPSolution soloution)
        {
            this.listBase1.Items.Add(new SPSoloutionList.SPSoloutionListViewItem(soloution));
        }

        public void Clear()
        {
            this.listBase1.BeginUpdate();
            this.listBase1.Items.Clear();
            this.listBase1.EndUpdate();
        }
    }
}
