using System.Windows.Forms;
using System.Xml;
using LiveEventLogListener.UI.Contols.ListView.XML;

namespace LiveEventLogListener.UI
{
    /// <summary>
    /// Lists XML nodes in a tree, each under the "Document" root and expandable.
    /// </summary>
    public class frmNodeList : Form
    {
        private readonly XMLTreeView xmlTreeView1 = new XMLTreeView();

        public frmNodeList()
        {
            this.xmlTreeView1.Dock = DockStyle.Fill;
            this.Controls.Add(this.xmlTreeView1);
            this.Text = "Node List";
            this.ClientSize = new System.Drawing.Size(400, 450);
        }

        public void Add(XmlNodeList nodes)
        {
            this.xmlTreeView1.Add(nodes);
        }
    }
}
