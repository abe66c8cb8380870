/*
 * User control hosting one ListBase that fills it, built by InitializeComponent.
 */
using System.Windows.Forms;

namespace LiveEventLogListener.UI.Contols.ListView
{
	public partial class PSConfigList : UserControl
	{
		public PSConfigList()
		{
			InitializeComponent();
		}
	}
}
