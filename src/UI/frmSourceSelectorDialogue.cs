using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

namespace LiveEventLogListener.UI
{
    /// <summary>
    /// Lists the event logs of a machine (this machine by default) with check boxes; OK returns
    /// with the checked ones in CheckedEventLogs.
    /// </summary>
    public class frmSourceSelectorDialogue : Form
    {
        internal readonly TextBox tbMachine = new TextBox();
        internal readonly CheckedListBox clbLogs = new CheckedListBox();

        public frmSourceSelectorDialogue()
        {
            FlowLayoutPanel top = new FlowLayoutPanel();
            top.Dock = DockStyle.Top;
            top.Height = 30;
            Label label = new Label();
            label.Text = "Machine";
            label.AutoSize = true;
            label.Anchor = AnchorStyles.Left;
            this.tbMachine.Text = ".";
            Button list = new Button();
            list.Text = "&List";
            list.Click += delegate { ListEventLogs(); };
            top.Controls.AddRange(new Control[] { label, this.tbMachine, list });

            this.clbLogs.Dock = DockStyle.Fill;
            this.clbLogs.CheckOnClick = true;
            this.clbLogs.DisplayMember = "LogDisplayName";

            Button ok = new Button();
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            Button cancel = new Button();
            cancel.Text = "Cancel";
            cancel.DialogResult = DialogResult.Cancel;
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.FlowDirection = FlowDirection.RightToLeft;
            buttons.Dock = DockStyle.Bottom;
            buttons.Height = 32;
            buttons.Controls.AddRange(new Control[] { cancel, ok });

            this.Controls.Add(this.clbLogs);
            this.Controls.Add(top);
            this.Controls.Add(buttons);
            this.AcceptButton = ok;
            this.CancelButton = cancel;
            this.Text = "Event Logs";
            this.ClientSize = new System.Drawing.Size(320, 300);
            this.Load += delegate { ListEventLogs(); };
        }

        /// <summary>
        /// The event logs checked in the list.
        /// </summary>
        public EventLog[] CheckedEventLogs
        {
            get { return this.clbLogs.CheckedItems.Cast<EventLog>().ToArray(); }
        }

        /// <summary>
        /// Lists the event logs of the machine named in the box; a machine that can't be read is
        /// reported and the list left empty.
        /// </summary>
        internal void ListEventLogs()
        {
            this.clbLogs.Items.Clear();
            try
            {
                this.clbLogs.Items.AddRange(EventLog.GetEventLogs(this.tbMachine.Text));
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
