using System.Drawing.Imaging;
using System.Windows.Forms;
using LiveEventLogListener.Listeners;

namespace LiveEventLogListener.UI.Contols.ToolStrips
{
	/// <summary>
	/// Toolstip with list of listeners to filter.
	/// </summary>
	internal class ListenerToolStrip : ToolStrip
	{
		/// <summary>
		/// Adds the listerner ToolStripItems representing child listeners.
		/// </summary>
		/// <param name="c">The c.</param>
		public void AddListeners(EventLogListenerThreadCollection c)
		{
			foreach (var g in c.Values)
			{
			}
		}
	}
}
