using System;
using System.Windows.Forms;
using System.Xml;
using LiveEventLogListener.UI.Contols.ListView.XML;

namespace LiveEventLogListener.UI
{
    /// <summary>
    /// Hosts the XML document viewer: a document is handed in, or opened from a file with File >
    /// Open, or pasted through the tree's context menu.
    /// </summary>
    public class frmXMLDocumentViewer : Form
    {
        private readonly XMLDocumentViewer xmlDocumentViewer1 = new XMLDocumentViewer();
        private readonly OpenFileDialog openFileDialog1 = new OpenFileDialog();

        public frmXMLDocumentViewer()
        {
            MenuStrip menu = new MenuStrip();
            ToolStripMenuItem file = new ToolStripMenuItem("&File");
            file.DropDownItems.Add("&Open...", null, open_Click);
            menu.Items.Add(file);
            this.openFileDialog1.Filter = "XML Files|*.xml|All Files|*.*";
            this.xmlDocumentViewer1.Dock = DockStyle.Fill;
            this.Controls.Add(this.xmlDocumentViewer1);
            this.Controls.Add(menu);
            this.MainMenuStrip = menu;
            this.Text = "XML Document Viewer";
            this.ClientSize = new System.Drawing.Size(700, 450);
        }

        /// <summary>
        /// Gets or sets the document; setting it draws the tree from it.
        /// </summary>
        public XmlDocument Document
        {
            get { return this.xmlDocumentViewer1.Document; }
            set
            {
                this.xmlDocumentViewer1.Document = value;
                if (null != value)
                {
                    this.xmlDocumentViewer1.Refresh();
                }
            }
        }

        public void DrawFromNode(XmlNode node)
        {
            this.xmlDocumentViewer1.DrawFromNode(node);
        }

        /// <summary>
        /// Loads the file into a new document; a file that is not XML is reported and the shown
        /// document stays.
        /// </summary>
        public void Open(string path)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            try
            {
                doc.Load(path);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            this.Document = doc;
            this.Text = "XML Document Viewer - " + path;
        }

        private void open_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK == this.openFileDialog1.ShowDialog(this))
            {
                Open(this.openFileDialog1.FileName);
            }
        }
    }
}
