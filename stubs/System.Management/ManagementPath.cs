// Stand-in for System.Management (WMI), which this machine lacks: a WMI path, \\server\namespace:Class.
namespace System.Management
{
    public class ManagementPath
    {
        public ManagementPath(string path)
        {
            string rest = path ?? "";
            Server = ".";
            if (rest.StartsWith(@"\\") || rest.StartsWith("//"))
            {
                int slash = rest.IndexOfAny(new[] { '\\', '/' }, 2);
                Server = slash < 0 ? rest.Substring(2) : rest.Substring(2, slash - 2);
                rest = slash < 0 ? "" : rest.Substring(slash + 1);
            }
            int colon = rest.IndexOf(':');
            if (colon >= 0)
            {
                NamespacePath = rest.Substring(0, colon);
                rest = rest.Substring(colon + 1);
            }
            else if (rest.IndexOfAny(new[] { '\\', '/' }) >= 0)
            {
                NamespacePath = rest;
                rest = "";
            }
            else
            {
                NamespacePath = "";
            }
            // An instance path (Class.Key=value) names its class before the dot.
            int dot = rest.IndexOf('.');
            ClassName = dot < 0 ? rest : rest.Substring(0, dot);
        }

        /// <summary>
        /// Read-only in this stub; in System.Management, Server, NamespacePath and ClassName can
        /// also be set.
        /// </summary>
        public string Server { get; }

        public string NamespacePath { get; }

        public string ClassName { get; }
    }
}
