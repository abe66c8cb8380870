/*
 * Checks two consumers of the farm description file named by the SHAREPOINT_FARM_FILE environment
 * variable: the server list view and the static farm change monitor. Each test writes a temporary
 * farm XML file and points the variable at it. It then drives the code and, in finally, puts the
 * earlier value back and deletes its files, so later tests in the same process see the variable as
 * it was.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LiveEventLogListener.SharePoint;
using LiveEventLogListener.SharePoint.UI.Controls;
using LiveEventLogListener.UI.Contols;
using Microsoft.SharePoint.Administration;
using Xunit;

namespace LiveEventLogListener.Tests
{
    /// <summary>
    /// Tests in one xUnit collection run one after another; both tests here change a process-wide
    /// environment variable and one subscribes to a static event.
    /// </summary>
    [Collection("WinForms")]
    public class FarmFileTests
    {
        [Fact]
        public void ServerListShowsTheServersOfTheFarmFileNamedBySharePointFarmFile()
        {
            string file = Path.GetTempFileName();
            // web01 carries one service instance and app01 none; the web application below adds a
            // site, web, list and two items to the farm.
            File.WriteAllText(file,
                "<Farm Name='Contoso_Config'>" +
                "<Server Name='web01' Address='10.0.0.11' Role='WebFrontEnd'><ServiceInstance Name='w' Service='WSS_Web' /></Server>" +
                "<Server Name='app01' Address='10.0.0.12' Role='Application' />" +
                "<WebService Name='WSS_Web'><WebApplication Name='SharePoint - 80' Url='http://portal/'><Site Url='/'>" +
                "<Web Title='Home'><List Title='Tasks'><Item Name='one' /><Item Name='two' /></List></Web>" +
                "</Site></WebApplication></WebService></Farm>");
            // The previous value may be null; passing null back to SetEnvironmentVariable in
            // finally removes the variable again.
            string before = Environment.GetEnvironmentVariable("SHAREPOINT_FARM_FILE");
            Environment.SetEnvironmentVariable("SHAREPOINT_FARM_FILE", file);
            try
            {
                using (Form f = new Form())
                {
                    SharePointServerListView view = new SharePointServerListView();
                    f.Controls.Add(view);
                    // The view is placed on a shown form before it is filled, as it is in a
                    // window.
                    f.Show();

                    view.InitForLocalFarm();

                    // Single fails the test unless the view holds exactly one ListBase among its
                    // direct child controls.
                    ListBase list = view.Controls.OfType<ListBase>().Single();
                    // Rows are expected in the order the servers appear in the file, web01 before
                    // app01.
                    Assert.Equal(new[] { "web01", "app01" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
                    // Subitems 2, 3 and 8 of the first row are read in that order and compared
                    // with web01's role, its address and "1".
                    Assert.Equal(new[] { "WebFrontEnd", "10.0.0.11", "1" }, new[] { 2, 3, 8 }.Select(c => list.Items[0].SubItems[c].Text));
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("SHAREPOINT_FARM_FILE", before);
                File.Delete(file);
            }
        }

        [Fact]
        public void FarmMonitorReportsTheKindAndObjectOfEachChange()
        {
            // GetTempFileName creates a unique empty file; the package name gets a GUID in "N"
            // form (32 hex digits, no hyphens) so repeated runs do not reuse a path.
            string file = Path.GetTempFileName(), wsp = Path.Combine(Path.GetTempPath(), "monitor-" + Guid.NewGuid().ToString("N") + ".wsp");
            File.WriteAllText(file, "<Farm Name='Monitored'><Server Name='web01' Role='WebFrontEnd' /></Farm>");
            File.WriteAllText(wsp, "wsp");
            string before = Environment.GetEnvironmentVariable("SHAREPOINT_FARM_FILE");
            Environment.SetEnvironmentVariable("SHAREPOINT_FARM_FILE", file);
            List<string> seen = new List<string>();
            // Each notification is flattened to "sender kind objectID", so order and content can
            // be compared as plain strings.
            SharePointFarmMonitor.FarmChangedEventHandler handler = (sender, e) => seen.Add(sender + " " + e.which + " " + e.objectID);
            // FarmChanged is static, so the handler is removed in finally; left attached it would
            // keep recording in later tests.
            SharePointFarmMonitor.FarmChanged += handler;
            try
            {
                // Watchers are set up before either change, so both changes are reported.
                SharePointFarmMonitor.InitWatchersForLocalFarm();
                // The farm file names one server, so Single picks web01.
                SPServer server = SPFarm.Local.Servers.Cast<SPServer>().Single();
                server.Update();
                SPSolution solution = SPFarm.Local.Solutions.Add(wsp);

                // Exactly two notifications are expected in order: the server update as Changed
                // and the solution add as Created, each with the farm name as sender and the
                // object's Id.
                Assert.Equal(new[] { "Monitored Changed " + server.Id, "Monitored Created " + solution.Id }, seen);
            }
            finally
            {
                SharePointFarmMonitor.FarmChanged -= handler;
                Environment.SetEnvironmentVariable("SHAREPOINT_FARM_FILE", before);
                File.Delete(file);
                File.Delete(wsp);
            }
        }
    }
}
