/*
 * Tree node for an alert collection: it labels itself with the alert count and builds one
 * SPAlertNode child per alert only when ShowChildren is called.
 */
using Microsoft.SharePoint;

namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
    class SPAlertCollectionNode : SPTreeNodeBase<SPAlertCollection>
    {
        public SPAlertCollectionNode(SPAlertCollection o)
            : base(o)
        {
            p_Init();
        }

        private void p_Init()
        {
            // Count is read once, at construction; three alerts give "Alerts (3)", and the label
            // does not change later.
            Text = "Alerts (" + _SharePointObject.Count + ")";
            ImageKey = "SPSALERT.GIF";
        }

        public override void ShowChildren()
        {
            // Clearing first keeps repeated expansions from adding duplicate children.
            Nodes.Clear();

            foreach (SPAlert alert in _SharePointObject)
            {
                Nodes.Add(new SPAlertNode(alert));
            }
        }

    }
}
