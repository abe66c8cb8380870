// Stand-in for System.Management (WMI), which this machine lacks: the WMI classes it answers for,
// each instance read from this machine when the query runs (disks, processes, sessions, network
// connections, clock, proxy, shares, installed packages). A class with no counterpart here has
// no instances.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;

namespace System.Management
{
    internal sealed class WmiClass
    {
        private readonly Func<IEnumerable<object[]>> rows;

        public WmiClass(string name, string[] properties, string[] origins, Func<IEnumerable<object[]>> rows)
        {
            Name = name;
            Properties = properties;
            Origins = origins;
            this.rows = rows;
        }

        public string Name { get; }

        public string[] Properties { get; }

        public string[] Origins { get; }

        public IEnumerable<object[]> Rows()
        {
            return rows();
        }

        /// <summary>The properties of the class, with no values.</summary>
        public PropertyDataCollection Declaration()
        {
            PropertyDataCollection result = new PropertyDataCollection();
            for (int i = 0; i < Properties.Length; i++)
            {
                result.Add(new PropertyData(Properties[i], null, Origins[i]));
            }
            return result;
        }

        /// <summary>Indexes of the named properties (all for null); an unknown name is an invalid query.</summary>
        public int[] Select(string[] columns)
        {
            if (columns == null)
            {
                return Enumerable.Range(0, Properties.Length).ToArray();
            }
            return columns.Select(c =>
            {
                int i = Array.FindIndex(Properties, p => p.Equals(c, StringComparison.OrdinalIgnoreCase));
                if (i < 0)
                {
                    throw new ManagementException("Invalid query");
                }
                return i;
            }).ToArray();
        }
    }

    internal static class LocalMachine
    {
        private const string Element = "CIM_ManagedSystemElement";
        private static readonly string[] ElementProperties = { "Caption", "Description", "InstallDate", "Name", "Status" };

        private static readonly string[] TimeProperties = { "Day", "DayOfWeek", "Hour", "Milliseconds", "Minute", "Month", "Quarter", "Second", "WeekInMonth", "Year" };

        /// <summary>
        /// Each class here carries only the properties listed, a small part of what the WMI class
        /// of that name declares, so a query naming any other property gets Invalid query from
        /// Select here while WMI would answer it. Win32_QuickFixEngineering always has no instances
        /// here, unlike WMI on Windows, which lists installed updates.
        /// </summary>
        public static readonly WmiClass[] Classes =
        {
            Managed("Win32_LogicalDisk", new[] { "DeviceID", "DriveType", "FileSystem", "FreeSpace", "Size", "VolumeName" }, LogicalDisks),
            Managed("Win32_Process", new[] { "CommandLine", "CreationDate", "Handle", "ParentProcessId", "ProcessId", "ThreadCount", "WorkingSetSize" }, Processes),
            Managed("Win32_LogonSession", new[] { "LogonId", "LogonType", "StartTime" }, LogonSessions),
            Plain("Win32_LoggedOnUser", "Win32_LoggedOnUser", new[] { "Antecedent", "Dependent" }, LoggedOnUsers),
            Managed("Win32_NetworkConnection", new[] { "ConnectionState", "LocalName", "RemoteName", "ResourceType" }, NetworkConnections),
            Plain("Win32_LocalTime", "Win32_CurrentTime", TimeProperties, () => Time(DateTime.Now)),
            Plain("Win32_UTCTime", "Win32_CurrentTime", TimeProperties, () => Time(DateTime.UtcNow)),
            Plain("Win32_Proxy", "Win32_Proxy", new[] { "ProxyPortNumber", "ProxyServer", "ServerName" }, Proxies),
            Managed("Win32_Share", new[] { "Path", "Type" }, Shares),
            Managed("Win32_QuickFixEngineering", new[] { "HotFixID", "InstalledBy", "InstalledOn" }, () => new object[0][]),
            Plain("Win32_Product", "CIM_Product", new[] { "Caption", "Description", "IdentifyingNumber", "InstallDate", "Name", "Vendor", "Version" }, Products),
        };

        public static WmiClass Find(string name)
        {
            return Classes.FirstOrDefault(c => c.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>".", "localhost" and this machine's host name (with or without its domain) name this machine.</summary>
        public static bool IsThisMachine(string server)
        {
            if (string.IsNullOrEmpty(server) || server == "." || server.Equals("localhost", StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
            string host = server.Split('.')[0];
            return host.Equals(Environment.MachineName, StringComparison.OrdinalIgnoreCase)
                || host.Equals(Dns.GetHostName().Split('.')[0], StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>A managed system element: Caption, Description, InstallDate, Name and Status come from CIM_ManagedSystemElement.</summary>
        private static WmiClass Managed(string name, string[] own, Func<IEnumerable<object[]>> rows)
        {
            return new WmiClass(name, ElementProperties.Concat(own).ToArray(),
                ElementProperties.Select(p => Element).Concat(own.Select(p => name)).ToArray(), rows);
        }

        private static WmiClass Plain(string name, string origin, string[] properties, Func<IEnumerable<object[]>> rows)
        {
            return new WmiClass(name, properties, properties.Select(p => origin).ToArray(), rows);
        }

        /// <summary>A date in the DMTF form WMI gives: yyyymmddHHMMSS.mmmmmm+UUU (offset in minutes).</summary>
        private static string Dmtf(DateTime time)
        {
            int offset = (int)TimeZoneInfo.Local.GetUtcOffset(time).TotalMinutes;
            return time.ToString("yyyyMMddHHmmss.ffffff", CultureInfo.InvariantCulture) + (offset < 0 ? "-" : "+") + Math.Abs(offset).ToString("000");
        }

        private static string Read(string path)
        {
            try
            {
                return File.ReadAllText(path);
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static IEnumerable<object[]> LogicalDisks()
        {
            foreach (DriveInfo drive in DriveInfo.GetDrives())
            {
                object[] row;
                try
                {
                    // Drives that are not ready or report no size are left out here, while WMI's
                    // Win32_LogicalDisk still lists such drives, for example an empty optical
                    // drive, with Size and FreeSpace null.
                    if (!drive.IsReady || drive.TotalSize == 0)
                    {
                        continue;
                    }
                    // DeviceID and Name take DriveInfo.Name here. That is a root path ending in a
                    // separator on Windows (C:\) or a mount point elsewhere, where WMI gives the
                    // drive letter and colon only (C:).
                    row = new object[] { drive.Name, drive.DriveType + " disk", null, drive.Name, "OK",
                        drive.Name, (uint)drive.DriveType, drive.DriveFormat, (ulong)drive.TotalFreeSpace, (ulong)drive.TotalSize, drive.VolumeLabel };
                }
                catch (Exception)
                {
                    continue;
                }
                yield return row;
            }
        }

        /// <summary>One entry per process in /proc: pid, name, parent, session, terminal, threads, start, memory, owner.</summary>
        private sealed class ProcessEntry
        {
            public int Id, Parent, Session, Terminal, Threads;
            public string Name, CommandLine;
            public DateTime Started;
            public ulong WorkingSet;
            public string Uid;
        }

        private static List<ProcessEntry> ReadProcesses()
        {
            List<ProcessEntry> result = new List<ProcessEntry>();
            string stat = Read("/proc/stat") ?? "";
            string btime = stat.Split('\n').FirstOrDefault(l => l.StartsWith("btime "));
            DateTime boot = btime == null ? DateTime.MinValue
                : DateTimeOffset.FromUnixTimeSeconds(long.Parse(btime.Substring(6), CultureInfo.InvariantCulture)).LocalDateTime;
            foreach (string dir in Directory.GetDirectories("/proc"))
            {
                int id;
                if (!int.TryParse(Path.GetFileName(dir), out id))
                {
                    continue;
                }
                string text = Read(dir + "/stat");
                if (text == null)
                {
                    continue;
                }
                int open = text.IndexOf('('), close = text.LastIndexOf(')');
                string[] f = text.Substring(close + 2).Split(' ');
                string status = Read(dir + "/status") ?? "";
                string uid = status.Split('\n').Where(l => l.StartsWith("Uid:")).Select(l => l.Split('\t')[1]).FirstOrDefault();
                result.Add(new ProcessEntry
                {
                    Id = id,
                    Name = text.Substring(open + 1, close - open - 1),
                    Parent = int.Parse(f[1], CultureInfo.InvariantCulture),
                    Session = int.Parse(f[3], CultureInfo.InvariantCulture),
                    Terminal = int.Parse(f[4], CultureInfo.InvariantCulture),
                    Threads = int.Parse(f[17], CultureInfo.InvariantCulture),
                    // The start is counted in clock ticks since boot, 100 a second on Linux.
                    Started = boot.AddSeconds(ulong.Parse(f[19], CultureInfo.InvariantCulture) / 100.0),
                    WorkingSet = ulong.Parse(f[21], CultureInfo.InvariantCulture) * (ulong)Environment.SystemPageSize,
                    CommandLine = (Read(dir + "/cmdline") ?? "").Replace('\0', ' ').Trim(),
                    Uid = uid,
                });
            }
            return result;
        }

        private static IEnumerable<object[]> Processes()
        {
            // Caption and Name come from the name in /proc/<pid>/stat, which the Linux kernel cuts
            // to 15 characters, so longer program names come out shortened here, unlike WMI's full
            // executable file name.
            return ReadProcesses().Select(p => new object[] { p.Name, p.Name, null, p.Name, null,
                p.CommandLine, Dmtf(p.Started), p.Id.ToString(CultureInfo.InvariantCulture), (uint)p.Parent, (uint)p.Id, (uint)p.Threads, p.WorkingSet });
        }

        /// <summary>A logon session is a process session (as setsid makes); from a terminal it is interactive (2), else a service's (5).</summary>
        private static IEnumerable<IGrouping<int, ProcessEntry>> Sessions()
        {
            return ReadProcesses().Where(p => p.Session > 0).GroupBy(p => p.Session).OrderBy(g => g.Key);
        }

        private static IEnumerable<object[]> LogonSessions()
        {
            return Sessions().Select(s => new object[] { null, null, null, null, null,
                s.Key.ToString(CultureInfo.InvariantCulture), (uint)(s.Any(p => p.Terminal != 0) ? 2 : 5), Dmtf(s.Min(p => p.Started)) });
        }

        private static IEnumerable<object[]> LoggedOnUsers()
        {
            Dictionary<string, string> users = new Dictionary<string, string>();
            foreach (string line in (Read("/etc/passwd") ?? "").Split('\n'))
            {
                string[] f = line.Split(':');
                if (f.Length > 2 && !users.ContainsKey(f[2]))
                {
                    users.Add(f[2], f[0]);
                }
            }
            string host = Environment.MachineName;
            foreach (IGrouping<int, ProcessEntry> session in Sessions())
            {
                ProcessEntry leader = session.FirstOrDefault(p => p.Id == session.Key) ?? session.First();
                string user;
                if (leader.Uid == null || !users.TryGetValue(leader.Uid, out user))
                {
                    user = leader.Uid;
                }
                yield return new object[] {
                    string.Format(@"\\{0}\root\cimv2:Win32_Account.Domain=""{0}"",Name=""{1}""", host, user),
                    string.Format(@"\\{0}\root\cimv2:Win32_LogonSession.LogonId=""{1}""", host, session.Key) };
            }
        }

        private static readonly string[] TcpStates = { null, "ESTABLISHED", "SYN_SENT", "SYN_RECV", "FIN_WAIT1", "FIN_WAIT2",
            "TIME_WAIT", "CLOSE", "CLOSE_WAIT", "LAST_ACK", "LISTEN", "CLOSING" };

        /// <summary>An address as /proc/net/tcp writes it: hex words in host (little-endian) order, then the port.</summary>
        private static string Endpoint(string text)
        {
            string[] parts = text.Split(':');
            byte[] bytes = new byte[parts[0].Length / 2];
            for (int word = 0; word < bytes.Length / 4; word++)
            {
                for (int b = 0; b < 4; b++)
                {
                    bytes[word * 4 + b] = Convert.ToByte(parts[0].Substring(word * 8 + (3 - b) * 2, 2), 16);
                }
            }
            IPAddress address = new IPAddress(bytes);
            int port = Convert.ToInt32(parts[1], 16);
            return (bytes.Length == 16 ? "[" + address + "]" : address.ToString()) + ":" + port;
        }

        /// <summary>The machine's TCP connections, from /proc/net/tcp and tcp6.</summary>
        private static IEnumerable<object[]> NetworkConnections()
        {
            foreach (string file in new[] { "/proc/net/tcp", "/proc/net/tcp6" })
            {
                foreach (string line in (Read(file) ?? "").Split('\n').Skip(1))
                {
                    string[] f = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    if (f.Length < 4)
                    {
                        continue;
                    }
                    string local = Endpoint(f[1]), remote = Endpoint(f[2]);
                    int state = Convert.ToInt32(f[3], 16);
                    yield return new object[] { local + " - " + remote, "TCP connection", null, remote, "OK",
                        state < TcpStates.Length ? TcpStates[state] : f[3], local, remote, "TCP" };
                }
            }
        }

        private static IEnumerable<object[]> Time(DateTime now)
        {
            int firstDay = (int)new DateTime(now.Year, now.Month, 1).DayOfWeek;
            yield return new object[] { (uint)now.Day, (uint)now.DayOfWeek, (uint)now.Hour, (uint)now.Millisecond, (uint)now.Minute, (uint)now.Month,
                (uint)((now.Month + 2) / 3), (uint)now.Second, (uint)((now.Day + firstDay - 1) / 7 + 1), (uint)now.Year };
        }

        /// <summary>The proxy this machine's programs are told to use (http_proxy), one setting for the machine.</summary>
        private static IEnumerable<object[]> Proxies()
        {
            string proxy = Environment.GetEnvironmentVariable("http_proxy") ?? Environment.GetEnvironmentVariable("HTTP_PROXY");
            Uri uri;
            if (!Uri.TryCreate(proxy ?? "", UriKind.Absolute, out uri))
            {
                uri = null;
            }
            yield return new object[] { uri == null ? null : (object)(uint)uri.Port, uri == null ? null : uri.Host, Environment.MachineName };
        }

        /// <summary>The folders this machine shares, from the Samba configuration's sections that name a path.</summary>
        private static IEnumerable<object[]> Shares()
        {
            string name = null;
            foreach (string raw in (Read("/etc/samba/smb.conf") ?? "").Split('\n'))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    name = line.Substring(1, line.Length - 2);
                }
                else if (name != null && line.StartsWith("path", StringComparison.OrdinalIgnoreCase) && line.Contains("="))
                {
                    string path = line.Substring(line.IndexOf('=') + 1).Trim();
                    yield return new object[] { name, null, null, name, "OK", path, 0u };
                }
            }
        }

        /// <summary>The installed packages, from the package manager's status file.</summary>
        private static IEnumerable<object[]> Products()
        {
            foreach (string paragraph in (Read("/var/lib/dpkg/status") ?? "").Split(new[] { "\n\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                Dictionary<string, string> fields = new Dictionary<string, string>();
                foreach (string line in paragraph.Split('\n'))
                {
                    int colon = line.IndexOf(':');
                    if (colon > 0 && !char.IsWhiteSpace(line[0]) && !fields.ContainsKey(line.Substring(0, colon)))
                    {
                        fields.Add(line.Substring(0, colon), line.Substring(colon + 1).Trim());
                    }
                }
                string package, status, arch;
                if (!fields.TryGetValue("Package", out package) || !fields.TryGetValue("Status", out status) || !status.EndsWith(" installed"))
                {
                    continue;
                }
                fields.TryGetValue("Architecture", out arch);
                string list = "/var/lib/dpkg/info/" + package + ".list";
                if (!File.Exists(list))
                {
                    list = "/var/lib/dpkg/info/" + package + ":" + arch + ".list";
                }
                string description, vendor, version;
                fields.TryGetValue("Description", out description);
                fields.TryGetValue("Maintainer", out vendor);
                fields.TryGetValue("Version", out version);
                // IdentifyingNumber here is the package name and architecture joined by a colon,
                // where WMI gives the product code, a GUID in braces.
                yield return new object[] { package, description, package + ":" + arch,
                    File.Exists(list) ? File.GetLastWriteTime(list).ToString("yyyyMMdd", CultureInfo.InvariantCulture) : null,
                    package, vendor, version };
            }
        }
    }
}
