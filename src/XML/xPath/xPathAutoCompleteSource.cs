using System.Xml;
using System.Windows.Forms;

namespace LiveEventLogListener.XML.xPath
{
    internal class xPathAutoCompleteSource : AutoCompleteStringCollection
    {

        public xPathAutoCompleteSource(XmlDocument D)
        {
            getForNode(D.DocumentElement, "");
        }

        private void getAttributeName(XmlElement node, string prefix)
        {
            foreach (XmlAttribute a in node.Attributes)
            {
                Add(prefix + "/@" + a.Name);
            }
        }

        private void getForNode(XmlElement node, string prefix)
        {
            // A document without a root element gives an empty list.
            if (null != node)
            {
                string path = prefix + "/" + node.Name;
                this.Add(path);
                getAttributeName(node, path);
                foreach (XmlNode child in node.ChildNodes)
                {
                    // Text, comment and other non-element children are skipped.
                    if (child.NodeType == XmlNodeType.Element)
                    {
                        this.getForNode((XmlElement)child, path);
                    }
                }
            }
        }
    }

}
