/*
 * Shows a user profile labelled by its ID; expanding it builds three children: two property
 * collections taken from the profile's manager and a node over the profile's own values.
 */
using Microsoft.Office.Server.UserProfiles;

namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
  internal class SPUserProfileNode : SPTreeNodeBase<UserProfile>
  {
    public SPUserProfileNode(UserProfile o)
      : base(o)
    {
      this.p_Init();
    }

    private void p_Init()
    {
      this.Text = "User Profile: " + this._SharePointObject.ID;
    }

    public override void ShowChildren()
    {
      this.Nodes.Clear();
      // Both collection children read from the manager that owns this profile rather than from the
      // profile itself.
      UserProfileManager profileManager = this._SharePointObject.ProfileManager;
      this.Nodes.Add(new SPUserProfilePropertyCollectionNode(profileManager.Properties));
      this.Nodes.Add(new SPUserProfilePropertyCollectionNode(profileManager.PropertiesWithSection));
      // A fresh enumerator is requested on each expansion, so the value node starts from the first
      // entry every time.
      this.Nodes.Add(new IDictionaryEnumeratorNode(this._SharePointObject.GetEnumerator(), "Property Values"));
    }
  }
}
