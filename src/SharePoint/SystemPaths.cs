/*
 * Resolves SharePoint installation folders and registry locations once, in the static constructor
 * on first use of the type, and exposes them through read-only properties. Two server install
 * paths are read from values under the Office Server registry key. The web server extensions root
 * comes from the Common Program Files folder rather than the registry, and the BIN, ISAPI, LOGS,
 * FEATURES and LAYOUTS paths are combined under that root. GetSetupPath is the one member that
 * asks SharePoint at call time instead of returning a cached value.
 */
namespace LiveEventLogListener.SharePoint {
    using System;
    using System.IO;

    using System.Management;

    using Microsoft.Win32;

    using Microsoft.SharePoint;
    using Microsoft.SharePoint.Administration;
    using Microsoft.SharePoint.Utilities;
    using Microsoft.SharePoint.Administration.AccessControl;
    using Microsoft.SharePoint.Security;
    using Microsoft.SharePoint.WebControls;
    using Microsoft.SharePoint.WebPartPages;

    using System.DirectoryServices;
    
    public static class SystemPaths {

        private static readonly string _SharePointServerInstallPath;
        private static readonly string _SharePointServerInstallPathRoot;

        private static readonly string _wSSInstallPath;
        /// <summary>
        /// Registry.GetValue takes a full key name that starts with the hive, as in this string.
        /// </summary>
        private static readonly string _wSSRegistryPath  = @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Shared Tools\Web Server Extensions\12.0\";
        private static readonly string _wSSSharePointBinaryPath;
        private static readonly string _SharePointRegistryPath = @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Office Server\12.0\";
        private static readonly string _wSSSharePointIsapiPath;
        private static readonly string _wSSSharePointLogsPath;

        private static readonly string _wSSSharePointFeaturesPath;
        private static readonly string _wSSSharePointLayoutsPath;

        /// <summary>
        /// Field initializers run before this body, so the registry path strings are already set
        /// when the reads below use them.
        /// </summary>
        static SystemPaths() {

            string programFilesCommonPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles);

            // With a null default, Registry.GetValue yields null whether the key or the value is
            // absent, so these paths can be null. A value that is not a string fails the cast, and
            // the static constructor then surfaces it as a TypeInitializationException.
            _SharePointServerInstallPath       = (string)Registry.GetValue(SharePointRegistryPath, "InstallPath", null);
            _SharePointServerInstallPathRoot   = (string)Registry.GetValue(SharePointRegistryPath, "InstallPathRoot", null);
            // Example: with Common Program Files at "C:\Program Files\Common Files", this yields
            // "C:\Program Files\Common Files\Microsoft Shared\web server extensions\12", and LOGS
            // becomes that path followed by "\LOGS".
            _wSSInstallPath = string.Format(@"{0}\Microsoft Shared\web server extensions\12", programFilesCommonPath);            
            _wSSSharePointBinaryPath           = Path.Combine(_wSSInstallPath, @"BIN");
            _wSSSharePointIsapiPath            = Path.Combine(_wSSInstallPath, @"ISAPI");
            _wSSSharePointLogsPath             = Path.Combine(_wSSInstallPath, @"LOGS");
            _wSSSharePointFeaturesPath        = Path.Combine(_wSSInstallPath, @"TEMPLATE\FEATURES");
            _wSSSharePointLayoutsPath          = Path.Combine(_wSSInstallPath, @"TEMPLATE\LAYOUTS");
        }

        /// <summary>
        /// Computed by SharePoint on every call and independent of the cached fields. The folder is
        /// resolved against the setup root.
        /// </summary>
        public static string GetSetupPath(string folder) {
            return SPUtility.GetGenericSetupPath(folder);
        }

        public static string SharePointServerInstallPath {
            get { return _SharePointServerInstallPath; }
        }

        public static string SharePointServerInstallPathRoot {
            get { return _SharePointServerInstallPathRoot; }
        }

        public static string WSSInstallPath {
            get { return _wSSInstallPath; }
        }

        public static string WSSRegistryPath {
            get { return _wSSRegistryPath; }
        }

        public static string SharePointRegistryPath {
            get { return _SharePointRegistryPath; }
        }

        public static string WSSSharePointBinaryPath {
            get { return _wSSSharePointBinaryPath; }
        }

        public static string WSSSharePointISAPIPath {
            get { return _wSSSharePointIsapiPath; }
        }

        public static string WSSSharePointLogsPath {
            get { return _wSSSharePointLogsPath; }
        }

        public static string WSSSharePointFeaturesPath {
            get { return _wSSSharePointFeaturesPath; }
        }

        public static string WSSSharePointLayoutsPath {
            get { return _wSSSharePointLayoutsPath; }
        }
    }
}
