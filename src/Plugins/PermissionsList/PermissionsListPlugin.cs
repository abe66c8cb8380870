/*
 * Lists a chosen user's SharePoint permissions and audit history for a site collection, exposed as
 * a plugin through IPlugin. Invoke takes an SPSite from the plugin context and asks for a user
 * from the root web's users. It then reads that user's audit entries, writes them as XML and opens
 * two forms built from the same XML by the context's UI factory. buildPermissionList and
 * GetSecurityForWeb form a separate path: for each user of a web they build one AnalyzeItem per
 * list, recording the roles, group names or permission masks that tie the user to that list.
 * canInvoke and Invoke apply the same SPSite test, and Invoke shows an error box when it fails.
 */
namespace LiveEventLogListener.Plugins.PermissionsList
{
    using LiveEventLogListener.Plugins.Core;
    using LiveEventLogListener.Properties;
    using LiveEventLogListener.SharePoint.UI;
    using LiveEventLogListener.SharePoint.XML;
    using Microsoft.SharePoint;
    using Microsoft.SharePoint.Administration;
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Diagnostics;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml;

    /// <summary>
    /// Holds no instance state; every property builds a fresh value on each read, so the host can
    /// read ID or Capabilities repeatedly without side effects.
    /// </summary>
    public class PermissionsListPlugin : IPlugin
    {
        #region HTML_DESC
        /// <summary>
        /// HTML table of permission names with a description each; its rows follow the same 35
        /// names in the same alphabetical order as allPermissions, so editing one without the other
        /// puts them out of step.
        /// </summary>
        const string HTML_DESC = "<table width=\"100%\" cellspacing=\"2\" cellpadding=\"5\"><tr><th>\u00A0</th><th align=\"left\">Member name</th><th align=\"left\">Description</th></tr><tr valign=\"top\"><td><!----></td><td><b>AddAndCustomizePages</b></td><td>Add, change, or delete HTML pages or Web Part Pages, and edit the Web site using a Windows SharePoint Services–compatible editor.\u00A0</td></tr><tr valign=\"top\"><td><!----></td><td><b>AddDelPrivateWebParts</b></td><td>Add or remove personal Web Parts on a Web Part Page.\u00A0</td></tr><tr valign=\"top\"><td><!----></td><td><b>AddListItems</b></td><td>Add items to lists, add documents to document libraries, and add Web discussion comments.\u00A0</td></tr><tr valign=\"top\"><td><!----></td><td><b>ApplyStyleSheets</b></td><td>Apply a style sheet (.css file) to the Web site.\u00A0</td></tr><tr valign=\"top\"><td><!----></td><td><b>ApplyThemeAndBorder</b></td><td>Apply a theme or borders to the entire Web site.\u00A0</td></tr><tr valign=\"top\"><td><!----></td><td><b>ApproveItems</b></td><td>Approve a minor version of a list item or document.\u00A0</td></tr><tr valign=\"top\"><td><!----></td><td><b>BrowseDirectories</b></td><td>Enumerate files and folders in a Web site using Microsoft Office SharePoint Designer 2007 and WebDAV interfaces.\u00A0</td></tr><tr valign=\"top\"><td><!----></td><td><b>BrowseUserInfo</b></td><td>View information about users of the Web site.\u00A0</td></tr><tr valign=\"top\"><td><!----></td><td><b>CancelCheckout</b></td><td>Discard or check in a document which is checked out to another user.\u00A0</td></tr><tr valign=\"top\"><td><!----></td><td><b>CreateAlerts</b></td><td>Create e-mail alerts.\u00A0</td></tr><tr valign=\"top\"><td><!----></td><td><b>CreateGroups</b></td><td>Create a group of users that can be used anywhere within the site collection.\u00A0</td></tr><tr valign=\"top\"><td><!----></td><td><b>CreateSSCSite</b></td><td>Create a Web site using Self-Service Site Creation.\u00A0</td></tr><tr valign=\"top\"><td><!----></td><td><b>DeleteListItems</b></td><td>Delete items from a list, documents from a document library, and Web discussion comments in documents.\u00A0</td></tr><tr valign=\"top\"><td><!----></td><td><b>DeleteVersions</b></td><td>Delete past versions of a list item or document.\u00A0</td></tr><tr valign=\"top\"><td><!----></td><td><b>EditListItems</b></td><td>Edit items in lists, edit documents in document libraries, edit Web discussion comments in documents, and customize Web Part Pages in document libraries.\u00A0</td></tr><tr valign=\"top\"><td><!----></td><td><b>EditMyUserInfo</b></td><td>Allows a user to change his or her user information, such as adding a picture.\u00A0</td></tr><tr valign=\"top\"><td><!----></td><td><b>EmptyMask</b></td><td>Has no permissions on the Web site. Not available through the user interface.\u00A0</td></tr><tr valign=\"top\"><td><!----></td><td><b>EnumeratePermissions</b></td><td>Enumerate permissions on the Web site, list, folder, document, or list item.\u00A0</td></tr><tr valign=\"top\"><td><!----></td><td><b>FullMask</b></td><td>Has all permissions on the Web site. Not available through the user interface.\u00A0</td></tr><tr valign=\"top\"><td><!----></td><td><b>ManageAlerts</b></td><td>Manage alerts for all users of the Web site.\u00A0</td></tr><tr valign=\"top\"><td><!----></td><td><b>ManageLists</b></td><td>Create and delete lists, add or remove columns in a list, and add or remove public views of a list.\u00A0</td></tr><tr valign=\"top\"><td><!----></td><td><b>ManagePermissions</b></td><td>Create and change permission levels on the Web site and assign permissions to users and groups.\u00A0</td></tr><tr valign=\"top\"><td><!----></td><td><b>ManagePersonalViews</b></td><td>Create, change, and delete personal views of lists.\u00A0</td></tr><tr valign=\"top\"><td><!----></td><td><b>ManageSubwebs</b></td><td>Create subsites such as team sites, Meeting Workspace sites, and Document Workspace sites. \u00A0</td></tr><tr valign=\"top\"><td><!----></td><td><b>ManageWeb</b></td><td>Grant the ability to perform all administration tasks for the Web site as well as manage content. Activate, deactivate, or edit properties of Web site scoped Features through the object model or through the user interface (UI). When granted on the root Web site of a site collection, activate, deactivate, or edit properties of site collection scoped Features through the object model. To browse to the <b>Site Collection Features</b> page and activate or deactivate site collection scoped Features through the UI, you must be a site collection administrator.\u00A0</td></tr><tr valign=\"top\"><td><!----></td><td><b>Open</b></td><td>Allow users to open a Web site, list, or folder to access items inside that container.\u00A0</td></tr><tr valign=\"top\"><td><!----></td><td><b>OpenItems</b></td><td>View the source of documents with server-side file handlers.\u00A0</td></tr><tr valign=\"top\"><td><!----></td><td><b>UpdatePersonalWebParts</b></td><td>Update Web Parts to display personalized information.\u00A0</td></tr><tr valign=\"top\"><td><!----></td><td><b>UseClientIntegration</b></td><td>Use features that launch client applications; otherwise, users must work on documents locally and upload changes.\u00A0\u00A0</td></tr><tr valign=\"top\"><td><!----></td><td><b>UseRemoteAPIs</b></td><td>Use SOAP, WebDAV, or Microsoft Office SharePoint Designer 2007 interfaces to access the Web site.\u00A0</td></tr><tr valign=\"top\"><td><!----></td><td><b>ViewFormPages</b></td><td>View forms, views, and application pages, and enumerate lists.\u00A0</td></tr><tr valign=\"top\"><td><!----></td><td><b>ViewListItems</b></td><td>View items in lists, documents in document libraries, and view Web discussion comments.\u00A0</td></tr><tr valign=\"top\"><td><!----></td><td><b>ViewPages</b></td><td>View pages in a Web site.\u00A0</td></tr><tr valign=\"top\"><td><!----></td><td><b>ViewUsageData</b></td><td>View reports on Web site usage.\u00A0</td></tr><tr valign=\"top\"><td><!----></td><td><b>ViewVersions</b></td><td>View past versions of a list item or document.\u00A0</td></tr></table>";
        #endregion
        /// <summary>
        /// One result row: which user, on which web and list, with which groups and permission
        /// entries; Group and Permissions hold several values joined with line breaks rather than
        /// single names.
        /// </summary>
        public class AnalyzeItem
        {
            public AnalyzeItem()
            { }
            private string _username;
            public string Username
            {
                get { return _username; }
                set { _username = value; }
            }
            /// <summary>
            /// Kept as text, filled from the numeric SPUser.ID via ToString, so comparisons against
            /// it must be done on strings.
            /// </summary>
            private string _userid;
            public string UserID
            {
                get { return _userid; }
                set { _userid = value; }
            }
            private string _site;
            public string Site
            {
                get { return _site; }
                set { _site = value; }
            }
            private string _list;
            public string List
            {
                get { return _list; }
                set { _list = value; }
            }
            private string _group;
            public string Group
            {
                get { return _group; }
                set { _group = value; }
            }
            /// <summary>
            /// Each entry is followed by a line break, so text built from two entries ends with a
            /// trailing break and an empty string means no entry matched.
            /// </summary>
            private string _permissions;
            public string Permissions
            {
                get { return _permissions; }
                set { _permissions = value; }
            }

            /// <summary>
            /// Typed list of rows returned by buildPermissionList and merged across users by
            /// GetSecurityForWeb.
            /// </summary>
            public class AnalyzeItemCollection : List<AnalyzeItem>
            {
                public AnalyzeItemCollection()
                { }
            }
        }
        /// <summary>
        /// Static description the host reads to label and version the plugin; nothing here depends
        /// on a site or context.
        /// </summary>
        public class PermissionsListPluginCapabilities : IPluginCapabilities
        {
            public Version Version
            {
                // A new Version is parsed from the literal on every read; compare by value, not by
                // reference.
                get { return new Version("8.1.4"); }
            }

            public string Name
            {
                get { return "Permission Lister"; }
            }

            /// <summary>
            /// Menu entry data: icon from the project resources, tooltip, the 'P' shortcut
            /// character and the caption.
            /// </summary>
            public class MenuDetails : IPluginMenuDetails
            {
                public Image Image
                {
                    get { return Resources.scroll_view; }
                }

                public string ToolTip
                {
                    get { return "Lists the user permissions on this sites and sub items"; }
                }

                public char ShortCutKey
                {
                    get { return 'P'; }
                }

                public string Text
                {
                    get { return "Permissions Lister"; }
                }
            }
            /// <summary>
            /// Returns a new MenuDetails each time; all instances carry identical values.
            /// </summary>
            public IPluginMenuDetails UIElements
            {
                get { return new MenuDetails(); }
            }
        }

        

        public void DisplayAbout()
        {
        }

        /// <summary>
        /// Flow: cast the context object to SPSite, let the user pick someone from the root web,
        /// query that person's audit entries, write them to an in-memory XML string, then open an
        /// XML viewer and an explorer dialogue on the same string.
        /// </summary>
        public void Invoke(PluginContext context)
        {
            SPSite site = context.SharePointObject as SPSite;
            
            // A null here means the context object is missing or of another type; both cases fall
            // to the message box in the else branch.
            if (null != site)
            {
                // The using block disposes the selection dialogue once the choice is read, so
                // SelectedUser must be captured inside it, as the next lines do.
                using (SelectUserDialogue selectUserDialogue = new SelectUserDialogue())
                {
                    selectUserDialogue.Add(site.RootWeb.Users);
                    // Cancelling or closing the dialogue skips everything below and ends the call
                    // with nothing shown.
                    if (selectUserDialogue.ShowDialog() == DialogResult.OK)
                    {
                        SPUser user = selectUserDialogue.SelectedUser;

                        IDictionary<Guid, SPReusableAcl> siteAcls = site.GetAllReusableAcls();
                        SPAuditQuery query = new SPAuditQuery(site);
                        // When no user comes back, the query stays unrestricted and returns audit
                        // entries for every user of the site collection.
                        if (null != user)
                        {
                            query.RestrictToUser(user.ID);
                        }
                        SPAuditEntryCollection entries = site.Audit.GetEntries(query);
                        StringBuilder stringBuilder = new StringBuilder();
                        // The XML collects in stringBuilder; it is only read after Flush and Close
                        // so the string holds the complete document, end element included.
                        using (XmlWriter xmlWriter = XmlWriter.Create(stringBuilder))
                        {
                            xmlWriter.WriteStartDocument();
                            // The writer class turns the whole entry collection into elements
                            // between the start and end of the document written around it.
                            SPAuditEntryXMLWriter.writeTo(entries, xmlWriter);
                            xmlWriter.WriteEndDocument();
                            xmlWriter.Flush();
                            xmlWriter.Close();
                            // Both forms get their own copy of the XML text, so closing or
                            // changing one does not affect the other.
                            Form xmlViewer = context.UIFactory.CreateXMLViewer(stringBuilder.ToString());
                            // Show is modeless, so Invoke returns while both windows stay open,
                            // and they outlive the using blocks around them.
                            xmlViewer.Show();
                            Form dialogue = context.UIFactory.CreateExplorerDialogue(stringBuilder.ToString());
                            dialogue.Show();
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show("SharePoint Object is not of correct type, " +
                    "this plugin only operates on objects of type 'Microsoft.SharePoint.SPSite'",
                    "Permission List Plugin");
            }  
        }
        
        /// <summary>
        /// Advertises every type; the real gate is canInvoke, which accepts only an SPSite.
        /// </summary>
        public TypeCollection InvokableTypes
        {
            get { return TypeCollection.All; }
        }

        /// <summary>
        /// `as` binds tighter than `!=`, so this is true exactly when the context object is an
        /// SPSite; a null object or any other type gives false.
        /// </summary>
        public bool canInvoke(PluginContext context)
        {
            return (null != context.SharePointObject as SPSite);
        }

       

        /// <summary>
        /// The 35 SPBasePermissions values in alphabetical order, matching the rows of HTML_DESC;
        /// EmptyMask and FullMask are combined masks rather than single rights, so code testing
        /// single rights against this list has to treat those two apart.
        /// </summary>
        private static readonly SPBasePermissions[] allPermissions = {
                                                                SPBasePermissions.AddAndCustomizePages,
                                                                SPBasePermissions.AddDelPrivateWebParts,
                                                                SPBasePermissions.AddListItems,
                                                                SPBasePermissions.ApplyStyleSheets,
                                                                SPBasePermissions.ApplyThemeAndBorder,
                                                                SPBasePermissions.ApproveItems,
                                                                SPBasePermissions.BrowseDirectories,
                                                                SPBasePermissions.BrowseUserInfo,
                                                                SPBasePermissions.CancelCheckout,
                                                                SPBasePermissions.CreateAlerts,
                                                                SPBasePermissions.CreateGroups,
                                                                SPBasePermissions.CreateSSCSite,
                                                                SPBasePermissions.DeleteListItems,
                                                                SPBasePermissions.DeleteVersions,
                                                                SPBasePermissions.EditListItems,
                                                                SPBasePermissions.EditMyUserInfo,
                                                                SPBasePermissions.EmptyMask,
                                                                SPBasePermissions.EnumeratePermissions,
                                                                SPBasePermissions.FullMask,
                                                                SPBasePermissions.ManageAlerts,
                                                                SPBasePermissions.ManageLists,
                                                                SPBasePermissions.ManagePermissions,
                                                                SPBasePermissions.ManagePersonalViews,
                                                                SPBasePermissions.ManageSubwebs,
                                                                SPBasePermissions.ManageWeb,
                                                                SPBasePermissions.Open,
                                                                SPBasePermissions.OpenItems,
                                                                SPBasePermissions.UpdatePersonalWebParts,
                                                                SPBasePermissions.UseClientIntegration,
                                                                SPBasePermissions.UseRemoteAPIs,
                                                                SPBasePermissions.ViewFormPages,
                                                                SPBasePermissions.ViewListItems,
                                                                SPBasePermissions.ViewPages,
                                                                SPBasePermissions.ViewUsageData,
                                                                SPBasePermissions.ViewVersions
                                                            };

        /// <summary>
        /// Builds one row per list of the web for the given user, even when nothing matches, in
        /// which case Permissions is empty; group names are the user's groups and repeat unchanged
        /// on every row.
        /// </summary>
        private static AnalyzeItem.AnalyzeItemCollection buildPermissionList(SPUser user, SPWeb web)
        {
            AnalyzeItem.AnalyzeItemCollection ret = new AnalyzeItem.AnalyzeItemCollection();
            foreach (SPList list in web.Lists)
            {
                // Collects distinct entries for this list only; each Contains check keeps a role
                // type, role name or mask text from appearing twice.
                StringCollection strings = new StringCollection();
                // A list with its own permissions is read entry by entry; an inheriting list takes
                // the else branch, which uses only the user's roles.
                if (!list.Permissions.Inherited)
                {
                    
                    SPPermissionCollection permissions = list.Permissions;
                    foreach (SPPermission permission in permissions)
                    {
                        // A permission entry held by the user directly adds the type of every role
                        // the user has, not the mask stored on the entry.
                        if (user.ID == permission.Member.ID)
                        {
                            foreach (SPRole role in user.Roles)
                            {
                                // Roles of type None are skipped here and, unlike the other
                                // branches, their names are not added either.
                                if (role.Type != SPRoleType.None)
                                {
                                    if (!strings.Contains(role.Type.ToString()))
                                    {
                                        strings.Add(role.Type.ToString());
                                    }
                                }
                            }
                        }
                        else
                        {
                            // For an entry held by someone else, the user still matches if one of
                            // their roles or groups has the entry's member ID.
                            foreach (SPRole role in user.Roles)
                            {
                                if (role.ID == permission.Member.ID)
                                {
                                    if (role.Type != SPRoleType.None)
                                    {
                                        if (!strings.Contains(role.Type.ToString()))
                                        {
                                            strings.Add(role.Type.ToString());
                                        }
                                    }
                                    else if (!strings.Contains(role.Name.ToString()))
                                    {
                                        strings.Add(role.Name.ToString());
                                    }
                                }
                                // Runs for every role, matched or not, so a group reached through
                                // any of the user's roles can add the entry's mask text.
                                foreach (SPGroup group in role.Groups)
                                {
                                    if (group.ID == permission.Member.ID)
                                    {
                                        if (!strings.Contains(permission.PermissionMask.ToString()))
                                        {
                                            strings.Add(permission.PermissionMask.ToString());
                                        }
                                    }
                                }
                            }
                            // Direct group membership is checked as well; the mask added here and
                            // the one from the role loop share the same text, so Contains keeps
                            // only one.
                            foreach (SPGroup group in user.Groups)
                            {
                                if (group.ID == permission.Member.ID)
                                {
                                    if (!strings.Contains(permission.PermissionMask.ToString()))
                                    {
                                        strings.Add(permission.PermissionMask.ToString());
                                    }
                                }
                            }
                        }
                    }
                }
                else // NO Special Permissions Inherit from the SPWeb 
                {
                    // Inherited case: every role the user has counts, typed roles by their type
                    // and custom ones by name, plus the names of all groups in each role.
                    foreach (SPRole role in user.Roles)
                    {
                        if (role.Type != SPRoleType.None)
                        {
                            if (!strings.Contains(role.Type.ToString()))
                            {
                                strings.Add(role.Type.ToString());
                            }
                        }
                        else if (!strings.Contains(role.Name.ToString()))
                        {
                            strings.Add(role.Name.ToString());
                        }
                        foreach(SPGroup group in role.Groups)
                        {
                            // Group names share the same collection as role types, so a group
                            // named the same as a role type is recorded only once.
                            if (!strings.Contains(group.Name.ToString()))
                            {
                                strings.Add(group.Name.ToString());
                            }
                        }
                    }
                    
                }
                // Every group the user belongs to is listed, regardless of whether it grants
                // anything on this list.
                StringBuilder sbGroups = new StringBuilder();
                foreach (SPGroup group in user.Groups)
                {
                    sbGroups.AppendLine(group.Name);
                }
                AnalyzeItem itm = new AnalyzeItem();
                itm.Site = web.Title;
                itm.Username = user.Name;
                itm.UserID = user.ID.ToString();
                itm.List = list.Title;
                StringBuilder sbPerms = new StringBuilder();
                // StringCollection keeps insertion order, so entries appear in the order the
                // branches above found them.
                foreach (string str in strings)
                {
                    sbPerms.AppendLine(str);
                }
                itm.Permissions = sbPerms.ToString();
                itm.Group = sbGroups.ToString();
                ret.Add(itm);

            }
            return ret;
        }

        /// <summary>
        /// Gathers rows for every user of the web the SPSite was opened at: with 3 users and 4
        /// lists the collection ends up with 12 rows; a stopwatch times the open and the
        /// collection.
        /// </summary>
        private static void GetSecurityForWeb(SPSite site)
        {
            AnalyzeItem.AnalyzeItemCollection coll = new AnalyzeItem.AnalyzeItemCollection();
            Stopwatch sw = Stopwatch.StartNew();
            // The web is opened here and disposed by the using block, so all per-user calls have
            // to finish inside it.
            using (SPWeb web = site.OpenWeb())
            {
                SPUserCollection users = web.Users;
                foreach (SPUser user in users)
                {
                    coll.AddRange(buildPermissionList(user, web));
                }
            }
             
            sw.Stop();
         
        }
        #region IPlugin Members


        /// <summary>
        /// Fixed GUID parsed on each read; the value never changes, so the plugin keeps the same
        /// identity across loads.
        /// </summary>
        public Guid ID
        {
            get { return new Guid("{EF1CC9C4-4339-4e62-9E00-47E11CAE6FEA}"); }
        }

        public IPluginCapabilities Capabilities
        {
            // Each read builds new capabilities; the values are constant, so callers may cache or
            // re-read them freely.
            get { return new PermissionsListPluginCapabilities(); }
        }

        #endregion
    }
}
