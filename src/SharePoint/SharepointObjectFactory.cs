/*
 * Builds an SPWebServiceCollection for the given farm, creating a new collection object on each
 * call.
 */
using Microsoft.SharePoint.Administration;

namespace LiveEventLogListener.SharePoint
{
    public static class SharepointObjectFactory
    {
        public static SPWebServiceCollection GetWebServices(SPFarm f)
        {
            return new SPWebServiceCollection(f);
        }

    }
}
