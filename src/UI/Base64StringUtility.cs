/*
 * Converts between text and Base64: encoding takes the upper box's text as bytes of the chosen
 * character encoding and writes their Base64 to the lower box, and decoding parses the lower box
 * and hands the bytes back to the upper box. The combo box pushes its encoding into the text box
 * whenever the selection changes. The status label is cleared after each successful conversion and
 * explains a failed decode.
 */
using System;
using System.Text;
using System.Windows.Forms;
using LiveEventLogListener.UI.Contols;

namespace LiveEventLogListener.UI
{
    /// <summary>
    /// Converts the text in the upper box to Base64 in the lower box, and back, through the bytes
    /// of the chosen encoding.
    /// </summary>
    public class Base64StringUtility : Form
    {
        internal readonly TextBoxWithEncoding tbText = new TextBoxWithEncoding();
        internal readonly TextBox tbBase64 = new TextBox();
        internal readonly ToolStripButton btnEncode = new ToolStripButton("To Base64");
        internal readonly ToolStripButton btnDecode = new ToolStripButton("From Base64");
        internal readonly ToolStripComboBox cbEncoding = new ToolStripComboBox();
        internal readonly ToolStripStatusLabel lblStatus = new ToolStripStatusLabel();

        public Base64StringUtility()
        {
            ToolStrip tools = new ToolStrip();
            this.cbEncoding.DropDownStyle = ComboBoxStyle.DropDownList;
            // These strings go straight to Encoding.GetEncoding, so each must be a name it
            // accepts.
            this.cbEncoding.Items.AddRange(new object[] { "utf-8", "utf-16", "us-ascii", "iso-8859-1" });
            this.cbEncoding.SelectedIndex = 0;
            this.cbEncoding.Size = new System.Drawing.Size(90, 25);
            // Set directly because the SelectedIndexChanged handler is attached after
            // SelectedIndex = 0, so that first selection raised no event; UTF-8 matches the first
            // entry.
            this.tbText.Encoding = Encoding.UTF8;
            this.cbEncoding.SelectedIndexChanged += delegate { this.tbText.Encoding = Encoding.GetEncoding((string)this.cbEncoding.SelectedItem); };
            this.btnEncode.Click += btnEncode_Click;
            this.btnDecode.Click += btnDecode_Click;
            tools.Items.AddRange(new ToolStripItem[] { this.btnEncode, this.btnDecode, new ToolStripSeparator(), new ToolStripLabel("Encoding"), this.cbEncoding });
            StatusStrip status = new StatusStrip();
            status.Items.Add(this.lblStatus);

            SplitContainer split = new SplitContainer();
            split.Dock = DockStyle.Fill;
            split.Orientation = Orientation.Horizontal;
            foreach (TextBox box in new TextBox[] { this.tbText, this.tbBase64 })
            {
                box.Multiline = true;
                box.ScrollBars = ScrollBars.Vertical;
                box.Dock = DockStyle.Fill;
            }
            split.Panel1.Controls.Add(this.tbText);
            split.Panel2.Controls.Add(this.tbBase64);

            // The Fill split is added first so the tool strip and status strip dock to their edges
            // before it, and the split takes only the space between them.
            this.Controls.Add(split);
            this.Controls.Add(tools);
            this.Controls.Add(status);
            this.Text = "String Converter";
            this.ClientSize = new System.Drawing.Size(500, 350);
        }

        private void btnEncode_Click(object sender, EventArgs e)
        {
            // For example, "Hi" in utf-8 is the bytes 0x48 0x69, which become "SGk=".
            this.tbBase64.Text = Convert.ToBase64String(this.tbText.GetCurrentTextAsByte());
            this.lblStatus.Text = "";
        }

        /// <summary>
        /// Input that is not Base64 leaves the text as it is and says so.
        /// </summary>
        private void btnDecode_Click(object sender, EventArgs e)
        {
            try
            {
                // FromBase64String throws before SetText runs, for instance on "SGk" whose length
                // is not a multiple of four, so the upper box keeps its text.
                this.tbText.SetText(Convert.FromBase64String(this.tbBase64.Text));
                this.lblStatus.Text = "";
            }
            catch (FormatException)
            {
                this.lblStatus.Text = "Not a valid Base64 string";
            }
        }
    }
}
