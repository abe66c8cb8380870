using System.Web;
using Microsoft.SharePoint.Administration;

namespace LiveEventLogListener.SharePoint
{
    /// <summary>
    /// implements a specific SharePoint spy monitor which subscribes directely to SharePoint object model events
    /// </summary>
    public class SharePointServerMonitor
    {
        /// <summary>
        /// the cosnturctor
        /// </summary>
        /// <param name="machineName">the name of the machine to listen to</param>
        public SharePointServerMonitor(string machineName)
        {
            
        }

        /// <summary>
        /// The SPServer instance is only created here and is neither kept nor given any handlers;
        /// the constructor never calls this method.
        /// </summary>
        private void initSharePointServerEventHandlers(string machienName)
        {
            SPServer server = new SPServer(machienName);
        }
    }
}
