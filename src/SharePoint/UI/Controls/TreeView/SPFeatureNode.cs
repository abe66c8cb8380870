/*
 * Shows a SharePoint feature as a tree node whose caption is the name of the feature's definition.
 * The node never gets children, so ShowChildren only clears any existing ones.
 */
namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
    using System.Windows.Forms;
    using Microsoft.SharePoint;

    class SPFeatureNode : SPTreeNodeBase<SPFeature>
    {
        #region Constructor...
        public SPFeatureNode(SPFeature feature)
            : base(feature)
        {
            p_Init();
        }
        #endregion

        #region IInteractiveTreeNode Members

        private void p_Init()
        {
            Text = _SharePointObject.Definition.Name;
        }

        public override void ShowChildren()
        {
            Nodes.Clear();
        }



        #endregion
    }
}
