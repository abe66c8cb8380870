/*
 * Builds WinForms autocomplete lists of WMI names: one shared list of class names beginning with
 * Win32_, and one list of property names per class. The nested Instances holder caches both, so
 * repeated calls return the same collection objects. CreateInstance returns the class-name list,
 * which is built during Instances' type initialization. GetColumnsForWMIClass looks up the
 * property list for a class, or builds and stores it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Management;

namespace LiveEventLogListener.WMI
{
    public sealed class WMIAutoCompleteSource : AutoCompleteStringCollection
    {
        private WMIAutoCompleteSource() {}
        /// <summary>
        /// The populate flag picks between an empty list and one filled from the meta_class query;
        /// only the shared instance passes true.
        /// </summary>
        private WMIAutoCompleteSource(bool populate)
        {
            if (populate)
            {
                WqlObjectQuery query = new WqlObjectQuery("select * from meta_class");
                ManagementObjectSearcher searcher = new ManagementObjectSearcher(query);
                ManagementObjectCollection classes = searcher.Get();
                foreach (ManagementClass wmiClass in classes)
                {
                    // Keeps only names with the Win32_ prefix, so Win32_Process is added while
                    // CIM_ classes are skipped.
                    if (wmiClass.ClassPath.ClassName.StartsWith("Win32_"))
                    {
                        Add(wmiClass.ClassPath.ClassName);
                    }
                    wmiClass.Dispose();
                }
                classes.Dispose();
                searcher.Dispose();
            }
        }
        public static WMIAutoCompleteSource CreateInstance()
        {
            return Instances.Instance;
        }
        public static WMIAutoCompleteSource GetColumnsForWMIClass(string className)
        {
            if (Instances.Columns.ContainsKey(className))
            {
                return Instances.Columns[className];
            }

            // On a cache miss, reads the class definition from root\CIMV2 and adds each property
            // name, so later requests for that class are served from the dictionary.
            WMIAutoCompleteSource wmi = new WMIAutoCompleteSource();
            ManagementScope scope = new ManagementScope("root\\CIMV2");
            ManagementClass wmiClass = new ManagementClass(scope, new ManagementPath(className), null);
            foreach (System.Management.PropertyData prop in wmiClass.Properties)
            {
                wmi.Add(prop.Name);
            }
            wmiClass.Dispose();
            Instances.Columns.Add(className, wmi);
            return wmi;
        }
        private class Instances
        {
            public static Dictionary<string, WMIAutoCompleteSource> Columns
            {
                get { return _columns; }
            }

            public static WMIAutoCompleteSource Instance
            {
                get { return _instance; }
            }

            private static volatile WMIAutoCompleteSource _instance = new WMIAutoCompleteSource(true);
            private static volatile Dictionary<string, WMIAutoCompleteSource> _columns = new Dictionary<string, WMIAutoCompleteSource>();
        }
    }
}
