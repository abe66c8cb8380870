/*
 * Lets source code be typed in a box, compiled in the language chosen in the tool strip, and shows
 * the compiler output below it. The combo box holds the names of
 * ScriptCompiler.AvailableLanguages. The click handler parses the chosen name back into the enum
 * and passes the text to ScriptCompiler.CompileScript. It then hands the result to the error list,
 * or null if compiling threw.
 */
using System;
using System.CodeDom.Compiler;
using System.Drawing;
using System.Windows.Forms;
using LiveEventLogListener.Scripting;
using LiveEventLogListener.Scripting.UI;

namespace LiveEventLogListener.UI
{
    /// <summary>
    /// A source box; Compile runs the script compiler on it and lists the errors and warnings.
    /// </summary>
    public class frmCodeGen : Form
    {
        internal readonly TextBox tbSource = new TextBox();
        internal readonly CompilerErrorList compilerErrorList1 = new CompilerErrorList();
        internal readonly ToolStripComboBox cbLanguage = new ToolStripComboBox();
        internal readonly ToolStripButton btnCompile = new ToolStripButton("Compile");
        internal readonly ToolStripLabel lblStatus = new ToolStripLabel();

        public frmCodeGen()
        {
            ToolStrip tools = new ToolStrip();
            this.cbLanguage.DropDownStyle = ComboBoxStyle.DropDownList;
            // The combo holds the enum's names as strings, and the DropDownList style allows only
            // these, so Enum.Parse in the click handler gets one of them.
            this.cbLanguage.Items.AddRange(Enum.GetNames(typeof(ScriptCompiler.AvailableLanguages)));
            this.cbLanguage.SelectedItem = ScriptCompiler.AvailableLanguages.CSharp.ToString();
            this.btnCompile.Click += btnCompile_Click;
            tools.Items.AddRange(new ToolStripItem[] { this.cbLanguage, this.btnCompile, this.lblStatus });

            this.tbSource.Multiline = true;
            this.tbSource.AcceptsTab = true;
            this.tbSource.ScrollBars = ScrollBars.Both;
            this.tbSource.WordWrap = false;
            this.tbSource.Font = new Font(FontFamily.GenericMonospace, 9F);
            this.tbSource.Dock = DockStyle.Fill;
            this.compilerErrorList1.Dock = DockStyle.Fill;

            SplitContainer split = new SplitContainer();
            split.Dock = DockStyle.Fill;
            split.Orientation = Orientation.Horizontal;
            split.Panel1.Controls.Add(this.tbSource);
            split.Panel2.Controls.Add(this.compilerErrorList1);

            this.Controls.Add(split);
            this.Controls.Add(tools);
            this.Text = "Code Gen";
            this.ClientSize = new Size(600, 450);
        }

        private void btnCompile_Click(object sender, EventArgs e)
        {
            ScriptCompiler.AvailableLanguages language = (ScriptCompiler.AvailableLanguages)Enum.Parse(typeof(ScriptCompiler.AvailableLanguages), (string)this.cbLanguage.SelectedItem);
            CompilerResults results = null;
            try
            {
                results = ScriptCompiler.CompileScript(this.tbSource.Text, null, language);
                // HasErrors counts only errors, while Count includes warnings: two errors and one
                // warning show "3 errors and warnings", and warnings alone still show "Compiled".
                this.lblStatus.Text = results.Errors.HasErrors ? results.Errors.Count + " errors and warnings" : "Compiled";
            }
            catch (Exception ex)
            {
                // The language's compiler may be missing on this machine.
                this.lblStatus.Text = ex.Message;
            }
            // This runs whether or not compiling threw; after an exception, results is still null
            // and that null is what the list receives.
            this.compilerErrorList1.Refresh(results);
        }
    }
}
