/*
 * Shows text in a read-only, unwrapped monospace box that scrolls both ways. Source reads and sets
 * the box's text directly, so a caller can fill it before or after showing the window.
 */
using System.Drawing;
using System.Windows.Forms;

namespace LiveEventLogListener.UI
{
    /// <summary>
    /// Shows the source of an XML document as text.
    /// </summary>
    public class frmExplorerDialogue : Form
    {
        private readonly TextBox textBox1 = new TextBox();

        public frmExplorerDialogue()
        {
            this.textBox1.Multiline = true;
            this.textBox1.ReadOnly = true;
            this.textBox1.ScrollBars = ScrollBars.Both;
            this.textBox1.WordWrap = false;
            this.textBox1.Font = new Font(FontFamily.GenericMonospace, 9F);
            this.textBox1.Dock = DockStyle.Fill;
            this.Controls.Add(this.textBox1);
            this.Text = "XML Source";
            // Puts the caret at the start with nothing selected once the window is shown and the
            // box has taken focus.
            this.Shown += delegate { this.textBox1.Select(0, 0); };
            this.ClientSize = new Size(600, 450);
        }

        public string Source
        {
            get { return this.textBox1.Text; }
            set { this.textBox1.Text = value; }
        }
    }
}
