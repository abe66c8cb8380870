namespace LiveEventLogListener.SharePoint.UI.Controls.ListView {
    
    
    public partial class SPUserList {
        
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SPUserList));
            this.listBase1 = new LiveEventLogListener.UI.Contols.ListBase();
            this.chName = new System.Windows.Forms.ColumnHeader();
            this.chEmail = new System.Windows.Forms.ColumnHeader();
            this.chGroups = new System.Windows.Forms.ColumnHeader();
            this.chRoles = new System.Windows.Forms.ColumnHeader();
            this.chNotes = new System.Windows.Forms.ColumnHeader();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // listBase1
            // 
            this.listBase1.AllowColumnReorder = true;
            this.listBase1.AutoScroll = false;
            this.listBase1.AutoSortAndGroup = true;
            this.listBase1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chName,
            this.chEmail,
            this.chGroups,
            this.chRoles,
            this.chNotes});
            this.listBase1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBase1.FullRowSelect = true;
            this.listBase1.GridLines = true;
            this.listBase1.Location = new System.Drawing.Point(0, 0);
            this.listBase1.Name = "listBase1";
            this.listBase1.ShowItemToolTips = true;
            this.listBase1.Size = new System.Drawing.Size(306, 294);
            this.listBase1.SmallImageList = this.imageList2;
            this.listBase1.TabIndex = 0;
            this.listBase1.UseCompatibleStateImageBehavior = false;
            this.listBase1.View = System.Windows.Forms.View.Details;
            // 
            // chName
            // 
            this.chName.Text = "Name";
            // 
            // chEmail
            // 
            this.chEmail.Text = "EMail";
            // 
            // chGroups
            // 
            this.chGroups.Text = "Groups";
            // 
            // chRoles
            // 
            this.chRoles.Text = "Roles";
            // 
            // chNotes
            // 
            this.chNotes.Text = "Notes";
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "unknownperson.png");
            this.imageList2.Images.SetKeyName(1, "EgOrgvld.gif");
            this.imageList2.Images.SetKeyName(2, "EgOrgvmb.gif");
            this.imageList2.Images.SetKeyName(3, "EgOrgvnm.gif");
            this.imageList2.Images.SetKeyName(4, "MEETHOME.GIF");
            this.imageList2.Images.SetKeyName(5, "memberdl.gif");
            this.imageList2.Images.SetKeyName(6, "memberother.gif");
            this.imageList2.Images.SetKeyName(7, "membersite.gif");
            this.imageList2.Images.SetKeyName(8, "NO_PIC.GIF");
            this.imageList2.Images.SetKeyName(9, "NO_PICSM.GIF");
            this.imageList2.Images.SetKeyName(10, "PERSON.GIF");
            this.imageList2.Images.SetKeyName(11, "PERSONAL.GIF");
            this.imageList2.Images.SetKeyName(12, "PERSSITE.GIF");
            this.imageList2.Images.SetKeyName(13, "PPEOPLE.GIF");
            this.imageList2.Images.SetKeyName(14, "PPL_16.GIF");
            this.imageList2.Images.SetKeyName(15, "sts_site16.gif");
            this.imageList2.Images.SetKeyName(16, "sts_web16.gif");
            this.imageList2.Images.SetKeyName(17, "STSICON.GIF");
            this.imageList2.Images.SetKeyName(18, "STSPEOPL.GIF");
            // 
            // SPUserList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listBase1);
            this.Name = "SPUserList";
            this.Size = new System.Drawing.Size(306, 294);
            this.ResumeLayout(false);

        }
        
        #endregion
        
        private LiveEventLogListener.UI.Contols.ListBase listBase1;
        private System.Windows.Forms.ColumnHeader chName;
        private System.Windows.Forms.ColumnHeader chEmail;
        private System.Windows.Forms.ColumnHeader chGroups;
        private System.Windows.Forms.ColumnHeader chRoles;
        private System.Windows.Forms.ColumnHeader chNotes;
        private System.Windows.Forms.ImageList imageList2;
    }
}
