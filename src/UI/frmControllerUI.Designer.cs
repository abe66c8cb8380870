namespace LiveEventLogListener.UI
{
    partial class frmControllerUI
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmControllerUI));
            this.toolStrip_MainMenu = new System.Windows.Forms.ToolStrip();
            this.ts_Menu_File = new System.Windows.Forms.ToolStripDropDownButton();
            this.mnu_File_Configuration = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_File_Configuration_Load = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_File_Configuration_Save = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ts_Menu_Test = new System.Windows.Forms.ToolStripDropDownButton();
            this.applicationEventLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.codeGenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ts_Menu_Windows = new System.Windows.Forms.ToolStripDropDownButton();
            this.activeListenersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.uLSLogFileParserToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_Windows_SharePointEventLogParser = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.ts_Windows_STSADMHelper = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.SharePointTopologyDiscoveryWizardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.manualDirectoryWatcherToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.wQLQueryBoxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.xMLDocumentViewerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.applicationLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ts_Menu_HelpMenu = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.ts_Label_Status = new System.Windows.Forms.ToolStripStatusLabel();
            this.ts_label_Spring = new System.Windows.Forms.ToolStripStatusLabel();
            this.ts_Label_MachinesMonitored = new System.Windows.Forms.ToolStripStatusLabel();
            this.ts_Label_EventLog_Monitored = new System.Windows.Forms.ToolStripStatusLabel();
            this.ts_Label_EventLog_Notificationsreceived = new System.Windows.Forms.ToolStripStatusLabel();
            this.ts_Label_LogFile_Eventsreceived = new System.Windows.Forms.ToolStripStatusLabel();
            this.ts_Label_LogFiles_Monitored = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.spEventList = new LiveEventLogListener.UI.Contols.UnifiedSharePointList();
            this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
            this.toolStrip_Activity = new System.Windows.Forms.ToolStrip();
            this.tsb_DisoverSharePointTopology = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.farmExplorerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsb_Filters = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsb_EnableRefresh = new System.Windows.Forms.ToolStripButton();
            this.tsb_OutputToLogfile = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsb_AutoInternetLookup = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsb_DirectoryMonitorChooser = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.tsb_Plugins = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.tb_btn_Clear = new System.Windows.Forms.ToolStripButton();
            this.toolStrip_OperatingSystemActions = new System.Windows.Forms.ToolStrip();
            this.tsb_The_12_Hive = new System.Windows.Forms.ToolStripButton();
            this.tsb_SharePoint_Logs_directory = new System.Windows.Forms.ToolStripButton();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.timer_Flash = new System.Windows.Forms.Timer(this.components);
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip_MainMenu.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.toolStrip_Activity.SuspendLayout();
            this.toolStrip_OperatingSystemActions.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip_MainMenu
            // 
            this.toolStrip_MainMenu.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip_MainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ts_Menu_File,
            this.ts_Menu_Test,
            this.ts_Menu_Windows,
            this.ts_Menu_HelpMenu});
            this.toolStrip_MainMenu.Location = new System.Drawing.Point(3, 0);
            this.toolStrip_MainMenu.Name = "toolStrip_MainMenu";
            this.toolStrip_MainMenu.Size = new System.Drawing.Size(222, 25);
            this.toolStrip_MainMenu.TabIndex = 0;
            this.toolStrip_MainMenu.Text = "toolStrip1";
            // 
            // ts_Menu_File
            // 
            this.ts_Menu_File.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ts_Menu_File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_File_Configuration,
            this.toolStripSeparator7,
            this.exitToolStripMenuItem});
            this.ts_Menu_File.Image = ((System.Drawing.Image)(resources.GetObject("ts_Menu_File.Image")));
            this.ts_Menu_File.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ts_Menu_File.Name = "ts_Menu_File";
            this.ts_Menu_File.Size = new System.Drawing.Size(36, 22);
            this.ts_Menu_File.Text = "&File";
            // 
            // mnu_File_Configuration
            // 
            this.mnu_File_Configuration.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_File_Configuration_Load,
            this.mnu_File_Configuration_Save});
            this.mnu_File_Configuration.Name = "mnu_File_Configuration";
            this.mnu_File_Configuration.Size = new System.Drawing.Size(139, 22);
            this.mnu_File_Configuration.Text = "&Configuration";
            // 
            // mnu_File_Configuration_Load
            // 
            this.mnu_File_Configuration_Load.Name = "mnu_File_Configuration_Load";
            this.mnu_File_Configuration_Load.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L)));
            this.mnu_File_Configuration_Load.Size = new System.Drawing.Size(136, 22);
            this.mnu_File_Configuration_Load.Text = "&Load";
            this.mnu_File_Configuration_Load.Click += new System.EventHandler(this.mnu_File_Configuration_Load_Click);
            // 
            // mnu_File_Configuration_Save
            // 
            this.mnu_File_Configuration_Save.Name = "mnu_File_Configuration_Save";
            this.mnu_File_Configuration_Save.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.mnu_File_Configuration_Save.Size = new System.Drawing.Size(136, 22);
            this.mnu_File_Configuration_Save.Text = "&Save";
            this.mnu_File_Configuration_Save.Click += new System.EventHandler(this.mnu_File_Configuration_Save_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(136, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Image = global::LiveEventLogListener.Properties.Resources.exit;
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Q)));
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.exitToolStripMenuItem.Text = "&Exit";
            this.exitToolStripMenuItem.ToolTipText = "Closes the application, stopping all the listeners and gracefully closing the log file (if disk logging is enabled)";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // ts_Menu_Test
            // 
            this.ts_Menu_Test.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ts_Menu_Test.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.applicationEventLogToolStripMenuItem,
            this.codeGenToolStripMenuItem});
            this.ts_Menu_Test.Image = ((System.Drawing.Image)(resources.GetObject("ts_Menu_Test.Image")));
            this.ts_Menu_Test.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ts_Menu_Test.Name = "ts_Menu_Test";
            this.ts_Menu_Test.Size = new System.Drawing.Size(41, 22);
            this.ts_Menu_Test.Text = "&Test";
            this.ts_Menu_Test.Visible = false;
            // 
            // applicationEventLogToolStripMenuItem
            // 
            this.applicationEventLogToolStripMenuItem.Image = global::LiveEventLogListener.Properties.Resources.zoom_in;
            this.applicationEventLogToolStripMenuItem.Name = "applicationEventLogToolStripMenuItem";
            this.applicationEventLogToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.applicationEventLogToolStripMenuItem.Text = "&Application Event Log";
            this.applicationEventLogToolStripMenuItem.Click += new System.EventHandler(this.applicationEventLogToolStripMenuItem_Click);
            // 
            // codeGenToolStripMenuItem
            // 
            this.codeGenToolStripMenuItem.Name = "codeGenToolStripMenuItem";
            this.codeGenToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.codeGenToolStripMenuItem.Text = "CodeGen";
            this.codeGenToolStripMenuItem.Click += new System.EventHandler(this.codeGenToolStripMenuItem_Click);
            // 
            // ts_Menu_Windows
            // 
            this.ts_Menu_Windows.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ts_Menu_Windows.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.activeListenersToolStripMenuItem,
            this.toolStripSeparator1,
            this.uLSLogFileParserToolStripMenuItem,
            this.tsm_Windows_SharePointEventLogParser,
            this.toolStripSeparator12,
            this.ts_Windows_STSADMHelper,
            this.toolStripSeparator2,
            this.SharePointTopologyDiscoveryWizardToolStripMenuItem,
            this.toolStripMenuItem2,
            this.toolStripSeparator3,
            this.manualDirectoryWatcherToolStripMenuItem,
            this.toolStripSeparator9,
            this.wQLQueryBoxToolStripMenuItem,
            this.toolStripSeparator10,
            this.toolStripMenuItem5,
            this.xMLDocumentViewerToolStripMenuItem,
            this.toolStripSeparator13,
            this.toolStripMenuItem3,
            this.toolStripSeparator11,
            this.applicationLogToolStripMenuItem});
            this.ts_Menu_Windows.Image = ((System.Drawing.Image)(resources.GetObject("ts_Menu_Windows.Image")));
            this.ts_Menu_Windows.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ts_Menu_Windows.Name = "ts_Menu_Windows";
            this.ts_Menu_Windows.Size = new System.Drawing.Size(63, 22);
            this.ts_Menu_Windows.Text = "&Windows";
            // 
            // activeListenersToolStripMenuItem
            // 
            this.activeListenersToolStripMenuItem.Image = global::LiveEventLogListener.Properties.Resources.heart;
            this.activeListenersToolStripMenuItem.Name = "activeListenersToolStripMenuItem";
            this.activeListenersToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.L)));
            this.activeListenersToolStripMenuItem.Size = new System.Drawing.Size(351, 22);
            this.activeListenersToolStripMenuItem.Text = "&Active Listeners";
            this.activeListenersToolStripMenuItem.ToolTipText = "Shows the active listeners dialogue";
            this.activeListenersToolStripMenuItem.Click += new System.EventHandler(this.activeListenersToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(348, 6);
            // 
            // uLSLogFileParserToolStripMenuItem
            // 
            this.uLSLogFileParserToolStripMenuItem.Image = global::LiveEventLogListener.Properties.Resources.application_server_warning;
            this.uLSLogFileParserToolStripMenuItem.Name = "uLSLogFileParserToolStripMenuItem";
            this.uLSLogFileParserToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.U)));
            this.uLSLogFileParserToolStripMenuItem.Size = new System.Drawing.Size(351, 22);
            this.uLSLogFileParserToolStripMenuItem.Text = "&ULS Log File Parser";
            this.uLSLogFileParserToolStripMenuItem.ToolTipText = "shows the ULS Log File Parser";
            this.uLSLogFileParserToolStripMenuItem.Click += new System.EventHandler(this.uLSLogFileParserToolStripMenuItem_Click);
            // 
            // tsm_Windows_SharePointEventLogParser
            // 
            this.tsm_Windows_SharePointEventLogParser.Image = global::LiveEventLogListener.Properties.Resources.application_server_new;
            this.tsm_Windows_SharePointEventLogParser.Name = "tsm_Windows_SharePointEventLogParser";
            this.tsm_Windows_SharePointEventLogParser.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
            this.tsm_Windows_SharePointEventLogParser.Size = new System.Drawing.Size(351, 22);
            this.tsm_Windows_SharePointEventLogParser.Text = "SharePoint Usage Log Parser";
            this.tsm_Windows_SharePointEventLogParser.ToolTipText = "Shows the dialogue which allows the parsing of log files which contain the SharePoint event data";
            this.tsm_Windows_SharePointEventLogParser.Click += new System.EventHandler(this.tsm_Windows_SharePointEventLogParser_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(348, 6);
            // 
            // ts_Windows_STSADMHelper
            // 
            this.ts_Windows_STSADMHelper.Image = global::LiveEventLogListener.Properties.Resources.component_new;
            this.ts_Windows_STSADMHelper.Name = "ts_Windows_STSADMHelper";
            this.ts_Windows_STSADMHelper.Size = new System.Drawing.Size(351, 22);
            this.ts_Windows_STSADMHelper.Text = "STSADM Helper";
            this.ts_Windows_STSADMHelper.ToolTipText = "Shows the STSADM Helper Window";
            this.ts_Windows_STSADMHelper.Click += new System.EventHandler(this.ts_Windows_STSADMHelper_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(348, 6);
            // 
            // SharePointTopologyDiscoveryWizardToolStripMenuItem
            // 
            this.SharePointTopologyDiscoveryWizardToolStripMenuItem.Image = global::LiveEventLogListener.Properties.Resources.window_environment;
            this.SharePointTopologyDiscoveryWizardToolStripMenuItem.Name = "SharePointTopologyDiscoveryWizardToolStripMenuItem";
            this.SharePointTopologyDiscoveryWizardToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.SharePointTopologyDiscoveryWizardToolStripMenuItem.Size = new System.Drawing.Size(351, 22);
            this.SharePointTopologyDiscoveryWizardToolStripMenuItem.Text = "&Local SharePoint Farm Topology Discovery Wizard";
            this.SharePointTopologyDiscoveryWizardToolStripMenuItem.ToolTipText = "Shows the SharePoint topology discovery wizard";
            this.SharePointTopologyDiscoveryWizardToolStripMenuItem.Click += new System.EventHandler(this.SharePointTopologyDiscoveryWizardToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Image = global::LiveEventLogListener.Properties.Resources.unknown;
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(351, 22);
            this.toolStripMenuItem2.Text = "Local Farm Explorer";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(348, 6);
            // 
            // manualDirectoryWatcherToolStripMenuItem
            // 
            this.manualDirectoryWatcherToolStripMenuItem.Name = "manualDirectoryWatcherToolStripMenuItem";
            this.manualDirectoryWatcherToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.W)));
            this.manualDirectoryWatcherToolStripMenuItem.Size = new System.Drawing.Size(351, 22);
            this.manualDirectoryWatcherToolStripMenuItem.Text = "Manual Directory Watcher";
            this.manualDirectoryWatcherToolStripMenuItem.Click += new System.EventHandler(this.manualDirectoryWatcherToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(348, 6);
            // 
            // wQLQueryBoxToolStripMenuItem
            // 
            this.wQLQueryBoxToolStripMenuItem.Image = global::LiveEventLogListener.Properties.Resources.console_ok;
            this.wQLQueryBoxToolStripMenuItem.Name = "wQLQueryBoxToolStripMenuItem";
            this.wQLQueryBoxToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.wQLQueryBoxToolStripMenuItem.Size = new System.Drawing.Size(351, 22);
            this.wQLQueryBoxToolStripMenuItem.Text = "WQL Query Box";
            this.wQLQueryBoxToolStripMenuItem.ToolTipText = "shows a dialogue which allows the user to perform WMI Queries against the local system";
            this.wQLQueryBoxToolStripMenuItem.Click += new System.EventHandler(this.wQLQueryBoxToolStripMenuItem_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(348, 6);
            // 
            // xMLDocumentViewerToolStripMenuItem
            // 
            this.xMLDocumentViewerToolStripMenuItem.Image = global::LiveEventLogListener.Properties.Resources.script;
            this.xMLDocumentViewerToolStripMenuItem.Name = "xMLDocumentViewerToolStripMenuItem";
            this.xMLDocumentViewerToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.xMLDocumentViewerToolStripMenuItem.Size = new System.Drawing.Size(351, 22);
            this.xMLDocumentViewerToolStripMenuItem.Text = "XML Document Viewer";
            this.xMLDocumentViewerToolStripMenuItem.ToolTipText = "Shows an XML document viewer capable of load and displaying XML documents from the Internet or the local file system";
            this.xMLDocumentViewerToolStripMenuItem.Click += new System.EventHandler(this.xMLDocumentViewerToolStripMenuItem_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(348, 6);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Image = global::LiveEventLogListener.Properties.Resources.folder_cubes;
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.toolStripMenuItem3.Size = new System.Drawing.Size(351, 22);
            this.toolStripMenuItem3.Text = "&File System Explorer";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(348, 6);
            // 
            // applicationLogToolStripMenuItem
            // 
            this.applicationLogToolStripMenuItem.CheckOnClick = true;
            this.applicationLogToolStripMenuItem.Image = global::LiveEventLogListener.Properties.Resources.document_notebook;
            this.applicationLogToolStripMenuItem.Name = "applicationLogToolStripMenuItem";
            this.applicationLogToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F4;
            this.applicationLogToolStripMenuItem.Size = new System.Drawing.Size(351, 22);
            this.applicationLogToolStripMenuItem.Text = "Application &Log";
            this.applicationLogToolStripMenuItem.ToolTipText = "shows the UI which contains application log messages";
            this.applicationLogToolStripMenuItem.Click += new System.EventHandler(this.applicationLogToolStripMenuItem_Click);
            // 
            // ts_Menu_HelpMenu
            // 
            this.ts_Menu_HelpMenu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ts_Menu_HelpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripSeparator8,
            this.aboutToolStripMenuItem});
            this.ts_Menu_HelpMenu.Image = ((System.Drawing.Image)(resources.GetObject("ts_Menu_HelpMenu.Image")));
            this.ts_Menu_HelpMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ts_Menu_HelpMenu.Name = "ts_Menu_HelpMenu";
            this.ts_Menu_HelpMenu.Size = new System.Drawing.Size(41, 22);
            this.ts_Menu_HelpMenu.Text = "&Help";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Image = global::LiveEventLogListener.Properties.Resources.help;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.toolStripMenuItem1.Size = new System.Drawing.Size(230, 22);
            this.toolStripMenuItem1.Text = "SharePoint Spy Help (TODO)";
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(227, 6);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Image = global::LiveEventLogListener.Properties.Resources.about;
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.aboutToolStripMenuItem.Text = "&About";
            this.aboutToolStripMenuItem.ToolTipText = "Shows the application about box - from which you can email questions or contact support";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // toolStripContainer1
            // 
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.tableLayoutPanel1);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(688, 390);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new System.Drawing.Size(688, 451);
            this.toolStripContainer1.TabIndex = 1;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip_MainMenu);
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip_Activity);
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip_OperatingSystemActions);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.statusStrip1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.splitContainer1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(688, 390);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ts_Label_Status,
            this.ts_label_Spring,
            this.ts_Label_MachinesMonitored,
            this.ts_Label_EventLog_Monitored,
            this.ts_Label_EventLog_Notificationsreceived,
            this.ts_Label_LogFile_Eventsreceived,
            this.ts_Label_LogFiles_Monitored});
            this.statusStrip1.Location = new System.Drawing.Point(0, 368);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.ShowItemToolTips = true;
            this.statusStrip1.Size = new System.Drawing.Size(688, 22);
            this.statusStrip1.TabIndex = 1;
            // 
            // ts_Label_Status
            // 
            this.ts_Label_Status.Name = "ts_Label_Status";
            this.ts_Label_Status.Size = new System.Drawing.Size(54, 17);
            this.ts_Label_Status.Text = "Messages";
            // 
            // ts_label_Spring
            // 
            this.ts_label_Spring.Name = "ts_label_Spring";
            this.ts_label_Spring.Size = new System.Drawing.Size(474, 17);
            this.ts_label_Spring.Spring = true;
            // 
            // ts_Label_MachinesMonitored
            // 
            this.ts_Label_MachinesMonitored.Image = global::LiveEventLogListener.Properties.Resources.Wmploc_040.ToBitmap();
            this.ts_Label_MachinesMonitored.Name = "ts_Label_MachinesMonitored";
            this.ts_Label_MachinesMonitored.Size = new System.Drawing.Size(29, 17);
            this.ts_Label_MachinesMonitored.Text = "1";
            this.ts_Label_MachinesMonitored.ToolTipText = "The number of machines currently being monitored";
            this.ts_Label_MachinesMonitored.MouseHover += new System.EventHandler(this.ts_Label_MachinesMonitored_MouseHover);
            // 
            // ts_Label_EventLog_Monitored
            // 
            this.ts_Label_EventLog_Monitored.Image = global::LiveEventLogListener.Properties.Resources.Wmploc_030.ToBitmap();
            this.ts_Label_EventLog_Monitored.Name = "ts_Label_EventLog_Monitored";
            this.ts_Label_EventLog_Monitored.Size = new System.Drawing.Size(29, 17);
            this.ts_Label_EventLog_Monitored.Text = "1";
            this.ts_Label_EventLog_Monitored.ToolTipText = "The number of event logs being monitored";
            this.ts_Label_EventLog_Monitored.MouseHover += new System.EventHandler(this.ts_Label_EventLog_Monitored_MouseHover);
            this.ts_Label_EventLog_Monitored.Click += new System.EventHandler(this.ts_Label_EventLog_Monitored_Click);
            // 
            // ts_Label_EventLog_Notificationsreceived
            // 
            this.ts_Label_EventLog_Notificationsreceived.Image = global::LiveEventLogListener.Properties.Resources.Explorer_018.ToBitmap();
            this.ts_Label_EventLog_Notificationsreceived.Name = "ts_Label_EventLog_Notificationsreceived";
            this.ts_Label_EventLog_Notificationsreceived.Size = new System.Drawing.Size(29, 17);
            this.ts_Label_EventLog_Notificationsreceived.Text = "0";
            this.ts_Label_EventLog_Notificationsreceived.ToolTipText = "Event Log Notifications received by the application";
            this.ts_Label_EventLog_Notificationsreceived.MouseHover += new System.EventHandler(this.ts_Label_EventLog_Notificationsreceived_MouseHover);
            // 
            // ts_Label_LogFile_Eventsreceived
            // 
            this.ts_Label_LogFile_Eventsreceived.Image = global::LiveEventLogListener.Properties.Resources.Shell32_192.ToBitmap();
            this.ts_Label_LogFile_Eventsreceived.Name = "ts_Label_LogFile_Eventsreceived";
            this.ts_Label_LogFile_Eventsreceived.Size = new System.Drawing.Size(29, 17);
            this.ts_Label_LogFile_Eventsreceived.Text = "0";
            this.ts_Label_LogFile_Eventsreceived.ToolTipText = "File System notifications received by this application";
            this.ts_Label_LogFile_Eventsreceived.MouseHover += new System.EventHandler(this.ts_Label_LogFile_Eventsreceived_MouseHover);
            // 
            // ts_Label_LogFiles_Monitored
            // 
            this.ts_Label_LogFiles_Monitored.Image = global::LiveEventLogListener.Properties.Resources.permalink;
            this.ts_Label_LogFiles_Monitored.Name = "ts_Label_LogFiles_Monitored";
            this.ts_Label_LogFiles_Monitored.Size = new System.Drawing.Size(29, 17);
            this.ts_Label_LogFiles_Monitored.Text = "0";
            this.ts_Label_LogFiles_Monitored.ToolTipText = "The number of log files monitored by this application";
            this.ts_Label_LogFiles_Monitored.MouseHover += new System.EventHandler(this.ts_Label_LogFiles_Monitored_MouseHover);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.spEventList);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.propertyGrid1);
            this.splitContainer1.Size = new System.Drawing.Size(682, 362);
            this.splitContainer1.SplitterDistance = 570;
            this.splitContainer1.TabIndex = 3;
            this.splitContainer1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.splitContainer1_MouseDoubleClick);
            // 
            // spEventList
            // 
            this.spEventList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spEventList.EnsureNewItemVisiable = true;
            this.spEventList.Location = new System.Drawing.Point(0, 0);
            this.spEventList.Name = "spEventList";
            this.spEventList.Size = new System.Drawing.Size(570, 362);
            this.spEventList.TabIndex = 2;
            this.spEventList.OnItemSelected += new LiveEventLogListener.UI.Contols.UnifiedSharePointList.ItemSelectedHandler(this.spEventList_OnItemSelected);
            this.spEventList.OnShowProperties += new LiveEventLogListener.UI.Contols.ULSLogList.ShowPropertiesEventhandler(this.spEventList_OnShowProperties);
            // 
            // propertyGrid1
            // 
            this.propertyGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider1.SetHelpString(this.propertyGrid1, "Properties window - when you select an entry from one of the log files it will be displayed here - you can also alter settings for certain controls");
            this.propertyGrid1.Location = new System.Drawing.Point(0, 0);
            this.propertyGrid1.Name = "propertyGrid1";
            this.helpProvider1.SetShowHelp(this.propertyGrid1, true);
            this.propertyGrid1.Size = new System.Drawing.Size(108, 362);
            this.propertyGrid1.TabIndex = 0;
            this.toolTip1.SetToolTip(this.propertyGrid1, "Properties window - when you select an entry from one of the log files it will be displayed here - you can also alter settings for certain controls");
            // 
            // toolStrip_Activity
            // 
            this.toolStrip_Activity.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip_Activity.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsb_DisoverSharePointTopology,
            this.tsb_Filters,
            this.toolStripSeparator4,
            this.tsb_EnableRefresh,
            this.tsb_OutputToLogfile,
            this.toolStripSeparator5,
            this.tsb_AutoInternetLookup,
            this.toolStripSeparator6,
            this.tsb_DirectoryMonitorChooser,
            this.toolStripSeparator14,
            this.tsb_Plugins,
            this.toolStripSeparator16,
            this.tb_btn_Clear});
            this.toolStrip_Activity.Location = new System.Drawing.Point(3, 25);
            this.toolStrip_Activity.Name = "toolStrip_Activity";
            this.toolStrip_Activity.Size = new System.Drawing.Size(277, 36);
            this.toolStrip_Activity.TabIndex = 3;
            // 
            // tsb_DisoverSharePointTopology
            // 
            this.tsb_DisoverSharePointTopology.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem4,
            this.toolStripSeparator15,
            this.farmExplorerToolStripMenuItem});
            this.tsb_DisoverSharePointTopology.Image = global::LiveEventLogListener.Properties.Resources.window_environment;
            this.tsb_DisoverSharePointTopology.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_DisoverSharePointTopology.Name = "tsb_DisoverSharePointTopology";
            this.tsb_DisoverSharePointTopology.Size = new System.Drawing.Size(64, 33);
            this.tsb_DisoverSharePointTopology.Text = "Topology";
            this.tsb_DisoverSharePointTopology.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Image = global::LiveEventLogListener.Properties.Resources.window_environment;
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(157, 22);
            this.toolStripMenuItem4.Text = "Discovery Wizard";
            this.toolStripMenuItem4.ToolTipText = "Displays the farm topology discovery dialogue.  From here you can add listeners to events on any machine in the farm";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(154, 6);
            // 
            // farmExplorerToolStripMenuItem
            // 
            this.farmExplorerToolStripMenuItem.Image = global::LiveEventLogListener.Properties.Resources.find_selection;
            this.farmExplorerToolStripMenuItem.Name = "farmExplorerToolStripMenuItem";
            this.farmExplorerToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.farmExplorerToolStripMenuItem.Text = "Farm Explorer";
            this.farmExplorerToolStripMenuItem.ToolTipText = "Displays the Local farm in the SharePoint explorer dialogue";
            this.farmExplorerToolStripMenuItem.Click += new System.EventHandler(this.farmExplorerToolStripMenuItem_Click);
            // 
            // tsb_Filters
            // 
            this.tsb_Filters.Image = global::LiveEventLogListener.Properties.Resources.oszillograph;
            this.tsb_Filters.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_Filters.Name = "tsb_Filters";
            this.tsb_Filters.Size = new System.Drawing.Size(64, 33);
            this.tsb_Filters.Text = "Event Logs";
            this.tsb_Filters.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsb_Filters.ToolTipText = "Modifies the event logs that this application is listening to (Filtering)";
            this.tsb_Filters.Click += new System.EventHandler(this.tsb_Filters_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 36);
            // 
            // tsb_EnableRefresh
            // 
            this.tsb_EnableRefresh.CheckOnClick = true;
            this.tsb_EnableRefresh.Enabled = false;
            this.tsb_EnableRefresh.Image = global::LiveEventLogListener.Properties.Resources.media_play_green;
            this.tsb_EnableRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_EnableRefresh.Name = "tsb_EnableRefresh";
            this.tsb_EnableRefresh.Size = new System.Drawing.Size(35, 33);
            this.tsb_EnableRefresh.Text = "Start";
            this.tsb_EnableRefresh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsb_EnableRefresh.ToolTipText = "Toggles display of items in the list view";
            this.tsb_EnableRefresh.Click += new System.EventHandler(this.tsb_EnableRefresh_Click);
            // 
            // tsb_OutputToLogfile
            // 
            this.tsb_OutputToLogfile.Enabled = false;
            this.tsb_OutputToLogfile.Image = global::LiveEventLogListener.Properties.Resources.disk_blue_add;
            this.tsb_OutputToLogfile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_OutputToLogfile.Name = "tsb_OutputToLogfile";
            this.tsb_OutputToLogfile.Size = new System.Drawing.Size(37, 33);
            this.tsb_OutputToLogfile.Text = "Spool";
            this.tsb_OutputToLogfile.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsb_OutputToLogfile.ToolTipText = "Toggles the output to the XML Logfile";
            this.tsb_OutputToLogfile.Click += new System.EventHandler(this.tsb_OutputToLogfile_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 36);
            // 
            // tsb_AutoInternetLookup
            // 
            this.tsb_AutoInternetLookup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_AutoInternetLookup.Image = ((System.Drawing.Image)(resources.GetObject("tsb_AutoInternetLookup.Image")));
            this.tsb_AutoInternetLookup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_AutoInternetLookup.Name = "tsb_AutoInternetLookup";
            this.tsb_AutoInternetLookup.Size = new System.Drawing.Size(23, 33);
            this.tsb_AutoInternetLookup.Text = "Auto Event Lookup";
            this.tsb_AutoInternetLookup.ToolTipText = "Auto Event Lookup - Should the list view automatically retrieve event data from teh internet when the mouse hovers over an item?";
            this.tsb_AutoInternetLookup.Visible = false;
            this.tsb_AutoInternetLookup.Click += new System.EventHandler(this.tsb_AutoInternetLookup_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 36);
            this.toolStripSeparator6.Visible = false;
            // 
            // tsb_DirectoryMonitorChooser
            // 
            this.tsb_DirectoryMonitorChooser.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_DirectoryMonitorChooser.Image = global::LiveEventLogListener.Properties.Resources.war_into;
            this.tsb_DirectoryMonitorChooser.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_DirectoryMonitorChooser.Name = "tsb_DirectoryMonitorChooser";
            this.tsb_DirectoryMonitorChooser.Size = new System.Drawing.Size(23, 33);
            this.tsb_DirectoryMonitorChooser.Text = "manually Choose LogFile Directory";
            this.tsb_DirectoryMonitorChooser.ToolTipText = "manually Choose LogFile Directory to Watch";
            this.tsb_DirectoryMonitorChooser.Visible = false;
            this.tsb_DirectoryMonitorChooser.Click += new System.EventHandler(this.DirectoryMonitorChooser_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(6, 36);
            this.toolStripSeparator14.Visible = false;
            // 
            // tsb_Plugins
            // 
            this.tsb_Plugins.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_Plugins.Image = global::LiveEventLogListener.Properties.Resources.component_add;
            this.tsb_Plugins.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_Plugins.Name = "tsb_Plugins";
            this.tsb_Plugins.Size = new System.Drawing.Size(23, 33);
            this.tsb_Plugins.Text = "Load Plugins From..";
            this.tsb_Plugins.ToolTipText = "Displays a folder selection dialogue allowing the user to select where to load plugins from";
            this.tsb_Plugins.Visible = false;
            this.tsb_Plugins.Click += new System.EventHandler(this.tsb_Plugins_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(6, 36);
            this.toolStripSeparator16.Visible = false;
            // 
            // tb_btn_Clear
            // 
            this.tb_btn_Clear.Image = global::LiveEventLogListener.Properties.Resources.document_error;
            this.tb_btn_Clear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tb_btn_Clear.Name = "tb_btn_Clear";
            this.tb_btn_Clear.Size = new System.Drawing.Size(55, 33);
            this.tb_btn_Clear.Text = "Clear List";
            this.tb_btn_Clear.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tb_btn_Clear.ToolTipText = "Clear all the contents of the list view";
            this.tb_btn_Clear.Click += new System.EventHandler(this.tb_btn_Clear_Click);
            // 
            // toolStrip_OperatingSystemActions
            // 
            this.toolStrip_OperatingSystemActions.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip_OperatingSystemActions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsb_The_12_Hive,
            this.tsb_SharePoint_Logs_directory});
            this.toolStrip_OperatingSystemActions.Location = new System.Drawing.Point(3, 25);
            this.toolStrip_OperatingSystemActions.Name = "toolStrip_OperatingSystemActions";
            this.toolStrip_OperatingSystemActions.Size = new System.Drawing.Size(213, 36);
            this.toolStrip_OperatingSystemActions.TabIndex = 1;
            this.toolStrip_OperatingSystemActions.Visible = false;
            // 
            // tsb_The_12_Hive
            // 
            this.tsb_The_12_Hive.Image = ((System.Drawing.Image)(resources.GetObject("tsb_The_12_Hive.Image")));
            this.tsb_The_12_Hive.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_The_12_Hive.Name = "tsb_The_12_Hive";
            this.tsb_The_12_Hive.Size = new System.Drawing.Size(68, 33);
            this.tsb_The_12_Hive.Text = "The 12 Hive";
            this.tsb_The_12_Hive.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsb_The_12_Hive.Click += new System.EventHandler(this.tsb_The_12_Hive_Click);
            // 
            // tsb_SharePoint_Logs_directory
            // 
            this.tsb_SharePoint_Logs_directory.Image = ((System.Drawing.Image)(resources.GetObject("tsb_SharePoint_Logs_directory.Image")));
            this.tsb_SharePoint_Logs_directory.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_SharePoint_Logs_directory.Name = "tsb_SharePoint_Logs_directory";
            this.tsb_SharePoint_Logs_directory.Size = new System.Drawing.Size(135, 33);
            this.tsb_SharePoint_Logs_directory.Text = "SharePoint Logs Directory";
            this.tsb_SharePoint_Logs_directory.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsb_SharePoint_Logs_directory.Click += new System.EventHandler(this.tsb_SharePoint_Logs_directory_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.FileName = "SharePointSpy.xml";
            this.saveFileDialog1.Filter = "XML Files | *.xml";
            this.saveFileDialog1.Title = "Please enter a name and path in which to store the XML Log File";
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "SharePoint Spy";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.Click += new System.EventHandler(this.notifyIcon1_Click);
            this.notifyIcon1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseClick);
            this.notifyIcon1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseDoubleClick);
            // 
            // timer_Flash
            // 
            this.timer_Flash.Interval = 1000;
            this.timer_Flash.Tick += new System.EventHandler(this.timer_Flash_Tick);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Image = global::LiveEventLogListener.Properties.Resources.text_binary;
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.ShortcutKeys = System.Windows.Forms.Keys.F10;
            this.toolStripMenuItem5.Size = new System.Drawing.Size(351, 22);
            this.toolStripMenuItem5.Text = "String Converter";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
            // 
            // frmControllerUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(688, 451);
            this.Controls.Add(this.toolStripContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmControllerUI";
            this.Text = "SharePoint Logging Spy";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmControllerUI_FormClosing);
            this.Resize += new System.EventHandler(this.frmControllerUI_Resize);
            this.toolStrip_MainMenu.ResumeLayout(false);
            this.toolStrip_MainMenu.PerformLayout();
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.toolStrip_Activity.ResumeLayout(false);
            this.toolStrip_Activity.PerformLayout();
            this.toolStrip_OperatingSystemActions.ResumeLayout(false);
            this.toolStrip_OperatingSystemActions.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip_MainMenu;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ToolStripDropDownButton ts_Menu_File;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStrip_OperatingSystemActions;
        private System.Windows.Forms.ToolStripDropDownButton ts_Menu_Test;
        private System.Windows.Forms.ToolStripMenuItem applicationEventLogToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton tsb_The_12_Hive;
        private System.Windows.Forms.ToolStripButton tsb_SharePoint_Logs_directory;
        private System.Windows.Forms.ToolStrip toolStrip_Activity;
        private System.Windows.Forms.ToolStripButton tsb_EnableRefresh;
        private System.Windows.Forms.ToolStripButton tsb_Filters;
        private System.Windows.Forms.ToolStripDropDownButton ts_Menu_HelpMenu;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton tsb_AutoInternetLookup;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel ts_Label_Status;
        private System.Windows.Forms.ToolStripStatusLabel ts_label_Spring;
        private System.Windows.Forms.ToolStripStatusLabel ts_Label_MachinesMonitored;
        private System.Windows.Forms.ToolStripStatusLabel ts_Label_EventLog_Monitored;
        private System.Windows.Forms.ToolStripButton tsb_OutputToLogfile;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripStatusLabel ts_Label_EventLog_Notificationsreceived;
        private System.Windows.Forms.ToolStripDropDownButton ts_Menu_Windows;
        private System.Windows.Forms.ToolStripMenuItem activeListenersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uLSLogFileParserToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem SharePointTopologyDiscoveryWizardToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton tsb_DirectoryMonitorChooser;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem manualDirectoryWatcherToolStripMenuItem;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ToolStripStatusLabel ts_Label_LogFile_Eventsreceived;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripStatusLabel ts_Label_LogFiles_Monitored;
        private System.Windows.Forms.ToolStripMenuItem mnu_File_Configuration;
        private System.Windows.Forms.ToolStripMenuItem mnu_File_Configuration_Load;
        private System.Windows.Forms.ToolStripMenuItem mnu_File_Configuration_Save;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.ToolStripButton tb_btn_Clear;
        private System.Windows.Forms.ToolTip toolTip1;
        private LiveEventLogListener.UI.Contols.UnifiedSharePointList spEventList;
        private System.Windows.Forms.ToolStripMenuItem codeGenToolStripMenuItem;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.PropertyGrid propertyGrid1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem wQLQueryBoxToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem xMLDocumentViewerToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem applicationLogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsm_Windows_SharePointEventLogParser;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripMenuItem ts_Windows_STSADMHelper;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.Timer timer_Flash;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripButton tsb_Plugins;
        private System.Windows.Forms.ToolStripDropDownButton tsb_DisoverSharePointTopology;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripMenuItem farmExplorerToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
    }
}
