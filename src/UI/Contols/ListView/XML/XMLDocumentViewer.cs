using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using LiveEventLogListener.XML;

namespace LiveEventLogListener.UI.Contols.ListView.XML
{
    public partial class XMLDocumentViewer : UserControl
    {
        #region events
        /// <summary>
        /// Raised only when the selected tree node is an XMLTreeNode; selecting any other kind of
        /// node does not raise it.
        /// </summary>
        public event AfterXMLNodeSelectedHandler AfterXMLNodeSelected;

        #endregion events

        /// <summary>
        /// Initializes a new instance of the <see cref="XMLDocumentViewer"/> class.
        /// </summary>
        public XMLDocumentViewer()
        {
            InitializeComponent();
        }

        #region child classes

        /// <summary>
        /// Event data for AfterXMLNodeSelected, carrying the selected XMLTreeNode.
        /// </summary>
        public class AfterXMLNodeSelectedEventArgs : EventArgs
        {
            /// <summary>
            /// The XMLTreeNode that has been selected
            /// </summary>
            public readonly XMLTreeNode Node;

            /// <summary>
            /// Initializes a new instance of the <see cref="AfterXMLNodeSelectedEventArgs"/> class.
            /// </summary>
            /// <param name="node">The node.</param>
            public AfterXMLNodeSelectedEventArgs(XMLTreeNode node)
            {
                this.Node = node;
            }
        }

        /// <summary>
        /// Handles the selection of an XML node in the tree.
        /// </summary>
        public delegate void AfterXMLNodeSelectedHandler(object sender, AfterXMLNodeSelectedEventArgs e);

        #endregion child classes

        /// <summary>
        /// Returns the XmlNodeList highlighted by the xpath in the supplied color
        /// </summary>
        /// <param name="xPath"></param>
        /// <param name="c"></param>
        /// <returns></returns>
        public XmlNodeList highlightXpath(string xPath,
                                    Color c)
        {
            return this.xmlTreeView1.highlightXpath(xPath, c);
            
        }
        #region properties
        #region EditMode Edit Mode
        /// <summary>
        /// Enables the Editing of the nodes in the TreeView
        /// </summary>
        [Category("Behavior")]
        [Description("Is are the nodes in the tree Editable by the end user")]
        public bool EditMode
        {
            get
            {
                return xmlTreeView1.EditMode;
            }
            // Applies to both the tree and the attribute list so they stay in step. The getter
            // reads only the tree.
            set
            {
                xmlTreeView1.EditMode = value;
                xmlAttributeList1.EditMode = value;
            }
        }
        #endregion EditMode Edit Mode

        /// <summary>
        /// Gets or sets the document.
        /// </summary>
        /// <value>The document.</value>
        public XmlDocument Document
        {
            get {
                return this.xmlTreeView1.Document;
            }
            // Only the tree receives the document. The attribute list changes on the next node
            // selection.
            set
            {
                this.xmlTreeView1.Document = value;

            }
        }

        /// <summary>
        /// Gets the selected node path.
        /// </summary>
        /// <value>The selected node path.</value>
        public string SelectedNodePath
        {
            get
            {
                return xmlTreeView1.SelectedNodePath;
            }
        }
        #endregion
        #region listeners
        private void xmlTreeView1_AfterSelect(
                    object sender,
                    TreeViewEventArgs e)
        {
            // Nodes that are not XMLTreeNode are ignored, and the attribute list keeps what it
            // showed before.
            XMLTreeNode treeNode = e.Node as XMLTreeNode;
            if (null != treeNode)
            {
                // The attribute list is filled before subscribers are notified, so handlers see
                // the matching attributes.
                xmlAttributeList1.Add(treeNode.Node);
                if (null != AfterXMLNodeSelected)
                {
                    AfterXMLNodeSelected(this, new AfterXMLNodeSelectedEventArgs(treeNode));
                }
            }
        }
        #endregion
        private void saveToFileToolStripMenuItem_Click(
                    object sender,
                    EventArgs e)
        {
        }
        private void loadFromFileToolStripMenuItem_Click(
            object sender,
            EventArgs e)
        {
        }

        /// <summary>
        /// Refreshes this instance.
        /// </summary>
        new public void Refresh()
        {
            // Hides Control.Refresh with new, so calls made through a Control reference reach the
            // base version instead.
            xmlTreeView1.Refresh();
        }

        /// <summary>
        /// Draws from node.
        /// </summary>
        /// <param name="node">The node.</param>
        public void DrawFromNode(XmlNode node)
        {
            this.xmlTreeView1.DrawFromNode(node);
        }

        private void pasteFromClipboardToolStripMenuItem_Click_1(
                    object sender,
                    EventArgs e)
        {
            // GetText returns an empty string when the clipboard holds no text, and the current
            // document is then left as it is.
            String text = Clipboard.GetText();
            if (!String.IsNullOrEmpty(text))
            {
                XmlDocument newDoc = new XmlDocument();
                // With no resolver, external references such as DTDs are not fetched while
                // parsing.
                newDoc.XmlResolver = null;
                // Malformed text is reported, and Document is left as it is.
                try
                {
                    newDoc.LoadXml(text);
                }
                catch (XmlException ex)
                {
                    MessageBox.Show(this, ex.Message, "XML Document Viewer", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                this.Document = newDoc;
                this.Refresh();
            }
        }

        /// <summary>
        /// Copies to clipboard tool strip menu item_ click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void copyToClipboardToolStripMenuItem_Click(
                    object sender,
                    EventArgs e)
        {
            if (null != xmlTreeView1.SelectedNode)
            {
                // WriteTo writes the selected node itself with its children, so the clipboard gets
                // the node's own tag too.
                InMemoryXMLWriter writer = InMemoryXMLWriter.CreateInstance();
                xmlTreeView1.SelectedNode.Node.WriteTo(writer);
                Clipboard.SetText(writer.ToString());

            }
        }

        private void parseChiltTextToXMLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (xmlTreeView1.HasSelectedNode)
            {
                this.xmlTreeView1.SelectedNode.ConvertTextNodeToXMLNode();
            }
        }

        private void newWindowFromHereToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (xmlTreeView1.HasSelectedNode)
            {
                UIFactory.Instance.CreateXMLViewer(xmlTreeView1.SelectedNode.Node).Show();
            }
        }

        private void writeToToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (xmlTreeView1.HasSelectedNode)
            {
                // Cancelling the dialog writes nothing.
                if (DialogResult.OK == saveFileDialog1.ShowDialog())
                {
                    using (System.Xml.XmlWriter xmlWriter = System.Xml.XmlWriter.Create(
                        saveFileDialog1.FileName, new XmlWriterSettings { ConformanceLevel = xmlTreeView1.SelectedNode.Node
                            is XmlElement ? ConformanceLevel.Document : ConformanceLevel.Auto }))
                    {
                        // WriteTo writes the selected node with its own tag and all its
                        // children, one root for the document; a text node is written alone.
                        xmlTreeView1.SelectedNode.Node.WriteTo(xmlWriter);
                        xmlWriter.Close();
                    }
                }
            }
        }
    }
}
