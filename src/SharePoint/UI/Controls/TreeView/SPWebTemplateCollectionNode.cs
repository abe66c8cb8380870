/*
 * Tree node for a SharePoint web template collection. Its label shows how many templates the
 * collection holds, and expanding it rebuilds one child node per template.
 */
using System.Windows.Forms;
using Microsoft.SharePoint;

namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
    internal class SPWebTemplateCollectionNode : SPTreeNodeBase<SPWebTemplateCollection>
    {
        public SPWebTemplateCollectionNode(SPWebTemplateCollection templates, string text)
            : base(templates)
        {
            p_Init(text);
        }

        private void p_Init(string text)
        {
            // The count is read only here, so a label such as "Templates (12)" is not updated when
            // ShowChildren runs.
            Text = text + " (" + _SharePointObject.Count.ToString() + ")";
        }

        public override void ShowChildren()
        {
            TreeView.BeginUpdate();
            // Clearing first stops repeated expansions from duplicating children, and
            // BeginUpdate/EndUpdate hold off repainting until the rebuild is done.
            Nodes.Clear();

            foreach (SPWebTemplate webTemplate in _SharePointObject)
            {
                Nodes.Add(new SPWebTemplateNode(webTemplate));
            }

            TreeView.EndUpdate();
        }
    }
}
