/*
 * Imports a folder chosen from the file system into the root folder of a SharePoint list. Invoke
 * first checks that the context holds an SPList, then asks the user for a folder and passes it,
 * with 4096 and an all-files pattern, to SPListToNTFSPlugin.AddNTFilesToSPFolder. The nested
 * capabilities and menu-detail classes supply the plugin's name, version, icon, tooltip, shortcut
 * and menu text, and a new object is built on every property read.
 */
using System;
using System.Windows.Forms;
using LiveEventLogListener.Plugins.Core;
using LiveEventLogListener.Plugins.SPListToNTFS.UI;
using Microsoft.SharePoint;
using LiveEventLogListener.Plugins.SPListToNTFS;
using System.IO;
using LiveEventLogListener.Properties;

namespace LiveEventLogListener.Plugins
{
    public class NTFSToSPListPlugin : IPlugin
    {
      
        public void DisplayAbout()
        {
            new AboutSPListToNTFS().Show();
        }

        /// <summary>
        /// Does nothing unless the context holds a list; the completion message shows only after an
        /// import, not when the folder dialog is cancelled.
        /// </summary>
        public void Invoke(PluginContext context)
        {
            if (canInvoke(context))
            {
                SPList list;
                // canInvoke has already confirmed that the context object is an SPList, so list is
                // non-null here.
                list = context.SharePointObject as SPList;
                using (FolderBrowserDialog fbd = new FolderBrowserDialog())
                {
                    fbd.Description = "Please select from where you wish to import items from";
                    fbd.ShowNewFolderButton = false;
                    if (DialogResult.OK == fbd.ShowDialog())
                    {
                        DirectoryInfo di = new DirectoryInfo(fbd.SelectedPath);
                        // Files go under the list's root folder, and the "*.*" pattern matches
                        // every file name; the numeric argument passes straight through to the
                        // helper.
                        SPListToNTFSPlugin.AddNTFilesToSPFolder(list.RootFolder, di, 4096, "*.*");
                        MessageBox.Show("Import Completed", "Import", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }

        public TypeCollection InvokableTypes
        {
            // Reports all types, but canInvoke still limits invocation to lists.
            get { return TypeCollection.All; }
        }

        public bool canInvoke(PluginContext context)
        {
            // The as cast yields null for anything that is not an SPList, including a null
            // SharePointObject, so those cases return false.
            return ((context.SharePointObject as SPList) != null);
        }

        public IPluginCapabilities Capabilities
        {
            get { return new SPListToNTFSPluginCapabilities(); }
        }

        public class SPListToNTFSPluginCapabilities : IPluginCapabilities
        {
            public Version Version
            {
                get { return new Version(1,1); }
            }

            public String Name
            {
                get { return "NTFS To SPFolder"; }
            }

            public IPluginMenuDetails UIElements
            {
                get { return new NTFSToSPFolderPluginUIElements(); }
            }
        }

        public class NTFSToSPFolderPluginUIElements : IPluginMenuDetails
        {
            public System.Drawing.Image Image
            {
                get { return Resources.move_f; }
            }

            public string ToolTip
            {
                get { return "Imports NTFS Files and Folders into a SharePoint List"; }
            }

            public char ShortCutKey
            {
                get { return 'i'; }
            }

            public string Text
            {
                get { return "Import From File System"; }
            }
        }

        public Guid ID
        {
            // The identifier is parsed from a constant string on each read, so every call yields
            // an equal Guid.
            get { return new Guid("6142FA96-66FF-4f39-B3D8-225FB6BCE8C7"); }
        }
    }
}
