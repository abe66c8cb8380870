namespace LiveEventLogListener.UI
{
    partial class frmSTSADMHelper
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSTSADMHelper));
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.tbCommandLine = new LiveEventLogListener.UI.Contols.TextBoxEx();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbHelpDetails = new System.Windows.Forms.TextBox();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbCommandLine
            // 
            this.tbCommandLine.AfterKeyPressInterval = 1000;
            this.tbCommandLine.AutoCompleteCustomSource.AddRange(new string[] {
            "stsadm -o activatefeature",
            "stsadm -o activateformtemplate",
            "stsadm -o addalternatedomain",
            "stsadm -o addcontentdb",
            "stsadm -o adddataconnectionfile",
            "stsadm -o add-ecsfiletrustedlocation",
            "stsadm -o add-ecssafedataprovider",
            "stsadm -o add-ecstrusteddataconnectionlibrary",
            "stsadm -o add-ecsuserdefinedfunction",
            "stsadm -o addexemptuseragent",
            "stsadm -o addpath",
            "stsadm -o addpermissionpolicy",
            "stsadm -o addsolution",
            "stsadm -o addtemplate",
            "stsadm -o adduser",
            "stsadm -o addwppack",
            "stsadm -o addzoneurl",
            "stsadm -o allowuserformwebserviceproxy",
            "stsadm -o allowwebserviceproxy",
            "stsadm -o associatewebapp",
            "stsadm -o authentication",
            "stsadm -o backup",
            "stsadm -o backuphistory",
            "stsadm -o binddrservice",
            "stsadm -o blockedfilelist",
            "stsadm -o canceldeployment",
            "stsadm -o changepermissionpolicy",
            "stsadm -o copyappbincontent",
            "stsadm -o createadminvs",
            "stsadm -o createcmsmigrationprofile",
            "stsadm -o creategroup",
            "stsadm -o createsite",
            "stsadm -o createsiteinnewdb",
            "stsadm -o createssp",
            "stsadm -o createweb",
            "stsadm -o databaserepair",
            "stsadm -o deactivatefeature",
            "stsadm -o deactivateformtemplate",
            "stsadm -o deleteadminvs",
            "stsadm -o deletealternatedomain",
            "stsadm -o deletecmsmigrationprofile",
            "stsadm -o deleteconfigdb",
            "stsadm -o deletecontentdb",
            "stsadm -o deletegroup",
            "stsadm -o deletepath",
            "stsadm -o deletepermissionpolicy",
            "stsadm -o deletesite",
            "stsadm -o deletesolution",
            "stsadm -o deletessp",
            "stsadm -o deletessptimerjob",
            "stsadm -o deletetemplate",
            "stsadm -o deleteuser",
            "stsadm -o deleteweb",
            "stsadm -o deletewppack",
            "stsadm -o deletezoneurl",
            "stsadm -o deploysolution",
            "stsadm -o deploywppack",
            "stsadm -o disablessc",
            "stsadm -o displaysolution",
            "stsadm -o editcmsmigrationprofile",
            "stsadm -o editcontentdeploymentpath",
            "stsadm -o editssp",
            "stsadm -o email",
            "stsadm -o enablecmsurlredirect",
            "stsadm -o enablessc",
            "stsadm -o enumalternatedomains",
            "stsadm -o enumcontentdbs",
            "stsadm -o enumdataconnectionfiledependants",
            "stsadm -o enumdataconnectionfiles",
            "stsadm -o enumdeployments",
            "stsadm -o enumexemptuseragents",
            "stsadm -o enumformtemplates",
            "stsadm -o enumgroups",
            "stsadm -o enumroles",
            "stsadm -o enumservices",
            "stsadm -o enumsites",
            "stsadm -o enumsolutions",
            "stsadm -o enumssp",
            "stsadm -o enumssptimerjobs",
            "stsadm -o enumsubwebs",
            "stsadm -o enumtemplates",
            "stsadm -o enumusers",
            "stsadm -o enumwppacks",
            "stsadm -o enumzoneurls",
            "stsadm -o execadmsvcjobs",
            "stsadm -o export",
            "stsadm -o extendvs",
            "stsadm -o extendvsinwebfarm",
            "stsadm -o forcedeletelist",
            "stsadm -o formtemplatequiescestatus",
            "stsadm -o getadminport",
            "stsadm -o getdataconnectionfileproperty",
            "stsadm -o getformsserviceproperty",
            "stsadm -o getformtemplateproperty",
            "stsadm -o getproperty",
            "stsadm -o getsitedirectoryscanschedule",
            "stsadm -o getsitelock",
            "stsadm -o geturlzone",
            "stsadm -o import",
            "stsadm -o installfeature",
            "stsadm -o listlogginglevels",
            "stsadm -o listregisteredsecuritytrimmers",
            "stsadm -o localupgradestatus",
            "stsadm -o managepermissionpolicylevel",
            "stsadm -o migrateuser",
            "stsadm -o osearch",
            "stsadm -o osearchdiacriticsensitive",
            "stsadm -o preparetomove",
            "stsadm -o profilechangelog",
            "stsadm -o profiledeletehandler",
            "stsadm -o provisionservice",
            "stsadm -o quiescefarm",
            "stsadm -o quiescefarmstatus",
            "stsadm -o quiesceformtemplate",
            "stsadm -o reconvertallformtemplates",
            "stsadm -o refreshdms",
            "stsadm -o refreshsitedms",
            "stsadm -o registersecuritytrimmer",
            "stsadm -o registerwsswriter",
            "stsadm -o removedataconnectionfile",
            "stsadm -o removedrservice",
            "stsadm -o remove-ecsfiletrustedlocation",
            "stsadm -o remove-ecssafedataprovider",
            "stsadm -o remove-ecstrusteddataconnectionlibrary",
            "stsadm -o remove-ecsuserdefinedfunction",
            "stsadm -o removeexemptuseragent",
            "stsadm -o removeformtemplate",
            "stsadm -o removesolutiondeploymentlock",
            "stsadm -o renameserver",
            "stsadm -o renameweb",
            "stsadm -o restore",
            "stsadm -o restoressp",
            "stsadm -o retractsolution",
            "stsadm -o retractwppack",
            "stsadm -o runcmsmigrationprofile",
            "stsadm -o runcontentdeploymentjob",
            "stsadm -o scanforfeatures",
            "stsadm -o setadminport",
            "stsadm -o setapppassword",
            "stsadm -o setbulkworkflowtaskprocessingschedule",
            "stsadm -o setconfigdb",
            "stsadm -o setcontentdeploymentjobschedule",
            "stsadm -o setdataconnectionfileproperty",
            "stsadm -o setdefaultssp",
            "stsadm -o set-ecsexternaldata",
            "stsadm -o set-ecsloadbalancing",
            "stsadm -o set-ecsmemoryutilization",
            "stsadm -o set-ecssecurity",
            "stsadm -o set-ecssessionmanagement",
            "stsadm -o set-ecsworkbookcache",
            "stsadm -o setformsserviceproperty",
            "stsadm -o setformtemplateproperty",
            "stsadm -o setholdschedule",
            "stsadm -o setlogginglevel",
            "stsadm -o setpolicyschedule",
            "stsadm -o setproperty",
            "stsadm -o setrecordsrepositoryschedule",
            "stsadm -o setsearchandprocessschedule",
            "stsadm -o setsharedwebserviceauthn",
            "stsadm -o setsitedirectoryscanschedule",
            "stsadm -o setsitelock",
            "stsadm -o setsspport",
            "stsadm -o setworkflowconfig",
            "stsadm -o siteowner",
            "stsadm -o spsearch",
            "stsadm -o spsearchdiacriticsensitive",
            "stsadm -o sync",
            "stsadm -o syncsolution",
            "stsadm -o unextendvs",
            "stsadm -o uninstallfeature",
            "stsadm -o unquiescefarm",
            "stsadm -o unquiesceformtemplate",
            "stsadm -o unregistersecuritytrimmer",
            "stsadm -o unregisterwsswriter",
            "stsadm -o updateaccountpassword",
            "stsadm -o updatealerttemplates",
            "stsadm -o updatefarmcredentials",
            "stsadm -o upgrade",
            "stsadm -o upgradeformtemplate",
            "stsadm -o upgradesolution",
            "stsadm -o upgradetargetwebapplication",
            "stsadm -o uploadformtemplate",
            "stsadm -o userrole",
            "stsadm -o verifyformtemplate"});
            this.tbCommandLine.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.tbCommandLine.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.tbCommandLine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider1.SetHelpString(this.tbCommandLine, "allows you to execute stsadm commands, providing help and intellisense type features");
            this.tbCommandLine.Location = new System.Drawing.Point(3, 16);
            this.tbCommandLine.Name = "tbCommandLine";
            this.helpProvider1.SetShowHelp(this.tbCommandLine, true);
            this.tbCommandLine.Size = new System.Drawing.Size(442, 20);
            this.tbCommandLine.TabIndex = 3;
            this.toolTip1.SetToolTip(this.tbCommandLine, "Enter you stsadm command in here.  Hit enter to execute it; wait for a second to get help");
            this.tbCommandLine.TimoutElapsed += new LiveEventLogListener.UI.Contols.TextBoxEx.TimeoutElapsedHandler(this.textBoxEx1_TimoutElapsed);
            this.tbCommandLine.EnterPressed += new LiveEventLogListener.UI.Contols.TextBoxEx.EnterPressedEventHandler(this.textBoxEx1_EnterPressed);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 259);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(442, 74);
            this.flowLayoutPanel1.TabIndex = 4;
            this.toolTip1.SetToolTip(this.flowLayoutPanel1, "The STSADM Arguments will be displayed here");
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Location = new System.Drawing.Point(3, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(111, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Location = new System.Drawing.Point(0, 361);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(448, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripContainer1
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.tableLayoutPanel1);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(448, 336);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new System.Drawing.Size(448, 361);
            this.toolStripContainer1.TabIndex = 2;
            this.toolStripContainer1.Text = "toolStripContainer1";
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip1);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tbHelpDetails, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.tbCommandLine, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 4);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(448, 336);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(442, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Command Line";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(3, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(442, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Help";
            // 
            // tbHelpDetails
            // 
            this.tbHelpDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbHelpDetails.Location = new System.Drawing.Point(3, 55);
            this.tbHelpDetails.Multiline = true;
            this.tbHelpDetails.Name = "tbHelpDetails";
            this.tbHelpDetails.Size = new System.Drawing.Size(442, 198);
            this.tbHelpDetails.TabIndex = 2;
            // 
            // frmSTSADMHelper
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(448, 383);
            this.Controls.Add(this.toolStripContainer1);
            this.Controls.Add(this.statusStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmSTSADMHelper";
            this.Text = "STSADM Helper";
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbHelpDetails;
        private LiveEventLogListener.UI.Contols.TextBoxEx tbCommandLine;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
    }
}
