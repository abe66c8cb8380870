/*
 * Shows the text passed to the constructor in an editable monospace box that keeps long lines
 * unwrapped and scrolls both ways.
 */
using System.Drawing;
using System.Windows.Forms;

namespace LiveEventLogListener.UI
{
    /// <summary>
    /// Shows a text in an editable box.
    /// </summary>
    public class frmTextEditor : Form
    {
        private readonly TextBox textBox1 = new TextBox();

        public frmTextEditor(string data)
        {
            this.textBox1.Multiline = true;
            this.textBox1.ScrollBars = ScrollBars.Both;
            this.textBox1.WordWrap = false;
            this.textBox1.Font = new Font(FontFamily.GenericMonospace, 9F);
            this.textBox1.Dock = DockStyle.Fill;
            this.textBox1.Text = data;
            this.Controls.Add(this.textBox1);
            this.Text = "Text Editor";
            // Once the window is shown, puts the caret at the start of the text with nothing
            // selected.
            this.Shown += delegate { this.textBox1.Select(0, 0); };
            this.ClientSize = new Size(600, 450);
        }
    }
}
