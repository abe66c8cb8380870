namespace LiveEventLogListener.SharePoint.UI.Controls.ListView {
    
    
    public partial class SPPersistedObjectListView {
        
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
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.listBase1 = new LiveEventLogListener.UI.Contols.ListBase();
            this.ch_FarmName = new System.Windows.Forms.ColumnHeader();
            this.ch_ID = new System.Windows.Forms.ColumnHeader();
            this.ch_Name = new System.Windows.Forms.ColumnHeader();
            this.ch_ParentName = new System.Windows.Forms.ColumnHeader();
            this.ch_PropertiesCount = new System.Windows.Forms.ColumnHeader();
            this.ch_Status = new System.Windows.Forms.ColumnHeader();
            this.ch_TypeName = new System.Windows.Forms.ColumnHeader();
            this.ch_Version = new System.Windows.Forms.ColumnHeader();
            this.ch_DiaplayName = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // listBase1
            // 
            this.listBase1.AllowColumnReorder = true;
            this.listBase1.AutoScroll = false;
            this.listBase1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ch_DiaplayName,
            this.ch_FarmName,
            this.ch_ID,
            this.ch_Name,
            this.ch_ParentName,
            this.ch_PropertiesCount,
            this.ch_Status,
            this.ch_TypeName,
            this.ch_Version});
            this.listBase1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBase1.FullRowSelect = true;
            this.listBase1.GridLines = true;
            this.listBase1.Location = new System.Drawing.Point(0, 0);
            this.listBase1.Name = "listBase1";
            this.listBase1.ShowItemToolTips = true;
            this.listBase1.Size = new System.Drawing.Size(496, 150);
            this.listBase1.TabIndex = 0;
            this.listBase1.UseCompatibleStateImageBehavior = false;
            this.listBase1.View = System.Windows.Forms.View.Details;
            // 
            // ch_FarmName
            // 
            this.ch_FarmName.DisplayIndex = 0;
            this.ch_FarmName.Text = "Farm";
            // 
            // ch_ID
            // 
            this.ch_ID.DisplayIndex = 1;
            this.ch_ID.Text = "ID";
            // 
            // ch_Name
            // 
            this.ch_Name.DisplayIndex = 2;
            this.ch_Name.Text = "Name";
            // 
            // ch_ParentName
            // 
            this.ch_ParentName.DisplayIndex = 3;
            this.ch_ParentName.Text = "Parent Name";
            // 
            // ch_PropertiesCount
            // 
            this.ch_PropertiesCount.DisplayIndex = 4;
            this.ch_PropertiesCount.Text = "Property Count";
            // 
            // ch_Status
            // 
            this.ch_Status.DisplayIndex = 5;
            this.ch_Status.Text = "Status";
            // 
            // ch_TypeName
            // 
            this.ch_TypeName.DisplayIndex = 6;
            this.ch_TypeName.Text = "Type Name";
            // 
            // ch_Version
            // 
            this.ch_Version.DisplayIndex = 7;
            this.ch_Version.Text = "Version";
            // 
            // ch_DiaplayName
            // 
            this.ch_DiaplayName.Text = "Display Name";
            // 
            // SPPersistedObjectListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listBase1);
            this.Name = "SPPersistedObjectListView";
            this.Size = new System.Drawing.Size(496, 150);
            this.ResumeLayout(false);

        }
        
        #endregion
        
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private LiveEventLogListener.UI.Contols.ListBase listBase1;
        private System.Windows.Forms.ColumnHeader ch_FarmName;
        private System.Windows.Forms.ColumnHeader ch_ID;
        private System.Windows.Forms.ColumnHeader ch_Name;
        private System.Windows.Forms.ColumnHeader ch_ParentName;
        private System.Windows.Forms.ColumnHeader ch_PropertiesCount;
        private System.Windows.Forms.ColumnHeader ch_Status;
        private System.Windows.Forms.ColumnHeader ch_TypeName;
        private System.Windows.Forms.ColumnHeader ch_Version;
        private System.Windows.Forms.ColumnHeader ch_DiaplayName;
    }
}
