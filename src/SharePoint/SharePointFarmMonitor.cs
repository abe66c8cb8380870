/*
 * Wraps a SharePoint farm and forwards farm configuration changes to listeners. An instance holds
 * either the local farm or the farm that hosts the web application found by URL, and exposes that
 * farm's servers, services and solutions. Static helpers build global admin objects for web
 * servers, config and application pools. After InitWatchersForLocalFarm attaches the private
 * handlers to SPFarm's static events, each change becomes a FarmChangedEventArgs raised through
 * the static FarmChanged event.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Microsoft.SharePoint.Administration;
using Microsoft.SharePoint.Administration.Backup;

namespace LiveEventLogListener.SharePoint
{
	internal class SharePointFarmMonitor
	{
		#region Event handlers

		/// <summary>
		/// Each handler sets the kind of change and, where e names it, the changed object's ID, and
		/// raises FarmChanged with the local farm as sender only when at least one subscriber exists.
		/// </summary>
		private static void SPFarm_ObjectsRestored(object sender, SPRestoreEventArgs e)
		{
			SharePointFarmMonitor.FarmChangedEventArgs args = new SharePointFarmMonitor.FarmChangedEventArgs();
			// Restored events carry no objectID; it stays null because nothing in
			// SPRestoreEventArgs is read.
			args.which = FarmChangedEventArgs.ChangeType.Restored;
			if (null != FarmChangedEvent)
				FarmChangedEvent(_localFarm, args);
		}

		private static void SPFarm_ObjectDeleted(object sender, SPConfigurationChangeEventArgs e)
		{
			SharePointFarmMonitor.FarmChangedEventArgs args = new SharePointFarmMonitor.FarmChangedEventArgs();
			args.which = FarmChangedEventArgs.ChangeType.Deleted;
			args.objectID = e.ObjectId;
			if (null != FarmChangedEvent)
				FarmChangedEvent(_localFarm, args);
		}

		private static void SPFarm_ObjectCreated(object sender, SPConfigurationChangeEventArgs e)
		{
			SharePointFarmMonitor.FarmChangedEventArgs args = new SharePointFarmMonitor.FarmChangedEventArgs();
			args.which = FarmChangedEventArgs.ChangeType.Created;
			args.objectID = e.ObjectId;
			if (null != FarmChangedEvent)
				FarmChangedEvent(_localFarm, args);

		}

		private static void SPFarm_ObjectChanged(object sender, SPConfigurationChangeEventArgs e)
		{
			// which is not set here, so it keeps the enum default Changed, the first member with
			// value 0.
			SharePointFarmMonitor.FarmChangedEventArgs args = new SharePointFarmMonitor.FarmChangedEventArgs();
			args.objectID = e.ObjectId;
			if (null != FarmChangedEvent)
				FarmChangedEvent(_localFarm, args);
		}

		#endregion

		public SharePointFarmMonitor()
		{
			_farm = SPFarm.Local;
		}

		public SharePointFarmMonitor(string farmURL)
		{
			// new Uri throws on a malformed string; the farm used is whichever farm hosts the web
			// application the URL resolves to.
			SPWebApplication wa = SPWebApplication.Lookup(new Uri(farmURL));
			_farm = wa.Farm;
		}

		/// <summary>
		/// Backs the Servers, Services and Soloutions properties; it can differ from _localFarm
		/// when the URL constructor is used.
		/// </summary>
		protected readonly SPFarm _farm;

		/// <summary>
		/// Read once when the type is initialised and used as the sender for every FarmChanged
		/// raise, whichever instance exists.
		/// </summary>
		protected static readonly SPFarm _localFarm = SPFarm.Local;

		public class FarmChangedEventArgs: EventArgs
		{
			public enum ChangeType
			{
				Changed, Created, Deleted, Restored
			}

			public ChangeType which;
			public object objectID;

			public FarmChangedEventArgs()
			{ }
		}

		public delegate void FarmChangedEventHandler(object sender, FarmChangedEventArgs e);

		/// <summary>
		/// Stays null while there are no subscribers, which is why each handler checks it before
		/// invoking.
		/// </summary>
		private static FarmChangedEventHandler FarmChangedEvent;

		public static event FarmChangedEventHandler FarmChanged
		{
			// On a static accessor, Synchronized locks on the type, so concurrent add and remove
			// calls cannot lose a delegate combine.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				FarmChangedEvent += value;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				FarmChangedEvent -= value;
			}

		}

		public SPServerCollection Servers
		{
			get
			{
				return _farm.Servers;
			}
		}

		public SPServiceCollection Services
		{
			get
			{
				return _farm.Services;
			}
		}

		public SPSolutionCollection Soloutions
		{
			get
			{
				return _farm.Solutions;
			}
		}

		/// <summary>
		/// Each call attaches another set of handlers, so every change is forwarded once per call
		/// made.
		/// </summary>
		public static void InitWatchersForLocalFarm()
		{
			SPFarm.ObjectChanged	+=
				new SPConfigurationChangeEventHandler(SPFarm_ObjectChanged);
			SPFarm.ObjectCreated	+=
				new SPConfigurationChangeEventHandler(SPFarm_ObjectCreated);
			SPFarm.ObjectDeleted	+=
				new SPConfigurationChangeEventHandler(SPFarm_ObjectDeleted);
			SPFarm.ObjectsRestored	+=
				new SPRestoreCompleteEventHandler(SPFarm_ObjectsRestored);
		}

		/// <summary>
		/// Returns a new SPGlobalAdmin on each call; getGlobalConfig and getWebServers both go
		/// through it.
		/// </summary>
		public static SPGlobalAdmin getGlobalAdmin()
		{
			return new SPGlobalAdmin();
		}

		public static SPGlobalConfig getGlobalConfig()
		{
			return getGlobalAdmin().Config;
		}

		public static SPWebServerCollection getWebServers()
		{
			return getGlobalConfig().WebServers;
		}

		public static SPApplicationPool[] getApplicationPools()
		{
			// The array is sized to the pool count so CopyTo from index 0 fills it exactly.
			SPApplicationPool[] res = new SPApplicationPool[getGlobalAdmin().ApplicationPools.Count];
			getGlobalAdmin().ApplicationPools.Values.CopyTo(res, 0);
			return res;
		}
	};
}
