using System.Windows.Forms;

namespace LiveEventLogListener.SharePoint.UI
{
    /// <summary>
    /// Lists the servers of the local farm; the checked ones are those the caller listens to once
    /// the user presses OK.
    /// </summary>
    public partial class SharePointDiscoveryWizard : Form
    {
        public SharePointDiscoveryWizard()
        {
            InitializeComponent();
            serverList.InitForLocalFarm();
        }

        public SharePointServerCollecton CheckedServers
        {
            get { return serverList.CheckedServers; }
        }
    }
}
