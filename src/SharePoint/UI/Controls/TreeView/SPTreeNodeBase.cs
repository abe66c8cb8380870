/*
 * Base for tree nodes that wrap one object and load their children lazily. Each new node gets a
 * placeholder child so the tree shows an expand mark. The first AddChildNodes call runs the
 * subclass's ShowChildren, which replaces the placeholder with real children; later calls do
 * nothing. Nodes can also search their ancestors for a node or wrapped object of a given type,
 * write themselves as XML, and dispose the wrapped object when it is disposable.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using LiveEventLogListener.UI.Contols.TreeView;
using Microsoft.SharePoint.Administration;
using LiveEventLogListener.SharePoint.UI;

namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
    public abstract class SPTreeNodeBase<T> : TreeNode, ISPTreeNode, IInteractiveTreeNode, IDisposable
    {
        protected const string PLACEHOLDER_NODE_TEXT = "placeholder";
        protected readonly T _SharePointObject;

        /// <summary>
        /// Set by the first AddChildNodes call so that ShowChildren runs once per node; nothing
        /// here resets it.
        /// </summary>
        protected bool _alreadyExpanded = false;
        public abstract void ShowChildren();

        public SPTreeNodeBase(T o)
            : base()
        {
            this._SharePointObject = o;
            // The type name is XML-encoded because writeTo uses Name as an element name. Generic
            // type names such as List`1 contain characters an element name cannot.
            this.Name = XmlConvert.EncodeLocalName(typeof(T).Name);
            this.AddPlaceHolderNode();
        }

        #region SharePointTreeNode members
        public object SelectedObject
        {
            get { return this._SharePointObject; }
        }

        public ISPTreeNode ParentNode
        {
            get { return this.Parent as ISPTreeNode; }
        }
        #endregion
        public T ProptyGridObject
        {
            get { return this._SharePointObject; }
        }

        public Boolean HasPropertyGridObject
        {
            // For value types such as DictionaryEntry this is always true, since a boxed value is
            // never null.
            get { return (null != this._SharePointObject); }
        }

        public Boolean HasParent
        {
            get { return (null != this.Parent); }
        }

        public T SharePointObject
        {
            get { return _SharePointObject; }
        }

        public T SharepointObject
        {
            get { return _SharePointObject; }
        }

        protected void AddPlaceHolderNode()
        {
            Nodes.Add(PLACEHOLDER_NODE_TEXT);
        }

        protected TreeNode addPropertiesNode(SPPersistedObject o, String Text, Boolean addToSelf)
        {
            return addPropertiesNode(o.Properties, Text, addToSelf);
        }

        /// <summary>
        /// Builds a group node with one child per key, labelled with the key's text and holding its
        /// value in Tag. The group is attached to this node only when addToSelf is set; otherwise
        /// the caller must place the returned node.
        /// </summary>
        protected TreeNode addPropertiesNode(System.Collections.Hashtable ht, String Text, Boolean addToSelf)
        {
            TreeNode parent = new TreeNode(Text);

            if (addToSelf)
            {
                this.Nodes.Add(parent);
            }

            foreach (Object key in ht.Keys)
            {
                TreeNode child = new TreeNode(key.ToString());
                child.Tag = ht[key];
                parent.Nodes.Add(child);
            }
            return parent;
        }

        /// <summary>
        /// Walks upward: returns the parent when its exact type is U, else the parent's wrapped
        /// object when that is a U, else repeats from the parent. Returns null once the root is
        /// passed. A parent of a type derived from U does not match at the first check.
        /// </summary>
        public U FindNearestParent<U>() where U : class
        {
            if (this.HasParent)
            {
                if (typeof(U) == Parent.GetType())
                {
                    return Parent as U;
                }
                else
                {
                    U res = ParentNode.GetSelectedObject<U>();
                    if (null != res)
                    {
                        return res;
                    }
                    else
                    {
                        return ParentNode.FindNearestParent<U>();
                    }
                }
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Writes an element named after Name (the wrapped object's type) with the node's text,
        /// and each loaded child's output nested inside. Children that are no
        /// IInteractiveTreeNode (the placeholder, plain text nodes) are left out.
        /// </summary>
        public virtual void writeTo(XmlWriter writer)
        {
            writer.WriteStartElement(Name);
            writer.WriteAttributeString("Text", Text);
            foreach (TreeNode n in Nodes)
            {
                IInteractiveTreeNode o = n as IInteractiveTreeNode;
                if (null != o)
                    o.writeTo(writer);
            }
            writer.WriteEndElement();
        }

        #region ISPTreeNode Members
        /// <summary>
        /// The node is marked expanded before ShowChildren runs, so a second call returns at once
        /// even if the first ShowChildren threw.
        /// </summary>
        public void AddChildNodes(bool recurse)
        {
            if (_alreadyExpanded)
            {
                return;
            }
            else
            {
                _alreadyExpanded = true;
            }
            this.ShowChildren();
        }

        public void AddDirectChildNodes()
        {
            this.AddChildNodes(false);
        }

        public Boolean SelectedObjectIsType(Type type)
        {
            // Compares the exact runtime type, so a derived type does not match; this needs a
            // non-null wrapped object.
            return type == _SharePointObject.GetType();
        }

        public U GetSelectedObject<U>() where U : class
        {
            return _SharePointObject as U;
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Only the wrapped object is disposed, and only when it implements IDisposable; the node
        /// and its children are left untouched.
        /// </summary>
        public void Dispose()
        {
            IDisposable d = _SharePointObject as IDisposable;
            if (null != d)
            {
                d.Dispose();
            }
        }

        #endregion

    }
}
