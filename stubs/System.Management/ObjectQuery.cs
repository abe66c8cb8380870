// Stand-in for System.Management (WMI), which this machine lacks: WQL queries. Only
// "SELECT <properties|*> FROM <class>" is understood; the text is checked when the query runs.
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ObjectQuery
    {
        public ObjectQuery(string query)
        {
            QueryString = query;
        }

        public string QueryString { get; }

        private static readonly Regex Select = new Regex(
            @"^\s*select\s+(?<columns>\*|\w+(\s*,\s*\w+)*)\s+from\s+(?<class>\w+)\s*$",
            RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

        /// <summary>Splits the query into its class and its properties (null for *).</summary>
        internal void Parse(out string className, out string[] columns)
        {
            Match m = Select.Match(QueryString ?? "");
            if (!m.Success)
            {
                throw new ManagementException("Invalid query");
            }
            className = m.Groups["class"].Value;
            string list = m.Groups["columns"].Value;
            columns = list == "*" ? null : Regex.Split(list.Trim(), @"\s*,\s*");
        }
    }

    public class WqlObjectQuery : ObjectQuery
    {
        public WqlObjectQuery(string query) : base(query)
        {
        }
    }

    public class SelectQuery : WqlObjectQuery
    {
        /// <summary>A bare class name stands for selecting all of that class.</summary>
        public SelectQuery(string queryOrClassName)
            : base(Regex.IsMatch(queryOrClassName ?? "", @"^\s*\w+\s*$") ? "select * from " + queryOrClassName.Trim() : queryOrClassName)
        {
        }
    }
}
