/*
 * Wraps an XmlNode as a Windows Forms tree node whose text and colour depend on the node type.
 * Elements with children get one blank placeholder child so the tree shows an expander before
 * their real children exist. AddChildNodes later replaces the placeholder with real child nodes,
 * only once, and optionally down the whole subtree. ConvertTextNodeToXMLNode parses the node's own
 * text as XML and appends the parsed document element as a further child.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;

namespace LiveEventLogListener.UI.Contols.ListView.XML {
    public class XMLTreeNode : TreeNode {
        private XmlNode _node;
        /// <summary>
        /// Set by the first AddChildNodes call; once true, the children are never rebuilt.
        /// </summary>
        private bool _Expanded = false;

        public XMLTreeNode(XmlNode node) {
            _node = node;
            p_Init();
        }

        private void p_Init() { 
            switch (_node.NodeType)
            {
                case XmlNodeType.Element:
                    Text = _node.Name;
                    if (_node.ChildNodes.Count > 0) {
                        // The empty child only makes the node expandable; AddChildNodes clears it
                        // before adding the real children.
                        Nodes.Add("");
                    }
                    break;
                case XmlNodeType.Attribute:
                    // Attributes keep the default empty text.
                    break;
                case XmlNodeType.Text:
                case XmlNodeType.CDATA:
                    Text = _node.Value;
                    break;
                case XmlNodeType.Comment:
                    Text = _node.Value;
                    break;
                case XmlNodeType.ProcessingInstruction:
                case XmlNodeType.DocumentType:
                case XmlNodeType.XmlDeclaration:
                    // A processing instruction named a with value b reads "a:b".
                    Text = _node.Name + ":" + _node.Value;
                    break;
                default:
                    Text = _node.Name;
                    break;
            }
            // Colour is chosen from the node type alone, after the text is set.
            this.ForeColor = getNodeForeColour(_node.NodeType);
        }

        #region Node Conversion
        public void ConvertTextNodeToXMLNode() {
            XmlDocument x = new XmlDocument();
            try {
                // If Text is not well-formed XML, LoadXml throws and the empty catch leaves the
                // node as it was.
                x.LoadXml(Text);

                // This node's own children are built first, so expanding it keeps the parsed node.
                AddChildNodes(false);
                Nodes.Add(new XMLTreeNode(x.DocumentElement));
            }catch (Exception){
                
            }
        }

        #endregion

        #region Add Nodes
        public void AddChildNodes(Boolean recurse) {
            // The children are built once; later calls keep them as they are.
            if (!this._Expanded) {
                this._Expanded = true;
                // Clearing removes the placeholder added in p_Init before the real children go in.
                Nodes.Clear();

                foreach (XmlNode childNode in _node.ChildNodes) {
                    XMLTreeNode node = new XMLTreeNode(childNode);
                    Nodes.Add(node);
                    // With recurse false only direct children are built, each keeping its own
                    // placeholder for a later call.
                    if (recurse) {
                        node.AddChildNodes(recurse);
                    }
                }
            }
        }
        public XmlNode Node {
            get {
                return _node;
            }
        }
        #endregion


        /// <summary>
        /// Maps a node type to a text colour: text and CDATA blue, comments green, XML declarations
        /// plum, attributes, documents, fragments, document types and elements black, and any other
        /// type, such as a processing instruction, red.
        /// </summary>
        private static Color getNodeForeColour(XmlNodeType type) {
            Color colour = Color.Black;
            switch (type) {
                case XmlNodeType.Attribute:
                    colour = Color.Black;
                    break;
                case XmlNodeType.Text:
                case XmlNodeType.CDATA:
                    colour = Color.Blue;
                    break;
                case XmlNodeType.Comment:
                    colour = Color.Green;
                    break;
                case XmlNodeType.Document:
                case XmlNodeType.DocumentFragment:
                    colour = Color.Black;
                    break;
                case XmlNodeType.DocumentType:
                    colour = Color.Black;
                    break;
                case XmlNodeType.Element:
                    colour = Color.Black;
                    break;
                case XmlNodeType.XmlDeclaration:
                    colour = Color.Plum;
                    break;
                default:
                    colour = Color.Red;
                    break;
            }
            return colour;
        }
    }
}
