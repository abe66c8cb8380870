/*
 * Runs the WMI layer and the WinForms query windows against the test machine. The tests drive the
 * query form through its controls and open results as MDI children. They check which columns
 * SelectQueryEngine keeps, that its row values are strings, and the XML it writes. They also check
 * the exception raised for a machine that cannot be reached.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Management;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using LiveEventLogListener.UI;
using LiveEventLogListener.WMI;
using LiveEventLogListener.WMI.Exceptions;
using Xunit;

namespace LiveEventLogListener.Tests
{
    /// <summary>
    /// Tests in one xUnit collection run one after another, so these forms are never driven in
    /// parallel.
    /// </summary>
    [Collection("WinForms")]
    public class WmiTests
    {
        /// <summary>
        /// Searches the whole control tree by name. Single throws when no control or more than one
        /// matches, so a renamed control fails here rather than as a null later.
        /// </summary>
        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        [Fact]
        public void QueryBoxShowsThisMachinesDisksAndReportsAMalformedQuery()
        {
            using (frmWQLQuery form = new frmWQLQuery())
            {
                form.Show();
                TextBox query = Find<TextBox>(form, "tbQuery");
                DataGridView grid = Find<DataGridView>(form, "dgvResults");
                ToolStripItem status = Find<StatusStrip>(form, "statusStrip1").Items["lblStatus"];
                // The query box's autocomplete list must already offer WMI class names before any
                // query runs.
                Assert.Contains("Win32_LogicalDisk", query.AutoCompleteCustomSource.Cast<string>());

                query.Text = "select * from Win32_LogicalDisk";
                // PerformClick runs the Click handler synchronously, so the grid is filled before
                // the assertion reads it.
                Find<Button>(form, "btnRun").PerformClick();
                Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => "/".Equals(r.Cells["DeviceID"].Value));

                // Writing "form" for "from" makes the WQL invalid. The click must then empty the
                // grid and report the error in the status label rather than throw.
                query.Text = "select * form Win32_LogicalDisk";
                Find<Button>(form, "btnRun").PerformClick();
                Assert.Equal(0, grid.Rows.Count);
                Assert.Contains("Invalid query", status.Text);
            }
        }

        [Fact]
        public void ServerInfoResultsOpenInsideTheMdiParentUnderTheirTitle()
        {
            WMIMachine machine = new WMIMachine(Environment.MachineName);
            using (WQLQueryMDIParent parent = new WQLQueryMDIParent())
            {
                parent.Show();
                frmWQLQuery child = new frmWQLQuery();
                child.MdiParent = parent;
                // Because MdiParent is set first, the results window opens inside the parent, and
                // the title passed in becomes its Text.
                child.ShowQueryResults(machine.GetCurrentTime(), machine.Name + " Current Time");

                Assert.Same(child, parent.MdiChildren.Single());
                Assert.True(child.Visible);
                Assert.Equal(machine.Name + " Current Time", child.Text);
                Assert.Equal(DateTime.Now.Year.ToString(), Find<DataGridView>(child, "dgvResults").Rows[0].Cells["Year"].Value);
            }
        }

        [Fact]
        public void SelectAllLeavesOutManagedSystemElementColumnsAndReadsLiveRows()
        {
            DataTable processes = SelectQueryEngine.ExecuteQuery("select * from Win32_Process", new WMIMachine("."));

            Assert.Contains("ProcessId", processes.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            // Name comes from CIM_ManagedSystemElement and must be dropped even under select *. No
            // Machine Name column may be added either.
            Assert.DoesNotContain("Name", processes.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.DoesNotContain("Machine Name", processes.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            // The test's own process must be listed, which proves the rows are read live.
            // ProcessId is compared as a string because the engine stores values as text.
            Assert.Contains(processes.Rows.Cast<DataRow>(), r => (string)r["ProcessId"] == Process.GetCurrentProcess().Id.ToString());
        }

        [Fact]
        public void ANamedManagedSystemElementColumnIsLeftOutToo()
        {
            WMIMachine machine = new WMIMachine("localhost");

            DataTable disks = SelectQueryEngine.ExecuteQuery("select Name, FreeSpace from Win32_LogicalDisk", machine);

            // Name is dropped even when the select list asks for it, so FreeSpace is the only
            // column left.
            Assert.Equal(new[] { "FreeSpace" }, disks.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
        }

        [Fact]
        public void AnUnreachableMachineFailsWithItsName()
        {
            WMIMachine machine = new WMIMachine("unreachable-server");

            // The failure must surface as a SelectQueryException that names the machine and keeps
            // the COMException as its InnerException.
            SelectQueryException e = Assert.Throws<SelectQueryException>(() => machine.GetLogicalDisk());

            Assert.False(machine.IsLocal);
            Assert.Contains("unreachable-server", e.Message);
            Assert.IsType<COMException>(e.InnerException);
        }

        [Fact]
        public void WriteToWritesAnEmptyAddForANullValue()
        {
            // Both spellings are saved so the finally block can restore them for other tests.
            string proxy = Environment.GetEnvironmentVariable("http_proxy"), proxyUpper = Environment.GetEnvironmentVariable("HTTP_PROXY");
            StringBuilder xml = new StringBuilder();
            try
            {
                // Without a proxy Win32_Proxy's ProxyServer is null.
                Environment.SetEnvironmentVariable("http_proxy", null);
                Environment.SetEnvironmentVariable("HTTP_PROXY", null);
                using (XmlWriter writer = XmlWriter.Create(xml))
                {
                    SelectQueryEngine.WriteTo(new ManagementObjectSearcher(new SelectQuery("select ProxyServer, ServerName from Win32_Proxy")), writer);
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("http_proxy", proxy);
                Environment.SetEnvironmentVariable("HTTP_PROXY", proxyUpper);
            }
            XmlDocument d = new XmlDocument();
            d.LoadXml(xml.ToString());

            // A null ProxyServer is still written, as an add element with empty text.
            Assert.Equal("", d.SelectSingleNode("/Results/Result/add[@name='ProxyServer']").InnerText);
            Assert.Equal(Environment.MachineName, d.SelectSingleNode("/Results/Result/add[@name='ServerName']").InnerText);
        }
    }
}
