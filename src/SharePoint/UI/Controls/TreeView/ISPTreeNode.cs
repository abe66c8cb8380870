/*
 * Adds typed lookup of the selected object, the nearest parent of a given type, and the parent
 * node.
 */
namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{

    public interface ISPTreeNode : IInteractiveTreeNode
    {
        U GetSelectedObject<U>() where U : class;
        U FindNearestParent<U>() where U : class;
        ISPTreeNode ParentNode { get; }
    }

}
