/*
 * Builds an autocomplete list of XPath-style paths by walking an XML document's elements
 * depth-first from the root. Each element adds its path, e.g. "/root/child", then one entry per
 * attribute, e.g. "/root/child/@id", before its child elements; non-element children are skipped.
 */
using System.Xml;
using System.Windows.Forms;

namespace LiveEventLogListener.XML.xPath
{
    internal class xPathAutoCompleteSource : AutoCompleteStringCollection
    {

        public xPathAutoCompleteSource(XmlDocument document)
        {
            addNodePaths(document.DocumentElement, "");
        }

        private void addAttributePaths(XmlElement node, string prefix)
        {
            foreach (XmlAttribute a in node.Attributes)
            {
                Add(prefix + "/@" + a.Name);
            }
        }

        private void addNodePaths(XmlElement node, string prefix)
        {
            // A document with no root element yields an empty list.
            if (null != node)
            {
                string path = prefix + "/" + node.Name;
                this.Add(path);
                addAttributePaths(node, path);
                foreach (XmlNode child in node.ChildNodes)
                {
                    if (child.NodeType == XmlNodeType.Element)
                    {
                        this.addNodePaths((XmlElement)child, path);
                    }
                }
            }
        }
    }

}
