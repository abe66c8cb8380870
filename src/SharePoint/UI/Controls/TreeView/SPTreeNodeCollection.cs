/*
 * Interactive tree nodes that can be filtered to those wrapping one SharePoint type.
 */
using System;
using System.Collections.Generic;
using LiveEventLogListener.SharePoint.UI.Controls.TreeView;

namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
    public class SPTreeNodeCollection : List< IInteractiveTreeNode>
    {
        /// <summary>
        /// A node matches when it derives from SPTreeNodeBase&lt;T&gt;; for example, T = SPWeb
        /// keeps the SPTreeNodeBase&lt;SPWeb&gt; nodes in list order, and if none match an empty
        /// collection is returned.
        /// </summary>
        public GenericSPTreeNodeCollection<T> FindAll<T>(T type)
        {
            GenericSPTreeNodeCollection<T> results = new GenericSPTreeNodeCollection<T>();

            foreach (Object o in this)
            {
                // The nodes that wrap a T match.
                if (o is SPTreeNodeBase<T>)
                {
                    results.Add(o as SPTreeNodeBase<T>);
                }
            }
            return results;
        }
    }
}
