/*
 * Represents an SPUser as a tree node labelled with the user's name. When expanded, it lists the
 * binary ID and raw SID and, for users with a SID, tries to attach their user profile.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Microsoft.SharePoint;
using Microsoft.Office.Server;
using Microsoft.Office.Server.UserProfiles;

namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
    class SPUserNode : SPTreeNodeBase<SPUser>
    {
        public SPUserNode(SPUser o)
            : base(o)
        {
            this.p_Init();
        }

        private void p_Init()
        {
            Text = _SharePointObject.Name;
            ImageKey = "coll_blog.gif";
        }

        public override void ShowChildren()
        {            
            Nodes.Clear();
            byte[] binID=_SharePointObject.GetBinaryId();
            byte[] bSID = _SharePointObject.RawSid;
            // Both byte arrays are rendered by decoding them as UTF-16 text, not as hex.
            Nodes.Add("BinaryID: "+Encoding.Unicode.GetString(binID));
            Nodes.Add("RawSID: " + Encoding.Unicode.GetString(bSID));

            // Users without a SID stop after the two ID lines, so no profile lookup is attempted.
            if(String.IsNullOrEmpty(_SharePointObject.Sid))
            {
                return ;
            }

            try
            {                
                ServerContext ctx=ServerContext.GetContext(_SharePointObject.ParentWeb.Site);
                Microsoft.Office.Server.UserProfiles.UserProfileManager upMgr = new Microsoft.Office.Server.UserProfiles.UserProfileManager(ctx);
                UserProfile profile=upMgr.GetUserProfile(_SharePointObject.RawSid);
                Nodes.Add(new SPUserProfileNode(profile));
            }
            catch(Exception ex)
            {
                Nodes.Add(new ExceptionNode(ex));
            }
        }
    }
}
