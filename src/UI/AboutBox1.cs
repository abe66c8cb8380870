using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace LiveEventLogListener.UI
{
    /// <summary>
    /// Shows the product, version, copyright, company and description from the assembly's
    /// attributes.
    /// </summary>
    public class AboutBox1 : Form
    {
        public AboutBox1()
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            TableLayoutPanel table = new TableLayoutPanel();
            table.Dock = DockStyle.Fill;
            table.Padding = new Padding(9);
            table.ColumnCount = 2;
            // The first column is fixed at 140 pixels for the logo, and the second takes all
            // remaining width.
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 140F));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));

            PictureBox logo = new PictureBox();
            logo.Image = LiveEventLogListener.Properties.Resources.about;
            logo.SizeMode = PictureBoxSizeMode.Zoom;
            logo.Dock = DockStyle.Fill;
            table.Controls.Add(logo, 0, 0);
            // Six rows are spanned: the four text rows, the description and the button row, so the
            // logo runs the full height.
            table.SetRowSpan(logo, 6);

            // Product is read once because it fills the first row and also the window title.
            string product = Attribute<AssemblyProductAttribute>(assembly, a => a.Product);
            foreach (string line in new string[] {
                product,
                "Version " + assembly.GetName().Version,
                Attribute<AssemblyCopyrightAttribute>(assembly, a => a.Copyright),
                Attribute<AssemblyCompanyAttribute>(assembly, a => a.Company) })
            {
                Label label = new Label();
                label.Text = line;
                label.Dock = DockStyle.Fill;
                // RowCount++ uses the old count as the row index and then grows it, so the four
                // lines land in rows 0 to 3; each RowStyle is added in the same pass, so styles
                // stay in step with rows.
                table.Controls.Add(label, 1, table.RowCount++);
                table.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
            }

            TextBox description = new TextBox();
            description.Multiline = true;
            description.ReadOnly = true;
            description.TabStop = false;
            description.ScrollBars = ScrollBars.Both;
            description.Dock = DockStyle.Fill;
            description.Text = Attribute<AssemblyDescriptionAttribute>(assembly, a => a.Description);
            table.Controls.Add(description, 1, table.RowCount++);
            // The 100 percent row takes whatever height the fixed 24 and 32 pixel rows leave over.
            table.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));

            Button ok = new Button();
            ok.Text = "&OK";
            ok.DialogResult = DialogResult.OK;
            // Anchored right only, the button keeps its own size at the right of its cell instead
            // of stretching.
            ok.Anchor = AnchorStyles.Right;
            table.Controls.Add(ok, 1, table.RowCount++);
            table.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));

            this.Controls.Add(table);
            this.AcceptButton = ok;
            // With OK as CancelButton, Escape clicks it too, so the dialog closes with
            // DialogResult.OK either way.
            this.CancelButton = ok;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "About " + product;
            this.ClientSize = new Size(435, 283);
        }

        /// <summary>
        /// Reads only the first attribute of type T declared on the assembly itself; none gives an
        /// empty string instead of an exception.
        /// </summary>
        private static string Attribute<T>(Assembly assembly, Func<T, string> value) where T : Attribute
        {
            object[] attributes = assembly.GetCustomAttributes(typeof(T), false);
            return attributes.Length == 0 ? "" : value((T)attributes[0]);
        }
    }
}
