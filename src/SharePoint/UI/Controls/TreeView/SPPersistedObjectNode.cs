using Microsoft.SharePoint.Administration;

namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
    /// <summary>
    /// The stored-object view of a farm object: its type, and its property table.
    /// </summary>
    internal class SPPersistedObjectNode : SPTreeNodeBase<SPPersistedObject>
    {
        public SPPersistedObjectNode(SPPersistedObject o)
            : base(o)
        {
            p_Init();
        }

        private void p_Init()
        {
            Text = "Persisted Object (" + _SharePointObject.TypeName + ")";
            ToolTipText = _SharePointObject.Id.ToString();
        }

        public override void ShowChildren()
        {
            Nodes.Clear();
            addPropertiesNode(_SharePointObject, "Properties (" + _SharePointObject.Properties.Count + ")", true);
        }
    }
}
