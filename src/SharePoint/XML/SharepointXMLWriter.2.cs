using Microsoft.SharePoint;
using Microsoft.SharePoint.Administration;
using Microsoft.SharePoint.Administration.Backup;
using System.Xml;
using System.IO;

namespace LiveEventLogListener.Sharepoint.XML {
	/// <summary>
	/// XML writer with one Write overload for each farm object type. The parameter's type selects
	/// the overload at compile time.
	/// </summary>
	public class SharepointXMLWriter:XmlTextWriter {

		#region Constructors

		/// <summary>
		/// Creates a new instance of the SharepointXMLWriter
		/// </summary>
		public SharepointXMLWriter() :
			base((TextWriter)null) {

		}

		/// <summary>
		/// Creates a new instance of the SharepointXMLWriter and a bind writer
		/// </summary>
		/// <param name="w"></param>
		public SharepointXMLWriter(TextWriter w) :
			base(w) {
		}

		#endregion Constructors

		#region Public Methods

		public void Write(SPApplicationPoolCollection applicationPools) { }
		public void Write(SPApplicationPool applicationPool) { }
		public void Write(SPContentDatabaseCollection contentDatabases) { }
		public void Write(SPContentDatabase contentDatabase) { }
		public void Write(SPDatabaseServiceCollection databaseServces) { }
		public void Write(SPDatabaseService databaseServce) { }
		public void Write(SPDocumentConverterCollection documentConverters) { }
		public void Write(SPDocumentConverter documentConverter) { }
		public void Write(SPFeatureDefinitionCollection featureDefinitions) { }
		public void Write(SPFeatureDefinition featureDefinition) { }
		public void Write(SPJobDefinitionCollection jobDefinitions) { }
		public void Write(SPJobDefinition jobDefinition) { }
		public void Write(SPServerCollection servers) { }
		public void Write(SPServer server) { }
		public void Write(SPServiceCollection services) { }
		public void Write(SPService service) { }
		public void Write(SPServiceInstanceCollection serviceInstances) { }
		public void Write(SPServiceInstance serviceInstance) { }
		public void Write(SPSiteCollection sites) { }
		public void Write(SPSite site) { }
		public void Write(SPSolutionCollection soloutions) { }
		public void Write(SPSolution soloution) { }
		public void Write(SPTimerServiceInstanceCollection timerServiceInstances) { }
		public void Write(SPTimerServiceInstance timerServiceInstance) { }
		public void Write(SPVirtualServerCollection virtualServers) { }
		public void Write(SPVirtualServer virtualServer) { }
		public void Write(SPWebApplicationCollection webApplications) { }
		public void Write(SPWebApplication webApplication) { }
		public void Write(SPWebServerCollection webServers) { }
		public void Write(SPWebServer webServer) { }
		public void Write(SPWebServiceCollection webServervices) { }
		public void Write(SPWebService webServervice) { }
		public void Write(SPWindowsServiceCollection windowsServices) { }
		public void Write(SPWindowsService windowsService) { }
		public void Write(SPWindowsServiceInstanceCollection windowsServiceInstances) { }
		public void Write(SPWindowsServiceInstance windowsServiceInstance) { }

		#endregion Public Methods

		#region Private Methods

		/// <summary>
		/// Hides the ToString method, flushing the writer before
		/// returning the base string representation
		/// </summary>
		/// <returns></returns>
		private new string ToString() {
			Flush();
			return base.ToString();
		}

		#endregion Private Methods
	}
}
