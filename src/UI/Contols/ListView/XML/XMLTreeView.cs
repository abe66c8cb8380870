/*
 * User control around a WinForms TreeView that displays XML, with each XML node wrapped in an
 * XMLTreeNode. DrawFromNode replaces the tree with nodes for a given XmlNode and records its
 * owning document in Document. The AfterExpand handler calls AddChildNodes on each XMLTreeNode the
 * user expands. highlightXpath queries Document and colours matching tree nodes, which findNodes
 * locates by a recursive reference search. Text and comment label edits are written back to the
 * XML, and selection changes are re-raised through the control's own AfterSelect event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace LiveEventLogListener.UI.Contols.ListView.XML
{
    public class XMLTreeView : UserControl
    {
        #region Properties

        #region EditMode
        [Description("Is are the nodes in the tree Editable by the end user"), 
        Category("Behavior")]
        public bool EditMode
        {
            // Forwards to the inner TreeView's LabelEdit, so edits reach treeView1_AfterLabelEdit.
            get { return treeView1.LabelEdit; }
            set { treeView1.LabelEdit = value; }
        }
        #endregion

        #region Document
        [Description("The XML Document associated with the treeview"),
        Category("Data")]
        public XmlDocument Document
        {
            get { return _Document; }
            // Setting this does not redraw; call Refresh() afterwards.
            set { _Document = value; }
        }
        #endregion

        #region HasSelectedNode
        public bool HasSelectedNode
        {
            // Also false when a plain TreeNode is selected, such as the initial "Document" root,
            // because SelectedNode casts with as.
            get { return null != SelectedNode; }
        }
        #endregion

        #region SelectedNode
        public XMLTreeNode SelectedNode
        {
            get
            {
                return treeView1.SelectedNode as XMLTreeNode;
            }
        }
        #endregion

        #region SelectedNodePath
        public string SelectedNodePath
        {
            get
            {
                // Requires a selected XMLTreeNode, so check HasSelectedNode first. The plain
                // "Document" root is not an XMLTreeNode, and selecting it makes this throw.
                XmlNode node = (treeView1.SelectedNode as XMLTreeNode).Node;
                return buildNodeXPath(node);
            }
        }
        #endregion

        #endregion

        #region Events

        public event TreeViewEventHandler AfterSelect;

        #endregion

        #region Fields

        private XMLTreeView.TreeNodeDictionary _lookup = new TreeNodeDictionary();

        #endregion
        public XMLTreeView()
        {
            InitializeComponent();

            _Root = treeView1.Nodes.Add("Document");
        }

        #region Methods

        public XmlNodeList highlightXpath(string xPath, Color c)
        {
            // Document must be set before this call. The raw XPath results are returned, including
            // any that have no tree node. An invalid expression throws here, before the update.
            XmlNodeList results = this.Document.SelectNodes(xPath);

            // Colours from earlier calls are not reset, so highlights accumulate.
            treeView1.BeginUpdate();

            // Expanding raises AfterExpand, whose handler calls AddChildNodes, before the search
            // walks the tree.
            treeView1.ExpandAll();
            foreach (XMLTreeNode n in findNodes(results))
            {
                n.BackColor = c;
            }

            treeView1.EndUpdate();
            return results;
        }
        /// <summary>
        /// Each result is looked up under the first top-level node; results with no tree node are
        /// dropped, so the list can be shorter than n.
        /// </summary>
        public XMLTreeView.TreeNodeList findNodes(XmlNodeList n)
        {
            TreeNodeList results = new TreeNodeList();
            foreach (XmlNode node in n)
            {
                XMLTreeNode tn = findNode(node, treeView1.Nodes[0]);
                if (null != tn)
                    results.Add(tn);
            }

            return results;
        }
        /// <summary>
        /// Matches by reference and checks the children of tn and every level below them.
        /// Returns null when nothing matches.
        /// </summary>
        public XMLTreeNode findNode(XmlNode n, TreeNode tn)
        {
            // The foreach cast requires every child of tn to be an XMLTreeNode. The search is
            // depth-first: a whole subtree is searched before its next sibling.
            foreach (XMLTreeNode t in tn.Nodes)
            {
                if (t.Node==n)
                    return t;
                XMLTreeNode found = findNode(n, t);
                if (null != found)
                    return found;
            }

            return null;
        }
        public void Add(System.Xml.XmlNodeList nodes)
        {
            foreach (XmlNode node in nodes)
            {
                this.Add(node);
            }
 
        }

        public void Add(System.Xml.XmlNode n)
        {
            XMLTreeNode tn = new XMLTreeNode(n);

            // Before any DrawFromNode, _Root is the plain "Document" node from the constructor.
            this._Root.Nodes.Add(tn);
        }
        public void DrawFromNode(XmlNode node)
        {
            this.treeView1.BeginUpdate();
            // Clearing also removes the constructor's "Document" node.
            this.treeView1.Nodes.Clear();
            // Document becomes the document node belongs to (node itself for a document), so
            // the XPath results of highlightXpath are the nodes the tree shows.
            this._Document = node as XmlDocument ?? node.OwnerDocument;

            this._Root = new XMLTreeNode(node);
            treeView1.Nodes.Add(this._Root);
            // Add puts a second XMLTreeNode for the same node under the root. findNode starts at
            // the root's children, so searches match this inner copy.
            this.Add(node);
            this.treeView1.EndUpdate();
        }
        public void Refresh(XmlNode node)
        {
            this.DrawFromNode(node);
        }
        /// <summary>
        /// Redraws from the current Document.
        /// </summary>
        public void Refresh()
        {
            // This hides Control.Refresh(), so through an XMLTreeView reference it redraws the XML
            // instead of only repainting.
            this.DrawFromNode(this._Document);
        }
        #endregion

        #region Helpers
        private string buildNodeXPath(XmlNode n)
        {
            // No position predicates are added, so sibling elements with the same name get the
            // same path. For element b inside a inside the document, the document part is "/", a
            // gives "//a", and b gives "//a/b".
            string myPath = "/" + replaceSpecialNames(n.Name);
            if (null != n.ParentNode)
            {
                return buildNodeXPath(n.ParentNode) + myPath;
            }

            else
                return myPath;
        }
        private string replaceSpecialNames(string name) 
        {
            // The comparison ignores case; other "#" names such as "#comment" pass through
            // unchanged.
            switch (name.ToLower())
            {
                case "#document":
                    return "";
                case "#text":
                    return "text()";
                default:
                    return name;
            }
        }
        #endregion

        #region Event Handlers

        public class TreeNodeDictionary : Dictionary<XmlNode, XMLTreeNode>
        {
            public TreeNodeDictionary()
            {
            }

        }
        /// <summary>
        /// findNodes returns this type.
        /// </summary>
        public class TreeNodeList : List<XMLTreeNode>
        {
            public TreeNodeList()
            {
            }

        }


        private void treeView1_AfterExpand(object sender, TreeViewEventArgs e)
        {
            var node = e.Node as XMLTreeNode;
            // The plain "Document" root is not an XMLTreeNode and is skipped.
            if (null != node)
                node.AddChildNodes(false);
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The null check covers the case where the event has no subscribers; subscribers
            // receive this control as sender.
            if (null != AfterSelect)
            {
                AfterSelect(this, e);
            }
        }

        #endregion

        #region Fields

        private XmlDocument _Document;
        /// <summary>
        /// Parent used by Add. It is the constructor's "Document" node until DrawFromNode sets an
        /// XMLTreeNode.
        /// </summary>
        private TreeNode _Root;

        #endregion

        #region Generated Fields
        private System.Windows.Forms.TreeView treeView1;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Clean Up

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion


        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.Location = new System.Drawing.Point(0, 0);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(265, 297);
            this.treeView1.TabIndex = 0;
            this.treeView1.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView1_AfterLabelEdit);
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            this.treeView1.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterExpand);
            // 
            // XMLTreeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeView1);
            this.Name = "XMLTreeView";
            this.Size = new System.Drawing.Size(265, 297);
            this.ResumeLayout(false);

        }

        #endregion

        private void treeView1_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            XMLTreeNode node = e.Node as XMLTreeNode;
            if (null != node && null != e.Label)
            {
                String newLabel = e.Label;

                // Only text and comment edits are written back to the XmlNode. Element and
                // attribute edits change the tree label only. A label left unchanged or
                // cancelled (null) writes nothing.
                switch (node.Node.NodeType)
                {
                    case XmlNodeType.Text:
                    case XmlNodeType.Comment:
                        node.Node.Value = newLabel;
                        break;
                    case XmlNodeType.Element:
                        break;
                    case XmlNodeType.Attribute:
                        break;
                }

            }
        }
    }


}
