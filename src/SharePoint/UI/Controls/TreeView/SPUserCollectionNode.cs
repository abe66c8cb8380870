using Microsoft.SharePoint;

namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
    internal class SPUserCollectionNode : SPTreeNodeBase<SPUserCollection>
    {
        /// <summary>
        /// A null caption gives "Users".
        /// </summary>
        public SPUserCollectionNode(SPUserCollection users, string caption)
            : base(users)
        {
            p_Init(caption);
        }

        private void p_Init(string caption)
        {
            Text = (caption ?? "Users") + " (" + _SharePointObject.Count.ToString() + ")";
            ImageKey = "folder";
        }

        public override void ShowChildren()
        {
            Nodes.Clear();
            foreach (SPUser user in _SharePointObject)
            {
                Nodes.Add(new SPUserNode(user));
            }
        }
    }
}
