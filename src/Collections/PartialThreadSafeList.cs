/*
 * Wraps Add in a private lock, which SynchRoot returns so callers can take the same lock around
 * any other reads or changes of the list.
 */
using System;
using System.Collections.Generic;

namespace LiveEventLogListener.Collections
{
    public class PartialThreadSafeList<T> : List<T>
    {
        private readonly object _lock = new Object();

        public void Add(T item)
        {
            lock (_lock)
            {
                base.Add(item);
            }
        }

        public object SynchRoot
        {
            get { return _lock; }
        }
	}
}
