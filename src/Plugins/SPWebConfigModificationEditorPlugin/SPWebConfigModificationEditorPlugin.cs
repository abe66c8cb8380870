/*
 * Lets a user remove an SPWebConfigModification shown in a SharePoint server tree view. Invoke
 * takes the modification from the plugin context and removes it from the collection held by the
 * selected node's parent. It then saves the owning web application, if there is one, and the
 * nearest web service, and reapplies the web.config modifications. canInvoke accepts only objects
 * whose exact type is SPWebConfigModification. Capabilities supplies the name, version and menu
 * details used to present the plugin.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using LiveEventLogListener.Plugins.Core;
using Microsoft.SharePoint.Administration;
using LiveEventLogListener.SharePoint.UI.Controls.TreeView;
using LiveEventLogListener.UI;
using LiveEventLogListener.Properties;

namespace LiveEventLogListener.Plugins.SPWebConfigModificationEditorPlugin
{
    class SPWebConfigModificationEditorPlugin:IPlugin
    {
        /// <summary>
        /// Returns the shared TypeCollection.All instance, which IsAllTypes recognises by reference
        /// identity rather than by contents.
        /// </summary>
        public TypeCollection InvokableTypes
        {
            get
            {
                return TypeCollection.All;
            }
        }

        public class SPWebConfigModificationEditorCapabilities : IPluginCapabilities
        {
            public Version Version
            {
                get 
                {
                    return new Version(1,1);
                }
            }
            public string Name
            {
                get 
                {
                    return "SPWebConfig Modification Plugin";
                }
            }

            public IPluginMenuDetails UIElements
            {
                get 
                {
                    return new MenuDetails();
                }
            }

            public class MenuDetails : IPluginMenuDetails
            {
                public Image Image
                {
                    get 
                    {
                        return Resources.bookmark_new;
                    }
                }
                public string ToolTip
                {
                    get 
                    {
                        return "Alows editing of SPWebConfigModifcation objects";
                    }
                }
                public char ShortCutKey
                {
                    get 
                    {
                        return 'E';
                    }
                }
                public string Text
                {
                    get 
                    {
                        return "SPWebConfig Modifications";
                    }
                }
            }
        }

        /// <summary>
        /// Opens a new About box without blocking (Show, not ShowDialog) on every call.
        /// </summary>
        public void DisplayAbout()
        {
            AboutBox1 ab=new AboutBox1();
            ab.Show();
        }

        /// <summary>
        /// Does nothing unless the sender is a SharePointServerTreeView and the context yields a
        /// modification.
        /// </summary>
        public void Invoke(PluginContext context)
        {
            SharePointServerTreeView view = context.Sender as SharePointServerTreeView;
            if(null == view)
            {
                return;
            }
            SPWebConfigModification mod = context.GetSharePointObject<SPWebConfigModification>();
            if(null != mod)
            {
                // Precondition: the selected node's immediate parent must hold the
                // Collection<SPWebConfigModification> that contains this modification, since the
                // removal acts on that collection.
                System.Collections.ObjectModel.Collection<SPWebConfigModification> cMods = view.SelectedNode.ParentNode.GetSelectedObject<System.Collections.ObjectModel.Collection<SPWebConfigModification>>();
                cMods.Remove(mod);
                // Update persists the removal on the web application that owns the collection, if
                // any, and on the nearest web service before ApplyWebConfigModifications rewrites
                // the web.config files, so the removed entry is left out of what gets applied.
                SPWebApplication app = view.SelectedNode.FindNearestParent<SPWebApplication>();
                if(null != app)
                {
                    app.Update();
                }
                SPWebService svc = view.SelectedNode.FindNearestParent<SPWebService>();
                svc.Update();
                svc.ApplyWebConfigModifications();
            }else
            {
                //do nothing.
            }
        }

        public bool canInvoke(PluginContext context)
        {
            // Compares exact runtime types, so a subclass of SPWebConfigModification is refused; a
            // null object also returns false.
            if (null != context.SharePointObject && context.SharePointObject.GetType() == typeof(SPWebConfigModification))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Each read builds a new capabilities object, so two reads never return the same instance.
        /// </summary>
        public IPluginCapabilities Capabilities
        {
            get
            {
                return new SPWebConfigModificationEditorCapabilities();
            }
        }

        /// <summary>
        /// Parsed from a fixed GUID literal, so every read yields an equal value identifying this
        /// plugin.
        /// </summary>
        public Guid ID
        {
            get{return new Guid("{22A44DE3-2A02-49dd-A3EF-D2A043AED922}");}
        }
    }
}
