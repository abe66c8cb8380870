namespace LiveEventLogListener.UI.Contols.ListView.XML {

    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Xml;

    /// <summary>
    /// Shows the attributes of one XML node as rows under the Name, Value and Name Space columns.
    /// </summary>
    public class XMLAttributeList : System.Windows.Forms.UserControl {

        private ListBase listBase1;

        public XMLAttributeList() {
            this.listBase1 = new ListBase();
            this.listBase1.Columns.Add("Name", 90);
            this.listBase1.Columns.Add("Value", 150);
            this.listBase1.Columns.Add("Name Space", 90);
            this.Controls.Add(this.listBase1);
        }

        /// <summary>
        /// Maps straight to LabelEdit on the inner list, so only the first column can be edited.
        /// </summary>
        [Category("Behavior"),
        Description("Is are the nodes in the tree Editable by the end user")]
        public bool EditMode {
            get { return this.listBase1.LabelEdit; }
            set { this.listBase1.LabelEdit = value; }
        }

        /// <summary>
        /// Replaces the whole list with the attributes of n; a node that has none leaves it empty.
        /// </summary>
        public void Add(XmlNode n) {
            this.listBase1.BeginUpdate();
            this.listBase1.Items.Clear();

            if (null != n.Attributes) {
                foreach (XmlAttribute attr in n.Attributes) {
                    this.listBase1.Items.Add(new XMLAttributeListViewItem(attr));
                }
            }
            this.listBase1.EndUpdate();
        }
    }
}
