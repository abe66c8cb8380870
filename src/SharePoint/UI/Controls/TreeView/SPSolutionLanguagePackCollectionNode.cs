/*
 * Tree node grouping a solution's language packs under a fixed "Language Packs" label; expanding
 * it rebuilds one child node per pack.
 */
using LiveEventLogListener.SharePoint.UI.Controls.TreeView;
using Microsoft.SharePoint.Administration;

namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
    class SPSolutionLanguagePackCollectionNode : SPTreeNodeBase<SPSolutionLanguagePackCollection>
    {
        public SPSolutionLanguagePackCollectionNode(SPSolutionLanguagePackCollection o)
            : base(o)
        {
            p_Init();
        }

        public override void ShowChildren()
        {
            // Uses the owning TreeView, so the node must be attached to a tree before this runs;
            // redraw is suspended while the children are rebuilt.
            this.TreeView.BeginUpdate();
            this.Nodes.Clear();
            foreach (SPSolutionLanguagePack langPack in this._SharePointObject)
            {
                this.Nodes.Add(new SPSolutionLanguagePackNode(langPack));
            }
            this.TreeView.EndUpdate();
        }

        private void p_Init()
        {
            this.Text = "Language Packs";
            this.ImageKey = "SPSALERT.GIF";
        }
    }
}
