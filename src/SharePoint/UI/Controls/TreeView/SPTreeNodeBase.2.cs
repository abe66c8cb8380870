using System;
using System.Collections;
using System.Windows.Forms;
using System.Xml;
using Microsoft.SharePoint.Administration;

namespace LiveEventLogListener.Sharepoint.UI.Controls.TreeView
{
    #region SPTreeNodeBase

    /// <summary>
    /// Abstract Base class for all nodes that need to show themselves
    /// in the sharepoint sever tree view
    /// </summary>
    /// <remarks>
    /// T: type of sharepoint object the node will provide as a propertyGrid Object
    /// </remarks>
    public abstract class SPTreeNodeBase<T> : TreeNode, ISPTreeNode, IDisposable
    {
        /// <summary>
        /// Text of the dummy child that gives a node an expand marker before its real children are
        /// loaded.
        /// </summary>
        protected const string PLACEHOLDER_NODE_TEXT = "placeholder";
        protected readonly T _sharepointObject;

        /// <summary>
        /// creates a new treeNode that holds the sharepoint object of this node
        /// as its propertyGrid object.
        /// </summary>
        /// <param name="o">sharepoint object for propertyGrid</param>
        public SPTreeNodeBase(T o)
        {
            _sharepointObject = o;
            // Without this dummy child the tree shows no expand marker, so the node could never be
            // expanded to load its children.
            AddPlaceHolderNode();
        }

        public object SelectedObject
        {
            get { return _sharepointObject; }
        }

        public T ProptyGridObject
        {
            get { return _sharepointObject; }
        }

        public bool HasPropertyGridObject
        {
            get { return null != _sharepointObject; }
        }

        public T SharepointObject
        {
            get { return _sharepointObject; }
        }

        #region Abstract members required functions for child classes

        /// <summary>
        /// adds child nodes to the tree node
        /// </summary>
        public abstract void ShowChildren();

        #endregion Abstract members required functions for child classes

        protected void AddPlaceHolderNode()
        {
            Nodes.Add(PLACEHOLDER_NODE_TEXT);
        }

        #region node helpers

        protected TreeNode addPropertiesNode(SPPersistedObject o, string Text, bool addToSelf)
        {
            return addPropertiesNode(o.Properties, Text, addToSelf);
        }

        /// <summary>
        /// Builds one child per key, with the entry's value in Tag. An empty table gives a node
        /// with no children. When addToSelf is false, the caller has to attach the returned node.
        /// </summary>
        protected TreeNode addPropertiesNode(Hashtable ht, string Text, bool addToSelf)
        {
            TreeNode propertiesNode = new TreeNode(Text);

            if (addToSelf)
            {
                Nodes.Add(propertiesNode);
            }

            foreach (Object el in ht.Keys)
            {
                TreeNode current = new TreeNode(el.ToString());
                current.Tag = ht[el];
                propertiesNode.Nodes.Add(current);
            }

            return propertiesNode;
        }

        #endregion node helpers

        #region SPXml serialization

        /// <summary>
        /// Writes an element named after Name, with the child nodes nested inside it in tree order.
        /// </summary>
        public virtual void writeTo(XmlWriter writer)
        {
            writer.WriteStartElement(Name);

            foreach (ISPTreeNode node in Nodes)
            {
                node.writeTo(writer);
            }

            writer.WriteEndElement();
        }

        protected bool _alreadyExpanded = false;

        /// <summary>
        /// The flag makes ShowChildren run at most once per node. Later calls return at once,
        /// whatever recurse is.
        /// </summary>
        public void AddChildNodes(bool recurse)
        {
            if (_alreadyExpanded)
                return;
            _alreadyExpanded = true;
            ShowChildren();
        }

        #endregion SPXml serialization

        #region IDisposable Member

        /// <summary>
        /// Disposes the held object only if it implements IDisposable. After this, SharepointObject
        /// and SelectedObject still return that disposed instance.
        /// </summary>
        public void Dispose()
        {
            IDisposable id = _sharepointObject as IDisposable;
            if (null != id)
            {
                id.Dispose();
            }
        }

        #endregion IDisposable Member
    }

    #endregion SPTreeNodeBase

    #region SPRunningJobNode

    internal class SPRunningJobNode : SPTreeNodeBase<SPRunningJob>
    {
        public SPRunningJobNode(SPRunningJob job)
            : base(job)
        {
            Text = job.JobDefinitionTitle;
        }

        /// <summary>
        /// Removes the placeholder, so a running job node ends up with no children.
        /// </summary>
        public override void ShowChildren()
        {
            Nodes.Clear();
        }
    }

    #endregion SPRunningJobNode
}
