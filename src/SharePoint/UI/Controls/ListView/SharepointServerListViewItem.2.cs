using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Microsoft.SharePoint.Administration;

namespace LiveEventLogListener.Sharepoint.UI.Controls.ListView
{
    internal class SharepointServerListViewItem : SPListViewItemBase
    {
        #region ctor

        public SharepointServerListViewItem(SPServer server)
            : base()
        {
            _server = server;
            p_Init();
        }

        private void p_Init()
        {
            ListViewItem self = this;

            self.Text = _server.Name;
            // Sub-item order must match the column order of the list view, or values land under
            // the wrong headers.
            self.SubItems.Add(_server.DisplayName);
            self.SubItems.Add(_server.Role.ToString());
            self.SubItems.Add(_server.Address);
            self.SubItems.Add(_server.Id.ToString());
            self.SubItems.Add(_server.NeedsUpgrade.ToString());
            self.SubItems.Add(_server.Status.ToString());
            self.SubItems.Add(_server.Version.ToString());
            self.SubItems.Add(_server.ServiceInstances.Count.ToString());
            self.SubItems.Add(_server.Properties.Count.ToString());

            self.Name = _server.Name;
            self.Tag = _server;
            self.ImageIndex = SharepointServerListView.getImageIndex(_server);
            // A row is checked exactly when the server's role is anything other than Invalid.
            self.Checked = (SPServerRole.Invalid != this._server.Role);
            self.ToolTipText = BuildServerInfoString();

            // Highlights the local machine. The compare ignores case, so names that differ only in
            // case still match.
            if (0 ==string.Compare(Environment.MachineName, _server.Name, StringComparison.OrdinalIgnoreCase))
            {
                BackColor = Color.LightSkyBlue;
            }
        }
        #endregion ctor

        /// <summary>
        /// Expects an enumerator over DictionaryEntry items, as a Hashtable gives; any other item
        /// type fails the cast with InvalidCastException. Entries with a null value are skipped.
        /// Each other entry becomes one line, for example "\tkey:\tvalue\n".
        /// </summary>
        public static void AddPropertiesToStringBuilder(IEnumerator e, StringBuilder sb)
        {
            while (e.MoveNext())
            {
                    DictionaryEntry de = (DictionaryEntry)e.Current;
                    object o = de.Value;
                    if (null != o)
                    {
                        if (typeof(IEnumerable) == o)
                        {
                            AddPropertiesToStringBuilder((o as IEnumerable).GetEnumerator(), sb);
                        }
                        else
                        {
                            sb.AppendFormat("\t{0}:\t{1}\n", de.Key, de.Value);
                        }
                    }
            }
        }

        #region Info Text
        /// <summary>
        /// Tooltip text: the server name, then each service with its own properties, then the
        /// server's properties. The "Properties:" header is printed for every service, even one
        /// with no properties.
        /// </summary>
        public string BuildServerInfoString()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendFormat("Server: {0}\n", _server.Name);

            sb.AppendLine("Services:");
            foreach (SPServiceInstance si in _server.ServiceInstances)
            {
                sb.AppendFormat("\tService '{0}': \t '{1}'; \t '{2}'\n", si.DisplayName, si.Status, si.Description);
                sb.AppendLine("Properties:");
                AddPropertiesToStringBuilder(si.Properties.GetEnumerator(), sb);
            }

            sb.AppendLine("Properties:");
            AddPropertiesToStringBuilder(_server.Properties.GetEnumerator(), sb);

            return sb.ToString();
        }

        #endregion Info Text

        #region properties

        public SPServer Server
        {
            get { return _server; }
        }

        #endregion properties

        #region private members
        readonly SPServer _server;
        #endregion private members
    }
}
