/*
 * Shows each value of an assigned directory property collection as one list item; items are
 * rebuilt when Refresh is called, not when the collection is set.
 */
using System.Windows.Forms;
using System.DirectoryServices;

namespace LiveEventLogListener.UI.Contols.DirectoryServices
{
	public class PropertyValueCollectionListView : System.Windows.Forms.ListView
	{
		PropertyValueCollection _propertyValues;
		public PropertyValueCollection PropertyValues
		{
			get { return _propertyValues; }
			set { _propertyValues = value; }
		}

		public override void Refresh()
		{
			Items.Clear();
			// Clearing first means a null collection leaves the list empty, not stale.
			if (null == PropertyValues) return;
			foreach (object it in PropertyValues)
			{
				ListViewItem newItem = Items.Add(it.ToString());
				newItem.Tag = it;
				newItem.ToolTipText = PropertyValues.PropertyName;
			}
		}
	}
}
