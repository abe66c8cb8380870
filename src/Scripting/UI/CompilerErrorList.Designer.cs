namespace LiveEventLogListener.Scripting.UI {
    
    
    public partial class CompilerErrorList {
        
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if ((disposing && (components != null))) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region Component Designer generated code
        
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CompilerErrorList));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.listBase1 = new LiveEventLogListener.UI.Contols.ListBase();
            this.chLineNumber = new System.Windows.Forms.ColumnHeader();
            this.chDescription = new System.Windows.Forms.ColumnHeader();
            this.chFile = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "info");
            this.imageList1.Images.SetKeyName(1, "error");
            this.imageList1.Images.SetKeyName(2, "warning");
            // 
            // listBase1
            // 
            this.listBase1.AllowColumnReorder = true;
            this.listBase1.AutoScroll = false;
            this.listBase1.AutoSortAndGroup = true;
            this.listBase1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chLineNumber,
            this.chDescription,
            this.chFile});
            this.listBase1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBase1.FullRowSelect = true;
            this.listBase1.GridLines = true;
            this.listBase1.Location = new System.Drawing.Point(0, 0);
            this.listBase1.Name = "listBase1";
            this.listBase1.ShowItemToolTips = true;
            this.listBase1.Size = new System.Drawing.Size(356, 230);
            this.listBase1.SmallImageList = this.imageList1;
            this.listBase1.TabIndex = 0;
            this.listBase1.UseCompatibleStateImageBehavior = false;
            this.listBase1.View = System.Windows.Forms.View.Details;
            // 
            // chLineNumber
            // 
            this.chLineNumber.Text = "Line #";
            // 
            // chDescription
            // 
            this.chDescription.Text = "Description";
            this.chDescription.Width = 259;
            // 
            // chFile
            // 
            this.chFile.Text = "File Name";
            // 
            // CompilerErrorList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listBase1);
            this.Name = "CompilerErrorList";
            this.Size = new System.Drawing.Size(356, 230);
            this.ResumeLayout(false);

        }
        #endregion
        
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private LiveEventLogListener.UI.Contols.ListBase listBase1;
        private System.Windows.Forms.ColumnHeader chLineNumber;
        private System.Windows.Forms.ColumnHeader chDescription;
        private System.Windows.Forms.ColumnHeader chFile;
    }
}
