// Stand-in for System.Management (WMI), which this machine lacks: WMI objects and classes with their
// properties, each property carrying the class that declares it (its origin). Searchers, objects and
// collections are disposable as WMI's are, and hold nothing to release.
using System.Collections;
using System.Collections.Generic;

namespace System.Management
{
    public class PropertyData
    {
        internal PropertyData(string name, object value, string origin)
        {
            Name = name;
            Value = value;
            Origin = origin;
        }

        public string Name { get; }

        public object Value { get; }

        public string Origin { get; }

        public bool IsArray
        {
            // This is decided by the value here, so an array property whose value is null reads as
            // not an array. WMI's IsArray follows the property's declared type and gives true even
            // then.
            get { return Value is Array; }
        }
    }

    public class PropertyDataCollection : IEnumerable
    {
        private readonly List<PropertyData> items = new List<PropertyData>();

        internal void Add(PropertyData data)
        {
            items.Add(data);
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    public class ManagementBaseObject : ComponentModel.Component
    {
        private PropertyDataCollection properties;

        internal ManagementBaseObject(PropertyDataCollection properties)
        {
            this.properties = properties;
        }

        public PropertyDataCollection Properties
        {
            get { return properties ?? (properties = Load()); }
        }

        internal virtual PropertyDataCollection Load()
        {
            return new PropertyDataCollection();
        }
    }

    public class ManagementObject : ManagementBaseObject
    {
        internal ManagementObject(PropertyDataCollection properties) : base(properties)
        {
        }
    }

    public class ManagementClass : ManagementObject
    {
        private readonly ManagementScope scope;

        /// <summary>The class is looked up when its properties are first read.</summary>
        public ManagementClass(ManagementScope scope, ManagementPath path, ObjectGetOptions options) : base(null)
        {
            this.scope = scope;
            ClassPath = path;
        }

        internal ManagementClass(WmiClass definition) : base(definition.Declaration())
        {
            ClassPath = new ManagementPath(definition.Name);
        }

        public ManagementPath ClassPath { get; }

        internal override PropertyDataCollection Load()
        {
            scope.Connect();
            WmiClass definition = LocalMachine.Find(ClassPath.ClassName);
            if (definition == null)
            {
                throw new ManagementException("Not found");
            }
            return definition.Declaration();
        }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private readonly List<ManagementBaseObject> items;

        internal ManagementObjectCollection(List<ManagementBaseObject> items)
        {
            this.items = items;
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObjectSearcher : ComponentModel.Component
    {
        private readonly ManagementScope scope;
        private readonly ObjectQuery query;

        public ManagementObjectSearcher(ObjectQuery query) : this(new ManagementScope(), query)
        {
        }

        public ManagementObjectSearcher(ManagementScope scope, ObjectQuery query)
        {
            this.scope = scope;
            this.query = query;
        }

        /// <summary>
        /// Runs the query against this machine: the class's instances as they are now, with the
        /// selected properties; "meta_class" gives the classes themselves.
        /// </summary>
        public ManagementObjectCollection Get()
        {
            // Every instance is read when Get is called here, whereas WMI's default options return
            // at once and fetch instances as the collection is enumerated. "meta_class" lists only
            // LocalMachine's classes, not every class in the namespace.
            scope.Connect();
            string className;
            string[] columns;
            query.Parse(out className, out columns);
            List<ManagementBaseObject> result = new List<ManagementBaseObject>();
            if (className.Equals("meta_class", StringComparison.OrdinalIgnoreCase))
            {
                foreach (WmiClass c in LocalMachine.Classes)
                {
                    result.Add(new ManagementClass(c));
                }
                return new ManagementObjectCollection(result);
            }
            WmiClass definition = LocalMachine.Find(className);
            if (definition == null)
            {
                throw new ManagementException("Invalid class");
            }
            int[] selected = definition.Select(columns);
            foreach (object[] row in definition.Rows())
            {
                PropertyDataCollection properties = new PropertyDataCollection();
                foreach (int i in selected)
                {
                    properties.Add(new PropertyData(definition.Properties[i], row[i], definition.Origins[i]));
                }
                result.Add(new ManagementObject(properties));
            }
            return new ManagementObjectCollection(result);
        }
    }
}
