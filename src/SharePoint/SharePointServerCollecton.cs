/*
 * Names a list of SPServer objects, with behaviour inherited from List<SPServer>.
 */
using System.Collections.Generic;
using Microsoft.SharePoint.Administration;

namespace LiveEventLogListener.SharePoint
{
    public class SharePointServerCollecton:List<SPServer>
    {
    }
}
