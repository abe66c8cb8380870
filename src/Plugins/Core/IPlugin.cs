using System;

namespace LiveEventLogListener.Plugins.Core
{
    /// <summary>
    /// A plugin offered on the explorer tree's plugin menu and toolbar.
    /// </summary>
    public interface IPlugin
    {
        Guid ID { get; }
        IPluginCapabilities Capabilities { get; }
        TypeCollection InvokableTypes { get; }
        void DisplayAbout();
        void Invoke(PluginContext context);
        bool canInvoke(PluginContext context);
    }

    public interface IPluginCapabilities
    {
        Version Version { get; }
        string Name { get; }
        IPluginMenuDetails UIElements { get; }
    }

    /// <summary>
    /// What the menu item and toolbar button of a plugin show.
    /// </summary>
    public interface IPluginMenuDetails
    {
        System.Drawing.Image Image { get; }
        string ToolTip { get; }
        char ShortCutKey { get; }
        string Text { get; }
    }
}
