using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LiveEventLogListener.SharePoint.UI.Controls;
using LiveEventLogListener.UI.Contols;
using Xunit;

namespace LiveEventLogListener.Tests
{
    [Collection("WinForms")]
    public class FarmFileTests
    {
        [Fact]
        public void ServerListShowsTheServersOfTheFarmFileNamedBySharePointFarmFile()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file,
                "<Farm Name='Contoso_Config'>" +
                "<Server Name='web01' Address='10.0.0.11' Role='WebFrontEnd'><ServiceInstance Name='w' Service='WSS_Web' /></Server>" +
                "<Server Name='app01' Address='10.0.0.12' Role='Application' />" +
                "<WebService Name='WSS_Web'><WebApplication Name='SharePoint - 80' Url='http://portal/'><Site Url='/'>" +
                "<Web Title='Home'><List Title='Tasks'><Item Name='one' /><Item Name='two' /></List></Web>" +
                "</Site></WebApplication></WebService></Farm>");
            string before = Environment.GetEnvironmentVariable("SHAREPOINT_FARM_FILE");
            Environment.SetEnvironmentVariable("SHAREPOINT_FARM_FILE", file);
            try
            {
                using (Form f = new Form())
                {
                    SharePointServerListView view = new SharePointServerListView();
                    f.Controls.Add(view);
                    f.Show();

                    view.InitForLocalFarm();

                    ListBase list = view.Controls.OfType<ListBase>().Single();
                    Assert.Equal(new[] { "web01", "app01" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
                    Assert.Equal(new[] { "WebFrontEnd", "10.0.0.11", "1" }, new[] { 2, 3, 8 }.Select(c => list.Items[0].SubItems[c].Text));
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("SHAREPOINT_FARM_FILE", before);
                File.Delete(file);
            }
        }
    }
}
