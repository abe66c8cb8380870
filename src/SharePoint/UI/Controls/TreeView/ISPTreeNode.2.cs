namespace LiveEventLogListener.Sharepoint.UI.Controls.TreeView
{
    using Microsoft.SharePoint.Administration;
    using Microsoft.SharePoint;
    using System.Windows.Forms;
    using System.Xml;

    /// <summary>
    /// Every tree node implements this: expand, add children, expose selection, write XML.
    /// </summary>
    public interface ISPTreeNode
    {
        void ShowChildren();
        void AddChildNodes(bool recurse);
        object SelectedObject { get; }
        void writeTo(XmlWriter writer);
    }
}
