// Stand-in for Microsoft.SharePoint.Administration (SharePoint 2007): the farm's configuration objects,
// each read from one element of the farm file (see FarmFile.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.SharePoint.Administration
{
    public enum SPObjectStatus { Online, Disabled, Offline, Unprovisioning, Provisioning, Upgrading }

    public enum SPServerRole { Invalid, WebFrontEnd, Application, SingleServer }

    /// <summary>
    /// In this stub the members take the default values 0 to 5, unlike SharePoint, where
    /// TraceSeverity's members have spaced values (Unexpected is 10, High 20, Verbose 100), so a
    /// number cast to this enum maps to a different member here.
    /// </summary>
    public enum TraceSeverity { None, Unexpected, Monitorable, High, Medium, Verbose }

    public enum EventSeverity { None, ErrorCritical, Error, Warning, Information, Verbose }

    public class SPConfigurationChangeEventArgs : EventArgs
    {
        internal SPConfigurationChangeEventArgs(Guid objectId)
        {
            ObjectId = objectId;
        }

        public Guid ObjectId { get; private set; }
    }

    public delegate void SPConfigurationChangeEventHandler(object sender, SPConfigurationChangeEventArgs e);

    /// <summary>An object of the farm's configuration: one element of the farm file.</summary>
    public class SPPersistedObject
    {
        internal readonly XElement X;

        internal SPPersistedObject(XElement x)
        {
            X = x;
        }

        public string Name
        {
            get { return X.Str("Name"); }
        }

        public virtual string DisplayName
        {
            get { return X.Str("DisplayName") ?? Name; }
        }

        public Guid Id
        {
            get { return X.Id(); }
        }

        public SPFarm Farm
        {
            get { return FarmFile.Wrap<SPFarm>(X.Up("Farm")); }
        }

        public SPPersistedObject Parent
        {
            get { return X.Parent == null ? null : FarmFile.Wrap(X.Parent) as SPPersistedObject; }
        }

        public Hashtable Properties
        {
            get { return X.Properties(); }
        }

        public SPObjectStatus Status
        {
            get { return X.Enum("Status", SPObjectStatus.Online); }
        }

        public virtual string TypeName
        {
            get { return X.Str("TypeName") ?? GetType().FullName; }
        }

        public long Version
        {
            get { return X.Int("Version"); }
        }

        /// <summary>Stores the object's changes; they are already in the farm held in memory, so this tells the farm's watchers.</summary>
        public virtual void Update()
        {
            SPFarm.RaiseChanged(this);
        }

        public override string ToString()
        {
            return DisplayName;
        }
    }

    public class SPPersistedObjectCollection<T> : SPElementCollection<T> where T : class
    {
        internal SPPersistedObjectCollection(Func<IEnumerable<XElement>> source) : base(source) { }
    }

    public class SPFarm : SPPersistedObject
    {
        internal SPFarm(XElement x) : base(x) { }

        /// <summary>The farm of the farm file, or null when there is none (a machine outside a farm).</summary>
        public static SPFarm Local
        {
            get { return FarmFile.Wrap<SPFarm>(FarmFile.Root); }
        }

        public static event SPConfigurationChangeEventHandler ObjectChanged;
        public static event SPConfigurationChangeEventHandler ObjectCreated;
        public static event SPConfigurationChangeEventHandler ObjectDeleted;
#pragma warning disable CS0067 // nothing is restored in the farm held in memory
        public static event Backup.SPRestoreCompleteEventHandler ObjectsRestored;
#pragma warning restore CS0067

        internal static void RaiseChanged(SPPersistedObject o)
        {
            if (null != ObjectChanged) ObjectChanged(o, new SPConfigurationChangeEventArgs(o.Id));
        }

        internal static void RaiseCreated(SPPersistedObject o)
        {
            if (null != ObjectCreated) ObjectCreated(o, new SPConfigurationChangeEventArgs(o.Id));
        }

        internal static void RaiseDeleted(SPPersistedObject o)
        {
            if (null != ObjectDeleted) ObjectDeleted(o, new SPConfigurationChangeEventArgs(o.Id));
        }

        public SPServerCollection Servers
        {
            get { return new SPServerCollection(() => X.Elements("Server")); }
        }

        public SPServiceCollection Services
        {
            get { return new SPServiceCollection(() => X.Elements().Where(e => e.Name.LocalName.EndsWith("Service"))); }
        }

        public SPSolutionCollection Solutions
        {
            get { return new SPSolutionCollection(X); }
        }

        /// <summary>The object of the farm with that id, or null.</summary>
        public SPPersistedObject GetObject(Guid id)
        {
            return X.Descendants().Where(e => e.Attribute("Id") != null || e.Attribute("Name") != null)
                .Where(e => e.Id() == id).Select(FarmFile.Wrap).OfType<SPPersistedObject>().FirstOrDefault();
        }
    }

    public class SPServer : SPPersistedObject
    {
        internal SPServer(XElement x) : base(x) { }

        /// <summary>The server of the local farm with that name or address.</summary>
        public SPServer(string address)
            : base(SPFarm.Local.X.Elements("Server").First(e => string.Equals(e.Str("Name"), address, StringComparison.OrdinalIgnoreCase) || string.Equals(e.Str("Address"), address, StringComparison.OrdinalIgnoreCase)))
        {
        }

        public string Address
        {
            get { return X.Str("Address") ?? Name; }
        }

        public SPServerRole Role
        {
            get { return X.Enum("Role", SPServerRole.Invalid); }
        }

        public bool NeedsUpgrade
        {
            get { return X.Bool("NeedsUpgrade"); }
        }

        public SPServiceInstanceCollection ServiceInstances
        {
            get { return new SPServiceInstanceCollection(() => X.Elements().Where(e => e.Name.LocalName.EndsWith("ServiceInstance"))); }
        }
    }

    public class SPServerCollection : SPPersistedObjectCollection<SPServer>
    {
        internal SPServerCollection(Func<IEnumerable<XElement>> source) : base(source) { }
    }

    public class SPService : SPPersistedObject
    {
        internal SPService(XElement x) : base(x) { }

        public SPRunningJobCollection RunningJobs
        {
            get { return new SPRunningJobCollection(() => X.Elements("RunningJob")); }
        }
    }

    public class SPServiceCollection : SPPersistedObjectCollection<SPService>
    {
        internal SPServiceCollection(Func<IEnumerable<XElement>> source) : base(source) { }
    }

    public class SPServiceInstance : SPPersistedObject
    {
        internal SPServiceInstance(XElement x) : base(x) { }

        /// <summary>The farm's service named by the instance's Service attribute.</summary>
        public SPService Service
        {
            get
            {
                string name = X.Str("Service");
                return Farm.Services.FirstOrDefault(s => s.Name == name);
            }
        }

        public string Description
        {
            get { return X.Str("Description"); }
        }

        public SPActionLink ManageLink
        {
            get { return null == X.Str("ManageLink") ? null : new SPActionLink(X.Str("ManageLink")); }
        }
    }

    public class SPServiceInstanceCollection : SPPersistedObjectCollection<SPServiceInstance>
    {
        internal SPServiceInstanceCollection(Func<IEnumerable<XElement>> source) : base(source) { }
    }

    public class SPActionLink
    {
        internal SPActionLink(string url)
        {
            Url = url;
        }

        public string Url { get; private set; }
    }

    /// <summary>The diagnostics (ULS logging) service; LogLocation is the folder of the ULS log files.</summary>
    public class SPDiagnosticsService : SPService
    {
        internal SPDiagnosticsService(XElement x) : base(x) { }

        public static SPDiagnosticsService Local
        {
            get { return null == SPFarm.Local ? null : SPFarm.Local.Services.OfType<SPDiagnosticsService>().FirstOrDefault(); }
        }

        public string LogLocation
        {
            get { return X.Folder("LogLocation"); }
        }
    }

    public class SPJobDefinition : SPPersistedObject
    {
        internal SPJobDefinition(XElement x) : base(x) { }

        public DateTime LastRunTime
        {
            get { return X.Date("LastRunTime"); }
        }
    }

    public class SPJobDefinitionCollection : SPPersistedObjectCollection<SPJobDefinition>
    {
        internal SPJobDefinitionCollection(Func<IEnumerable<XElement>> source) : base(source) { }
    }

    public class SPRunningJob
    {
        internal readonly XElement X;

        internal SPRunningJob(XElement x)
        {
            X = x;
        }

        public string JobDefinitionTitle
        {
            get { return X.Str("JobDefinitionTitle"); }
        }
    }

    public class SPRunningJobCollection : SPElementCollection<SPRunningJob>
    {
        internal SPRunningJobCollection(Func<IEnumerable<XElement>> source) : base(source) { }
    }

    public class SPWebService : SPService
    {
        internal SPWebService(XElement x) : base(x) { }

        public SPWebApplicationCollection WebApplications
        {
            get { return new SPWebApplicationCollection(() => X.Elements("WebApplication")); }
        }

        /// <summary>
        /// Applies the web.config modifications of the service's web applications. There are no web.config
        /// files here: the modifications held in memory are what the rest of the program reads.
        /// </summary>
        public void ApplyWebConfigModifications()
        {
            foreach (SPWebApplication application in WebApplications)
                application.StoreWebConfigModifications();
        }

        /// <summary>Stores the modifications of the service's web applications and tells the farm's watchers.</summary>
        public override void Update()
        {
            foreach (SPWebApplication application in WebApplications)
                application.StoreWebConfigModifications();
            base.Update();
        }
    }

    public class SPWebServiceCollection : SPElementCollection<SPWebService>
    {
        internal SPWebServiceCollection(Func<IEnumerable<XElement>> source) : base(source) { }

        /// <summary>The web services of a farm.</summary>
        public SPWebServiceCollection(SPFarm farm) : base(() => farm.X.Elements("WebService")) { }
    }

    public class SPWebApplication : SPPersistedObject
    {
        private Collection<SPWebConfigModification> _modifications;

        internal SPWebApplication(XElement x) : base(x) { }

        /// <summary>The web application of the local farm serving that address (matched on scheme, host and port).</summary>
        public static SPWebApplication Lookup(Uri requestUri)
        {
            SPFarm farm = SPFarm.Local;
            if (null == farm)
                throw new InvalidOperationException("This machine is not part of a SharePoint farm.");
            XElement found = farm.X.Descendants("WebApplication")
                .FirstOrDefault(e => Uri.Compare(new Uri(e.Str("Url")), requestUri, UriComponents.SchemeAndServer, UriFormat.Unescaped, StringComparison.OrdinalIgnoreCase) == 0);
            if (null == found)
                throw new FileNotFoundException("No web application serves " + requestUri);
            return FarmFile.Wrap<SPWebApplication>(found);
        }

        public SPSiteCollection Sites
        {
            get { return new SPSiteCollection(() => X.Elements("Site")); }
        }

        public SPRunningJobCollection RunningJobs
        {
            get { return new SPRunningJobCollection(() => X.Elements("RunningJob")); }
        }

        /// <summary>The modifications of the application's web.config; the same collection on each call, so removals stay.</summary>
        public Collection<SPWebConfigModification> WebConfigModifications
        {
            get
            {
                if (null == _modifications)
                    _modifications = new Collection<SPWebConfigModification>(X.Elements("WebConfigModification").Select(FarmFile.Wrap<SPWebConfigModification>).ToList());
                return _modifications;
            }
        }

        /// <summary>Makes the farm's elements follow the modifications collection (Update).</summary>
        internal void StoreWebConfigModifications()
        {
            if (null == _modifications)
                return;
            foreach (XElement e in X.Elements("WebConfigModification").ToList())
            {
                SPWebConfigModification m = FarmFile.Wrap<SPWebConfigModification>(e);
                if (!_modifications.Contains(m))
                    e.Remove();
            }
            foreach (SPWebConfigModification m in _modifications)
                if (m.X.Parent != X)
                    X.Add(m.X);
        }
    }

    public class SPWebApplicationCollection : SPPersistedObjectCollection<SPWebApplication>
    {
        internal SPWebApplicationCollection(Func<IEnumerable<XElement>> source) : base(source) { }
    }

    public class SPWebConfigModification
    {
        internal readonly XElement X;

        internal SPWebConfigModification(XElement x)
        {
            X = x;
        }

        public string Name
        {
            get { return X.Str("Name"); }
        }

        public string Owner
        {
            get { return X.Str("Owner"); }
        }
    }

    public class SPApplicationPool : SPPersistedObject
    {
        internal SPApplicationPool(XElement x) : base(x) { }
    }

    public class SPApplicationPoolCollection : SPPersistedObjectCollection<SPApplicationPool>
    {
        internal SPApplicationPoolCollection(Func<IEnumerable<XElement>> source) : base(source) { }
    }

    public class SPContentDatabase : SPPersistedObject
    {
        internal SPContentDatabase(XElement x) : base(x) { }
    }

    public class SPContentDatabaseCollection : SPPersistedObjectCollection<SPContentDatabase>
    {
        internal SPContentDatabaseCollection(Func<IEnumerable<XElement>> source) : base(source) { }
    }

    public class SPSiteCollection : SPElementCollection<SPSite>
    {
        internal SPSiteCollection(Func<IEnumerable<XElement>> source) : base(source) { }
    }

    public class SPSolution : SPPersistedObject
    {
        internal SPSolution(XElement x) : base(x) { }

        public string LastOperationDetails
        {
            get { return X.Str("LastOperationDetails"); }
        }

        public SPSolutionLanguagePackCollection LanguagePacks
        {
            get { return new SPSolutionLanguagePackCollection(() => X.Elements("LanguagePack")); }
        }

        /// <summary>The farm's servers named by DeployedServer elements.</summary>
        public Collection<SPServer> DeployedServers
        {
            get
            {
                HashSet<string> names = new HashSet<string>(X.Elements("DeployedServer").Select(e => e.Str("Name")));
                return new Collection<SPServer>(Farm.Servers.Where(s => names.Contains(s.Name)).ToList());
            }
        }

        /// <summary>The farm's web applications named by DeployedWebApplication elements.</summary>
        public Collection<SPWebApplication> DeployedWebApplications
        {
            get
            {
                HashSet<string> names = new HashSet<string>(X.Elements("DeployedWebApplication").Select(e => e.Str("Name")));
                return new Collection<SPWebApplication>(Farm.X.Descendants("WebApplication").Where(e => names.Contains(e.Str("Name"))).Select(FarmFile.Wrap<SPWebApplication>).ToList());
            }
        }
    }

    public class SPSolutionCollection : SPPersistedObjectCollection<SPSolution>
    {
        private readonly XElement _farm;

        internal SPSolutionCollection(XElement farm) : base(() => farm.Elements("Solution"))
        {
            _farm = farm;
        }

        /// <summary>Adds the solution package (.wsp) at that path to the farm's solution store.</summary>
        public SPSolution Add(string path)
        {
            // This stub only checks that the file exists and that its name is new, then records a
            // Solution element; it never opens the package, unlike SharePoint, which reads and
            // validates the .wsp's manifest when adding it.
            FileInfo file = new FileInfo(path);
            if (!file.Exists)
                throw new FileNotFoundException("Solution file not found", path);
            if (this.Any(s => string.Equals(s.Name, file.Name, StringComparison.OrdinalIgnoreCase)))
                throw new InvalidOperationException("A solution with the name " + file.Name + " is already in the farm.");
            XElement x = new XElement("Solution", new XAttribute("Name", file.Name.ToLowerInvariant()), new XAttribute("Status", "Online"),
                new XAttribute("LastOperationDetails", "Added from " + file.FullName + " (" + file.Length + " bytes)"));
            _farm.Add(x);
            SPSolution solution = FarmFile.Wrap<SPSolution>(x);
            SPFarm.RaiseCreated(solution);
            return solution;
        }
    }

    public class SPSolutionLanguagePack : SPPersistedObject
    {
        internal SPSolutionLanguagePack(XElement x) : base(x) { }
    }

    public class SPSolutionLanguagePackCollection : SPPersistedObjectCollection<SPSolutionLanguagePack>
    {
        internal SPSolutionLanguagePackCollection(Func<IEnumerable<XElement>> source) : base(source) { }
    }
}

namespace Microsoft.SharePoint.Administration
{
    // The farm's older (version 2) administration view, still called by the program.

    /// <summary>The local farm's administration: its configuration and application pools.</summary>
    public class SPGlobalAdmin
    {
        public SPGlobalConfig Config
        {
            get { return new SPGlobalConfig(); }
        }

        /// <summary>The application pools of the farm's web services, by name.</summary>
        public Dictionary<string, SPApplicationPool> ApplicationPools
        {
            get { return SPFarm.Local.X.Elements("WebService").Elements("ApplicationPool").Select(FarmFile.Wrap<SPApplicationPool>).ToDictionary(p => p.Name); }
        }
    }

    public class SPGlobalConfig
    {
        internal SPGlobalConfig() { }

        /// <summary>The farm's servers that serve web pages (front ends and single servers).</summary>
        public SPWebServerCollection WebServers
        {
            get { return new SPWebServerCollection(SPFarm.Local.Servers.Where(s => s.Role == SPServerRole.WebFrontEnd || s.Role == SPServerRole.SingleServer).Select(s => new SPWebServer(s)).ToList()); }
        }
    }

    public class SPWebServer
    {
        private readonly SPServer _server;

        internal SPWebServer(SPServer server)
        {
            _server = server;
        }

        public string Name
        {
            get { return _server.Name; }
        }

        /// <summary>The central administration address on this server (the farm's AdminPort).</summary>
        public Uri AdminPortUrl
        {
            get { return new Uri("http://" + _server.Address + ":" + _server.Farm.X.Int("AdminPort") + "/"); }
        }
    }

    public class SPWebServerCollection : ReadOnlyCollection<SPWebServer>
    {
        internal SPWebServerCollection(IList<SPWebServer> servers) : base(servers) { }
    }

    public class SPDatabaseService : SPService
    {
        internal SPDatabaseService(XElement x) : base(x) { }
    }

    public class SPDatabaseServiceCollection : SPElementCollection<SPDatabaseService>
    {
        internal SPDatabaseServiceCollection(Func<IEnumerable<XElement>> source) : base(source) { }
    }

    public class SPWindowsService : SPService
    {
        internal SPWindowsService(XElement x) : base(x) { }
    }

    public class SPWindowsServiceCollection : SPElementCollection<SPWindowsService>
    {
        internal SPWindowsServiceCollection(Func<IEnumerable<XElement>> source) : base(source) { }
    }

    public class SPWindowsServiceInstance : SPServiceInstance
    {
        internal SPWindowsServiceInstance(XElement x) : base(x) { }
    }

    public class SPWindowsServiceInstanceCollection : SPElementCollection<SPWindowsServiceInstance>
    {
        internal SPWindowsServiceInstanceCollection(Func<IEnumerable<XElement>> source) : base(source) { }
    }

    public class SPTimerServiceInstance : SPServiceInstance
    {
        internal SPTimerServiceInstance(XElement x) : base(x) { }
    }

    public class SPTimerServiceInstanceCollection : SPElementCollection<SPTimerServiceInstance>
    {
        internal SPTimerServiceInstanceCollection(Func<IEnumerable<XElement>> source) : base(source) { }
    }

    // Named only by the program's XML writer.
    public class SPDocumentConverter
    {
        internal SPDocumentConverter() { }
    }

    public class SPDocumentConverterCollection : Collection<SPDocumentConverter>
    {
        internal SPDocumentConverterCollection() { }
    }

    public class SPFeatureDefinitionCollection : Collection<SPFeatureDefinition>
    {
        internal SPFeatureDefinitionCollection() { }
    }

    /// <summary>
    /// This stub holds no settings, unlike SharePoint's SPAntivirusSettings, which exposes
    /// properties such as whether uploads and downloads are scanned.
    /// </summary>
    public class SPAntivirusSettings
    {
        internal SPAntivirusSettings() { }
    }

    public class SPVirtualServer
    {
        internal SPVirtualServer() { }
    }

    public class SPVirtualServerCollection : Collection<SPVirtualServer>
    {
        internal SPVirtualServerCollection() { }
    }
}
