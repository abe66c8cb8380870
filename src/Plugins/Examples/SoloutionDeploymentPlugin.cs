/*
 * Adds a user-chosen .wsp package to a SharePoint farm's solution store when the host hands the
 * plugin a farm object. Invoke reads the context object's type without a null check, so canInvoke,
 * which rejects null, has to pass first. Capabilities builds new nested objects on every read,
 * giving the host the plugin name, version, and the menu text, icon, tooltip and shortcut key.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using LiveEventLogListener.Plugins.Core;

using LiveEventLogListener.Properties;
using Microsoft.SharePoint.Administration;



namespace LiveEventLogListener.Plugins.Examples
{
    class SoloutionDeploymentPlugin : IPlugin
    {
        #region IPlugin Members

        /// <summary>
        /// Shows the about box modally, then disposes it, because closing a form shown with
        /// ShowDialog hides it instead of releasing it.
        /// </summary>
        public void DisplayAbout()
        {
            LiveEventLogListener.UI.AboutBox1 about = new LiveEventLogListener.UI.AboutBox1();

            about.ShowDialog();
            about.Dispose();
        }

        public void Invoke(PluginContext context)
        {
            SPSolution sol;
            SPFarm farm;
            // The match is on the exact runtime type, so an object of a subclass of SPSolution or
            // SPFarm fits neither branch and Invoke does nothing.
            if (context.SharePointObject.GetType() == typeof(Microsoft.SharePoint.Administration.SPSolution))
            {
                sol = context.SharePointObject as SPSolution;
            }
            else if (context.SharePointObject.GetType() == typeof(Microsoft.SharePoint.Administration.SPFarm))
            {
                farm = context.SharePointObject as SPFarm;

                // The dialog is disposed in the finally block even if Add throws, and the
                // exception still leaves Invoke.
                OpenFileDialog fileDialog = new OpenFileDialog();
                try
                {
                    fileDialog.DefaultExt = "wsp";
                    fileDialog.Filter = "Sharepont Solution Files (*.wsp)|*.wsp";
                    fileDialog.Title = "";
                    fileDialog.Multiselect = false;
                    // With CheckFileExists set, the dialog only returns OK for an existing file,
                    // so FileName names a file on disk.
                    fileDialog.CheckFileExists = true;
                    if (fileDialog.ShowDialog() == DialogResult.OK)
                    {
                        string soloutionFile = fileDialog.FileName;

                        // Add receives the local file path.
                        farm.Solutions.Add(soloutionFile);
                    }
                }
                finally
                {
                    if (fileDialog != null)
                        fileDialog.Dispose();
                }
                
            }      
            
        }

        /// <summary>
        /// Reporting All leaves the filtering to canInvoke.
        /// </summary>
        public TypeCollection InvokableTypes
        {
            get
            {
                return TypeCollection.All;
            }
        }

        /// <summary>
        /// Returns true only for a non-null object whose type is exactly SPSolution or SPFarm. For
        /// example, a farm gives true, and any other SharePoint object gives false.
        /// </summary>
        public bool canInvoke(PluginContext context)
        {
            if (null == context.SharePointObject)
            {
                return false;
            }
            if (context.SharePointObject.GetType() == typeof(Microsoft.SharePoint.Administration.SPSolution))
            {
                return true;
            }
            else if (context.SharePointObject.GetType() == typeof(Microsoft.SharePoint.Administration.SPFarm))
            {
                return true;
            }

            return false;
        }

        public IPluginCapabilities Capabilities
        {
            get
            {
                return new SoloutionDeploymentCapabilities();
            }
        }

        /// <summary>
        /// The GUID is a constant, so the plugin keeps the same ID on every run.
        /// </summary>
        public Guid ID
        {
            get
            {
                return new Guid("{561DC61C-91A5-4aaa-B8F7-1AF8209E70DD}");
            }
        }

        /// <summary>
        /// Each property builds a new object on every read, and nothing is cached.
        /// </summary>
        public class SoloutionDeploymentCapabilities : IPluginCapabilities
        {
            #region IPluginCapabilities Members

            public Version Version
            {
                get
                {
                    return new Version(1, 1);
                }
            }

            public string Name
            {
                get
                {
                    return "Soloution Deployment Plugin";
                }
            }

            public IPluginMenuDetails UIElements
            {
                get
                {
                    return new MenuDetails();
                }
            }

            #endregion

            public class MenuDetails : IPluginMenuDetails
            {
                #region IPluginMenuDetails Members

                public System.Drawing.Image Image
                {
                    get
                    {
                        // The menu icon comes from the project's embedded resources.
                        return Resources.application_new;
                    }
                }

                public string ToolTip
                {
                    get
                    {
                        return "Allows for the deployment of soloutions into the farm";
                    }
                }

                public char ShortCutKey
                {
                    get
                    {
                        return 'D';
                        
                    }
                }
                
                public string Text
                {
                    get
                    {
                        return "Soloution Deployment Plugin";
                    }
                }

                #endregion
            }
        }
        #endregion
    }
}
