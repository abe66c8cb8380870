/*
 * A ToolStripDropDownButton subtype whose only member, a parameterless constructor, calls the base
 * constructor.
 */
using System.Windows.Forms;
using Microsoft.SharePoint.Administration;


namespace LiveEventLogListener.SharePoint.UI.Controls.ToolStrip
{
	public class SharePointFarmDropDownButton : System.Windows.Forms.ToolStripDropDownButton
	{
        public SharePointFarmDropDownButton()
            : base()
        {
        }
    }
}
