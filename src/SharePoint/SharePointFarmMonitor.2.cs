using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.SharePoint;
using Microsoft.SharePoint.Administration;
using Microsoft.SharePoint.Administration.Backup;
namespace LiveEventLogListener.Sharepoint
{
	internal class SharePointFarmMonitor 
	{
		protected readonly SPFarm _farm;
        private static SharePointFarmMonitor.FarmChangedEventHandler FarmChangedEvent;
        protected readonly static SPFarm _localFarm = null;

		public SharePointFarmMonitor ()
		{
			// SPFarm.Local is resolved once here. The properties below read collections from this
			// stored farm.
			_farm = SPFarm.Local;
		}

		/// <summary>
		/// The farm is taken from the web application at the given URL. The Uri constructor throws
		/// if the string is not a well-formed absolute URI.
		/// </summary>
		public SharePointFarmMonitor (string farmURL)
		{
            SPWebApplication spWebApplication = SPWebApplication.Lookup(new Uri(farmURL));
            _farm = spWebApplication.Farm;
		}


        public static event FarmChangedEventHandler FarmChanged
        {
            // On a static event, Synchronized locks on the type, so adds and removes from
            // different threads are serialized.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                FarmChangedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                FarmChangedEvent -= value;
            }
        }

		private static void SPFarm_ObjectsRestored (object sender, SPRestoreEventArgs e)
		{
			FarmChangedEventArgs farmChangedEventArguments = new FarmChangedEventArgs ();
            // Listeners receive _localFarm as sender rather than the SharePoint sender.
            if (FarmChangedEvent != null)
            {
                FarmChangedEvent(_localFarm, farmChangedEventArguments);
            }
		}

		private static void SPFarm_ObjectDeleted (object sender, SPConfigurationChangeEventArgs e)
		{
			FarmChangedEventArgs farmChangedEventArguments = new FarmChangedEventArgs ();
            if (FarmChangedEvent != null)
            {
                FarmChangedEvent(_localFarm, farmChangedEventArguments);
            }
		}

		private static void SPFarm_ObjectCreated (object sender, SPConfigurationChangeEventArgs e)
		{
			FarmChangedEventArgs farmChangedEventArguments = new FarmChangedEventArgs ();
            if (FarmChangedEvent != null)
            {
                FarmChangedEvent(_localFarm, farmChangedEventArguments);
            }
		}

		private static void SPFarm_ObjectChanged (object sender, SPConfigurationChangeEventArgs e)
		{
			FarmChangedEventArgs farmChangedEventArguments = new FarmChangedEventArgs ();
            if (FarmChangedEvent != null)
            {
                FarmChangedEvent(_localFarm, farmChangedEventArguments);
            }
		}
        public SPServerCollection Servers { get { return _farm.Servers; } }
        public SPServiceCollection Services { get { return _farm.Services; } }
        public SPSolutionCollection Soloutions { get { return _farm.Solutions; } }


	    /// <summary>
	    /// Each call adds the four handlers again, so calling this twice raises FarmChanged twice
	    /// per farm change. Handlers stay attached for the process lifetime because nothing here
	    /// removes them.
	    /// </summary>
	    public static void InitWatchersForLocalFarm ()
		{
			SPFarm.ObjectChanged += SPFarm_ObjectChanged;
			SPFarm.ObjectCreated += SPFarm_ObjectCreated;
			SPFarm.ObjectDeleted += SPFarm_ObjectDeleted;
			SPFarm.ObjectsRestored += SPFarm_ObjectsRestored;
		}

        public static SPGlobalAdmin getGlobalAdmin()   { return new SPGlobalAdmin(); }
        /// <summary>
        /// Each call creates a new SPGlobalAdmin and returns its Config.
        /// </summary>
        public static SPGlobalConfig getGlobalConfig() { return SharePointFarmMonitor.getGlobalAdmin().Config; }
        public static SPWebServerCollection getWebServers() { return SharePointFarmMonitor.getGlobalConfig().WebServers; }
        public static SPApplicationPool[] getApplicationPools()
        {
            // The array is sized to the pool count and then filled from index 0, so it holds every
            // pool value in collection order.
            SPApplicationPool[] Pool = new SPApplicationPool[getGlobalAdmin().ApplicationPools.Count];
            getGlobalAdmin().ApplicationPools.Values.CopyTo(Pool, 0);
            return Pool;
        }

        public delegate void FarmChangedEventHandler(object sender, FarmChangedEventArgs e);
	    /// <summary>
	    /// Carries a change kind and an object identifier for FarmChanged listeners.
	    /// </summary>
	    public class FarmChangedEventArgs : EventArgs
	    {
		    /// <summary>Provides information about what had been changed in the farm.</summary>
		    public enum ChangeType
		    {
			    Changed,
			    Created,
			    Deleted,
			    Restored
		    }

            public ChangeType which;
            public Object objectID;

	    }
	}
}
