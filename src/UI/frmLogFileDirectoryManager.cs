/*
 * Asks for a folder path, typed or picked with a folder browser, and on OK hands it to
 * Program.Controller.AddLogFileListener. The handler first checks that the folder exists. Only
 * then does it add the listener and set DialogResult to OK, which closes the dialog when it is
 * shown modally. Cancel closes it through its own DialogResult and CancelButton without touching
 * the controller.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace LiveEventLogListener.UI
{
    /// <summary>
    /// Picks a folder of ULS log files; OK starts watching it through the listener controller.
    /// </summary>
    public class frmLogFileDirectoryManager : Form
    {
        internal readonly TextBox tbPath = new TextBox();
        internal readonly Button btnOK = new Button();
        private readonly FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();

        public frmLogFileDirectoryManager()
        {
            Label label = new Label();
            label.Text = "Log file folder";
            label.AutoSize = true;
            label.Location = new System.Drawing.Point(9, 12);
            this.tbPath.Location = new System.Drawing.Point(9, 32);
            this.tbPath.Width = 300;
            Button browse = new Button();
            browse.Text = "&Browse...";
            browse.Location = new System.Drawing.Point(315, 30);
            browse.Click += delegate
            {
                // Starts the browser at the typed path and copies its choice back only on OK, so
                // cancelling the browser keeps what was typed.
                this.folderBrowserDialog1.SelectedPath = this.tbPath.Text;
                if (DialogResult.OK == this.folderBrowserDialog1.ShowDialog(this))
                {
                    this.tbPath.Text = this.folderBrowserDialog1.SelectedPath;
                }
            };
            this.btnOK.Text = "OK";
            this.btnOK.Location = new System.Drawing.Point(234, 68);
            // OK has no DialogResult of its own. It is set in the handler only after the folder
            // check passes, so pressing Enter or clicking OK on a missing folder keeps the dialog
            // open.
            this.btnOK.Click += btnOK_Click;
            Button cancel = new Button();
            cancel.Text = "Cancel";
            cancel.DialogResult = DialogResult.Cancel;
            cancel.Location = new System.Drawing.Point(315, 68);

            this.Controls.AddRange(new Control[] { label, this.tbPath, browse, this.btnOK, cancel });
            this.AcceptButton = this.btnOK;
            this.CancelButton = cancel;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Text = "Manual Directory Watcher";
            this.ClientSize = new System.Drawing.Size(400, 102);
        }

        /// <summary>
        /// Watches the folder and closes with OK; a folder that does not exist is reported and the
        /// dialog stays open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!Directory.Exists(this.tbPath.Text))
            {
                MessageBox.Show(this, "The folder does not exist", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Program.Controller.AddLogFileListener(this.tbPath.Text);
            // This is reached only after the listener was added; setting DialogResult here closes
            // a modally shown dialog.
            this.DialogResult = DialogResult.OK;
        }
    }
}
