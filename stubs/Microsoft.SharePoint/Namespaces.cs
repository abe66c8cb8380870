// Stand-in for the parts of the SharePoint 2007 object model that the program only names: the utilities,
// workflows, backup, export (deployment) and the older administration types, read from the farm file.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Microsoft.SharePoint.Administration;

namespace Microsoft.SharePoint.Utilities
{
    public static class SPUtility
    {
        /// <summary>The farm's setup folder (SetupPath of the farm file) combined with the given path.</summary>
        public static string GetGenericSetupPath(string subfolder)
        {
            return Path.Combine(FarmFile.Root.Folder("SetupPath"), subfolder ?? "");
        }
    }

    /// <summary>The property bag of a web: its Property elements (Key, Value).</summary>
    public class SPPropertyBag : StringDictionary
    {
        internal SPPropertyBag(XElement x)
        {
            foreach (XElement p in x.Elements("Property"))
                this[p.Str("Key")] = p.Str("Value");
        }
    }
}

namespace Microsoft.SharePoint.Workflow
{
    public class SPWorkflow
    {
        internal readonly XElement X;

        internal SPWorkflow(XElement x)
        {
            X = x;
        }

        /// <summary>The user of the web named by the Author attribute.</summary>
        public SPUser AuthorUser
        {
            get
            {
                string name = X.Str("Author");
                return FarmFile.Wrap<SPUser>(X.Ancestors("Web").SelectMany(w => w.Elements("User")).FirstOrDefault(u => u.Str("Name") == name));
            }
        }
    }

    public class SPWorkflowCollection : SPElementCollection<SPWorkflow>
    {
        internal SPWorkflowCollection(Func<IEnumerable<XElement>> source) : base(source) { }
    }
}

namespace Microsoft.SharePoint.Administration.Backup
{
    public class SPRestoreEventArgs : EventArgs
    {
        internal SPRestoreEventArgs() { }
    }

    public delegate void SPRestoreCompleteEventHandler(object sender, SPRestoreEventArgs e);
}

namespace Microsoft.SharePoint.Administration
{
    public class SPFeatureDefinition
    {
        private readonly XElement _feature;

        internal SPFeatureDefinition(XElement feature)
        {
            _feature = feature;
        }

        public string Name
        {
            get { return _feature.Str("Name"); }
        }
    }

    public class SPPersistedFile : SPPersistedObject
    {
        internal SPPersistedFile(XElement x) : base(x) { }
    }
}

// Namespaces the program imports without using a type of them; each holds one type so that the
// `using` lines resolve.
namespace Microsoft.SharePoint.Administration.AccessControl { internal class NamespacePresence { } }
namespace Microsoft.SharePoint.Administration.Health { internal class NamespacePresence { } }
namespace Microsoft.SharePoint.Diagnostics { internal class NamespacePresence { } }
namespace Microsoft.SharePoint.Security { internal class NamespacePresence { } }
namespace Microsoft.SharePoint.WebControls { internal class NamespacePresence { } }
namespace Microsoft.SharePoint.WebPartPages { internal class NamespacePresence { } }
