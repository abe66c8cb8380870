/*
 * Builds a Windows Forms tree node captioned with the given category name, with three fixed child
 * nodes: Big, Medium and Small.
 */
using System.Windows.Forms;


namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
    internal class SharepointTraceCategoryNode : TreeNode
    {
        public SharepointTraceCategoryNode(string categoryName)
        {
            this.Text = categoryName;
            p_Init();
        }

        private void p_Init()
        {
            // Children appear under the category in the order they are added here.
            Nodes.Add("Big");
            Nodes.Add("Medium");
            Nodes.Add("Small");
        }
    }
}
