// Stand-in for the SharePoint 2007 object model (Microsoft.SharePoint.dll), which no registry serves and
// which needs a SharePoint farm. The farm is read from the XML file named by the environment variable
// SHAREPOINT_FARM_FILE; every object wraps one element of that file, and changes stay in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;
using Microsoft.SharePoint.Administration;
using Microsoft.SharePoint.Workflow;

[assembly: InternalsVisibleTo("Microsoft.Office.Server")]

namespace Microsoft.SharePoint
{
    /// <summary>
    /// The farm file: loads it once, and hands out one wrapper object per element, so the same element
    /// always gives the same object and changes made through it are seen everywhere.
    /// </summary>
    internal static class FarmFile
    {
        internal const string Variable = "SHAREPOINT_FARM_FILE";

        private static XElement _root;
        private static string _folder;
        private static string _path;
        private static readonly ConditionalWeakTable<XElement, object> _wrappers = new ConditionalWeakTable<XElement, object>();

        private static readonly Dictionary<string, Func<XElement, object>> _kinds = new Dictionary<string, Func<XElement, object>>
        {
            { "Farm", x => new SPFarm(x) },
            { "Server", x => new SPServer(x) },
            { "ServiceInstance", x => new SPServiceInstance(x) },
            { "WindowsServiceInstance", x => new SPWindowsServiceInstance(x) },
            { "TimerServiceInstance", x => new SPTimerServiceInstance(x) },
            { "WindowsService", x => new SPWindowsService(x) },
            { "DatabaseService", x => new SPDatabaseService(x) },
            { "Service", x => new SPService(x) },
            { "WebService", x => new SPWebService(x) },
            { "DiagnosticsService", x => new SPDiagnosticsService(x) },
            { "JobDefinition", x => new SPJobDefinition(x) },
            { "RunningJob", x => new SPRunningJob(x) },
            { "WebApplication", x => new SPWebApplication(x) },
            { "ApplicationPool", x => new SPApplicationPool(x) },
            { "ContentDatabase", x => new SPContentDatabase(x) },
            { "WebConfigModification", x => new SPWebConfigModification(x) },
            { "Solution", x => new SPSolution(x) },
            { "LanguagePack", x => new SPSolutionLanguagePack(x) },
            { "Site", x => new SPSite(x) },
            { "Feature", x => new SPFeature(x) },
            { "RecycleBinItem", x => new SPRecycleBinItem(x) },
            { "AuditEntry", x => new SPAuditEntry(x) },
            { "Web", x => new SPWeb(x) },
            { "List", x => new SPList(x) },
            { "Item", x => new SPListItem(x) },
            { "Version", x => new SPListItemVersion(x) },
            { "Folder", x => new SPFolder(x) },
            { "File", x => new SPFile(x) },
            { "Field", x => new SPField(x) },
            { "Form", x => new SPForm(x) },
            { "Alert", x => new SPAlert(x) },
            { "User", x => new SPUser(x) },
            { "Group", x => new SPGroup(x) },
            { "Role", x => new SPRole(x) },
            { "Permission", x => new SPPermission(x) },
            { "PersistedFile", x => new SPPersistedFile(x) },
            { "Module", x => new SPModule(x) },
            { "ListTemplate", x => new SPListTemplate(x) },
            { "WebTemplate", x => new SPWebTemplate(x) },
            { "Language", x => new SPLanguage(x) },
            { "Workflow", x => new SPWorkflow(x) },
            { "WorkItem", x => new SPWorkItem(x) },
            { "Link", x => new SPLink(x) },
        };

        /// <summary>
        /// The farm element, or null when no farm file is set (a machine outside a farm). The file is read
        /// once; it is read again only when the variable names another file.
        /// </summary>
        internal static XElement Root
        {
            get
            {
                lock (_kinds)
                {
                    string path = Environment.GetEnvironmentVariable(Variable);
                    if (string.IsNullOrEmpty(path))
                        path = null;
                    if (path != _path)
                    {
                        _root = null == path ? null : XDocument.Load(path).Root;
                        _folder = null == path ? null : System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(path));
                        _path = path;
                    }
                    return _root;
                }
            }
        }

        /// <summary>The object standing for an element; the same object each time.</summary>
        internal static object Wrap(XElement x)
        {
            if (null == x)
                return null;
            return _wrappers.GetValue(x, e => _kinds[e.Name.LocalName](e));
        }

        internal static T Wrap<T>(XElement x) where T : class
        {
            return (T)Wrap(x);
        }

        /// <summary>A folder named by the farm file; a relative one is taken from the farm file's folder.</summary>
        internal static string Folder(this XElement x, string name)
        {
            string s = x.Str(name);
            return null == s || null == Root ? s : System.IO.Path.Combine(_folder, s);
        }

        internal static string Str(this XElement x, string name)
        {
            XAttribute a = x.Attribute(name);
            return null == a ? null : a.Value;
        }

        internal static bool Bool(this XElement x, string name)
        {
            return "true".Equals(x.Str(name), StringComparison.OrdinalIgnoreCase);
        }

        internal static int Int(this XElement x, string name)
        {
            string s = x.Str(name);
            return null == s ? 0 : int.Parse(s);
        }

        internal static DateTime Date(this XElement x, string name)
        {
            string s = x.Str(name);
            return null == s ? DateTime.MinValue : DateTime.Parse(s, System.Globalization.CultureInfo.InvariantCulture);
        }

        internal static T Enum<T>(this XElement x, string name, T none) where T : struct
        {
            string s = x.Str(name);
            return null == s ? none : (T)System.Enum.Parse(typeof(T), s, true);
        }

        /// <summary>
        /// The element's Id attribute; an element without one gets a Guid made from its place in the
        /// file, so it keeps the same id across runs.
        /// </summary>
        internal static Guid Id(this XElement x)
        {
            string s = x.Str("Id");
            if (null != s)
                return new Guid(s);
            string path = string.Join("/", x.AncestorsAndSelf().Reverse().Select(e => e.Name.LocalName + "[" + (e.Str("Name") ?? e.Str("Title") ?? e.Str("Url") ?? e.ElementsBeforeSelf().Count().ToString()) + "]"));
            using (MD5 md5 = MD5.Create())
            {
                Guid id = new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(path)));
                x.SetAttributeValue("Id", id);
                return id;
            }
        }

        /// <summary>Property elements (Key, Value) of an element, as a Hashtable.</summary>
        internal static System.Collections.Hashtable Properties(this XElement x)
        {
            System.Collections.Hashtable table = new System.Collections.Hashtable();
            foreach (XElement p in x.Elements("Property"))
                table[p.Str("Key")] = p.Str("Value");
            return table;
        }

        /// <summary>The nearest enclosing element of a kind (the element itself included).</summary>
        internal static XElement Up(this XElement x, string kind)
        {
            return x.AncestorsAndSelf(kind).FirstOrDefault();
        }

        /// <summary>Names listed in an attribute, separated by ';'.</summary>
        internal static IEnumerable<string> Names(this XElement x, string name)
        {
            return (x.Str(name) ?? "").Split(';').Select(s => s.Trim()).Where(s => s.Length > 0);
        }
    }

    /// <summary>
    /// Base of the stand-in's collections: the wrappers of the elements a query gives, read anew on
    /// each use so that additions and removals show.
    /// </summary>
    public class SPElementCollection<T> : IEnumerable<T> where T : class
    {
        internal readonly Func<IEnumerable<XElement>> Source;

        internal SPElementCollection(Func<IEnumerable<XElement>> source)
        {
            Source = source;
        }

        public int Count
        {
            get { return Source().Count(); }
        }

        public IEnumerator<T> GetEnumerator()
        {
            return Source().ToList().Select(FarmFile.Wrap<T>).GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
