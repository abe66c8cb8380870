using Microsoft.SharePoint;
using Microsoft.SharePoint.Administration;

namespace LiveEventLogListener.Sharepoint {
	/// <summary>
	/// A monitor for the sharepoint server
	/// </summary>
	public class SharepointServerMonitor {

		#region Constructors

		/// <summary>
		/// Creates a new instance of the SharepointServerMonitor for a target machine name
		/// </summary>
		/// <param name="machineName"></param>
		public SharepointServerMonitor(string machineName) {

		}

		#endregion Constructors

		#region Private Methods

		/// <summary>
		/// Creates the server object for the target machine
		/// </summary>
		private void initSharepointServerEventHandlers(string machienName) {
			// The server object is local to this method and is not kept after it returns.
			SPServer remoteServer = new SPServer(machienName);
		}

		#endregion Private Methods
	}
}
