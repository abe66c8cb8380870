using System.Windows.Forms;
using Microsoft.SharePoint;

namespace LiveEventLogListener.SharePoint.UI
{
    /// <summary>
    /// Lists users in an SPUserList and lets one be chosen; SelectedUser is null when none is
    /// selected.
    /// </summary>
    public partial class SelectUserDialogue : Form
    {
        public SelectUserDialogue()
        {
            InitializeComponent();
        }

        public void Add(SPUserCollection users)
        {
            this.spUserList1.Add(users);
        }

        public SPUser SelectedUser
        {
            get
            {
                if (null == this.spUserList1.SelectedItem)
                    return null;
                return this.spUserList1.SelectedItem.User;
            }
        }
    }
}
