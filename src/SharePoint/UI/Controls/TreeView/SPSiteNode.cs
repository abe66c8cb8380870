/*
 * Represents an SPSite as a tree node labelled with its server-relative URL. ShowChildren builds
 * its children on demand rather than when the node is created.
 */
using System.Windows.Forms;
using Microsoft.SharePoint;

namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
    class SPSiteNode:SPTreeNodeBase<SPSite>
    {
        public SPSiteNode(SPSite s):base(s)
        {
            this.p_Init();
        }

        private void p_Init()
        {
            Text=_SharePointObject.ServerRelativeUrl;
            ImageKey="SPSITE.GIF";
        }

        /// <summary>
        /// Clears existing children first, so calling this again rebuilds the branch instead of
        /// duplicating it. It adds nodes for the content database, features, recycle bin and all
        /// webs, followed by a Templates branch.
        /// </summary>
        public override void ShowChildren()
        {
            Nodes.Clear();
            Nodes.Add(new SPContentDatabaseNode(_SharePointObject.ContentDatabase));
            Nodes.Add(new SPFeatureCollectionNode(_SharePointObject.Features));
            Nodes.Add(new SPRecycleBinNodeCollectionNode(_SharePointObject.RecycleBin));
            Nodes.Add(new SPWebCollectionNode(_SharePointObject.AllWebs));

            TreeNode templates=Nodes.Add("Templates");

            // One branch per installed language, each listing the standard and custom templates
            // for that language's LCID. The web opened to read the languages is disposed after.
            using(SPWeb web=_SharePointObject.OpenWeb())
            foreach(SPLanguage lang in web.RegionalSettings.InstalledLanguages)
            {
                TreeNode n=templates.Nodes.Add(lang.DisplayName);
                // The LCID is cast to uint because the template lookups take an unsigned locale
                // ID; each language gets a standard list and a custom list.
                n.Nodes.Add(new SPWebTemplateCollectionNode(_SharePointObject.GetWebTemplates((uint)(lang.LCID)),"Web Templates"));
                n.Nodes.Add(new SPWebTemplateCollectionNode(_SharePointObject.GetCustomWebTemplates((uint)(lang.LCID)), "Custom Templates"));
            }
        }
    }
}
