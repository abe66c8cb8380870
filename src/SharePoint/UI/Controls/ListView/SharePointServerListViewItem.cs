using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using Microsoft.SharePoint.Administration;

namespace LiveEventLogListener.SharePoint.UI.Controls.ListView
{
    /// <summary>
    /// Represents a single SharePoint server in a list view.
    /// </summary>
    internal class SharePointServerListViewItem
        : SPListViewItemBase
    {
        private readonly SPServer _server;
        public SharePointServerListViewItem(SPServer server)
            :base()
        {
            _server = server;
            p_Init();
        }

        private void p_Init()
        {
            Text = _server.Name;
            SubItems.Add(_server.DisplayName);
            SubItems.Add(_server.Role.ToString());
            SubItems.Add(_server.Address);
            SubItems.Add(_server.Id.ToString());
            SubItems.Add(_server.NeedsUpgrade.ToString());
            SubItems.Add(_server.Status.ToString());
            SubItems.Add(_server.Version.ToString());
            SubItems.Add(_server.ServiceInstances.Count.ToString());
            SubItems.Add(_server.Properties.Count.ToString());
            Name = _server.Name;
            Tag = _server;
            ImageIndex = SharePointServerListView.getImageIndex(_server);
            Checked = !(_server.Role == SPServerRole.Invalid);
            ToolTipText = BuildServerInfoString();
            if (0 == string.Compare(Environment.MachineName, _server.Name, StringComparison.OrdinalIgnoreCase))
            {
                BackColor = System.Drawing.Color.LightSkyBlue;
            }
            
        }

        public static void AddPropertiesToStringBuilder(IEnumerator e, StringBuilder sb)
        {
            while (e.MoveNext())
            {
                System.Collections.DictionaryEntry de = (System.Collections.DictionaryEntry)e.Current;
                object value = de.Value;
                if (null != value)
                {
                    if(value is IDictionary)
                    {
                        AddPropertiesToStringBuilder((value as IDictionary).GetEnumerator(), sb);
                    }
                    else { sb.AppendFormat("\t{0}:\t{1}\n", de.Key, value); }
                }
            }
        }

        public string  BuildServerInfoString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("Server: {0}\n", _server.Name);
            sb.AppendLine("Services:");
            #region IDisposable Support
#if !VS_13_2008
            using (var serviceInstEnum = _server.ServiceInstances.GetEnumerator())
#else
            var serviceInstEnum = _server.ServiceInstances.GetEnumerator();
			try
#endif
            {
                while (serviceInstEnum.MoveNext())
                {
                    SPServiceInstance serviceInst = serviceInstEnum.Current;
                    sb.AppendFormat(
                        "\tService '{0}': \t '{1}'; \t '{2}'\n",
                        serviceInst.DisplayName,
                        serviceInst.Status,
                        serviceInst.Description
                        );
                    sb.AppendLine("Properties:");
                    AddPropertiesToStringBuilder(serviceInst.Properties.GetEnumerator(), sb);
                }
            }
#if VS_13_2008
            finally
            {
                if (serviceInstEnum != null) serviceInstEnum.Dispose();
            }
			#endif
            #endregion
            sb.AppendLine("Properties:");
            AddPropertiesToStringBuilder(_server.Properties.GetEnumerator(), sb);
            return sb.ToString();
        }

        public SPServer Server
        {
            get { return _server; }
        }
    }
}
