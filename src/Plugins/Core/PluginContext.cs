using System;
using LiveEventLogListener.SharePoint.UI.Controls.TreeView;
using LiveEventLogListener.UI;

namespace LiveEventLogListener.Plugins.Core
{
    /// <summary>
    /// What a plugin is invoked on: the object of the node selected in the tree, and the tree
    /// (Sender) it was invoked from. With no node selected the object is null.
    /// </summary>
    public class PluginContext
    {
        private readonly IInteractiveTreeNode _node;
        private readonly object _sender;

        public PluginContext(IInteractiveTreeNode node, object sender)
        {
            _node = node;
            _sender = sender;
        }

        public object SharePointObject
        {
            get { return null == _node ? null : _node.SelectedObject; }
        }

        public object[] SharePointObjects
        {
            get { return null == SharePointObject ? new object[0] : new object[] { SharePointObject }; }
        }

        public T GetSharePointObject<T>() where T : class
        {
            return SharePointObject as T;
        }

        public object Sender
        {
            get { return _sender; }
        }

        public UIFactory UIFactory
        {
            get { return UIFactory.Instance; }
        }
    }
}
