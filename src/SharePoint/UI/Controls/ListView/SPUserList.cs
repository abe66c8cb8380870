/*
 * Lists SharePoint users as rows with name, email, group count, role count and notes, with icon,
 * tooltip and colour set from the user's flags. Add takes one user or a whole collection and
 * appends rows without clearing; Clear empties the list. SelectedItem gives the first selected row
 * or null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.SharePoint;

namespace LiveEventLogListener.SharePoint.UI.Controls.ListView
{
    public partial class SPUserList : UserControl
    {
        public class SPUserListItemCollection : List<SPUserListItem>{}
        /// <summary>
        /// One row per user; ImageKey picks from the control's image list, and a later matching
        /// flag overrides an icon set earlier.
        /// </summary>
        public class SPUserListItem : System.Windows.Forms.ListViewItem
        {
            private readonly SPUser _user;
            
            public SPUserListItem(SPUser user) : base()
            {
                _user = user;
                this.Text = user.Name;
                ImageKey = "EgOrgvnm.gif";
                
                this.SubItems.Add(user.Email);
                this.SubItems.Add(user.Groups.Count.ToString());
                this.SubItems.Add(user.Roles.Count.ToString());
                this.SubItems.Add(user.Notes);

                // Flags are checked in order: domain group, site auditor, site admin. A user who
                // is a domain group and an admin gets tooltip "Domain Group; Site ADMIN; ", the
                // EgOrgvld.gif icon and a pink row. The first flag assigns the tooltip, and the
                // later ones append to it.
                if (user.IsDomainGroup)
                {
                    this.ToolTipText = "Domain Group; ";
                    ImageKey = "memberdl.gif";
                }

                if (user.IsSiteAuditor)
                {
                    this.ToolTipText += "Site Auditor; ";
                    ImageKey = "EgOrgvld.gif";
                }

                if (user.IsSiteAdmin)
                {
                    this.BackColor = Color.Pink;
                    this.ToolTipText += "Site ADMIN; ";
                    ImageKey = "EgOrgvld.gif";
                }

            }
            public SPUser User{get{return _user;}}
        }

        public SPUserList() : base()
        {
            InitializeComponent();
        }

        public SPUserListItem Add(SPUser user)
        {
            SPUserListItem res = new SPUserListItem(user);
            this.listBase1.Items.Add(res);
            return res;
        }

        /// <summary>
        /// Adds one row per user through the single-user Add. Returns those rows in order; existing
        /// rows stay.
        /// </summary>
        public SPUserListItemCollection Add(SPUserCollection users)
        {
            SPUserListItemCollection res = new SPUserListItemCollection();
            foreach (SPUser u in users)
            {
                res.Add(this.Add(u));
            }
            return res;
        }

        public void Clear()
        {
            this.listBase1.Items.Clear();
        }

        /// <summary>
        /// Returns only the first selected row. Null when nothing is selected or that row is not an
        /// SPUserListItem.
        /// </summary>
        public SPUserListItem SelectedItem
        {
            get
            {
                if (this.listBase1.SelectedItems.Count > 0)
                    return this.listBase1.SelectedItems[0]
                    as SPUserListItem;
                else
                    return null;
            }
        }

        public SPUserListItemCollection SelectedItems
        {
            get { throw new NotImplementedException("SPUserListItemCollection SelectedItems is yet to be coded"); }
        }
    }
}
