using System.Windows.Forms;

namespace LiveEventLogListener.UI
{
    /// <summary>
    /// Holds the result windows of one Server Info query, one child window per server.
    /// </summary>
    public partial class WQLQueryMDIParent : Form
    {
        public WQLQueryMDIParent()
        {
            InitializeComponent();
        }
    }
}
