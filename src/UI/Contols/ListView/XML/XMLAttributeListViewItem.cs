/*
 * Shows one XML attribute as a list view row with three columns: the name, the value and the
 * namespace URI.
 */
using System.Windows.Forms;
using System.Xml;

namespace LiveEventLogListener.UI.Contols.ListView.XML
{
    /// <summary>
    /// Represents an XML attribute in a ListView control.
    /// </summary>
    internal class XMLAttributeListViewItem : ListViewItem
    {
        private XmlAttribute _attr;
        public XMLAttributeListViewItem(XmlAttribute attr)
        {
            Text = attr.Name;
            SubItems.Add(attr.Value);
            SubItems.Add(attr.NamespaceURI);
            // Tag and the Attribute property both give back the same attribute.
            Tag = attr;
            _attr = attr;
        }

        public XmlAttribute Attribute
        {
            get { return _attr; }
        }
    }
}
