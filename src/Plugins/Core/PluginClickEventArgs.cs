/*
 * Event arguments carrying the plugin a click refers to, fixed at construction; PluginEventHandler
 * is the delegate type for such events.
 */
using System;

namespace LiveEventLogListener.Plugins.Core
{
    public delegate void PluginEventHandler(object sender, PluginClickEventArgs e);

    public class PluginClickEventArgs : EventArgs
    {
        private readonly IPlugin _plugin;

        public PluginClickEventArgs(IPlugin plugin)
        {
            _plugin = plugin;
        }

        public IPlugin Plugin
        {
            get { return _plugin; }
        }
    }
}
