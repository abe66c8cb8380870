/*
 * Declares SharePointServer with no members, so instances carry no state or behaviour of their
 * own.
 */
using System.Windows;
using System.Windows.Forms;
using System.DirectoryServices;
using System.ServiceProcess;
using Microsoft.SharePoint;    
using Microsoft.SharePoint.Administration;
using System.Security;
using System.Management;
using System.DirectoryServices.Protocols;
using System.Xml.Schema;
using System.Diagnostics.Eventing.Reader;
using Microsoft.SharePoint.Diagnostics;
using Microsoft.SharePoint.Administration.Health;
using System.Web;
using System.Xml.Serialization;
using System.Web.Services.Protocols;
using System.Collections.Concurrent;

namespace LiveEventLogListener.SharePoint
{
    /// <summary>
    /// The class body is empty, so only the members inherited from object are available.
    /// </summary>
    public class SharePointServer
    {
    }
}
