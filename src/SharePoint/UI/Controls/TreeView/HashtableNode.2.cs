using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;

namespace LiveEventLogListener.Sharepoint.UI.Controls.TreeView
{
	class HashtableNode : LiveEventLogListener.Sharepoint.UI.Controls.TreeView.SPTreeNodeBase<Hashtable>
	{
		#region Constructors (1) 

		public HashtableNode(Hashtable o)
			: base(o)
		{
			p_Init();
		}

		#endregion Constructors 

		#region Private Methods (1) 

		private void p_Init()
		{
			// The count in the label is taken once at construction and does not follow later
			// changes to the table.
			Text = "Properties (" + _sharepointObject.Count.ToString() + ")";
		}

		#endregion Private Methods 

		#region Public Methods (2) 

		public override void ShowChildren()
		{
			Nodes.Clear();

			// Each entry is listed as "key = value"; a null key or value would throw on ToString.
			foreach (DictionaryEntry item in _sharepointObject)
			{
				Nodes.Add(item.Key.ToString() + " = " + item.Value.ToString());
			}

			// Entries are listed a second time here; values that are collections get a child per
			// element.
			foreach (Object key in _sharepointObject.Keys)
			{
				object value = _sharepointObject[key];
				if(typeof(IEnumerable) == value)
				{
					TreeNode node = Nodes.Add(key.ToString());
					IEnumerable enumerable = (IEnumerable)value;
					IEnumerator enumerator= enumerable.GetEnumerator();
					while (enumerator.MoveNext())
						node.Nodes.Add(enumerator.Current.ToString());
				}
				else
				{

					// Scalar values are shown in the same "key = value" form as the first pass.
					Nodes.Add(key.ToString() + " = " + value.ToString()); 
				}
			}
		}

		#endregion Public Methods 
	}
}
