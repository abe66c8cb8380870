/*
 * Runs stsadm commands typed into the command-line box and shows their output in the help box.
 * Pressing Enter runs the command. When the box raises its timeout event, help is fetched for the
 * text, but only if the text changed since the last fetch. Each help fetch also parses the help
 * text into one labelled input per dash-prefixed token and places them in the arguments panel.
 * Both paths strip the "stsadm -o" prefix, hand the rest to the command runner and dispose the
 * runner when done.
 */
using System;
using System.Windows.Forms;
using LiveEventLogListener.SharePoint.STSADM;
using LiveEventLogListener.UI.Contols;

namespace LiveEventLogListener.UI
{
    public partial class frmSTSADMHelper : Form
    {
        public class STSADMCommandLineArgumentControlCollection : FlowLayoutPanel
        {

        }

        public class STSADMCommandLineArgumentControl : Control
        {
            /// <summary>
            /// Fixed at construction; the same string is also shown as the caption text.
            /// </summary>
            private readonly string _ArgumentName;
            private System.Windows.Forms.Label caption = new System.Windows.Forms.Label();
            private System.Windows.Forms.TextBox tbValue = new System.Windows.Forms.TextBox();
            private System.Windows.Forms.FlowLayoutPanel panel = new System.Windows.Forms.FlowLayoutPanel();
            private ToolTip toolTip1 = new ToolTip();

            public STSADMCommandLineArgumentControl(string ArgumentName)
            {
                _ArgumentName = ArgumentName;
                caption.AutoSize = true;
                tbValue.Dock = DockStyle.Fill;
                caption.Text = ArgumentName;
                panel.Controls.Add(caption);
                panel.Controls.Add(tbValue);
               
                Controls.Add(panel);
                // A plain Control has no size of its own; without one the argument never shows.
                Size = panel.PreferredSize;
                Refresh();
                panel.Refresh();
                panel.Dock = DockStyle.Top;
            }

            public string ArgumentName
            {
                get { return _ArgumentName; }
            }

            /// <summary>
            /// Reads the value box's text on each call, so it reflects whatever the user has typed
            /// so far.
            /// </summary>
            public string ArgumentValue
            {
                get { return tbValue.Text; }
            }

            /// <summary>
            /// Write-only: puts the same tip on both the caption and the value box.
            /// </summary>
            public string ToolTip
            {
                set
                {
                    toolTip1.SetToolTip(caption, value);
                    toolTip1.SetToolTip(tbValue, value);
                }
            }
        }

        public frmSTSADMHelper()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Holds the text at the last help fetch. It starts null, so the first timeout always
        /// fetches, even when the box is empty.
        /// </summary>
        string _previousText;

        private void textBoxEx1_EnterPressed(object sender, KeyEventArgs e)
        {
            executeCommand();
        }

        private void textBoxEx1_TimoutElapsed(object sender, EventArgs e)
        {
            if (_previousText != tbCommandLine.Text)
            {
                _previousText = tbCommandLine.Text;
                getHelpForCommand();
            }
        }

        private void STSADM_ProcessExeted(object sender, STSADMCommandRunner.ProcessExetedEventArgs e)
        {
            // Raised on a thread-pool thread: the text box is set on the window's own thread.
            BeginInvoke(new MethodInvoker(delegate { tbHelpDetails.Text = e.Data.Output; }));
        }

        private void executeCommand()
        {
            // Replace with null removes each occurrence: "stsadm -o addsolution -filename a.wsp"
            // becomes " addsolution -filename a.wsp", with the leading space kept.
            string cmdTxt = tbCommandLine.Text.Replace("stsadm -o", null);
            LiveEventLogListener.SharePoint.STSADM.STSADMCommandRunner cmd = LiveEventLogListener.SharePoint.STSADM.STSADMCommandRunner.ExecuteCommand(cmdTxt);
            // Attached before ExecuteProcess, so the handler is in place while the process runs;
            // it writes the output to the help box again.
            cmd.ProcessExited += new STSADMCommandRunner.ProcessExitedHandler(STSADM_ProcessExeted);
            
            // When the runner cannot start, the help box shows the message joined to the runner's
            // command line instead of any output.
            if (cmd.CanStart)
            {
                try
                {
                    cmd.ExecuteProcess(true);
                    tbHelpDetails.Text = cmd.Result.Output;
                }
                catch (Exception ex)
                {
                    // A caught failure is logged and shown in a message box, and the help box
                    // keeps its earlier text; the runner is still disposed below.
                    Program.ApplicationLog.WriteEntry(ex);
                    MessageBox.Show(ex.ToString(), "Exception", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                tbHelpDetails.Text = "could not start process" + cmd.CommandLine;
            }
            cmd.Dispose();
        }

        private void getHelpForCommand()
        {
            string cmdTxt = tbCommandLine.Text.Replace("stsadm -o", null);
            // Same prefix removal as executeCommand, but the runner is built for help and no exit
            // handler is attached.
            LiveEventLogListener.SharePoint.STSADM.STSADMCommandRunner cmd = LiveEventLogListener.SharePoint.STSADM.STSADMCommandRunner.GetHelpForCommand(cmdTxt);
            if (cmd.CanStart)
            {
                try
                {
                    cmd.ExecuteProcess(true);
                    tbHelpDetails.Text = cmd.Result.Output;
                    // Each fetch replaces the earlier command's panel with a new one.
                    while (0 != flowLayoutPanel1.Controls.Count)
                    {
                        // Disposing a control also removes it from its parent, so Count falls on
                        // each pass.
                        flowLayoutPanel1.Controls[0].Dispose();
                    }
                    // The arguments are parsed from the help text just written to the box.
                    flowLayoutPanel1.Controls.Add(buildControlForHelpString(tbHelpDetails.Text));
                }
                catch (Exception ex)
                {
                    Program.ApplicationLog.WriteEntry(ex);
                    MessageBox.Show(ex.ToString(), "Exception", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                tbHelpDetails.Text = "could not start process" + cmd.CommandLine;
            }
            cmd.Dispose();
        }

        private FlowLayoutPanel buildControlForHelpString(string helpString)
        {
            FlowLayoutPanel panel = new FlowLayoutPanel();
            // Sized to its arguments, as each argument control is; the arguments area scrolls to them.
            panel.AutoSize = true;

            // Splits on spaces, tabs and line breaks and drops empty pieces. For example, "stsadm
            // -o addsolution -filename <filename>" gives five tokens; "-o" and "-filename" start
            // with a dash and become controls.
            string[] SplitArgs = helpString.Split(new char[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string arg in SplitArgs)
            {
                // Every dash token gets its own control, so a repeated flag appears twice; help
                // text with no dash tokens yields an empty panel.
                if (arg.StartsWith("-"))
                {
                    STSADMCommandLineArgumentControl control = new STSADMCommandLineArgumentControl(arg);
                    panel.Controls.Add(control);
                }
            }
            return panel;
        }




    }
}
