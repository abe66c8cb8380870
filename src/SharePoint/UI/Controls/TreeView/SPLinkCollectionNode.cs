/*
 * Shows an SPLinkCollection as a node captioned with its count, for example "Links (2)", using the
 * "forms" image. Each expansion rebuilds one SPLinkNode child per link.
 */
namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView {
    using System.Windows.Forms;

    using Microsoft.SharePoint;
    using Microsoft.SharePoint.Workflow;

    using LiveEventLogListener.UI.Contols.TreeView;

    #region Base SharePoint Nodes SPLinkCollectionNode

    internal class SPLinkCollectionNode : SPTreeNodeBase<SPLinkCollection> {

        public SPLinkCollectionNode(SPLinkCollection links)
            : base(links) {
            p_Init();
        }

        private void p_Init() {
            Text = "Links (" + _SharePointObject.Count.ToString() + ")";
            ImageKey = "forms";
        }

        #region IInteractiveTreeNode Members
        public override void ShowChildren() {
            // Cleared first so repeated expansion does not duplicate the link nodes.
            Nodes.Clear();
            foreach (SPLink s in _SharePointObject) {
                Nodes.Add(new SPLinkNode(s));
            }
        }
        #endregion
    }
    #endregion
}
