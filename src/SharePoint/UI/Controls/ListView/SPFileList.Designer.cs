namespace LiveEventLogListener.SharePoint.UI.Controls.ListView
{
    partial class SPFileList
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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
            this.listBase1 = new LiveEventLogListener.UI.Contols.ListBase();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.chName = new System.Windows.Forms.ColumnHeader();
            this.chAuthor = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // listBase1
            // 
            this.listBase1.AllowColumnReorder = true;
            this.listBase1.AutoScroll = false;
            this.listBase1.AutoSortAndGroup = true;
            this.listBase1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chName,
            this.chAuthor});
            this.listBase1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBase1.FullRowSelect = true;
            this.listBase1.GridLines = true;
            this.listBase1.Location = new System.Drawing.Point(0, 0);
            this.listBase1.Name = "listBase1";
            this.listBase1.ShowItemToolTips = true;
            this.listBase1.Size = new System.Drawing.Size(269, 200);
            this.listBase1.TabIndex = 0;
            this.listBase1.UseCompatibleStateImageBehavior = false;
            this.listBase1.View = System.Windows.Forms.View.Details;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // chName
            // 
            this.chName.Text = "Name";
            this.chName.Width = 148;
            // 
            // chAuthor
            // 
            this.chAuthor.Text = "Author";
            this.chAuthor.Width = 114;
            // 
            // SPFileList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listBase1);
            this.Name = "SPFileList";
            this.Size = new System.Drawing.Size(269, 200);
            this.ResumeLayout(false);

        }

        #endregion

        private LiveEventLogListener.UI.Contols.ListBase listBase1;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ColumnHeader chName;
        private System.Windows.Forms.ColumnHeader chAuthor;
    }
}
