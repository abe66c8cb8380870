/*
 * Two node types show a set of SharePoint web applications, one over SPWebApplicationCollection
 * and one over Collection<SPWebApplication>, with identical behaviour. Each labels itself with the
 * count and adds a placeholder child at construction. ShowChildren then replaces the children with
 * one SPWebApplicationNode per application.
 */
using System.Collections.ObjectModel;
using Microsoft.SharePoint.Administration;

namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
    class SPWebApplicationCollectionNode : SPTreeNodeBase<SPWebApplicationCollection>
    {
        #region constructors
        public SPWebApplicationCollectionNode(SPWebApplicationCollection webapp)
            : base(webapp)
        {
            this.p_Init();

        }
        #endregion
        #region set
        private void p_Init()
        {
            // With three applications the label reads "Web Applications (3)"; the count is read
            // once, at construction, and is not refreshed later.
            this.Text = "Web Applications (" + this._SharePointObject.Count + ")";
            this.AddPlaceHolderNode();
        }
        public override void ShowChildren()
        {
            // Batches the clear and the adds so the tree redraws once; the node must already
            // belong to a TreeView, since this.TreeView is dereferenced here.
            this.TreeView.BeginUpdate();
            // Removes the placeholder added in p_Init, and any earlier children, before the real
            // nodes are added.
            Nodes.Clear();
            foreach (SPWebApplication webApplication in this._SharePointObject)
            {
                Nodes.Add(new SPWebApplicationNode(webApplication));
            }
            this.TreeView.EndUpdate();
        }
        #endregion
    }
    class SPWebApplicationObjectModelCollectionNode : SPTreeNodeBase<Collection<SPWebApplication>>
    {
        #region constructors
        public SPWebApplicationObjectModelCollectionNode(Collection<SPWebApplication> webapp)
            : base(webapp)
        {
            this.p_Init();

        }
        #endregion
        #region set
        private void p_Init()
        {
            this.Text = "Web Applications (" + 
                this._SharePointObject.Count + ")";
            this.AddPlaceHolderNode();
        }
        public override void ShowChildren()
        {
            // Same batching as above; this node must also be in a TreeView first.
            this.TreeView.BeginUpdate();
            Nodes.Clear();
            foreach (SPWebApplication webApplication in this._SharePointObject)
            {
                Nodes.Add(new SPWebApplicationNode(webApplication));
            }
            this.TreeView.EndUpdate();
        }
        #endregion
    }
}
