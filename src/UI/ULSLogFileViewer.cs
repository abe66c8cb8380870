using System;
using System.IO;
using System.Windows.Forms;
using LiveEventLogListener.Listeners.ULSLog;
using LiveEventLogListener.UI.Contols;

namespace LiveEventLogListener.UI
{
    /// <summary>
    /// Opens a ULS log file and lists its entries; the selected entry's properties are shown beside
    /// the list. Lines that are no entry (the column header, malformed lines) are left out.
    /// </summary>
    public class ULSLogFileViewer : Form
    {
        internal readonly ULSLogList ulsLogList1 = new ULSLogList();
        internal readonly PropertyGrid propertyGrid1 = new PropertyGrid();
        internal readonly ToolStripLabel lblStatus = new ToolStripLabel();
        private readonly OpenFileDialog openFileDialog1 = new OpenFileDialog();

        public ULSLogFileViewer()
        {
            ToolStrip tools = new ToolStrip();
            ToolStripButton open = new ToolStripButton("&Open...", LiveEventLogListener.Properties.Resources.browse);
            open.Click += open_Click;
            tools.Items.AddRange(new ToolStripItem[] { open, this.lblStatus });
            this.openFileDialog1.Filter = "ULS Log Files|*.log|All Files|*.*";

            SplitContainer split = new SplitContainer();
            split.Dock = DockStyle.Fill;
            this.ulsLogList1.Dock = DockStyle.Fill;
            this.propertyGrid1.Dock = DockStyle.Fill;
            this.propertyGrid1.ToolbarVisible = false;
            split.Panel1.Controls.Add(this.ulsLogList1);
            split.Panel2.Controls.Add(this.propertyGrid1);
            this.ulsLogList1.OnShowProperties += delegate(object sender, ULSLogList.ShowPropertiesEventArgs e)
            {
                this.propertyGrid1.SelectedObject = e.PropertiesObject;
            };

            this.Controls.Add(split);
            this.Controls.Add(tools);
            this.Text = "ULS Log File Parser";
            this.ClientSize = new System.Drawing.Size(800, 500);
            split.SplitterDistance = 540;
        }

        /// <summary>
        /// Lists the entries of the file, replacing those shown before.
        /// </summary>
        public void Open(string path)
        {
            int count = 0;
            this.ulsLogList1.BeginUpdate();
            this.ulsLogList1.Clear();
            // The file may still be written by the trace service, so it is opened for shared writing.
            using (StreamReader reader = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite), true))
            {
                string line;
                while (null != (line = reader.ReadLine()))
                {
                    ULSLogEntry entry = ULSLogEntry.Parse(line, Environment.MachineName);
                    if (null != entry)
                    {
                        this.ulsLogList1.Add(entry);
                        count++;
                    }
                }
            }
            this.ulsLogList1.EndUpdate();
            this.Text = "ULS Log File Parser - " + path;
            this.lblStatus.Text = count + " entries";
        }

        private void open_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK == this.openFileDialog1.ShowDialog(this))
            {
                Open(this.openFileDialog1.FileName);
            }
        }
    }
}
