using System.Windows.Forms;
using System.Xml;

namespace LiveEventLogListener.UI.Contols.ListView.XML
{
    /// <summary>
    /// Represents a child XML element in a ListView control.
    /// </summary>
    internal class XMLElementListViewItem : ListViewItem
    {
        public XMLElementListViewItem(XmlElement element)
        {
            // Columns are name, inner text, then namespace URI, as in XMLAttributeListViewItem.
            Text = element.Name;
            SubItems.Add(element.InnerText);
            SubItems.Add(element.NamespaceURI);
            Tag = element;
        }
    }
}
