/*
 * Tree node for one dictionary entry. The key becomes the node text and the value's string form
 * the tooltip. Expanding adds one child listing the value's items when the value is enumerable,
 * and nothing otherwise.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Microsoft.SharePoint;
using Microsoft.SharePoint.Administration;
using Microsoft.SharePoint.Administration.AccessControl;

namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
    class DictionaryEntryNode : SPTreeNodeBase<DictionaryEntry>
    {
        public DictionaryEntryNode(DictionaryEntry o) : base(o)
        {
            this.p_Init();
        }

        private void p_Init()
        {
            DictionaryEntry dEntry = this._SharePointObject;
            // A null key shows as "NULL KEY" instead of failing on ToString.
            this.Text = (null == dEntry.Key)
                ? "NULL KEY"
                : dEntry.Key.ToString();
            if (null == dEntry.Value)
            {
                ToolTipText = "<NULL>";
            }
            else
            {
                // A NullReferenceException from the value's own ToString is shown as <NULL> too;
                // any other exception propagates.
                try
                {
                    ToolTipText = dEntry.Value.ToString();
                }
                catch (NullReferenceException)
                {
                    ToolTipText = "<NULL>";
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }

        public override void ShowChildren()
        {
            Nodes.Clear();
            IEnumerable e;
            DictionaryEntry dEntry = this._SharePointObject;
            // Strings are IEnumerable, so a string value also gets a child. For key "Owners" the
            // child is titled "Owners values".
            e = dEntry.Value as IEnumerable;
            if (null != e)
            {
                Nodes.Add(new IEnumerableNode(e, this.Text + " values"));
            }
        }
    }
}
