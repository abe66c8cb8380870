using System;
using System.IO;
using System.Reflection;
using LiveEventLogListener.Plugins.Core.Exceptions;

namespace LiveEventLogListener.Plugins.Core
{
    /// <summary>
    /// Holds the available plugins. The plugins built into the program are registered the first
    /// time the factory is used; Reload adds those of the assemblies in a folder.
    /// </summary>
    public static class PluginFactory
    {
        private static readonly PluginCollection _plugins = new PluginCollection();

        static PluginFactory()
        {
            Load(typeof(PluginFactory).Assembly);
        }

        public static PluginCollection AvailablePlugins
        {
            get { return _plugins; }
        }

        /// <summary>
        /// Loads the plugins of every assembly in folder whose name matches pattern; files that
        /// are no .NET assembly, or can't be loaded, are skipped, and so are types that can't.
        /// </summary>
        public static void Reload(string folder, string pattern)
        {
            foreach (string file in Directory.GetFiles(folder, pattern))
            {
                try
                {
                    Load(Assembly.LoadFrom(file));
                }
                catch (BadImageFormatException)
                {
                }
                catch (FileLoadException)
                {
                }
            }
        }

        private static void Load(Assembly assembly)
        {
            Type[] types;
            try
            {
                types = assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                types = e.Types;
            }
            foreach (Type t in types)
            {
                if (null != t && typeof(IPlugin).IsAssignableFrom(t) && !t.IsAbstract && !t.IsInterface && null != t.GetConstructor(Type.EmptyTypes))
                {
                    _plugins.Add((IPlugin)Activator.CreateInstance(t));
                }
            }
        }

        public static void Invoke(string id, PluginContext context)
        {
            IPlugin plugin = _plugins.FindByID(id);
            if (null == plugin)
                throw new PluginNotFoundException("No plugin is loaded with the ID " + id);
            plugin.Invoke(context);
        }
    }
}
