/*
 * An XmlTextWriter that keeps its own reference to the TextWriter it writes into, so ToString can
 * flush and return that writer's text. The parameterless constructor supplies a StringWriter,
 * which makes ToString yield the XML written so far. With any other TextWriter, ToString returns
 * whatever that writer's own ToString gives. The Write overloads are distinguished only by the
 * SharePoint type they take.
 */
namespace LiveEventLogListener.SharePoint.XML {

    using System;
    using System.IO;
    using System.Xml;
    using Microsoft.SharePoint;
    using Microsoft.SharePoint.Administration;

    public class SharePointXMLWriter : XmlTextWriter {

        /// <summary>
        /// Held because ToString must read the same writer that the base constructor was given.
        /// </summary>
        private readonly TextWriter _writer;

        /// <summary>
        /// Writes to a StringWriter of its own; ToString returns what was written.
        /// </summary>
        public SharePointXMLWriter()
            : this(new StringWriter()) {
        }

        public SharePointXMLWriter(TextWriter w) : base(w) {
            _writer = w;
        }

        #region Constructor Methods - SPApplicationPool

        public void Write(SPApplicationPoolCollection applicationPools) {
        }

        public void Write(SPApplicationPool applicationPool) {
        }
        #endregion

        #region Constructor Methods - SPContentDatabase
        public void Write(SPContentDatabaseCollection contentDatabases) {

        }

        public void Write(SPContentDatabase contentDatabase) {

        }
        #endregion

        #region Constructor Methods - SPDatabaseService

        public void Write(SPDatabaseServiceCollection databaseServces) {
        }

        public void Write(SPDatabaseService databaseServce) {

        }
        #endregion

        #region Constructor Methods - SPDocumentConverter

        public void Write(SPDocumentConverterCollection documentConverters) {

        }

        public void Write(SPDocumentConverter documentConverter) {

        }
        #endregion

        #region Constructor Methods - SPFeatureDefinition

        public void Write(SPFeatureDefinitionCollection featureDefinitions) {
        }
        public void Write(SPFeatureDefinition featureDefinition) {
        }
        #endregion
        #region Constructor Methods - SPJobDefinition

        public void Write(SPJobDefinitionCollection jobDefinitions) {

        }

        public void Write(SPJobDefinition jobDefinition) {

        }
        #endregion
        #region Constructor Methods - SPServer

        public void Write(SPServerCollection servers) {

        }

        public void Write(SPServer server) {

        }
        #endregion
        #region Constructor Methods - SPService

        public void Write(SPServiceCollection services) {
        }

        public void Write(SPService service) {
        }
        #endregion
        #region Constructor Methods - SPServiceInstance

        public void Write(SPServiceInstanceCollection serviceInstances) {
        }
        public void Write(SPServiceInstance serviceInstance) {
        }
        #endregion
        #region Constructor Methods - SPSite

        public void Write(SPSiteCollection sites) {

        }

        public void Write(SPSite site) {

        }
        #endregion
        #region Constructor Methods - SPSolution

        public void Write(SPSolutionCollection soloutions) {
        }
        public void Write(SPSolution soloution) {
        }
        #endregion
        #region Constructor Methods - SPTimerServiceInstance

        public void Write(SPTimerServiceInstanceCollection timerServiceInstances) {
        }
        public void Write(SPTimerServiceInstance timerServiceInstance) {
        }
        #endregion
        #region Constructor Methods - SPVirtualServer
        public void Write(SPVirtualServerCollection virtualServers) {
        }
        public void Write(SPVirtualServer virtualServer) {
        }
        #endregion
        #region Constructor Methods - SPWebApplication
        public void Write(SPWebApplicationCollection webApplications) {
        }
        public void Write(SPWebApplication webApplication) {
        }
        #endregion
        #region Constructor Methods - SPWebServer
        public void Write(SPWebServerCollection webServers) {
        }
        public void Write(SPWebServer webServer) {
        }
        #endregion
        #region Constructor Methods - SPWebService
        public void Write(SPWebServiceCollection webServervices) {
        }
        public void Write(SPWebService webServervice) {
        }
        #endregion
        #region Constructor Methods - SPWindowsService

        public void Write(SPWindowsServiceCollection windowsServices) {
        }
        public void Write(SPWindowsService windowsService) {
        }
        #endregion
        #region Constructor Methods - SPWindowsServiceInstance

        public void Write(SPWindowsServiceInstanceCollection windowsServiceInstances) {
        }
        public void Write(SPWindowsServiceInstance windowsServiceInstance) {
        }
        #endregion

        /// <summary>
        /// Flush comes first so that buffered output reaches the underlying writer, whose text
        /// is returned.
        /// </summary>
        public override String ToString() {
            Flush();
            // Flushing does not clear a StringWriter, so each call returns everything written
            // since construction. A second call returns the earlier text plus anything added after
            // it. Because this overrides ToString, any string conversion of the writer also
            // flushes it.
            return _writer.ToString();
        }
    }
}
