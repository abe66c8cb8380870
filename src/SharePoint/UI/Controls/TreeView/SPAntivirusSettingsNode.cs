/*
 * Shows antivirus settings as a tree node labelled with the settings object's own ToString text.
 * The node has no children, so expanding it only clears any existing ones.
 */
using Microsoft.SharePoint.Administration;

namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
    internal class SPAntivirusSettingsNode
        : SPTreeNodeBase<SPAntivirusSettings>
    {
        public SPAntivirusSettingsNode(SPAntivirusSettings o)
            : base(o)
        {
            p_Init();
        }

        private void p_Init()
        {
            // The label is whatever the settings object's ToString returns.
            this.Text = this._SharePointObject.ToString();
        }

        public override void ShowChildren()
        {
            Nodes.Clear();
        }
    }
}
