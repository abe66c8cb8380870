/*
 * A list of WQL event listeners that, when disposed, disposes each listener it holds, in list
 * order.
 */
using System;
using System.Collections.Generic;
using LiveEventLogListener.Listeners;

namespace LiveEventLogListener.Listeners.WQL
{
    public class WQLEventListenerCollection:List<WQLEventListenerBase>,IDisposable
    {
        public void Dispose()
        {
            foreach(IDisposable d in this)
			{
                d.Dispose();
			}
        }
    }
}
