using System.Windows.Forms;

namespace LiveEventLogListener.UI
{
    /// <summary>
    /// Holds several farm explorer windows, one per server opened from the server list.
    /// </summary>
    public class frmSharePointExplorerMDIParent : Form
    {
        public frmSharePointExplorerMDIParent()
        {
            this.IsMdiContainer = true;
            this.Text = "SharePoint Explorer";
            this.ClientSize = new System.Drawing.Size(1000, 700);
        }
    }
}
