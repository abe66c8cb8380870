// Stand-in for the Microsoft.SharePoint namespace (SharePoint 2007): site collections, webs, lists and
// their contents, each read from one element of the farm file (see FarmFile.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Principal;
using System.Xml.Linq;
using Microsoft.SharePoint.Administration;
using Microsoft.SharePoint.Utilities;
using Microsoft.SharePoint.Workflow;

namespace Microsoft.SharePoint
{
    /// <summary>
    /// These flags take consecutive bits from one upward, which are not the numbers SharePoint
    /// gives them; its FullMask, for one, sets every bit but the sign bit, not just the lowest 33.
    /// A mask written as a number in the farm file therefore means other rights here than in
    /// SharePoint, while one written by names, which Enum.Parse in the Mask attribute accepts as a
    /// comma-separated list, reads the same.
    /// </summary>
    [Flags]
    public enum SPBasePermissions : long
    {
        EmptyMask = 0,
        ViewListItems = 1L << 0,
        AddListItems = 1L << 1,
        EditListItems = 1L << 2,
        DeleteListItems = 1L << 3,
        ApproveItems = 1L << 4,
        OpenItems = 1L << 5,
        ViewVersions = 1L << 6,
        DeleteVersions = 1L << 7,
        CancelCheckout = 1L << 8,
        ManagePersonalViews = 1L << 9,
        ManageLists = 1L << 10,
        ViewFormPages = 1L << 11,
        Open = 1L << 12,
        ViewPages = 1L << 13,
        AddAndCustomizePages = 1L << 14,
        ApplyThemeAndBorder = 1L << 15,
        ApplyStyleSheets = 1L << 16,
        ViewUsageData = 1L << 17,
        CreateSSCSite = 1L << 18,
        ManageSubwebs = 1L << 19,
        CreateGroups = 1L << 20,
        ManagePermissions = 1L << 21,
        BrowseDirectories = 1L << 22,
        BrowseUserInfo = 1L << 23,
        AddDelPrivateWebParts = 1L << 24,
        UpdatePersonalWebParts = 1L << 25,
        ManageWeb = 1L << 26,
        UseClientIntegration = 1L << 27,
        UseRemoteAPIs = 1L << 28,
        ManageAlerts = 1L << 29,
        CreateAlerts = 1L << 30,
        EditMyUserInfo = 1L << 31,
        EnumeratePermissions = 1L << 32,
        FullMask = (1L << 33) - 1,
    }

    public enum SPFileSystemObjectType { Invalid = -1, File = 0, Folder = 1, Web = 2 }

    public enum SPRoleType { None, Guest, Reader, Contributor, WebDesigner, Administrator }

    /// <summary>
    /// Only some of SharePoint's audit event types are here, and they are numbered from zero in
    /// this order, whereas SharePoint has more types and numbers them from one, so an Event
    /// attribute given as a number can name a different event than it would there.
    /// </summary>
    public enum SPAuditEventType { View, Update, Delete, CheckIn, CheckOut, Copy, Move, SecGroupMemberAdd, SecGroupMemberDel, SecRoleBindUpdate, Custom }

    /// <summary>Runs code with the rights of the application pool's account; this process has only its own rights.</summary>
    public static class SPSecurity
    {
        public delegate void CodeToRunElevated();

        public static void RunWithElevatedPrivileges(CodeToRunElevated secureCode)
        {
            // The delegate runs at once on the calling thread under the process's current
            // identity, with no impersonation; SharePoint instead runs it under the application
            // pool account's identity and restores the caller's identity afterwards.
            secureCode();
        }
    }

    /// <summary>Base of the stand-in's objects that are not farm configuration: one element of the farm file.</summary>
    public abstract class SPElement
    {
        internal readonly XElement X;

        internal SPElement(XElement x)
        {
            X = x;
        }

        internal string Attr(string name)
        {
            return X.Str(name);
        }

        internal SPWeb Web
        {
            get { return FarmFile.Wrap<SPWeb>(X.Up("Web")); }
        }

        /// <summary>The member (user, group or role) of the enclosing webs with that name.</summary>
        internal XElement FindMember(string kind, string name)
        {
            return null == name ? null : X.AncestorsAndSelf("Web").SelectMany(w => w.Elements(kind)).FirstOrDefault(e => e.Str("Name") == name);
        }
    }

    public class SPSite : SPElement, IDisposable
    {
        internal SPSite(XElement x) : base(x) { }

        public Guid ID
        {
            get { return X.Id(); }
        }

        public string ServerRelativeUrl
        {
            get { return Attr("Url") ?? "/"; }
        }

        internal SPWebApplication WebApplication
        {
            get { return FarmFile.Wrap<SPWebApplication>(X.Up("WebApplication")); }
        }

        public string Url
        {
            get { return new Uri(new Uri(WebApplication.X.Str("Url")), ServerRelativeUrl).ToString().TrimEnd('/'); }
        }

        public string HostName
        {
            get { return new Uri(WebApplication.X.Str("Url")).Host; }
        }

        public SPWeb RootWeb
        {
            get { return FarmFile.Wrap<SPWeb>(X.Element("Web")); }
        }

        /// <summary>
        /// Always gives the site's root web, and the same wrapper each time, whereas SharePoint
        /// opens the web at the URL the SPSite was created with, which can be a subweb, and returns
        /// a new SPWeb on each call that the caller must dispose.
        /// </summary>
        public SPWeb OpenWeb()
        {
            return RootWeb;
        }

        public SPWebCollection AllWebs
        {
            get { return new SPWebCollection(() => X.Descendants("Web")); }
        }

        public SPContentDatabase ContentDatabase
        {
            get
            {
                string name = Attr("ContentDatabase");
                return FarmFile.Wrap<SPContentDatabase>(X.Parent.Elements("ContentDatabase").FirstOrDefault(e => e.Str("Name") == name));
            }
        }

        public SPFeatureCollection Features
        {
            get { return new SPFeatureCollection(() => X.Elements("Feature")); }
        }

        public SPRecycleBinItemCollection RecycleBin
        {
            get { return new SPRecycleBinItemCollection(() => X.Descendants("RecycleBinItem")); }
        }

        public SPWebTemplateCollection GetWebTemplates(uint lcid)
        {
            return new SPWebTemplateCollection(() => X.Elements("WebTemplate").Where(e => (uint)e.Int("LCID") == lcid && !e.Bool("Custom")));
        }

        public SPWebTemplateCollection GetCustomWebTemplates(uint lcid)
        {
            return new SPWebTemplateCollection(() => X.Elements("WebTemplate").Where(e => (uint)e.Int("LCID") == lcid && e.Bool("Custom")));
        }

        /// <summary>The access control lists of the site's lists that do not inherit their permissions, by list id.</summary>
        public IDictionary<Guid, SPReusableAcl> GetAllReusableAcls()
        {
            return X.Descendants("List").Where(l => l.Elements("Permission").Any()).ToDictionary(l => l.Id(), l => new SPReusableAcl(l));
        }

        public SPAudit Audit
        {
            get { return new SPAudit(this); }
        }

        /// <summary>
        /// Does nothing here, so leaving a site undisposed has no cost; SharePoint's SPSite.Dispose
        /// releases the unmanaged resources the site holds, and the calling code still needs to
        /// dispose it there.
        /// </summary>
        public void Dispose()
        {
        }

        public override string ToString()
        {
            return Url;
        }
    }

    public class SPReusableAcl
    {
        internal readonly XElement List;

        internal SPReusableAcl(XElement list)
        {
            List = list;
        }
    }

    public class SPAudit
    {
        private readonly SPSite _site;

        internal SPAudit(SPSite site)
        {
            _site = site;
        }

        /// <summary>The site's audit entries that the query lets through.</summary>
        public SPAuditEntryCollection GetEntries(SPAuditQuery query)
        {
            return new SPAuditEntryCollection(() => _site.X.Elements("AuditEntry").Where(e => null == query.UserId || e.Int("UserId") == query.UserId));
        }
    }

    public class SPAuditQuery
    {
        internal int? UserId;

        /// <summary>
        /// The site is ignored: the entries come from whichever SPAudit the query is passed to, and
        /// the only restriction kept is the user set by RestrictToUser, whereas SharePoint's query
        /// is scoped to the site given here.
        /// </summary>
        public SPAuditQuery(SPSite site)
        {
        }

        public void RestrictToUser(int userId)
        {
            UserId = userId;
        }
    }

    public class SPAuditEntry : SPElement
    {
        internal SPAuditEntry(XElement x) : base(x) { }

        public int UserId
        {
            get { return X.Int("UserId"); }
        }

        public DateTime Occurred
        {
            get { return X.Date("Occurred"); }
        }

        public SPAuditEventType Event
        {
            get { return X.Enum("Event", SPAuditEventType.Custom); }
        }

        public string DocLocation
        {
            get { return Attr("DocLocation"); }
        }
    }

    public class SPAuditEntryCollection : SPElementCollection<SPAuditEntry>
    {
        internal SPAuditEntryCollection(Func<IEnumerable<XElement>> source) : base(source) { }
    }

    public class SPFeature : SPElement
    {
        internal SPFeature(XElement x) : base(x) { }

        public SPFeatureDefinition Definition
        {
            get { return new SPFeatureDefinition(X); }
        }
    }

    public class SPFeatureCollection : SPElementCollection<SPFeature>
    {
        internal SPFeatureCollection(Func<IEnumerable<XElement>> source) : base(source) { }
    }

    public class SPRecycleBinItem : SPElement
    {
        internal SPRecycleBinItem(XElement x) : base(x) { }

        public string Title
        {
            get { return Attr("Title"); }
        }
    }

    public class SPRecycleBinItemCollection : SPElementCollection<SPRecycleBinItem>
    {
        internal SPRecycleBinItemCollection(Func<IEnumerable<XElement>> source) : base(source) { }
    }

    public class SPWeb : SPElement, IDisposable
    {
        internal SPWeb(XElement x) : base(x) { }

        public Guid ID
        {
            get { return X.Id(); }
        }

        public string Name
        {
            get { return Attr("Name") ?? ""; }
        }

        public string Title
        {
            get { return Attr("Title"); }
        }

        public SPSite Site
        {
            get { return FarmFile.Wrap<SPSite>(X.Up("Site")); }
        }

        public Guid ParentWebId
        {
            get { return X.Parent.Name == "Web" ? X.Parent.Id() : Guid.Empty; }
        }

        public SPWebCollection Webs
        {
            get { return new SPWebCollection(() => X.Elements("Web")); }
        }

        public SPListCollection Lists
        {
            get { return new SPListCollection(() => X.Elements("List")); }
        }

        /// <summary>The web's top folders: its own and the root folders of its lists.</summary>
        public SPFolderCollection Folders
        {
            get { return new SPFolderCollection(X, () => X.Elements("Folder").Concat(X.Elements("List").Elements("Folder"))); }
        }

        public SPFileCollection Files
        {
            get { return new SPFileCollection(X); }
        }

        public SPFieldCollection Fields
        {
            get { return new SPFieldCollection(() => X.Elements("Field")); }
        }

        public SPAlertCollection Alerts
        {
            get { return new SPAlertCollection(() => X.Elements("Alert")); }
        }

        /// <summary>The users given rights on this web.</summary>
        public SPUserCollection Users
        {
            get { return new SPUserCollection(() => X.Elements("User")); }
        }

        /// <summary>The users of this web and of the webs below it.</summary>
        public SPUserCollection AllUsers
        {
            get { return new SPUserCollection(() => X.DescendantsAndSelf("Web").SelectMany(w => w.Elements("User")).GroupBy(u => u.Str("Name")).Select(g => g.First())); }
        }

        /// <summary>The users of the whole site collection.</summary>
        public SPUserCollection SiteUsers
        {
            get { return new SPUserCollection(() => X.Up("Site").Descendants("User").GroupBy(u => u.Str("Name")).Select(g => g.First())); }
        }

        public SPGroupCollection Groups
        {
            get { return new SPGroupCollection(() => X.Elements("Group")); }
        }

        public SPRoleCollection Roles
        {
            get { return new SPRoleCollection(() => X.Elements("Role")); }
        }

        public SPGroup AssociatedOwnerGroup
        {
            get { return AssociatedGroup("OwnerGroup"); }
        }

        public SPGroup AssociatedMemberGroup
        {
            get { return AssociatedGroup("MemberGroup"); }
        }

        public SPGroup AssociatedVisitorGroup
        {
            get { return AssociatedGroup("VisitorGroup"); }
        }

        /// <summary>A web that names no group of its own inherits its parent web's.</summary>
        private SPGroup AssociatedGroup(string attribute)
        {
            return FarmFile.Wrap<SPGroup>(FindMember("Group", X.AncestorsAndSelf("Web").Select(w => w.Str(attribute)).FirstOrDefault(n => null != n)));
        }

        public SPPropertyBag Properties
        {
            get { return new SPPropertyBag(X); }
        }

        public Hashtable AllProperties
        {
            get { return X.Properties(); }
        }

        public SPListTemplateCollection ListTemplates
        {
            get { return new SPListTemplateCollection(() => X.Elements("ListTemplate")); }
        }

        public SPModuleCollection Modules
        {
            get { return new SPModuleCollection(() => X.Elements("Module")); }
        }

        public SPRecycleBinItemCollection RecycleBin
        {
            get { return new SPRecycleBinItemCollection(() => X.Elements("RecycleBinItem")); }
        }

        public SPRegionalSettings RegionalSettings
        {
            get { return new SPRegionalSettings(X.Up("Site")); }
        }

        /// <summary>
        /// Empty, unlike SharePoint's SPWeb.Dispose, which frees the web's unmanaged resources; a
        /// web from RootWeb or OpenWeb is the same shared wrapper here, so disposing it twice
        /// changes nothing.
        /// </summary>
        public void Dispose()
        {
        }

        public override string ToString()
        {
            return Title;
        }
    }

    public class SPWebCollection : SPElementCollection<SPWeb>
    {
        internal SPWebCollection(Func<IEnumerable<XElement>> source) : base(source) { }
    }

    public class SPRegionalSettings
    {
        private readonly XElement _site;

        internal SPRegionalSettings(XElement site)
        {
            _site = site;
        }

        public SPLanguageCollection InstalledLanguages
        {
            get { return new SPLanguageCollection(() => _site.Elements("Language")); }
        }
    }

    public class SPLanguage : SPElement
    {
        internal SPLanguage(XElement x) : base(x) { }

        public string DisplayName
        {
            get { return Attr("DisplayName"); }
        }

        public int LCID
        {
            get { return X.Int("LCID"); }
        }
    }

    public class SPLanguageCollection : SPElementCollection<SPLanguage>
    {
        internal SPLanguageCollection(Func<IEnumerable<XElement>> source) : base(source) { }
    }

    public class SPWebTemplate : SPElement
    {
        internal SPWebTemplate(XElement x) : base(x) { }

        public string Name
        {
            get { return Attr("Name"); }
        }

        public string Title
        {
            get { return Attr("Title"); }
        }
    }

    public class SPWebTemplateCollection : SPElementCollection<SPWebTemplate>
    {
        internal SPWebTemplateCollection(Func<IEnumerable<XElement>> source) : base(source) { }
    }

    public class SPListTemplate : SPElement
    {
        internal SPListTemplate(XElement x) : base(x) { }

        public string Name
        {
            get { return Attr("Name"); }
        }

        public string Description
        {
            get { return Attr("Description"); }
        }
    }

    public class SPListTemplateCollection : SPElementCollection<SPListTemplate>
    {
        internal SPListTemplateCollection(Func<IEnumerable<XElement>> source) : base(source) { }
    }

    public class SPModule : SPElement
    {
        internal SPModule(XElement x) : base(x) { }

        public string Name
        {
            get { return Attr("Name"); }
        }
    }

    public class SPModuleCollection : SPElementCollection<SPModule>
    {
        internal SPModuleCollection(Func<IEnumerable<XElement>> source) : base(source) { }
    }

    public class SPAlert : SPElement
    {
        internal SPAlert(XElement x) : base(x) { }

        public string Title
        {
            get { return Attr("Title"); }
        }
    }

    public class SPAlertCollection : SPElementCollection<SPAlert>
    {
        internal SPAlertCollection(Func<IEnumerable<XElement>> source) : base(source) { }
    }

    public class SPField : SPElement
    {
        internal SPField(XElement x) : base(x) { }

        public string Title
        {
            get { return Attr("Title"); }
        }
    }

    public class SPFieldCollection : SPElementCollection<SPField>
    {
        internal SPFieldCollection(Func<IEnumerable<XElement>> source) : base(source) { }
    }

    /// <summary>A user, group or role: what a permission is given to.</summary>
    public abstract class SPMember : SPElement
    {
        internal SPMember(XElement x) : base(x) { }

        public int ID
        {
            get { return X.Int("ID"); }
        }

        public string Name
        {
            get { return Attr("Name"); }
        }

        public override string ToString()
        {
            return Name;
        }
    }

    public class SPUser : SPMember
    {
        internal SPUser(XElement x) : base(x) { }

        public string Email
        {
            get { return Attr("Email"); }
        }

        public string Notes
        {
            get { return Attr("Notes"); }
        }

        public string Sid
        {
            get { return Attr("Sid"); }
        }

        /// <summary>The binary form of Sid; empty when the user has none.</summary>
        public byte[] RawSid
        {
            get
            {
                if (string.IsNullOrEmpty(Sid))
                    return new byte[0];
                SecurityIdentifier sid = new SecurityIdentifier(Sid);
                byte[] bytes = new byte[sid.BinaryLength];
                sid.GetBinaryForm(bytes, 0);
                return bytes;
            }
        }

        /// <summary>The user's binary id, written in the file as hexadecimal digits.</summary>
        public byte[] GetBinaryId()
        {
            string hex = Attr("BinaryId") ?? "";
            return Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(2 * i, 2), 16)).ToArray();
        }

        public bool IsDomainGroup
        {
            get { return X.Bool("IsDomainGroup"); }
        }

        public bool IsSiteAdmin
        {
            get { return X.Bool("IsSiteAdmin"); }
        }

        public bool IsSiteAuditor
        {
            get { return X.Bool("IsSiteAuditor"); }
        }

        public SPWeb ParentWeb
        {
            get { return Web; }
        }

        public SPGroupCollection Groups
        {
            get { return new SPGroupCollection(() => X.Names("Groups").Select(n => FindMember("Group", n)).Where(e => e != null)); }
        }

        public SPRoleCollection Roles
        {
            get { return new SPRoleCollection(() => X.Names("Roles").Select(n => FindMember("Role", n)).Where(e => e != null)); }
        }
    }

    public class SPUserCollection : SPElementCollection<SPUser>
    {
        internal SPUserCollection(Func<IEnumerable<XElement>> source) : base(source) { }
    }

    public class SPGroup : SPMember
    {
        internal SPGroup(XElement x) : base(x) { }

        /// <summary>The users of the web that name this group.</summary>
        public SPUserCollection Users
        {
            get { return new SPUserCollection(() => X.Parent.Elements("User").Where(u => u.Names("Groups").Contains(Name))); }
        }

        public SPRoleCollection Roles
        {
            get { return new SPRoleCollection(() => X.Names("Roles").Select(n => FindMember("Role", n)).Where(e => e != null)); }
        }
    }

    public class SPGroupCollection : SPElementCollection<SPGroup>
    {
        internal SPGroupCollection(Func<IEnumerable<XElement>> source) : base(source) { }
    }

    public class SPRole : SPMember
    {
        internal SPRole(XElement x) : base(x) { }

        public SPRoleType Type
        {
            get { return X.Enum("Type", SPRoleType.None); }
        }

        /// <summary>The users of the web that name this role.</summary>
        public SPUserCollection Users
        {
            get { return new SPUserCollection(() => X.Parent.Elements("User").Where(u => u.Names("Roles").Contains(Name))); }
        }

        /// <summary>The groups of the web that name this role.</summary>
        public SPGroupCollection Groups
        {
            get { return new SPGroupCollection(() => X.Parent.Elements("Group").Where(g => g.Names("Roles").Contains(Name))); }
        }
    }

    public class SPRoleCollection : SPElementCollection<SPRole>
    {
        internal SPRoleCollection(Func<IEnumerable<XElement>> source) : base(source) { }
    }

    public class SPPermission : SPElement
    {
        internal SPPermission(XElement x) : base(x) { }

        /// <summary>The user, group or role of the web named by the Member attribute.</summary>
        public SPMember Member
        {
            get
            {
                string name = Attr("Member");
                return FarmFile.Wrap<SPMember>(FindMember("User", name) ?? FindMember("Group", name) ?? FindMember("Role", name));
            }
        }

        public SPBasePermissions PermissionMask
        {
            get { return X.Enum("Mask", SPBasePermissions.EmptyMask); }
        }
    }

    public class SPPermissionCollection : SPElementCollection<SPPermission>
    {
        internal SPPermissionCollection(Func<IEnumerable<XElement>> source) : base(source) { }

        /// <summary>True when the list has no permissions of its own and takes those of its web.</summary>
        public bool Inherited
        {
            get { return Count == 0; }
        }
    }

    public class SPList : SPElement
    {
        internal SPList(XElement x) : base(x) { }

        public Guid ID
        {
            get { return X.Id(); }
        }

        public string Title
        {
            get { return Attr("Title"); }
        }

        public SPWeb ParentWeb
        {
            get { return Web; }
        }

        /// <summary>The list's items that are not folders, in all its folders.</summary>
        public SPListItemCollection Items
        {
            get { return new SPListItemCollection(() => X.Elements("Item").Where(i => i.Enum("Type", SPFileSystemObjectType.File) != SPFileSystemObjectType.Folder)); }
        }

        /// <summary>The list's items that are folders.</summary>
        public SPListItemCollection Folders
        {
            get { return new SPListItemCollection(() => X.Elements("Item").Where(i => i.Enum("Type", SPFileSystemObjectType.File) == SPFileSystemObjectType.Folder)); }
        }

        public SPFormCollection Forms
        {
            get { return new SPFormCollection(() => X.Elements("Form")); }
        }

        /// <summary>The list's top folder: the Folder element of the list.</summary>
        public SPFolder RootFolder
        {
            get { return FarmFile.Wrap<SPFolder>(X.Element("Folder")); }
        }

        public SPPermissionCollection Permissions
        {
            get { return new SPPermissionCollection(() => X.Elements("Permission")); }
        }

        public override string ToString()
        {
            return Title;
        }
    }

    public class SPListCollection : SPElementCollection<SPList>
    {
        internal SPListCollection(Func<IEnumerable<XElement>> source) : base(source) { }
    }

    public class SPListItem : SPElement
    {
        internal SPListItem(XElement x) : base(x) { }

        public Guid UniqueId
        {
            get { return X.Id(); }
        }

        public string Name
        {
            get { return Attr("Name"); }
        }

        public string DisplayName
        {
            get { return Attr("Title") ?? Name; }
        }

        public SPList ParentList
        {
            get { return FarmFile.Wrap<SPList>(X.Up("List")); }
        }

        public SPFileSystemObjectType FileSystemObjectType
        {
            get { return X.Enum("Type", SPFileSystemObjectType.File); }
        }

        public Hashtable Properties
        {
            get { return X.Properties(); }
        }

        public SPListItemVersionCollection Versions
        {
            get { return new SPListItemVersionCollection(() => X.Elements("Version")); }
        }

        public SPWorkflowCollection Workflows
        {
            get { return new SPWorkflowCollection(() => X.Elements("Workflow")); }
        }

        public SPLinkCollection ForwardLinks
        {
            get { return new SPLinkCollection(() => X.Elements("Link").Where(l => !l.Bool("Backward"))); }
        }

        public SPLinkCollection BackwardLinks
        {
            get { return new SPLinkCollection(() => X.Elements("Link").Where(l => l.Bool("Backward"))); }
        }
    }

    public class SPListItemCollection : SPElementCollection<SPListItem>
    {
        internal SPListItemCollection(Func<IEnumerable<XElement>> source) : base(source) { }
    }

    public class SPListItemVersion : SPElement
    {
        internal SPListItemVersion(XElement x) : base(x) { }

        public string VersionLabel
        {
            get { return Attr("Label"); }
        }
    }

    public class SPListItemVersionCollection : SPElementCollection<SPListItemVersion>
    {
        internal SPListItemVersionCollection(Func<IEnumerable<XElement>> source) : base(source) { }
    }

    public class SPLink : SPElement
    {
        internal SPLink(XElement x) : base(x) { }

        public string Url
        {
            get { return Attr("Url"); }
        }
    }

    public class SPLinkCollection : SPElementCollection<SPLink>
    {
        internal SPLinkCollection(Func<IEnumerable<XElement>> source) : base(source) { }
    }

    public class SPForm : SPElement
    {
        internal SPForm(XElement x) : base(x) { }

        public string Url
        {
            get { return Attr("Url"); }
        }
    }

    public class SPFormCollection : SPElementCollection<SPForm>
    {
        internal SPFormCollection(Func<IEnumerable<XElement>> source) : base(source) { }
    }

    public class SPWorkItem : SPElement
    {
        internal SPWorkItem(XElement x) : base(x) { }

        public string TextPayload
        {
            get { return Attr("TextPayload"); }
        }
    }

    public class SPWorkItemCollection : SPElementCollection<SPWorkItem>
    {
        internal SPWorkItemCollection(Func<IEnumerable<XElement>> source) : base(source) { }
    }

    public class SPFolder : SPElement
    {
        internal SPFolder(XElement x) : base(x) { }

        public Guid UniqueId
        {
            get { return X.Id(); }
        }

        public string Name
        {
            get { return Attr("Name"); }
        }

        /// <summary>The id of the list holding the folder, or Guid.Empty for a folder of a web.</summary>
        public Guid ParentListId
        {
            get
            {
                XElement list = X.Up("List");
                return null != list && list.Up("Web") == X.Up("Web") ? list.Id() : Guid.Empty;
            }
        }

        /// <summary>The list item of the folder: the folder item of the list with the folder's name.</summary>
        public SPListItem Item
        {
            get
            {
                XElement list = X.Up("List");
                return null == list ? null : FarmFile.Wrap<SPListItem>(list.Elements("Item").FirstOrDefault(i => i.Str("Name") == Name && i.Str("Type") == "Folder"));
            }
        }

        public Hashtable Properties
        {
            get { return X.Properties(); }
        }

        public SPFileCollection Files
        {
            get { return new SPFileCollection(X); }
        }

        public SPFolderCollection SubFolders
        {
            get { return new SPFolderCollection(X, () => X.Elements("Folder")); }
        }
    }

    public class SPFolderCollection : SPElementCollection<SPFolder>
    {
        private readonly XElement _parent;

        internal SPFolderCollection(XElement parent, Func<IEnumerable<XElement>> source) : base(source)
        {
            _parent = parent;
        }

        /// <summary>Adds a folder of that name (the last part of the url) here, or gives the one already there.</summary>
        public SPFolder Add(string url)
        {
            string name = url.TrimEnd('/').Split('/').Last();
            XElement x = _parent.Elements("Folder").FirstOrDefault(e => e.Str("Name") == name);
            if (null == x)
            {
                x = new XElement("Folder", new XAttribute("Name", name));
                _parent.Add(x);
            }
            return FarmFile.Wrap<SPFolder>(x);
        }
    }

    public class SPFile : SPElement
    {
        internal SPFile(XElement x) : base(x) { }

        public Guid UniqueId
        {
            get { return X.Id(); }
        }

        public string Name
        {
            get { return Attr("Name"); }
        }

        public long Length
        {
            get { return long.Parse(Attr("Length") ?? "0"); }
        }

        public SPFolder ParentFolder
        {
            // A file held directly under a Web element gives null here, since only a Folder parent
            // counts, whereas SharePoint gives such a file its web's root folder.
            get { return FarmFile.Wrap<SPFolder>(X.Parent.Name == "Folder" ? X.Parent : null); }
        }

        /// <summary>The user of the web named by the Author attribute.</summary>
        public SPUser Author
        {
            get { return FarmFile.Wrap<SPUser>(FindMember("User", Attr("Author"))); }
        }

        public Hashtable Properties
        {
            get { return X.Properties(); }
        }
    }

    public class SPFileCollection : SPElementCollection<SPFile>
    {
        private readonly XElement _parent;

        internal SPFileCollection(XElement parent) : base(() => parent.Elements("File"))
        {
            _parent = parent;
        }

        /// <summary>Adds a file of that name (the last part of the url) with the stream's bytes as its length.</summary>
        public SPFile Add(string urlOfFile, Stream file, bool overwrite)
        {
            // The stream is read to its end only to count its bytes, which are then dropped; only
            // the Length attribute is stored, whereas SharePoint stores the file's content.
            // Re-adding an existing name with overwrite set to true keeps the same element and its
            // id and replaces only the length.
            string name = urlOfFile.Split('/').Last();
            XElement x = _parent.Elements("File").FirstOrDefault(e => e.Str("Name") == name);
            if (null != x && !overwrite)
                throw new InvalidOperationException("A file named " + name + " already exists.");
            long length = 0;
            byte[] buffer = new byte[4096];
            for (int read; (read = file.Read(buffer, 0, buffer.Length)) > 0;)
                length += read;
            if (null == x)
            {
                x = new XElement("File", new XAttribute("Name", name));
                _parent.Add(x);
            }
            x.SetAttributeValue("Length", length);
            return FarmFile.Wrap<SPFile>(x);
        }
    }
}
