namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
    using System;

    /// <summary>
    /// Defines an node that provides
    /// events when the user right clicks.
    /// </summary>
    public interface IInteractiveTreeNode
    {
        /// <summary>
        /// Event referring to the event, forcing the interactive node to 
        /// display the child nodes.
        /// </summary>
        void ShowChildren();

        /// <summary>
        /// Event that when called, passes the event call to the child nodes.
        /// bool refers to whether or not the child node should also call this method
        /// for its child nodes (if it has any!)
        /// </summary>
        void AddChildNodes(bool recurse);

        /// <summary>
        /// Add just the DIRECT children of this node.
        /// </summary>
        void AddDirectChildNodes();

        /// <summary>
        /// The object this node represents.
        /// </summary>
        object SelectedObject { get; }

        /// <summary>
        /// Writes this node to the given XML writer.
        /// </summary>
        void writeTo(System.Xml.XmlWriter writer);

        /// <summary>
        /// Reports whether the selected object matches the given type.
        /// </summary>
        bool SelectedObjectIsType( Type type );
    }
}
