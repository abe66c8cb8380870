/*
 * Hosts a SharePoint object tree in a WinForms user control, with a context menu and a bottom
 * toolbar that run plugins against the selected node. Callers fill the tree through the Add
 * overloads or InitForLocalFarm, which wrap SharePoint objects in node classes that load their own
 * children when expanded or refreshed. Selection and check changes of the inner TreeView are
 * forwarded through this control's own events, and a selection also refreshes the toolbar's button
 * state. Plugin menu items and toolbar buttons are built once, from
 * PluginFactory.AvailablePlugins, during construction, and each plugin call gets a PluginContext
 * made from the selected node and this control.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using Microsoft.SharePoint.Administration;
using Microsoft.SharePoint;
using LiveEventLogListener.SharePoint.UI.Controls.TreeView.Exceptions;
using LiveEventLogListener.SharePoint.XML;
using LiveEventLogListener.Plugins.Core;
using LiveEventLogListener.UI.Contols.ToolStrips;

namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
    public class SharePointServerTreeView : UserControl
    {
        #region Fields
        /// <summary>
        /// Set once the plugin sub-menu and toolbar are populated, so later menu openings add no
        /// duplicate items.
        /// </summary>
        private bool _pluginsAddedToMenu = false;
        #endregion
        #region Events
        /// <summary>
        /// Raised with this control, not the inner TreeView, as sender; the TreeView's event args
        /// are passed on unchanged.
        /// </summary>
        public event System.Windows.Forms.TreeViewEventHandler AfterSelect;
        public event System.Windows.Forms.TreeViewEventHandler AfterCheck;
        #endregion
        #region Declarations
        /// <summary>
        /// Owns the tooltip, context menu and image lists, so Dispose releases them together.
        /// </summary>
        private System.ComponentModel.IContainer components = null;        
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// Holds every node; the Add, Clear and search methods all work on its Nodes collection.
        /// </summary>
        private System.Windows.Forms.TreeView tree;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsm_copyXmlToClipbord;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsm_manage;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tsm_plugins;
        private LiveEventLogListener.UI.Contols.ToolStrips.PluginToolstrip pluginToolstrip1;
        /// <summary>
        /// Images the tree draws from: index 0 is a node's default image and index 1 its selected
        /// image.
        /// </summary>
        private System.Windows.Forms.ImageList il_SharePointSmall;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem tsm_Node;
        private System.Windows.Forms.ToolStripMenuItem expandToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ts_ViewInNewWindow;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem tsm_Refresh;
        #endregion

        #region Constructors
        /// <summary>
        /// The designer controls must exist first, because the population call below fills
        /// tsm_plugins and pluginToolstrip1.
        /// </summary>
        public SharePointServerTreeView()
        {          
            InitializeComponent();                
            // The plugin toolbar is filled with the menu, before the menu first opens.
            contextMenuStrip1_Opening(contextMenuStrip1, new System.ComponentModel.CancelEventArgs());
        }
        #endregion
        #region Abstract Implementation
        #region Overriden Methods
        /// <summary>
        /// The designer container is released only on explicit disposal; when disposing is false
        /// only the base class runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #endregion
        #region Component Designer generated code
        /// <summary>
        /// The tree fills the content panel of toolStripContainer1 with the plugin toolbar in its
        /// bottom panel; Ctrl+C, Ctrl+T and Ctrl+R map to copy XML, view in new tree view and
        /// refresh.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SharePointServerTreeView));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pluginToolstrip1 = new LiveEventLogListener.UI.Contols.ToolStrips.PluginToolstrip();
            this.tree = new System.Windows.Forms.TreeView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsm_copyXmlToClipbord = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsm_manage = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsm_plugins = new System.Windows.Forms.ToolStripMenuItem();
            this.il_SharePointSmall = new System.Windows.Forms.ImageList(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.tsm_Node = new System.Windows.Forms.ToolStripMenuItem();
            this.expandToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ts_ViewInNewWindow = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_Refresh = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuStrip1.SuspendLayout();
            this.toolStripContainer1.BottomToolStripPanel.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pluginToolstrip1
            // 
            this.pluginToolstrip1.AllowItemReorder = true;
            this.pluginToolstrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.pluginToolstrip1.Location = new System.Drawing.Point(153, 0);
            this.pluginToolstrip1.Name = "pluginToolstrip1";
            this.pluginToolstrip1.Size = new System.Drawing.Size(111, 25);
            this.pluginToolstrip1.TabIndex = 1;
            this.pluginToolstrip1.Text = "pluginToolstrip1";
            this.toolTip1.SetToolTip(this.pluginToolstrip1, "Plugins Toolbar - Lists the plugins which can perform actions on the node selected in the treeview");
            this.pluginToolstrip1.ButtonClick += new LiveEventLogListener.Plugins.Core.PluginEventHandler(this.pluginToolstrip1_ButtonClick);
            // 
            // tree
            // 
            this.tree.ContextMenuStrip = this.contextMenuStrip1;
            this.tree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tree.FullRowSelect = true;
            this.tree.HideSelection = false;
            this.tree.ImageIndex = 0;
            this.tree.ImageList = this.il_SharePointSmall;
            this.tree.Location = new System.Drawing.Point(0, 0);
            this.tree.Name = "tree";
            this.tree.SelectedImageIndex = 1;
            this.tree.Size = new System.Drawing.Size(264, 170);
            this.tree.TabIndex = 0;
            this.tree.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tree_AfterCheck);
            this.tree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tree_AfterSelect);
            this.tree.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.tree_AfterExpand);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm_Node,
            this.toolStripSeparator4,
            this.tsm_copyXmlToClipbord,
            this.toolStripSeparator1,
            this.tsm_manage,
            this.toolStripSeparator2,
            this.tsm_plugins});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(224, 132);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(226, 6);
            // 
            // tsm_copyXmlToClipbord
            // 
            this.tsm_copyXmlToClipbord.Image = global::LiveEventLogListener.Properties.Resources.clipboard_add;
            this.tsm_copyXmlToClipbord.Name = "tsm_copyXmlToClipbord";
            this.tsm_copyXmlToClipbord.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C;
            this.tsm_copyXmlToClipbord.Size = new System.Drawing.Size(229, 22);
            this.tsm_copyXmlToClipbord.Text = "Copy &Xml to Clipbord";
            this.tsm_copyXmlToClipbord.Click += new System.EventHandler(this.copyXmlToClipbordToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(226, 6);
            // 
            // tsm_manage
            // 
            this.tsm_manage.Name = "tsm_manage";
            this.tsm_manage.Size = new System.Drawing.Size(229, 22);
            this.tsm_manage.Text = "&Manage";
            this.tsm_manage.Click += new System.EventHandler(this.manageToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(226, 6);
            // 
            // tsm_plugins
            // 
            this.tsm_plugins.Image = global::LiveEventLogListener.Properties.Resources.component_add;
            this.tsm_plugins.Name = "tsm_plugins";
            this.tsm_plugins.Size = new System.Drawing.Size(229, 22);
            this.tsm_plugins.Text = "&Plugins";
            // 
            // il_SharePointSmall
            // 
            this.il_SharePointSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il_SharePointSmall.ImageStream")));
            this.il_SharePointSmall.TransparentColor = System.Drawing.Color.Transparent;
            this.il_SharePointSmall.Images.SetKeyName(0, "STSICON.GIF");
            this.il_SharePointSmall.Images.SetKeyName(1, "documents");
            this.il_SharePointSmall.Images.SetKeyName(2, "allcontents.png");
            this.il_SharePointSmall.Images.SetKeyName(3, "ANNOUNCE.GIF");
            this.il_SharePointSmall.Images.SetKeyName(4, "ANNOUNCE.PNG");
            this.il_SharePointSmall.Images.SetKeyName(5, "ARTICLEPAGE.GIF");
            this.il_SharePointSmall.Images.SetKeyName(6, "CALVIEW.GIF");
            this.il_SharePointSmall.Images.SetKeyName(7, "coll_anniv.gif");
            this.il_SharePointSmall.Images.SetKeyName(8, "coll_blog.gif");
            this.il_SharePointSmall.Images.SetKeyName(9, "coll_dl.gif");
            this.il_SharePointSmall.Images.SetKeyName(10, "coll_doc.gif");
            this.il_SharePointSmall.Images.SetKeyName(11, "COMMENTS.PNG");
            this.il_SharePointSmall.Images.SetKeyName(12, "components.gif");
            this.il_SharePointSmall.Images.SetKeyName(13, "ITWFH.PNG");
            this.il_SharePointSmall.Images.SetKeyName(14, "ITAGNDA.GIF");
            this.il_SharePointSmall.Images.SetKeyName(15, "ITANN.GIF");
            this.il_SharePointSmall.Images.SetKeyName(16, "ITBLNKPG.GIF");
            this.il_SharePointSmall.Images.SetKeyName(17, "ITCAT.GIF");
            this.il_SharePointSmall.Images.SetKeyName(18, "ITCOMMNT.GIF");
            this.il_SharePointSmall.Images.SetKeyName(19, "ITCONTCT.GIF");
            this.il_SharePointSmall.Images.SetKeyName(20, "ITDATASH.GIF");
            this.il_SharePointSmall.Images.SetKeyName(21, "itdcl.gif");
            this.il_SharePointSmall.Images.SetKeyName(22, "ITDECIS.GIF");
            this.il_SharePointSmall.Images.SetKeyName(23, "ITDISC.GIF");
            this.il_SharePointSmall.Images.SetKeyName(24, "ITDL.GIF");
            this.il_SharePointSmall.Images.SetKeyName(25, "ITDLP.GIF");
            this.il_SharePointSmall.Images.SetKeyName(26, "ITDLSM.GIF");
            this.il_SharePointSmall.Images.SetKeyName(27, "ITEMOPEN.GIF");
            this.il_SharePointSmall.Images.SetKeyName(28, "ITEVENT.GIF");
            this.il_SharePointSmall.Images.SetKeyName(29, "ITFL.GIF");
            this.il_SharePointSmall.Images.SetKeyName(30, "ITGEN.GIF");
            this.il_SharePointSmall.Images.SetKeyName(31, "ITIL.GIF");
            this.il_SharePointSmall.Images.SetKeyName(32, "ITISSL.GIF");
            this.il_SharePointSmall.Images.SetKeyName(33, "ITISSUE.GIF");
            this.il_SharePointSmall.Images.SetKeyName(34, "ITLINK.GIF");
            this.il_SharePointSmall.Images.SetKeyName(35, "itmldl.gif");
            this.il_SharePointSmall.Images.SetKeyName(36, "itmltl.gif");
            this.il_SharePointSmall.Images.SetKeyName(37, "ITOBJECT.GIF");
            this.il_SharePointSmall.Images.SetKeyName(38, "itportlst.gif");
            this.il_SharePointSmall.Images.SetKeyName(39, "ITPOSTS.GIF");
            this.il_SharePointSmall.Images.SetKeyName(40, "ITS16.GIF");
            this.il_SharePointSmall.Images.SetKeyName(41, "ITSL.GIF");
            this.il_SharePointSmall.Images.SetKeyName(42, "ITSMRTPG.GIF");
            this.il_SharePointSmall.Images.SetKeyName(43, "ITSURVEY.GIF");
            this.il_SharePointSmall.Images.SetKeyName(44, "ITTASK.GIF");
            this.il_SharePointSmall.Images.SetKeyName(45, "ITTHGBRG.GIF");
            this.il_SharePointSmall.Images.SetKeyName(46, "ITTXTBOX.GIF");
            this.il_SharePointSmall.Images.SetKeyName(47, "ITUSER.GIF");
            this.il_SharePointSmall.Images.SetKeyName(48, "DeployPath.gif");
            this.il_SharePointSmall.Images.SetKeyName(49, "SPSSITES.GIF");
            this.il_SharePointSmall.Images.SetKeyName(50, "SERVERS.GIF");
            this.il_SharePointSmall.Images.SetKeyName(51, "SERVICES.GIF");
            this.il_SharePointSmall.Images.SetKeyName(52, "PORT_MAP.GIF");
            this.il_SharePointSmall.Images.SetKeyName(53, "SPSITE.GIF");
            this.il_SharePointSmall.Images.SetKeyName(54, "icon_customlist.gif");
            this.il_SharePointSmall.Images.SetKeyName(55, "IMNHDR.GIF");
            this.il_SharePointSmall.Images.SetKeyName(56, "SPSALERT.GIF");
            this.il_SharePointSmall.Images.SetKeyName(57, "RECYCBIN.GIF");
            this.il_SharePointSmall.Images.SetKeyName(58, "TEMPWP.GIF");
            this.il_SharePointSmall.Images.SetKeyName(59, "serverconfig.gif");
            this.il_SharePointSmall.Images.SetKeyName(60, "MAPPED.GIF");
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "application_server.png");
            this.imageList1.Images.SetKeyName(1, "application_server_add.png");
            this.imageList1.Images.SetKeyName(2, "application_server_delete.png");
            this.imageList1.Images.SetKeyName(3, "application_server_edit.png");
            this.imageList1.Images.SetKeyName(4, "application_server_error.png");
            this.imageList1.Images.SetKeyName(5, "application_server_information.png");
            this.imageList1.Images.SetKeyName(6, "application_server_new.png");
            this.imageList1.Images.SetKeyName(7, "application_server_ok.png");
            this.imageList1.Images.SetKeyName(8, "application_server_preferences.png");
            this.imageList1.Images.SetKeyName(9, "application_server_run.png");
            this.imageList1.Images.SetKeyName(10, "application_server_stop.png");
            this.imageList1.Images.SetKeyName(11, "application_server_warning.png");
            // 
            // toolStripContainer1
            // 
            this.toolStripContainer1.BottomToolStripPanel.Controls.Add(this.pluginToolstrip1);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.tree);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(264, 170);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new System.Drawing.Size(264, 220);
            this.toolStripContainer1.TabIndex = 2;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // tsm_Node
            // 
            this.tsm_Node.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.expandToolStripMenuItem,
            this.toolStripSeparator5,
            this.ts_ViewInNewWindow,
            this.toolStripSeparator3,
            this.tsm_Refresh});
            this.tsm_Node.Name = "tsm_Node";
            this.tsm_Node.Size = new System.Drawing.Size(223, 22);
            this.tsm_Node.Text = "Node";
            // 
            // expandToolStripMenuItem
            // 
            this.expandToolStripMenuItem.Name = "expandToolStripMenuItem";
            this.expandToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.expandToolStripMenuItem.Text = "&Expand";
            this.expandToolStripMenuItem.Click += new System.EventHandler(this.expandToolStripMenuItem_Click);
            // 
            // ts_ViewInNewWindow
            // 
            this.ts_ViewInNewWindow.Name = "ts_ViewInNewWindow";
            this.ts_ViewInNewWindow.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T;
            this.ts_ViewInNewWindow.Size = new System.Drawing.Size(229, 22);
            this.ts_ViewInNewWindow.Text = "View In New Treeview";
            this.ts_ViewInNewWindow.Click += new System.EventHandler(this.ts_ViewInNewWindow_Click);
            // 
            // tsm_Refresh
            // 
            this.tsm_Refresh.Image = global::LiveEventLogListener.Properties.Resources.refresh;
            this.tsm_Refresh.Name = "tsm_Refresh";
            this.tsm_Refresh.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R;
            this.tsm_Refresh.Size = new System.Drawing.Size(229, 22);
            this.tsm_Refresh.Text = "&Refresh";
            this.tsm_Refresh.Click += new System.EventHandler(this.tsm_Refresh_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(226, 6);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(226, 6);
            // 
            // SharePointServerTreeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStripContainer1);
            this.Name = "SharePointServerTreeView";
            this.Size = new System.Drawing.Size(264, 220);
            this.contextMenuStrip1.ResumeLayout(false);
            this.toolStripContainer1.BottomToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.BottomToolStripPanel.PerformLayout();
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
        #region Methods
        #region Private Methods
        /// <summary>
        /// Constructs a new PluginContext object based on the current selected node in the tree.
        /// </summary>
        /// <returns></returns>
        private PluginContext CreatePluginContext()
        {
            // SelectedNode is null when nothing is selected or the node is not an ISPTreeNode, so
            // the context can carry a null node; callers test the selection first.
            IInteractiveTreeNode selectedNode = this.SelectedNode;
            return new PluginContext(selectedNode, this);
        }

        #endregion
        #region Public Methods
        public void Add(object item)
        {
            // The node shows item.ToString() and keeps the item itself in Tag; a null item throws
            // NullReferenceException here.
            tree.Nodes.Add(item.ToString()).Tag = item;
        }

        public void Add(TreeNode node)
        {
            tree.Nodes.Add(node);
        }

        public void Add(SPServer server)
        {
            // BeginUpdate and EndUpdate stop repainting while the node is inserted, so the tree
            // redraws once.
            tree.BeginUpdate();
            tree.Nodes.Add(new SPServerNode(server));
            tree.EndUpdate();
        }

        public void Add(SPServerCollection Servers)
        {
            tree.BeginUpdate();
            tree.Nodes.Add(new SPServersCollectionNode(Servers));
            tree.EndUpdate();
        }

        public void Add(SPFarm farm)
        {
            tree.Nodes.Add(new SPFarmTreeNode(farm));
        }

        public void InitForLocalFarm()
        {
            // Existing roots are removed first, so the local farm's server collection becomes the
            // only root.
            tree.Nodes.Clear();
            Add(SPFarm.Local.Servers);
        }

        private void AddServer_Properties(Hashtable properties, TreeNode node)
        {
        }

        private void AddServer_ServiceInstances(SPServer server, TreeNode node)
        {
            node.Nodes.Add(new SPServiceInstancesCollectionNode(server.ServiceInstances));
        }

        private void AddServer_DiagnosticServiceInstances(SPServer server, TreeNode node)
        {
            foreach (SPServiceInstance serviceInstance in server.ServiceInstances)
            {
                if (typeof(SPDiagnosticsService) == serviceInstance.Service.GetType())
                {
                    SPDiagnosticsService diagnosticService = (SPDiagnosticsService)serviceInstance.Service;
                    node.Nodes.Add("Diagnostic Service").Nodes.Add(diagnosticService.LogLocation).Tag = diagnosticService;
                }
            }
        }

        public void Clear()
        {
            tree.Nodes.Clear();
        }

        #region Generic

        /// <summary>
        /// Returns the nodes wrapping a T in AllNodes order; an empty tree gives an empty
        /// collection. Children not yet loaded by expansion or refresh aren't in the tree, so they
        /// aren't found.
        /// </summary>
        public GenericSPTreeNodeCollection<T> FindAllNodes<T>()
        {
            GenericSPTreeNodeCollection<T> col = new GenericSPTreeNodeCollection<T>();
            IEnumerator e = AllNodes(this.tree.Nodes).GetEnumerator();

            while (e.MoveNext())
            {
                // Every loaded node is checked: those that wrap a T.
                if (e.Current is SPTreeNodeBase<T>)
                {
                    col.Add(e.Current as SPTreeNodeBase<T>);
                }
            }
            return col;
        }

        /// <summary>
        /// Depth-first, each parent before its children: for roots A and C where A has child B and
        /// B has child D, the order is A, B, D, C.
        /// </summary>
        private static IEnumerable<TreeNode> AllNodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                yield return node;
                foreach (TreeNode child in AllNodes(node.Nodes))
                    yield return child;
            }
        }

        #endregion
        #endregion
        #region Properties
        public ISPTreeNode SelectedNode
        {
            get
            {
                // The as cast yields null both with no selection and when the selected node is a
                // plain TreeNode, such as one made by Add(object).
                return tree.SelectedNode as ISPTreeNode;
            }
        }

        public bool HasSelectedNode
        {
            get
            {
                return (null != SelectedNode);
            }
        }
        #endregion
        #region Events

        private void tree_AfterExpand(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Loads the expanded node's children inside RunWithElevatedPrivileges. The
                // expanded node must implement IInteractiveTreeNode; if it doesn't, the
                // InvalidCastException goes to the general catch and is logged. COMExceptions are
                // logged too, but never reach the user.
                SPSecurity.CodeToRunElevated cre = new SPSecurity.CodeToRunElevated(((IInteractiveTreeNode)e.Node).AddDirectChildNodes);
                SPSecurity.RunWithElevatedPrivileges(cre);
            }
            catch (System.Runtime.InteropServices.COMException exc)
            { Program.ApplicationLog.WriteEntry(exc); }
            catch (Exception exc)
            {
                Program.ApplicationLog.WriteEntry(exc);
            }
        }

        private void tree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (null != this.AfterSelect)
            {
                this.AfterSelect(this, e);
            }
            else
            {
                //no event handlers registered.
            }
            // Toolbar button state is refreshed when the selected node implements ISPTreeNode.
            if (HasSelectedNode)
            {
                pluginToolstrip1.RefreshButtonStatus(CreatePluginContext());
            }
        }

        private void tree_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (null != AfterCheck)
            {
                AfterCheck(this, e);
            }
            else
            {
                //no event handlers registered.
            }
        }

        private void copyXmlToClipbordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // With no selection, or a node that isn't an IInteractiveTreeNode, the menu item does
            // nothing.
            IInteractiveTreeNode node = tree.SelectedNode as IInteractiveTreeNode;

            if (null == node)
                return;

            SharePointXMLWriter writer = new SharePointXMLWriter();
            // The node writes its own XML into the writer; the writer's ToString result is what
            // reaches the clipboard.
            node.writeTo(writer);
            Clipboard.SetText(writer.ToString());
        }

        private void manageToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // populate the plugin sub-menu
            if (false == this._pluginsAddedToMenu)
            {
                EventHandler pluginHandler = new EventHandler(this.pluginItem_Click);
                // Each plugin gets one sub-menu item, all sharing pluginItem_Click; the plugin ID
                // kept in Tag is how that handler tells them apart.
                foreach (IPlugin plugin in PluginFactory.AvailablePlugins.Values)
                {
                    System.Windows.Forms.ToolStripItem pluginItem = tsm_plugins.DropDownItems.Add(plugin.Capabilities.UIElements.Text, plugin.Capabilities.UIElements.Image, pluginHandler);
                    pluginItem.Tag = plugin.ID;
                    pluginItem.ToolTipText = plugin.Capabilities.UIElements.ToolTip;
                }

                this._pluginsAddedToMenu = true;
                // Filled from the same dictionary as the sub-menu, so both list the same plugins.
                this.pluginToolstrip1.Populate(PluginFactory.AvailablePlugins);
                // Mono leaves an auto-sized strip in a tool strip panel at the width it had with no
                // buttons, which puts them all in the overflow.
                this.pluginToolstrip1.Size = this.pluginToolstrip1.PreferredSize;
                this.pluginToolstrip1.Visible = true;
            }
        }

        private void pluginItem_Click(object sender, EventArgs e)
        {
            IInteractiveTreeNode node = this.SelectedNode;
            if (null != node)
            {
                try
                {
                    // Reads back the plugin ID stored in Tag at population time; unlike the
                    // toolbar path, no canInvoke test is made before PluginFactory.Invoke.
                    string pluginId = (sender as ToolStripMenuItem).Tag.ToString();
                    PluginContext context = CreatePluginContext();

                    PluginFactory.Invoke(pluginId, context);
                }
                catch (Exception exc)
                {
                    Program.ApplicationLog.WriteEntry(exc);
                    // Plugin failures are logged and shown in a message box, so they don't leave
                    // the handler.
                    MessageBox.Show(exc.Message, "Plugin Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                // This TreeViewException is not caught here and leaves the click handler.
                throw new TreeViewException("No node is selected in the tree explorer", null);
            }
        }

        private void pluginToolstrip1_ButtonClick(object sender, PluginClickEventArgs e)
        {
            IInteractiveTreeNode node = this.SelectedNode;
            if (null != node)
            {
                PluginContext context = new PluginContext(node, this);
                
                // When the plugin reports it can't handle this node, the click does nothing and
                // shows nothing.
                if(e.Plugin.canInvoke(context))
                {
                    try
                    {
                        e.Plugin.Invoke(context);
                    }
                    catch (Exception exc)
                    {
                        Program.ApplicationLog.WriteEntry(exc);
                        MessageBox.Show(exc.Message, "Plugin Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    //invalid
                }
               
            }
            else
            {
                throw new TreeViewException("No node is selected in the tree explorer", null);
            }
        }

        private void tsm_Refresh_Click(object sender, EventArgs e)
        {
            if (null != this.SelectedNode)
            {
                try
                {
                    // Reloads the selected node's children; any exception is only logged, so a
                    // failed refresh gives the user no message.
                    this.SelectedNode.ShowChildren();
                }
                catch (Exception exc)
                {
                    Program.ApplicationLog.WriteEntry(exc);
                    
                }
            }
        }

        private void ts_ViewInNewWindow_Click(object sender, EventArgs e)
        {
            IInteractiveTreeNode node = this.SelectedNode;
            if (null != node)
            {
                // Opens a separate explorer window and hands it the node's SelectedObject after
                // showing it; this tree is left unchanged.
                LiveEventLogListener.UI.frmSharePointExplorer f = new LiveEventLogListener.UI.frmSharePointExplorer();
                f.Show();
                f.SelectedObject = node.SelectedObject;
            }
        }

        private void expandToolStripMenuItem_Click(object sender, EventArgs e)
        {
            IInteractiveTreeNode node = this.SelectedNode;
            if (null != node)
            {
                // Unlike tree_AfterExpand, this runs without RunWithElevatedPrivileges and without
                // a catch, so exceptions from AddChildNodes leave the handler.
                node.AddChildNodes(true);
            }
        }
        #endregion
        #endregion
    }
}
