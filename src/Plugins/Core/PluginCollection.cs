/*
 * Stores plugins in a hashtable keyed by the string form of each plugin's ID, so adding a plugin
 * whose ID is already present replaces the earlier entry.
 */
namespace LiveEventLogListener.Plugins.Core
{
    using System;
    using System.Collections.Generic;
    using System.Collections;

    /// <summary>
    /// Some collection of plugins.
    /// </summary>
    public class PluginCollection : Hashtable
    {

        #region Public Methods

        public void Add(IPlugin p)
        {
            // Hashtable.Add throws on a duplicate key, so the old entry is removed before the new
            // one is added.
            if (Contains(p))
                base.Remove(p.ID.ToString());

            base.Add(p.ID.ToString(), p);
        }

        public bool Contains(IPlugin p)
        {
            return base.Contains(p.ID.ToString());
        }

        public bool Contains(string GUID)
        {
            return (null != FindByID(GUID));
        }

        public IPlugin FindByID(string GUID)
        {
            if (base.Contains(GUID))
                return (this[GUID] as IPlugin);
            else
                return null;
        }
        #endregion
    }
}
