using System;
using System.Data;
using System.Windows.Forms;
using LiveEventLogListener.WMI;
using LiveEventLogListener.WMI.Exceptions;

namespace LiveEventLogListener.UI
{
    /// <summary>
    /// Runs the typed WQL query against this machine and shows the rows in a grid; the query box
    /// completes WMI class names.
    /// </summary>
    public partial class frmWQLQuery : Form
    {
        private readonly WMIMachine _machine = new WMIMachine(".");

        public frmWQLQuery()
        {
            InitializeComponent();
            tbQuery.AutoCompleteCustomSource = WMIAutoCompleteSource.CreateInstance();
        }

        /// <summary>
        /// Shows the given results under the given title, and shows the window.
        /// </summary>
        public void ShowQueryResults(DataTable results, string title)
        {
            Text = title;
            dgvResults.DataSource = results;
            lblStatus.Text = results.Rows.Count + " rows";
            Show();
        }

        private void runQuery()
        {
            try
            {
                DataTable results = SelectQueryEngine.ExecuteQuery(tbQuery.Text, _machine);
                dgvResults.DataSource = results;
                lblStatus.Text = results.Rows.Count + " rows";
            }
            catch (SelectQueryException ex)
            {
                dgvResults.DataSource = null;
                lblStatus.Text = ex.Message + ": " + ex.InnerException.Message;
            }
        }

        private void btnRun_Click(object sender, EventArgs e)
        {
            runQuery();
        }
    }
}
