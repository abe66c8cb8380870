/*
 * A user control that lists one XML node's contents in a details-view list with Name, Value and
 * Name Space columns. Add replaces whatever was shown. It writes two gray summary rows first, then
 * one XMLElementListViewItem per element child. EditMode passes straight through to the list's
 * label editing.
 */
namespace LiveEventLogListener.UI.Contols.ListView.XML {

    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Xml;

    public class XMLElementList : System.Windows.Forms.UserControl {

        private ListBase listBase1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public XMLElementList() {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.listBase1 = new ListBase();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // listBase1
            // 
            this.listBase1.AllowColumnReorder = true;
            this.listBase1.AutoScroll = false;
            this.listBase1.AutoSortAndGroup = true;
            this.listBase1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.listBase1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBase1.FullRowSelect = true;
            this.listBase1.GridLines = true;
            this.listBase1.Location = new System.Drawing.Point(0, 0);
            this.listBase1.Name = "listBase1";
            this.listBase1.ShowItemToolTips = true;
            this.listBase1.Size = new System.Drawing.Size(375, 281);
            this.listBase1.TabIndex = 1;
            this.listBase1.UseCompatibleStateImageBehavior = false;
            this.listBase1.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Name";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Value";
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Name Space";
            // 
            // XMLElementList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listBase1);
            this.Name = "XMLElementList";
            this.Size = new System.Drawing.Size(375, 281);
            this.ResumeLayout(false);

        }
        #endregion

        #region Read/Write Properties

        /// <summary>
        /// Maps to the list's LabelEdit, which lets the user edit an item's first-column text in
        /// place.
        /// </summary>
        [Category("Behavior"),
        Description("Is are the nodes in the tree Editable by the end user")]
        public bool EditMode {
            get { return this.listBase1.LabelEdit; }
            set { this.listBase1.LabelEdit = value; }
        }
        #endregion

        #region Add ListViewItems to XMLElementList

        /// <summary>
        /// Each call clears the list first, so it shows one node at a time. n must not be null. The
        /// BeginUpdate and EndUpdate pair holds off repainting while rows are added.
        /// </summary>
        public void Add(XmlNode n) {
            this.listBase1.BeginUpdate();
            this.listBase1.Items.Clear();

            // Attributes is null for nodes that are not elements, such as a document or text node.
            // For those nodes the list is left empty.
            if (null != n.Attributes) {

                ListViewItem lvi = new ListViewItem("Attribute Count");
                lvi.SubItems.Add(n.Attributes.Count.ToString());
                lvi.ForeColor = Color.Gray;
                this.listBase1.Items.Add(lvi);

                lvi = new ListViewItem("Element Count");
                // This counts all child nodes, text and comments included, so it can exceed the
                // element rows below. For <a>hi<b/></a> it shows 2, with one element row.
                lvi.SubItems.Add(n.ChildNodes.Count.ToString());
                lvi.ForeColor = Color.Gray;
                this.listBase1.Items.Add(lvi);

                // Only the element children of n get a row; text, comments and CDATA are
                // passed over.
                foreach (XmlElement element in n.SelectNodes("*")) {
                    XMLElementListViewItem xmllvi = new XMLElementListViewItem(element);
                    this.listBase1.Items.Add(xmllvi);
                }
            }
            this.listBase1.EndUpdate();
        }
        #endregion

    }
}
