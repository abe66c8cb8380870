namespace LiveEventLogListener.SharePoint.UI.Controls
{
    partial class SharePointServerListView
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SharePointServerListView));
            this.listView1 = new LiveEventLogListener.UI.Contols.ListBase();
            this.ch_ServerName = new System.Windows.Forms.ColumnHeader();
            this.ch_DisplayName = new System.Windows.Forms.ColumnHeader();
            this.ch_ServerRole = new System.Windows.Forms.ColumnHeader();
            this.ch_Address = new System.Windows.Forms.ColumnHeader();
            this.ch_Id = new System.Windows.Forms.ColumnHeader();
            this.ch_NeedsUpgrade = new System.Windows.Forms.ColumnHeader();
            this.ch_Status = new System.Windows.Forms.ColumnHeader();
            this.ch_Version = new System.Windows.Forms.ColumnHeader();
            this.ch_ServiceInstancesCount = new System.Windows.Forms.ColumnHeader();
            this.ch_PropertiesCount = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.selectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.allToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.noneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.invertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.byRoleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.applicationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.invalidToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.singleServerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.webFrontEndToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.serverInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.networkConnectionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userSessionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.currentTimeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.proxyServersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sessionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sharesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.viewInSharePointTreeExplorerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.hotFixesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.diskInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.installedSoftwareToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.AllowColumnReorder = true;
            this.listView1.AutoScroll = false;
            this.listView1.AutoSortAndGroup = true;
            this.listView1.CheckBoxes = true;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ch_ServerName,
            this.ch_DisplayName,
            this.ch_ServerRole,
            this.ch_Address,
            this.ch_Id,
            this.ch_NeedsUpgrade,
            this.ch_Status,
            this.ch_Version,
            this.ch_ServiceInstancesCount,
            this.ch_PropertiesCount});
            this.listView1.ContextMenuStrip = this.contextMenuStrip1;
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.Location = new System.Drawing.Point(0, 0);
            this.listView1.Name = "listView1";
            this.listView1.ShowItemToolTips = true;
            this.listView1.Size = new System.Drawing.Size(577, 317);
            this.listView1.SmallImageList = this.imageList1;
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.ItemMouseHover += new System.Windows.Forms.ListViewItemMouseHoverEventHandler(this.listView1_ItemMouseHover);
            // 
            // ch_ServerName
            // 
            this.ch_ServerName.Text = "Name";
            // 
            // ch_DisplayName
            // 
            this.ch_DisplayName.DisplayIndex = 2;
            this.ch_DisplayName.Text = "Display Name";
            // 
            // ch_ServerRole
            // 
            this.ch_ServerRole.DisplayIndex = 1;
            this.ch_ServerRole.Text = "Role";
            // 
            // ch_Address
            // 
            this.ch_Address.Text = "Address";
            // 
            // ch_Id
            // 
            this.ch_Id.Text = "ID";
            // 
            // ch_NeedsUpgrade
            // 
            this.ch_NeedsUpgrade.Text = "Needs Upgrade?";
            // 
            // ch_Status
            // 
            this.ch_Status.Text = "Status";
            // 
            // ch_Version
            // 
            this.ch_Version.Text = "Version";
            // 
            // ch_ServiceInstancesCount
            // 
            this.ch_ServiceInstancesCount.Text = "Service Instances";
            // 
            // ch_PropertiesCount
            // 
            this.ch_PropertiesCount.Text = "Properties";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectToolStripMenuItem,
            this.toolStripSeparator3,
            this.serverInfoToolStripMenuItem,
            this.toolStripMenuItem1,
            this.viewInSharePointTreeExplorerToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(233, 104);
            // 
            // selectToolStripMenuItem
            // 
            this.selectToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.allToolStripMenuItem,
            this.noneToolStripMenuItem,
            this.toolStripSeparator2,
            this.invertToolStripMenuItem,
            this.toolStripSeparator1,
            this.byRoleToolStripMenuItem});
            this.selectToolStripMenuItem.Name = "selectToolStripMenuItem";
            this.selectToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.selectToolStripMenuItem.Text = "&Select";
            // 
            // allToolStripMenuItem
            // 
            this.allToolStripMenuItem.Name = "allToolStripMenuItem";
            this.allToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.allToolStripMenuItem.Text = "&All";
            this.allToolStripMenuItem.Click += new System.EventHandler(this.allToolStripMenuItem_Click);
            // 
            // noneToolStripMenuItem
            // 
            this.noneToolStripMenuItem.Name = "noneToolStripMenuItem";
            this.noneToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.noneToolStripMenuItem.Text = "&None";
            this.noneToolStripMenuItem.Click += new System.EventHandler(this.noneToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(107, 6);
            // 
            // invertToolStripMenuItem
            // 
            this.invertToolStripMenuItem.Name = "invertToolStripMenuItem";
            this.invertToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.invertToolStripMenuItem.Text = "&Invert";
            this.invertToolStripMenuItem.Click += new System.EventHandler(this.invertToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(107, 6);
            // 
            // byRoleToolStripMenuItem
            // 
            this.byRoleToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.applicationToolStripMenuItem,
            this.invalidToolStripMenuItem,
            this.singleServerToolStripMenuItem,
            this.webFrontEndToolStripMenuItem});
            this.byRoleToolStripMenuItem.Name = "byRoleToolStripMenuItem";
            this.byRoleToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.byRoleToolStripMenuItem.Text = "&By Role";
            // 
            // applicationToolStripMenuItem
            // 
            this.applicationToolStripMenuItem.Name = "applicationToolStripMenuItem";
            this.applicationToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.applicationToolStripMenuItem.Tag = Microsoft.SharePoint.Administration.SPServerRole.Application;
            this.applicationToolStripMenuItem.Text = "&Application";
            this.applicationToolStripMenuItem.Click += new System.EventHandler(this.SelectByRole_ToolStripMenuItem_Click);
            // 
            // invalidToolStripMenuItem
            // 
            this.invalidToolStripMenuItem.Name = "invalidToolStripMenuItem";
            this.invalidToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.invalidToolStripMenuItem.Tag = Microsoft.SharePoint.Administration.SPServerRole.Invalid;
            this.invalidToolStripMenuItem.Text = "&Invalid";
            this.invalidToolStripMenuItem.Click += new System.EventHandler(this.SelectByRole_ToolStripMenuItem_Click);
            // 
            // singleServerToolStripMenuItem
            // 
            this.singleServerToolStripMenuItem.Name = "singleServerToolStripMenuItem";
            this.singleServerToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.singleServerToolStripMenuItem.Tag = Microsoft.SharePoint.Administration.SPServerRole.SingleServer;
            this.singleServerToolStripMenuItem.Text = "&Single Server";
            this.singleServerToolStripMenuItem.Click += new System.EventHandler(this.SelectByRole_ToolStripMenuItem_Click);
            // 
            // webFrontEndToolStripMenuItem
            // 
            this.webFrontEndToolStripMenuItem.Name = "webFrontEndToolStripMenuItem";
            this.webFrontEndToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.webFrontEndToolStripMenuItem.Tag = Microsoft.SharePoint.Administration.SPServerRole.WebFrontEnd;
            this.webFrontEndToolStripMenuItem.Text = "&Web Front End";
            this.webFrontEndToolStripMenuItem.Click += new System.EventHandler(this.SelectByRole_ToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(229, 6);
            // 
            // serverInfoToolStripMenuItem
            // 
            this.serverInfoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.networkConnectionsToolStripMenuItem,
            this.userSessionsToolStripMenuItem,
            this.currentTimeToolStripMenuItem,
            this.proxyServersToolStripMenuItem,
            this.sessionsToolStripMenuItem,
            this.sharesToolStripMenuItem,
            this.hotFixesToolStripMenuItem,
            this.diskInfoToolStripMenuItem,
            this.installedSoftwareToolStripMenuItem});
            this.serverInfoToolStripMenuItem.Image = global::LiveEventLogListener.Properties.Resources.application_server_information;
            this.serverInfoToolStripMenuItem.Name = "serverInfoToolStripMenuItem";
            this.serverInfoToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.serverInfoToolStripMenuItem.Text = "Server &Info";
            // 
            // networkConnectionsToolStripMenuItem
            // 
            this.networkConnectionsToolStripMenuItem.Name = "networkConnectionsToolStripMenuItem";
            this.networkConnectionsToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.networkConnectionsToolStripMenuItem.Text = "&Network Connections";
            this.networkConnectionsToolStripMenuItem.Click += new System.EventHandler(this.networkConnectionsToolStripMenuItem_Click);
            // 
            // userSessionsToolStripMenuItem
            // 
            this.userSessionsToolStripMenuItem.Name = "userSessionsToolStripMenuItem";
            this.userSessionsToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.userSessionsToolStripMenuItem.Text = "&User Sessions";
            this.userSessionsToolStripMenuItem.Click += new System.EventHandler(this.userSessionsToolStripMenuItem_Click);
            // 
            // currentTimeToolStripMenuItem
            // 
            this.currentTimeToolStripMenuItem.Name = "currentTimeToolStripMenuItem";
            this.currentTimeToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.currentTimeToolStripMenuItem.Text = "&Current Time";
            this.currentTimeToolStripMenuItem.Click += new System.EventHandler(this.currentTimeToolStripMenuItem_Click);
            // 
            // proxyServersToolStripMenuItem
            // 
            this.proxyServersToolStripMenuItem.Name = "proxyServersToolStripMenuItem";
            this.proxyServersToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.proxyServersToolStripMenuItem.Text = "&Proxy Servers";
            this.proxyServersToolStripMenuItem.Click += new System.EventHandler(this.proxyServersToolStripMenuItem_Click);
            // 
            // sessionsToolStripMenuItem
            // 
            this.sessionsToolStripMenuItem.Name = "sessionsToolStripMenuItem";
            this.sessionsToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.sessionsToolStripMenuItem.Text = "&Sessions";
            this.sessionsToolStripMenuItem.Click += new System.EventHandler(this.sessionsToolStripMenuItem_Click);
            // 
            // sharesToolStripMenuItem
            // 
            this.sharesToolStripMenuItem.Name = "sharesToolStripMenuItem";
            this.sharesToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.sharesToolStripMenuItem.Text = "S&hares";
            this.sharesToolStripMenuItem.Click += new System.EventHandler(this.sharesToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(229, 6);
            // 
            // viewInSharePointTreeExplorerToolStripMenuItem
            // 
            this.viewInSharePointTreeExplorerToolStripMenuItem.Name = "viewInSharePointTreeExplorerToolStripMenuItem";
            this.viewInSharePointTreeExplorerToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.viewInSharePointTreeExplorerToolStripMenuItem.Text = "&View In SharePoint Tree Explorer";
            this.viewInSharePointTreeExplorerToolStripMenuItem.Click += new System.EventHandler(this.viewInSharePointTreeExplorerToolStripMenuItem_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Inetmgr 001.ico");
            this.imageList1.Images.SetKeyName(1, "Inetmgr 002.ico");
            this.imageList1.Images.SetKeyName(2, "Setupapi 007.ico");
            this.imageList1.Images.SetKeyName(3, "Setupapi 012.ico");
            this.imageList1.Images.SetKeyName(4, "Setupapi 008.ico");
            this.imageList1.Images.SetKeyName(5, "Shell32 014.ico");
            this.imageList1.Images.SetKeyName(6, "Shell32 016.ico");
            this.imageList1.Images.SetKeyName(7, "Shell32 024.ico");
            this.imageList1.Images.SetKeyName(8, "folder2_yellow.ico");
            this.imageList1.Images.SetKeyName(9, "folder2_blue.ico");
            this.imageList1.Images.SetKeyName(10, "folder2_green.ico");
            this.imageList1.Images.SetKeyName(11, "folder2_red.ico");
            // 
            // hotFixesToolStripMenuItem
            // 
            this.hotFixesToolStripMenuItem.Name = "hotFixesToolStripMenuItem";
            this.hotFixesToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.hotFixesToolStripMenuItem.Text = "Hot Fixes";
            this.hotFixesToolStripMenuItem.Click += new System.EventHandler(this.hotFixesToolStripMenuItem_Click);
            // 
            // diskInfoToolStripMenuItem
            // 
            this.diskInfoToolStripMenuItem.Name = "diskInfoToolStripMenuItem";
            this.diskInfoToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.diskInfoToolStripMenuItem.Text = "Logical &Disk Info";
            this.diskInfoToolStripMenuItem.Click += new System.EventHandler(this.diskInfoToolStripMenuItem_Click);
            // 
            // installedSoftwareToolStripMenuItem
            // 
            this.installedSoftwareToolStripMenuItem.Name = "installedSoftwareToolStripMenuItem";
            this.installedSoftwareToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.installedSoftwareToolStripMenuItem.Text = "&Installed Software";
            this.installedSoftwareToolStripMenuItem.Click += new System.EventHandler(this.installedSoftwareToolStripMenuItem_Click);
            // 
            // SharePointServerListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listView1);
            this.Name = "SharePointServerListView";
            this.Size = new System.Drawing.Size(577, 317);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private LiveEventLogListener.UI.Contols.ListBase listView1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ColumnHeader ch_ServerName;
        private System.Windows.Forms.ColumnHeader ch_ServerRole;
        private System.Windows.Forms.ColumnHeader ch_DisplayName;
        private System.Windows.Forms.ColumnHeader ch_Address;
        private System.Windows.Forms.ColumnHeader ch_Id;
        private System.Windows.Forms.ColumnHeader ch_NeedsUpgrade;
        private System.Windows.Forms.ColumnHeader ch_Status;
        private System.Windows.Forms.ColumnHeader ch_Version;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem selectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem allToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem noneToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem invertToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem byRoleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem applicationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem invalidToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem singleServerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem webFrontEndToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem serverInfoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem networkConnectionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem userSessionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem currentTimeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem proxyServersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sessionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sharesToolStripMenuItem;
        private System.Windows.Forms.ColumnHeader ch_ServiceInstancesCount;
        private System.Windows.Forms.ColumnHeader ch_PropertiesCount;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem viewInSharePointTreeExplorerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hotFixesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem diskInfoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem installedSoftwareToolStripMenuItem;
    }
}
