/*
 * Static entry point that returns a newly created Filter on every call.
 */
using System.Xml.XPath;
using Microsoft.SharePoint.Administration;
using Microsoft.SharePoint;

namespace LiveEventLogListener.CALROREX.ULSLog
{
    static class Search
    {
        public static Filter Filter()
        {
            return new Filter();
        }
    }
}
