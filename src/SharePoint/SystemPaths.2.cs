using System;
using System.IO;
using Microsoft.Win32;
using Microsoft.SharePoint.Utilities;

namespace LiveEventLogListener.Sharepoint {
	/// <summary>
	/// A collection of helper methods that will return the various
	/// paths on the system for SharePoint
	/// </summary>
	public static class SystemPaths {

		#region Private Fields

		/// <summary>
		/// Paths under Office Server come from the registry. They are null when the key or value is
		/// absent, so callers must allow for null.
		/// </summary>
		private static readonly string sharePointServerInstallPath;
		private static readonly string sharePointServerInstallPathRoot;
		/// <summary>
		/// The WSS paths are built from the Common Program Files folder, not read from the
		/// registry, so they are never null even when WSS is not installed.
		/// </summary>
		private static readonly string wSSInstallPath;
		private static readonly string wSSRegistryPath;
		private static readonly string wSSSharePointBinaryPath;
		private static readonly string sharePointRegistryPath;
		private static readonly string wSSSharePointIsapiPath;
		private static readonly string wSSSharePointLogsPath;
		private static readonly string wSSSharePointFeaturesPath;
		private static readonly string wSSSharePointLayoutsPath;

		#endregion Private Fields

		#region Constructors

		/// <summary>
		/// Order matters here. Line 39 reads the SharePointRegistryPath property, which returns
		/// sharePointRegistryPath, so that field must be assigned first. Otherwise
		/// Registry.GetValue receives a null key name.
		/// </summary>
		static SystemPaths() {
			wSSRegistryPath = @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Shared Tools\Web Server Extensions\12.0\";
			sharePointRegistryPath = @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Office Server\12.0\";
			string commonProgramFiles = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles);
			// Registry.GetValue returns the null default when the value is missing, and null when
			// the key itself does not exist.
			sharePointServerInstallPath = (string)Registry.GetValue(sharePointRegistryPath, "InstallPath", null);
			sharePointServerInstallPathRoot = (string)Registry.GetValue(SharePointRegistryPath, "InstallPathRoot", null);
			// With Common Program Files at C:\Program Files\Common Files, this gives C:\Program
			// Files\Common Files\Microsoft Shared\web server extensions\12.
			wSSInstallPath = string.Format("{0}\\Microsoft Shared\\web server extensions\\12", commonProgramFiles);
			// The folders below are all fixed subfolders of the WSS install path, so they move
			// with it.
			wSSSharePointBinaryPath = System.IO.Path.Combine(wSSInstallPath, "BIN");
			wSSSharePointIsapiPath = System.IO.Path.Combine(wSSInstallPath, "ISAPI");
			wSSSharePointLogsPath = System.IO.Path.Combine(wSSInstallPath, "LOGS");
			wSSSharePointFeaturesPath = System.IO.Path.Combine(wSSInstallPath, "TEMPLATE\\FEATURES");
			wSSSharePointLayoutsPath = System.IO.Path.Combine(wSSInstallPath, "TEMPLATE\\LAYOUTS");
		}

		#endregion Constructors
		
		#region Public Properties

		/// <summary>
		/// Returns the path to the SharePoint Binary
		/// </summary>
		public static string SharePointServerInstallPath {
			get { return sharePointServerInstallPath; }
		}


		/// <summary>
		/// Returns the path to the share point install base
		/// </summary>
		public static string SharePointServerInstallPathRoot {
			get { return sharePointServerInstallPathRoot; }
		}

		/// <summary>
		/// Returns the path to the Web Server Extensions
		/// </summary>
		public static string WSSInstallPath {
			get { return wSSInstallPath; }
		}


		/// <summary>
		/// Returns the value of the registry path for WSS
		/// </summary>
		public static string WSSRegistryPath {
			get { return wSSRegistryPath; }
		}
		
		/// <summary>
		/// Returns the value of the registry path for SharePoint
		/// </summary>
		public static string SharePointRegistryPath {
			get { return sharePointRegistryPath; }
		}


		/// <summary>
		/// Returns the SharePoint BIN path
		/// </summary>
		public static string WSSSharePointBinaryPath {
			get { return wSSSharePointBinaryPath; }
		}
		
		/// <summary>
		/// Returns the SharePoint ISAPI path
		/// </summary>
		public static string WSSSharePointISAPIPath {
			get { return wSSSharePointIsapiPath; }
		}
		
		/// <summary>
		/// Returns the SharePoint LOGS path
		/// </summary>
		public static string WSSSharePointLogsPath {
			get { return wSSSharePointLogsPath; }
		}
		
		/// <summary>
		/// Returns the SharePoint FEATURES path (aka configuration)
		/// </summary>
		public static string WSSSharePointFeaturesPath {
			get { return wSSSharePointFeaturesPath; }
		}
		
		/// <summary>
		/// Returns the SharePoint LAYOUTS path
		/// </summary>
		public static string WSSSharePointLayoutsPath {
			get { return wSSSharePointLayoutsPath; }
		}

		#endregion Public Properties

		#region Public Methods

		/// <summary>
		/// Resolves the folder through SharePoint itself rather than through the paths built above.
		/// </summary>
		public static string GetSetupPath(string folder) {
			return SPUtility.GetGenericSetupPath(folder);
		}

		#endregion Public Methods
	}
}
