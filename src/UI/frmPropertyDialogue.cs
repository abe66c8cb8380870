using System.Windows.Forms;

namespace LiveEventLogListener.UI
{
    /// <summary>
    /// Shows an object in a property grid, where its settings can be changed, with OK and Cancel.
    /// </summary>
    public class frmPropertyDialogue : Form
    {
        private readonly PropertyGrid propertyGrid1 = new PropertyGrid();

        public frmPropertyDialogue()
        {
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
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            this.propertyGrid1.Dock = DockStyle.Fill;
            this.Controls.Add(this.propertyGrid1);
            this.Controls.Add(buttons);
            this.AcceptButton = ok;
            this.CancelButton = cancel;
            this.Text = "Properties";
            this.ClientSize = new System.Drawing.Size(400, 450);
        }

        /// <summary>
        /// The object shown; the grid changes it in place.
        /// </summary>
        public object selectedObject
        {
            get { return this.propertyGrid1.SelectedObject; }
            set { this.propertyGrid1.SelectedObject = value; }
        }
    }
}
