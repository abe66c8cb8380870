/*
 * Wraps a farm solution as a tree node. The label is its display name, or its type name when that
 * is empty, and the last operation details appear as a tooltip. Expanding the node adds four
 * children: properties, language packs, deployed servers and deployed web applications. These are
 * built inside one BeginUpdate/EndUpdate pair so the tree repaints once.
 */
using LiveEventLogListener.UI.Contols.TreeView;
using LiveEventLogListener.UI.Contols;
using Microsoft.SharePoint.Administration;

namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
    internal class SPSoloutionNode
        : SPTreeNodeBase<SPSolution>
    {
        public SPSoloutionNode(SPSolution soloution)
            : base(soloution)
        {
            p_Init();

        }

        private void p_Init()
        {
            // A null or empty DisplayName falls back to TypeName.
            if (!string.IsNullOrEmpty(_SharePointObject.DisplayName))
            {
                this.Text = _SharePointObject.DisplayName;
            }
            else
                this.Text = _SharePointObject.TypeName;

            this.ToolTipText = _SharePointObject.LastOperationDetails;
        }


        /// <summary>
        /// Exposes the wrapped solution to callers that hold the node.
        /// </summary>
        public SPSolution Soloution
        {
            get { return _SharePointObject; }
        }

        public override void ShowChildren()
        {
            // TreeView is null until the node has been added to a tree, so ShowChildren may only
            // run on an attached node.
            this.TreeView.BeginUpdate();
            Nodes.Clear();
            Nodes.Add(new HashtableNode(_SharePointObject.Properties));
            Nodes.Add(new SPSolutionLanguagePackCollectionNode(_SharePointObject.LanguagePacks));
            Nodes.Add(new SPServersObjectModelCollectionNode(_SharePointObject.DeployedServers));
            Nodes.Add(new SPWebApplicationObjectModelCollectionNode(_SharePointObject.DeployedWebApplications));
            this.TreeView.EndUpdate();
        }

    }
}
