namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
    using System.Windows.Forms;
    using Microsoft.SharePoint;

    class SPWebCollectionNode : SPTreeNodeBase<SPWebCollection>
    {
        #region Constructor...
        
        public SPWebCollectionNode(SPWebCollection w)
            : base(w)
        {
            // The caption shows the count taken at construction; it is not refreshed when
            // ShowChildren runs.
            Text = "Webs (" + w.Count.ToString() + ")";
        }
 
        #endregion

        #region IInteractiveTreeNode Members

        public override void ShowChildren()
        {
            // Clearing first stops repeated expansion from listing each web twice; the webs of the
            // nodes cleared are disposed.
            foreach (TreeNode old in Nodes)
                if (old is SPWebNode) ((SPWebNode)old).Dispose();
            Nodes.Clear();
            foreach (SPWeb web in _SharePointObject)
                Nodes.Add(new SPWebNode(web));
        }
        #endregion
    }
}
