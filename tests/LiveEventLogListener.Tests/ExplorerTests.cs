/*
 * Drives the SharePoint explorer form, its tree of nodes that load children on expand, the server
 * list, the tool strip and the discovery wizard against the farm of the stub SharePoint classes.
 * Private controls and menu items are fetched by field name through reflection, and commands run
 * through PerformClick, as a user's click would. Open expands one matching child after another to
 * walk down the tree, because a node's real children exist only once it has been expanded or
 * shown. Forms that a command opens are found in Application.OpenForms and disposed in finally, so
 * later tests can find theirs with Single.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using LiveEventLogListener.SharePoint.UI;
using LiveEventLogListener.SharePoint.UI.Controls;
using LiveEventLogListener.SharePoint.UI.Controls.ListView;
using LiveEventLogListener.SharePoint.UI.Controls.TreeView;
using LiveEventLogListener.UI;
using Microsoft.SharePoint;
using Microsoft.SharePoint.Administration;
using Xunit;

namespace LiveEventLogListener.Tests
{
    /// <summary>
    /// The farm explorer, its tree and the server list, on the farm file shipped in stubs/.
    /// </summary>
    [Collection("WinForms")]
    public class ExplorerTests
    {
        /// <summary>
        /// Runs once before the class is first used. When SHAREPOINT_FARM_FILE is unset, it climbs
        /// from the test output folder one parent at a time until a folder holds stubs/farm.xml,
        /// then names that file in the variable for this process; a preset value is kept. If no
        /// ancestor has the file, d turns null past the root and the constructor throws, failing
        /// every test of the class.
        /// </summary>
        static ExplorerTests()
        {
            if (null == Environment.GetEnvironmentVariable("SHAREPOINT_FARM_FILE"))
            {
                DirectoryInfo d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                while (!File.Exists(Path.Combine(d.FullName, "stubs", "farm.xml")))
                    d = d.Parent;
                Environment.SetEnvironmentVariable("SHAREPOINT_FARM_FILE", Path.Combine(d.FullName, "stubs", "farm.xml"));
            }
        }

        /// <summary>
        /// Reads a non-public instance field by name. GetField does not see private fields declared
        /// in a base class of owner's runtime type; a wrong name gives null and GetValue then
        /// throws, and a field of another type fails the cast.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private static SharePointServerTreeView Tree(frmSharePointExplorer f)
        {
            // The explorer form keeps its tree control in a field named tree.
            return Field<SharePointServerTreeView>(f, "tree");
        }

        private static System.Windows.Forms.TreeView Inner(SharePointServerTreeView t)
        {
            // That tree control wraps a WinForms TreeView, also in a field named tree.
            return Field<System.Windows.Forms.TreeView>(t, "tree");
        }

        /// <summary>Expands the first child of n that is a T, as the user's click on its glyph does.</summary>
        private static T Open<T>(TreeNode n) where T : TreeNode
        {
            // First throws when n has no child of type T yet, so n itself has to have been
            // expanded first.
            T child = n.Nodes.OfType<T>().First();
            child.Expand();
            return child;
        }

        [Fact]
        public void FarmExplorerExpandsServersToListItemsAndShowsTheSelectedObject()
        {
            using (frmSharePointExplorer f = new frmSharePointExplorer())
            {
                // InitForLocalFarm roots the tree at a node whose children are the local farm's
                // servers, expected by name in the farm's order.
                f.InitForLocalFarm();
                f.Show();
                System.Windows.Forms.TreeView tv = Inner(Tree(f));

                TreeNode servers = tv.Nodes[0];
                servers.Expand();
                Assert.Equal(SPFarm.Local.Servers.Select(s => s.Name), servers.Nodes.Cast<TreeNode>().Select(n => n.Text));

                SPServerNode server = Open<SPServerNode>(servers);
                // A server's service instances collection is expected to hold one child per
                // service instance once expanded.
                SPServiceInstancesCollectionNode instances = Open<SPServiceInstancesCollectionNode>(server);
                Assert.Equal(server.Server.ServiceInstances.Count, instances.Nodes.Count);

                // From the server the walk goes down through farm, web services, web application,
                // site, web and list to the list's items, each level appearing only after its
                // parent is expanded.
                SPFarmTreeNode farm = Open<SPFarmTreeNode>(server);
                SPWebServiceNode webService = Open<SPWebServiceNode>(Open<SPWebServiceCollectionNode>(farm));
                SPWebApplicationNode webApp = Open<SPWebApplicationNode>(Open<SPWebApplicationCollectionNode>(webService));
                SPSiteNode site = Open<SPSiteNode>(Open<SPSiteCollectionNode>(webApp));
                SPWebNode web = Open<SPWebNode>(Open<SPWebCollectionNode>(site));
                SPListNode list = Open<SPListNode>(Open<SPListCollectionNode>(web));
                SPListItemCollectionNode items = Open<SPListItemCollectionNode>(list);

                SPList l = list.SharePointObject;
                // Item nodes are named after the list items, in the list's order.
                Assert.Equal(l.Items.Cast<SPListItem>().Select(i => i.Name), items.Nodes.Cast<TreeNode>().Select(n => n.Text));

                // Selecting an item node puts its object in propertyGrid1; Assert.Same needs the
                // node and the list to hand out one and the same SPListItem instance.
                tv.SelectedNode = items.Nodes[0];
                Assert.Same(l.Items.Cast<SPListItem>().First(), Field<PropertyGrid>(f, "propertyGrid1").SelectedObject);
            }
        }

        [Fact]
        public void LocalFarmExplorerShowsTheFarmWithItsServersServicesWebServicesAndSolutions()
        {
            using (frmSharePointExplorer f = new frmSharePointExplorer())
            {
                // Setting SelectedObject roots the tree at that single object.
                f.SelectedObject = SPFarm.Local;
                f.Show();
                System.Windows.Forms.TreeView tv = Inner(Tree(f));

                SPFarmTreeNode farm = Assert.IsType<SPFarmTreeNode>(tv.Nodes.Cast<TreeNode>().Single());
                farm.Expand();
                // The farm node's four children are expected in this order: servers, services, web
                // services and solutions, with counts matching the farm's.
                Assert.Equal(SPFarm.Local.Servers.Count, ((SPServersCollectionNode)farm.Nodes[0]).Servers.Count);
                Assert.IsType<SPServicesCollectionNode>(farm.Nodes[1]);
                Assert.IsType<SPWebServiceCollectionNode>(farm.Nodes[2]);
                Assert.Equal(SPFarm.Local.Solutions.Count, ((SPSoloutionCollectionNode)farm.Nodes[3]).Soloutions.Count);

                // Selecting the farm node shows the farm object itself in the property grid.
                tv.SelectedNode = farm;
                Assert.Same(SPFarm.Local, Field<PropertyGrid>(f, "propertyGrid1").SelectedObject);
            }
        }

        [Fact]
        public void CopyXmlPutsTheSelectedNodeAndItsLoadedChildrenOnTheClipboard()
        {
            using (frmSharePointExplorer f = new frmSharePointExplorer())
            {
                SPServer server = SPFarm.Local.Servers.First();
                // Rooted at one server; its node is expanded so its children exist, but the farm
                // node below it is not.
                f.SelectedObject = server;
                f.Show();
                SharePointServerTreeView tree = Tree(f);
                TreeNode node = Inner(tree).Nodes[0];
                node.Expand();
                Inner(tree).SelectedNode = node;

                // tsm_copyXmlToClipbord copies the selected node as XML: the element is named
                // after the wrapped object's type and has a Text attribute equal to the server's
                // name.
                Field<ToolStripMenuItem>(tree, "tsm_copyXmlToClipbord").PerformClick();

                XmlDocument d = new XmlDocument();
                d.LoadXml(Clipboard.GetText());
                Assert.Equal("SPServer", d.DocumentElement.Name);
                Assert.Equal(server.Name, d.DocumentElement.GetAttribute("Text"));
                // The children are written, but not the placeholders of the children not yet expanded.
                Assert.Equal(node.Nodes.Count, d.DocumentElement.ChildNodes.Count);
                Assert.Equal("SPFarm", d.SelectSingleNode("/SPServer/SPFarm").Name);
                // The farm node, never expanded, comes out as an empty SPFarm element.
                Assert.Empty(d.SelectNodes("/SPServer/SPFarm/*"));
            }
        }

        [Fact]
        public void RefreshRebuildsTheChildrenOfTheSelectedNode()
        {
            using (frmSharePointExplorer f = new frmSharePointExplorer())
            {
                f.InitForLocalFarm();
                f.Show();
                SharePointServerTreeView tree = Tree(f);
                TreeNode servers = Inner(tree).Nodes[0];
                servers.Expand();
                Inner(tree).SelectedNode = servers;
                // The loaded server nodes are removed by hand so only tsm_Refresh can bring them
                // back.
                servers.Nodes.Clear();

                Field<ToolStripMenuItem>(tree, "tsm_Refresh").PerformClick();

                // Refresh must add one SPServerNode per farm server again, even though the node
                // had already been expanded once.
                Assert.Equal(SPFarm.Local.Servers.Count, servers.Nodes.OfType<SPServerNode>().Count());
            }
        }

        [Fact]
        public void ViewInNewTreeviewOpensAnExplorerRootedAtTheSelectedObject()
        {
            using (frmSharePointExplorer f = new frmSharePointExplorer())
            {
                f.SelectedObject = SPFarm.Local;
                f.Show();
                SharePointServerTreeView tree = Tree(f);
                SPFarmTreeNode farm = (SPFarmTreeNode)Inner(tree).Nodes[0];
                farm.Expand();
                // Drills down from the farm to its first web application and selects it.
                SPWebApplicationNode webApp = Open<SPWebApplicationNode>(Open<SPWebApplicationCollectionNode>(Open<SPWebServiceNode>(Open<SPWebServiceCollectionNode>(farm))));
                Inner(tree).SelectedNode = webApp;

                // ts_ViewInNewWindow is expected to open a second explorer form rooted at the
                // selected object.
                Field<ToolStripMenuItem>(tree, "ts_ViewInNewWindow").PerformClick();

                // Single fails if any other explorer is still open, which is why each test
                // disposes the forms it opens.
                frmSharePointExplorer opened = Application.OpenForms.OfType<frmSharePointExplorer>().Single(x => x != f);
                try
                {
                    // The new tree has one root node wrapping the same web application object, not
                    // a copy, and its children load on expand like any other node.
                    SPWebApplicationNode root = Assert.IsType<SPWebApplicationNode>(Inner(Tree(opened)).Nodes.Cast<TreeNode>().Single());
                    Assert.Same(webApp.SharePointObject, root.SharePointObject);
                    root.Expand();
                    Assert.NotEmpty(root.Nodes.OfType<SPSiteCollectionNode>());
                }
                finally
                {
                    // The new form is not covered by the using block, so it is disposed here even
                    // when an assert fails.
                    opened.Dispose();
                }
            }
        }

        [Fact]
        public void DiscoveryWizardListsTheFarmsServersAndChecksThoseWithARole()
        {
            using (SharePointDiscoveryWizard w = new SharePointDiscoveryWizard())
            {
                // The wizard is expected to check exactly the servers whose Role is not Invalid,
                // in farm order.
                Assert.Equal(SPFarm.Local.Servers.Where(s => SPServerRole.Invalid != s.Role).Select(s => s.Name),
                             w.CheckedServers.Select(s => s.Name));
            }
        }

        [Fact]
        public void ServerListSelectMenuChecksAllNoneAndByRole()
        {
            using (SharePointServerListView list = new SharePointServerListView())
            {
                list.InitForLocalFarm();

                // noneToolStripMenuItem unchecks every server.
                Field<ToolStripMenuItem>(list, "noneToolStripMenuItem").PerformClick();
                Assert.Empty(list.CheckedServers);

                // Inverting an all-unchecked list checks them all.
                Field<ToolStripMenuItem>(list, "invertToolStripMenuItem").PerformClick();
                Assert.Equal(SPFarm.Local.Servers.Count, list.CheckedServers.Count);

                // Choosing web front ends after that leaves only servers with Role WebFrontEnd
                // checked, so it unchecks the rest rather than adding to the current checks.
                Field<ToolStripMenuItem>(list, "webFrontEndToolStripMenuItem").PerformClick();
                Assert.Equal(SPFarm.Local.Servers.Where(s => SPServerRole.WebFrontEnd == s.Role).Select(s => s.Name),
                             list.CheckedServers.Select(s => s.Name));
            }
        }

        [Fact]
        public void ServerListOpensOneExplorerPerSelectedServerInOneParent()
        {
            using (Form host = new Form())
            {
                SharePointServerListView list = new SharePointServerListView();
                host.Controls.Add(list);
                list.InitForLocalFarm();
                host.Show();
                ListView lv = Field<ListView>(list, "listView1");
                // Every row of the inner listView1 is selected, one per server.
                foreach (ListViewItem item in lv.Items)
                    item.Selected = true;

                // The command is expected to open one MDI parent holding one explorer per selected
                // server, titled with the server's name, in farm order, each rooted at an
                // SPServerNode.
                Field<ToolStripMenuItem>(list, "viewInSharePointTreeExplorerToolStripMenuItem").PerformClick();

                frmSharePointExplorerMDIParent parent = Application.OpenForms.OfType<frmSharePointExplorerMDIParent>().Single();
                try
                {
                    Assert.Equal(SPFarm.Local.Servers.Select(s => s.Name), parent.MdiChildren.Select(c => c.Text));
                    Assert.All(parent.MdiChildren, c => Assert.IsType<SPServerNode>(Inner(Tree((frmSharePointExplorer)c)).Nodes[0]));
                }
                finally
                {
                    // The parent is not owned by host, so it is disposed here even when an assert
                    // fails.
                    parent.Dispose();
                }
            }
        }

        [Fact]
        public void NodesLoadTheirChildrenOnceOnFirstExpandAndRefreshRebuildsThem()
        {
            // The node is built on its own, outside any tree.
            SPServerNode node = new SPServerNode(SPFarm.Local.Servers.First());
            // Before its first expansion a node holds only the placeholder that gives it an expand glyph.
            Assert.Equal("placeholder", node.Nodes.Cast<TreeNode>().Single().Text);

            // AddDirectChildNodes replaces the placeholder with the real children, first of them
            // the service instances collection.
            node.AddDirectChildNodes();
            Assert.IsType<SPServiceInstancesCollectionNode>(node.Nodes[0]);
            // After the children are cleared, a second AddDirectChildNodes adds nothing: children
            // load only once per node.
            node.Nodes.Clear();
            node.AddDirectChildNodes();
            Assert.Empty(node.Nodes);

            // ShowChildren loads them anew regardless, giving the server's four child nodes.
            node.ShowChildren();
            Assert.Equal(4, node.Nodes.Count);
        }

        [Fact]
        public void FindNearestParentWalksUpToTheObjectOfTheAskedType()
        {
            using (frmSharePointExplorer f = new frmSharePointExplorer())
            {
                f.SelectedObject = SPFarm.Local;
                f.Show();
                SPFarmTreeNode farm = (SPFarmTreeNode)Inner(Tree(f)).Nodes[0];
                farm.Expand();
                SPWebServiceNode webService = Open<SPWebServiceNode>(Open<SPWebServiceCollectionNode>(farm));
                SPWebApplicationNode webApp = Open<SPWebApplicationNode>(Open<SPWebApplicationCollectionNode>(webService));
                // Walks from the farm through web service and web application to one node of the
                // web application's web.config modifications.
                SPWebConfigModificationNode mod = Open<SPWebConfigModificationNode>(Open<SPWebModificationCollectionNode>(webApp));

                // The type argument may name a wrapped SharePoint type, giving that ancestor's
                // object, or a node type, giving the ancestor node itself.
                Assert.Same(webService.SharePointObject, mod.FindNearestParent<SPWebService>());
                Assert.Same(webApp, mod.FindNearestParent<SPWebApplicationNode>());
                // With no SPSite above the node, the search finds nothing and gives null.
                Assert.Null(mod.FindNearestParent<SPSite>());
            }
        }

        [Fact]
        public void FindAllNodesFindsTheLoadedNodesWrappingTheTypeAtAnyDepth()
        {
            using (SharePointServerTreeView tree = new SharePointServerTreeView())
            {
                // Add puts the farm as the single root of a tree that is never shown.
                tree.Add(SPFarm.Local);
                TreeNode farm = Inner(tree).Nodes[0];
                // Nothing below the farm is loaded yet, so no server node is found.
                Assert.Empty(tree.FindAllNodes<SPServer>());
                farm.Expand();
                // Expanding the servers collection loads the server nodes, which are then found
                // two levels below the root, in farm order.
                Open<SPServersCollectionNode>(farm);

                Assert.Equal(SPFarm.Local.Servers.Select(s => s.Name), tree.FindAllNodes<SPServer>().Select(n => n.SharePointObject.Name));

                // The collection mixes the farm node with the server nodes; FindAll<SPServer>
                // keeps only the server nodes, in order.
                SPTreeNodeCollection nodes = new SPTreeNodeCollection { (SPFarmTreeNode)farm };
                nodes.AddRange(tree.FindAllNodes<SPServer>());
                Assert.Equal(SPFarm.Local.Servers.Select(s => s.Name), nodes.FindAll<SPServer>(null).Select(n => n.SharePointObject.Name));
            }
        }

        [Fact]
        public void AListsRootFolderShowsANullListItemWithoutChildren()
        {
            // The root web of the first site of the local web application.
            SPWeb web = SPWebApplication.Lookup(new Uri("http://localhost/")).Sites.Cast<SPSite>().First().RootWeb;
            // A node for the root folder of that web's first list.
            SPFolderNode root = new SPFolderNode(web.Lists.Cast<SPList>().First().RootFolder);
            root.ShowChildren();

            // The root folder is expected to show exactly one list item node, labelled Null List
            // Item, with no children of its own.
            SPListItemNode item = root.Nodes.OfType<SPListItemNode>().Single();
            Assert.Equal("Null List Item", item.Text);
            item.ShowChildren();
            Assert.Empty(item.Nodes);
        }

        [Fact]
        public void APropertiesNodeShowsEachEntryOnceAndTheElementsOfACollection()
        {
            // One string value, one null value and one ArrayList value.
            Hashtable table = new Hashtable();
            table["Location"] = "Rack 1";
            table["Empty"] = null;
            table["Owners"] = new ArrayList { "Jane", "John" };
            HashtableNode node = new HashtableNode(table);
            // A null value shows as "Empty = " with nothing after the separator, a string as key =
            // value, and a collection only under its key, as an IEnumeratorNode.
            node.ShowChildren();

            // The texts are sorted because a Hashtable's enumeration order is not fixed.
            Assert.Equal(new[] { "Empty = ", "Location = Rack 1", "Owners" }, node.Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(t => t));
            IEnumeratorNode owners = node.Nodes.OfType<IEnumeratorNode>().Single();
            owners.ShowChildren();
            // The collection node lists the elements in their own order.
            Assert.Equal(new[] { "Jane", "John" }, owners.Nodes.Cast<TreeNode>().Select(n => n.Text));
        }

        [Fact]
        public void ServerToolStripListsEachServiceByItsLinkOrItsName()
        {
            SPServer server = SPFarm.Local.Servers.First();
            using (SharePointServerToolStrip strip = new SharePointServerToolStrip())
            {
                strip.Add(SPFarm.Local);

                // The strip names each server's drop-down button ts_DDButton_SPServer_ followed by
                // the server's name; its first drop-down item holds the services.
                ToolStripDropDownItem button = (ToolStripDropDownItem)strip.Items["ts_DDButton_SPServer_" + server.Name];
                ToolStripDropDownItem services = (ToolStripDropDownItem)button.DropDownItems[0];
                // Each service shows its ManageLink URL, or its DisplayName when it has no link.
                Assert.Equal(server.ServiceInstances.Select(i => null == i.ManageLink ? i.DisplayName : i.ManageLink.Url),
                             services.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
                // Makes sure the stub farm has a service without a link, so the DisplayName case
                // is actually exercised.
                Assert.Contains(server.ServiceInstances, i => null == i.ManageLink);
            }
        }

        [Fact]
        public void ListsOfSolutionsAndPersistedObjectsOfferDeployAndShowTheirObject()
        {
            // The using covers only the assert: deployNewSoloutionToolStripMenuItem must be on the
            // context menu of the solution list's listBase1.
            using (SPSoloutionList solutions = new SPSoloutionList())
                Assert.Contains(Field<ToolStripMenuItem>(solutions, "deployNewSoloutionToolStripMenuItem"),
                                Field<Control>(solutions, "listBase1").ContextMenuStrip.Items.Cast<ToolStripItem>());

            SPServiceInstance instance = SPFarm.Local.Servers.First().ServiceInstances.First();
            using (SPPersistedObjectListView view = new SPPersistedObjectListView())
            {
                // Adding a persisted object gives one row showing its DisplayName, with the object
                // itself as Tag.
                view.Add(instance);
                ListViewItem row = Field<System.Windows.Forms.ListView>(view, "listBase1").Items.Cast<ListViewItem>().Single();
                Assert.Equal(instance.DisplayName, row.Text);
                Assert.Same(instance, row.Tag);
            }
        }

        [Fact]
        public void ServerListInstalledSoftwareOpensTheInstalledSoftwareOfEachSelectedServer()
        {
            using (Form host = new Form())
            {
                SharePointServerListView list = new SharePointServerListView();
                host.Controls.Add(list);
                list.InitForLocalFarm();
                host.Show();
                // Only the first server's row is selected.
                ListViewItem item = Field<ListView>(list, "listView1").Items[0];
                item.Selected = true;

                // The command is expected to open a WQLQueryMDIParent with one child, titled with
                // that row's text followed by " Installed Software".
                Field<ToolStripMenuItem>(list, "installedSoftwareToolStripMenuItem").PerformClick();

                WQLQueryMDIParent parent = Application.OpenForms.OfType<WQLQueryMDIParent>().Single();
                try
                {
                    Assert.Equal(new[] { item.Text + " Installed Software" }, parent.MdiChildren.Select(c => c.Text));
                }
                finally
                {
                    parent.Dispose();
                }
            }
        }
    }
}
