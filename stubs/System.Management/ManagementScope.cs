// Stand-in for System.Management (WMI), which this machine lacks: a scope is this machine's
// root\cimv2 namespace; a scope naming another machine fails as an unreachable machine does.
using System.Runtime.InteropServices;

namespace System.Management
{
    public class ManagementScope
    {
        public ManagementScope() : this(@"root\cimv2")
        {
        }

        public ManagementScope(string path)
        {
            Path = new ManagementPath(path);
        }

        internal ManagementPath Path { get; }

        internal void Connect()
        {
            if (!LocalMachine.IsThisMachine(Path.Server))
            {
                throw new COMException("The RPC server is unavailable.", unchecked((int)0x800706BA));
            }
            // A bare name such as "root" parses as a class name; a scope's path is always a namespace.
            string ns = (Path.NamespacePath.Length > 0 ? Path.NamespacePath : Path.ClassName).Replace('/', '\\');
            if (!ns.Equals(@"root\cimv2", StringComparison.OrdinalIgnoreCase))
            {
                throw new ManagementException("Invalid namespace " + ns);
            }
        }
    }

    public class ObjectGetOptions
    {
    }

    public class ManagementException : SystemException
    {
        public ManagementException(string message) : base(message)
        {
        }
    }
}
