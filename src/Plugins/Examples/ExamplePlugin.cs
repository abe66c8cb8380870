/*
 * A sample plugin that accepts every type and, when invoked, shows a message box and then, if the
 * sender is a SharePointServerTreeView, counts the SPServer nodes in that tree and shows the
 * count. Its capabilities and menu details are nested classes that return fixed values for name,
 * version, image, tooltip, shortcut key and text. Each read of Capabilities, UIElements or ID
 * builds a new object.
 */
namespace LiveEventLogListener.Plugins.Examples
{
    using System;
    using LiveEventLogListener.Plugins.Core;
    using System.Windows.Forms;
    using LiveEventLogListener.SharePoint.UI.Controls.TreeView;
    using Microsoft.SharePoint.Administration;
    using System.Drawing;

    class ExamplePlugin : IPlugin
    {
        #region IPlugin Members

        public TypeCollection InvokableTypes
        {
            get { return TypeCollection.All; }
        }

        public void DisplayAbout()
        {
            LiveEventLogListener.UI.AboutBox1 about = new LiveEventLogListener.UI.AboutBox1();
            // Show opens the box without blocking, so DisplayAbout returns while the box is still
            // open.
            about.Show();
        }

        public void Invoke(PluginContext context)
        {
            // Very silly thing to do, but it's a good proof of concept...
            MessageBox.Show("Example Plugin Invoked", "Example Plugin");
            // The as cast yields null for any other sender, so the count step is skipped and
            // nothing throws.
            SharePointServerTreeView container = (context.Sender as SharePointServerTreeView);
            if (null != container)
            {
                GenericSPTreeNodeCollection<SPServer> nodes = container.FindAllNodes<SPServer>();
                MessageBox.Show(nodes.Count + " Server Nodes in the treeview", "Example Plugin");
            }
        }

        /// <summary>
        /// Always true, so this plugin can be invoked in every context.
        /// </summary>
        public bool canInvoke(PluginContext context)
        {
            return true;
        }



        public IPluginCapabilities Capabilities
        {
            get { return new ExampleCapabilities(); }
        }



        /// <summary>
        /// The GUID is fixed, so every instance has the same ID and PluginCollection holds only one
        /// of them at a time.
        /// </summary>
        public Guid ID
        {
            // Uniquely identify this plugin.
            get { return new Guid("{13844F1C-736D-48dd-824F-9C18131FCB39}"); }
        }
        #endregion

        public class ExampleCapabilities : IPluginCapabilities
        {

            #region IPluginCapabilities Members

            public Version Version
            {
                get { return new Version(1, 1); }
            }

            public string Name
            {
                get { return "Example Plugin"; }
            }

            public IPluginMenuDetails UIElements
            {
                get { return new MenuDetails(); }
            }

            #endregion

            public class MenuDetails : IPluginMenuDetails
            {
                #region IPluginMenuDetails Members

                public Image Image
                {
                    get { return Properties.Resources.bookmark_new; }
                }

                public string ToolTip
                {
                    get { return "Can earn you money whilst you sleep!"; }
                }

                public char ShortCutKey
                {
                    get { return 'E'; }
                }

                public string Text
                {
                    get { return "Example Plugin"; }
                }

                #endregion
            }
        }
    }

}
