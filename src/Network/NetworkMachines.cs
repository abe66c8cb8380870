using LiveEventLogListener.Network.Win32;
using System.Collections.Generic;

namespace LiveEventLogListener.Network
{
    /// <summary>
    /// provides a wrapper for retrieving and caching enumeration of machines in the netowrk
    /// </summary>
    public sealed class NetworkMachines
    {
        /// <summary>
        /// Each server type is looked up once and cached for the life of the process; later calls
        /// never refresh it. The dictionary has no locking.
        /// </summary>
        private Dictionary<NetApi32.SV_101_TYPES, List<NetApi32.SERVER_INFO_101>> _discoveredMachines = new Dictionary<NetApi32.SV_101_TYPES, List<NetApi32.SERVER_INFO_101>>();

        #region SingleTon Pattern

        NetworkMachines()
        {
        }

        public static NetworkMachines Instance()
        {
            return lazySingletonInstance.Instance;
        }

        /// <summary>
        /// Nested-class holder: the instance is created when this class is first used.
        /// </summary>
        class lazySingletonInstance
        {
            public static volatile NetworkMachines Instance = new NetworkMachines();
        }

        #endregion

        /// <summary>
        /// returns the servers enumeration
        /// </summary>
        /// <param name="type">the type of server enumeration</param>
        /// <returns>a list of server info structures</returns>
        public List<NetApi32.SERVER_INFO_101> GetServerList(NetApi32.SV_101_TYPES type)
        {
            List<NetApi32.SERVER_INFO_101> servers;

            // A failed lookup adds nothing, so the next call tries again. A null result would be
            // cached like any other list.
            if (!_discoveredMachines.ContainsKey(type))
            {
                servers = NetApi32.GetServerList(type);
                _discoveredMachines.Add(type, servers);
            }
            else
            {
                servers = _discoveredMachines[type];
            }

            return servers;
        }
    }
}
