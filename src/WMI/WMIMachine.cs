/*
 * Holds one machine's name and a WMI scope on that machine's root\cimv2 namespace, and reads a
 * fixed set of WMI classes from it as DataTables. Each Get method builds a "select *" WQL query
 * for one class and passes it with the instance itself to SelectQueryEngine.ExecuteQuery. Nothing
 * changes after construction, so the methods can be called in any order and as often as needed.
 * IsLocal decides from the name text alone and does not query the machine.
 */
using System;
using System.Data;
using System.Management;

namespace LiveEventLogListener.WMI
{
    /// <summary>
    /// A machine queried through WMI by its name; each Get method runs one WQL query on it through
    /// SelectQueryEngine, which throws SelectQueryException when the machine can not be queried.
    /// </summary>
    public class WMIMachine
    {
        private readonly string _name;
        private readonly ManagementScope _scope;

        public WMIMachine(string name)
        {
            _name = name;
            // Building the scope does not connect yet; the name "." gives the path \\.\root\cimv2
            // (the local machine), and "srv01" gives \\srv01\root\cimv2.
            _scope = new ManagementScope(@"\\" + name + @"\root\cimv2");
        }

        public string Name
        {
            get { return _name; }
        }

        public ManagementScope Scope
        {
            get { return _scope; }
        }

        /// <summary>
        /// True for ".", "localhost" and this machine's own name, with or without a domain.
        /// </summary>
        public bool IsLocal
        {
            get
            {
                // Only the text before the first dot is compared, case-insensitively, so
                // "srv01.corp.local" counts as local on a machine named SRV01; an IP address is
                // cut at its first dot too, so it matches only if that part equals the machine
                // name.
                return _name == "." || _name.Equals("localhost", StringComparison.InvariantCultureIgnoreCase)
                    || _name.Split('.')[0].Equals(Environment.MachineName, StringComparison.InvariantCultureIgnoreCase);
            }
        }

        public DataTable GetNetworkConnections()
        {
            return SelectQueryEngine.ExecuteQuery("select * from Win32_NetworkConnection", this);
        }

        public DataTable GetUserSessions()
        {
            return SelectQueryEngine.ExecuteQuery("select * from Win32_LoggedOnUser", this);
        }

        public DataTable GetCurrentTime()
        {
            return SelectQueryEngine.ExecuteQuery("select * from Win32_LocalTime", this);
        }

        public DataTable GetProxyServers()
        {
            return SelectQueryEngine.ExecuteQuery("select * from Win32_Proxy", this);
        }

        public DataTable GetSessions()
        {
            return SelectQueryEngine.ExecuteQuery("select * from Win32_LogonSession", this);
        }

        public DataTable GetShares()
        {
            return SelectQueryEngine.ExecuteQuery("select * from Win32_Share", this);
        }

        public DataTable GetLogicalDisk()
        {
            return SelectQueryEngine.ExecuteQuery("select * from Win32_LogicalDisk", this);
        }

        public DataTable GetHotFixes()
        {
            return SelectQueryEngine.ExecuteQuery("select * from Win32_QuickFixEngineering", this);
        }

        public DataTable GetInstalledSoftware()
        {
            return SelectQueryEngine.ExecuteQuery("select * from Win32_Product", this);
        }
    }
}
