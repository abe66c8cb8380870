/*
 * Runs each plugin as the farm explorer does: it opens the explorer on the local farm and selects
 * a node found by a predicate. The plugin is then called through PluginFactory with the tree's
 * selected node, and the modal windows it opens are answered. The constructor writes a fresh farm
 * file into a temporary folder and points SHAREPOINT_FARM_FILE at it; Dispose restores the
 * variable and deletes every folder TempDir made. An Answers object must exist before Invoke,
 * since the plugins' dialogs are modal and only its timer, ticking inside their message loops, can
 * close them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LiveEventLogListener.Plugins;
using LiveEventLogListener.Plugins.Core;
using LiveEventLogListener.Plugins.Core.Exceptions;
using LiveEventLogListener.Plugins.Examples;
using LiveEventLogListener.Plugins.ObjectExport;
using LiveEventLogListener.Plugins.PermissionsList;
using LiveEventLogListener.SharePoint.UI;
using LiveEventLogListener.SharePoint.UI.Controls.TreeView;
using LiveEventLogListener.UI;
using Microsoft.SharePoint;
using Microsoft.SharePoint.Administration;
using Xunit;
using WebConfigPlugin = LiveEventLogListener.Plugins.SPWebConfigModificationEditorPlugin.SPWebConfigModificationEditorPlugin;

namespace LiveEventLogListener.Tests
{
    /// <summary>
    /// The plugin jobs as the explorer runs them: a node selected in the farm explorer's tree, the
    /// plugin invoked through PluginFactory on the tree's context, its dialogues answered.
    /// </summary>
    [Collection("WinForms")]
    public class PluginTests : IDisposable
    {
        /// <summary>
        /// Two servers and a web application with two web.config modifications, two audit entries
        /// by users 1 and 2, two users and a list; each test relies on part of it.
        /// </summary>
        private const string Farm =
            "<Farm Name='PluginFarm'>" +
            "<Server Name='web01' Address='127.0.0.1' Role='WebFrontEnd'/><Server Name='app01' Address='127.0.0.2' Role='Application'/>" +
            "<WebService Name='WSS_Web'><WebApplication Name='Portal' Url='http://portal/'>" +
            "<WebConfigModification Name='add[@key=\"Debug\"]' Owner='Spy' Path='configuration/appSettings'/>" +
            "<WebConfigModification Name='add[@key=\"Trace\"]' Owner='Spy' Path='configuration/appSettings'/>" +
            "<ContentDatabase Name='WSS_Content'/><Site Url='/' ContentDatabase='WSS_Content'><AuditEntry UserId='1' Occurred='2024-03-01T10:00:00' Event='View' DocLocation='a.docx'/>" +
            "<AuditEntry UserId='2' Occurred='2024-03-01T11:00:00' Event='Update' DocLocation='b.docx'/>" +
            "<Web Title='Portal Home'><User ID='1' Name='Alice'/><User ID='2' Name='Bob'/>" +
            "<List Title='Shared Documents'><Folder Name='Shared Documents'/></List></Web></Site>" +
            "</WebApplication></WebService></Farm>";

        private const string FarmVariable = "SHAREPOINT_FARM_FILE";
        /// <summary>
        /// Field initializers run before the constructor body sets the variable, so this keeps the
        /// value from before the test.
        /// </summary>
        private readonly string _farmBefore = Environment.GetEnvironmentVariable(FarmVariable);
        private readonly List<string> _dirs = new List<string>();

        /// <summary>
        /// Each test reads a fresh copy of its farm (a new file, so the stand-in reads it again);
        /// the farm named before is named again afterwards.
        /// </summary>
        public PluginTests()
        {
            string file = Path.Combine(TempDir(), "farm.xml");
            File.WriteAllText(file, Farm);
            Environment.SetEnvironmentVariable(FarmVariable, file);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable(FarmVariable, _farmBefore);
            // Deleted recursively, with every file inside.
            foreach (string dir in _dirs)
                Directory.Delete(dir, true);
        }

        private string TempDir()
        {
            // The "N" format gives 32 hex digits without hyphens.
            string dir = Path.Combine(Path.GetTempPath(), "plugins-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            _dirs.Add(dir);
            return dir;
        }

        private static T Plugin<T>() where T : IPlugin
        {
            // Single fails unless exactly one loaded plugin has type T.
            return PluginFactory.AvailablePlugins.Values.OfType<T>().Single();
        }

        /// <summary>
        /// The farm explorer on the local farm, shown, with the first node whose object matches
        /// selected (nodes are expanded on the way down, as a user does).
        /// </summary>
        private static frmSharePointExplorer Explorer(Func<object, bool> select, out SharePointServerTreeView tree)
        {
            frmSharePointExplorer f = new frmSharePointExplorer();
            // The farm object itself is handed to the explorer before it is shown.
            f.SelectedObject = SPFarm.Local;
            f.Show();
            tree = WindowsTests.All<SharePointServerTreeView>(f).Single();
            System.Windows.Forms.TreeView view = WindowsTests.All<System.Windows.Forms.TreeView>(tree).Single();
            // If no node matches, Find returns null and nothing is selected.
            view.SelectedNode = Find(view.Nodes, select);
            return f;
        }

        /// <summary>
        /// Breadth first, expanding a kind of node once per object (the farm's objects lead back
        /// to each other, user to group to user).
        /// </summary>
        private static TreeNode Find(TreeNodeCollection nodes, Func<object, bool> match)
        {
            // Keys pair the node's type with its object, so an object is expanded once under each
            // kind of node but not twice under the same kind, which ends the cycles.
            HashSet<Tuple<Type, object>> seen = new HashSet<Tuple<Type, object>>();
            Queue<TreeNode> queue = new Queue<TreeNode>(nodes.Cast<TreeNode>());
            while (queue.Count > 0)
            {
                TreeNode n = queue.Dequeue();
                ISPTreeNode node = n as ISPTreeNode;
                // Nodes that are not ISPTreeNode are neither matched nor expanded.
                if (null == node)
                    continue;
                // Matching comes before the seen check, so a node whose object was already
                // expanded can still be returned.
                if (match(node.SelectedObject))
                    return n;
                // Nodes without an object are expanded every time they are met.
                if (null != node.SelectedObject && !seen.Add(Tuple.Create(n.GetType(), node.SelectedObject)))
                    continue;
                // Children are read after Expand, so nodes that fill on expanding are searched
                // too.
                n.Expand();
                foreach (TreeNode child in n.Nodes)
                    queue.Enqueue(child);
            }
            return null;
        }

        private static void Invoke(IPlugin plugin, SharePointServerTreeView tree)
        {
            // The plugin is looked up by its ID string and given the tree's selected node and the
            // tree.
            PluginFactory.Invoke(plugin.ID.ToString(), new PluginContext(tree.SelectedNode, tree));
        }

        /// <summary>
        /// Answers the modal windows a job opens, in order: the first answer left is offered each
        /// open modal window until it takes one. After 30 seconds every modal window is cancelled,
        /// so a window no answer takes fails the test instead of hanging it.
        /// </summary>
        internal sealed class Answers : IDisposable
        {
            private readonly Queue<Func<Form, bool>> _answers;
            /// <summary>
            /// A System.Windows.Forms timer: its Tick runs on the UI thread, including inside a
            /// modal window's loop.
            /// </summary>
            private readonly Timer _timer = new Timer();

            public Answers(params Func<Form, bool>[] answers)
            {
                _answers = new Queue<Func<Form, bool>>(answers);
                _timer.Interval = 50;
                // The deadline is fixed once, when the answers are created.
                DateTime giveUp = DateTime.Now.AddSeconds(30);
                _timer.Tick += delegate
                {
                    // ToList copies the open forms, because setting DialogResult closes a modal
                    // form and changes OpenForms. Only the front answer is tried, and it stays
                    // queued until some form accepts it; past the deadline every visible modal
                    // form is cancelled on each tick.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                        if (DateTime.Now > giveUp)
                            f.DialogResult = DialogResult.Cancel;
                        else if (_answers.Count > 0 && _answers.Peek()(f))
                            _answers.Dequeue();
                };
                _timer.Start();
            }

            /// <summary>
            /// Answers not yet used; tests check 0 to show every expected window appeared, or 1 to
            /// show one never did.
            /// </summary>
            public int Left
            {
                get { return _answers.Count; }
            }

            public void Dispose()
            {
                // Stops the ticks; answers still queued are dropped.
                _timer.Dispose();
            }
        }

        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        private static CommonDialog Dialog(Form f)
        {
            // A common dialog is shown through its private nested DialogForm, whose owner field
            // points back at the dialog object.
            FieldInfo owner = typeof(CommonDialog).GetNestedType("DialogForm", BindingFlags.NonPublic).GetField("owner", Private);
            // Returns the dialog behind the form, or null for any other kind of form.
            return owner.DeclaringType.IsInstanceOfType(f) ? (CommonDialog)owner.GetValue(f) : null;
        }

        private static Func<Form, bool> MessageBoxOK(List<string> texts)
        {
            return f =>
            {
                // A message box is recognised by its private msgbox_text field; its text is
                // recorded, then the box is closed with OK.
                FieldInfo text = f.GetType().GetField("msgbox_text", Private);
                if (null == text)
                    return false;
                texts.Add((string)text.GetValue(f));
                f.DialogResult = DialogResult.OK;
                return true;
            };
        }

        /// <summary>
        /// Chooses the folder, or cancels the dialogue when path is null.
        /// </summary>
        private static Func<Form, bool> ChooseFolder(string path)
        {
            return f =>
            {
                FolderBrowserDialog d = Dialog(f) as FolderBrowserDialog;
                if (null == d)
                    return false;
                // The path is set even when cancelling; a null path cancels.
                d.SelectedPath = path;
                f.DialogResult = null == path ? DialogResult.Cancel : DialogResult.OK;
                return true;
            };
        }

        internal static Func<Form, bool> ChooseFile(string path)
        {
            return f =>
            {
                // The path is typed into the dialog's file name box, then its Open/Save button is
                // clicked, as a user would.
                FileDialog d = Dialog(f) as FileDialog;
                if (null == d)
                    return false;
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Private).GetValue(d)).Text = path;
                ((Button)typeof(FileDialog).GetField("openSaveButton", Private).GetValue(d)).PerformClick();
                return true;
            };
        }

        private static Func<Form, bool> OK<T>(Action<T> act) where T : Form
        {
            return f =>
            {
                if (!(f is T))
                    return false;
                // The action runs on the form first, so it can check or choose something before OK
                // closes it.
                act((T)f);
                f.DialogResult = DialogResult.OK;
                return true;
            };
        }

        [Fact]
        public void ExamplePluginReportsTheServerNodesOfTheTree()
        {
            using (frmSharePointExplorer f = new frmSharePointExplorer())
            {
                // The first root node is expanded after the form is shown, before the plugin is
                // invoked.
                f.InitForLocalFarm();
                f.Show();
                SharePointServerTreeView tree = WindowsTests.All<SharePointServerTreeView>(f).Single();
                WindowsTests.All<System.Windows.Forms.TreeView>(tree).Single().Nodes[0].Expand();
                List<string> texts = new List<string>();
                using (new Answers(MessageBoxOK(texts), MessageBoxOK(texts)))
                {
                    Invoke(Plugin<ExamplePlugin>(), tree);
                }
                // The plugin shows two message boxes; the second reports two server nodes, one for
                // each server in the farm file.
                Assert.Equal(new[] { "Example Plugin Invoked", "2 Server Nodes in the treeview" }, texts);
            }
        }

        [Fact]
        public void FactoryThrowsForAnUnknownPlugin()
        {
            // A fresh GUID names no loaded plugin.
            Assert.Throws<PluginNotFoundException>(() => PluginFactory.Invoke(Guid.NewGuid().ToString(), new PluginContext(null, null)));
        }

        [Fact]
        public void ReloadSkipsTheFilesThatAreNoPluginAssemblies()
        {
            string[] before = PluginFactory.AvailablePlugins.Keys.Cast<string>().OrderBy(k => k).ToArray();

            // Reloads from the test output folder with every file pattern, so assemblies and other
            // files that hold no plugins are included.
            PluginFactory.Reload(AppDomain.CurrentDomain.BaseDirectory, "*.*");

            // Six plugins are loaded before the reload, and the same six keys remain after it.
            Assert.Equal(6, before.Length);
            Assert.Equal(before, PluginFactory.AvailablePlugins.Keys.Cast<string>().OrderBy(k => k).ToArray());
        }

        [Fact]
        public void SolutionDeploymentAddsTheChosenPackageToTheFarm()
        {
            string wsp = Path.Combine(TempDir(), "Contoso.Branding.wsp");
            File.WriteAllBytes(wsp, new byte[] { 0x50, 0x4B, 3, 4 });
            SharePointServerTreeView tree;
            using (Explorer(o => o is SPFarm, out tree))
            using (Answers answers = new Answers(ChooseFile(wsp)))
            {
                Invoke(Plugin<SoloutionDeploymentPlugin>(), tree);
                // 0 shows the file dialog opened and took the answer.
                Assert.Equal(0, answers.Left);
            }
            // The solution is expected under the package's file name in lower case.
            Assert.Contains(SPFarm.Local.Solutions.Cast<SPSolution>(), s => s.Name == "contoso.branding.wsp");
        }

        [Fact]
        public void ImportCopiesTheChosenFolderIntoTheList()
        {
            string dir = TempDir();
            // "hello" is five bytes, so the Length of 5 checked below shows the content was
            // copied, not only the name.
            File.WriteAllText(Path.Combine(dir, "readme.txt"), "hello");
            Directory.CreateDirectory(Path.Combine(dir, "specs"));
            File.WriteAllText(Path.Combine(dir, "specs", "spec.doc"), "spec");
            SharePointServerTreeView tree;
            List<string> texts = new List<string>();
            using (Explorer(o => o is SPList, out tree))
            using (new Answers(ChooseFolder(dir), MessageBoxOK(texts)))
            {
                Invoke(Plugin<NTFSToSPListPlugin>(), tree);
                SPFolder root = ((SPList)tree.SelectedNode.SelectedObject).RootFolder;
                Assert.Equal(5, root.Files.Cast<SPFile>().Single(x => x.Name == "readme.txt").Length);
                // The subfolder and its file are expected to be copied as a folder under the
                // list's root.
                SPFolder specs = root.SubFolders.Cast<SPFolder>().Single(x => x.Name == "specs");
                Assert.Equal("spec.doc", specs.Files.Cast<SPFile>().Single().Name);
            }
            // One completion message follows the import.
            Assert.Equal(new[] { "Import Completed" }, texts);
        }

        [Fact]
        public void ImportCancelledSaysNothing()
        {
            SharePointServerTreeView tree;
            List<string> texts = new List<string>();
            using (Explorer(o => o is SPList, out tree))
            using (Answers answers = new Answers(ChooseFolder(null), MessageBoxOK(texts)))
            {
                Invoke(Plugin<NTFSToSPListPlugin>(), tree);
                // The message box answer is still queued: cancelling the folder choice shows no
                // message.
                Assert.Equal(1, answers.Left);
            }
            Assert.Empty(texts);
        }

        [Fact]
        public void ObjectExporterWritesTheSitePackageWhereChosen()
        {
            string dir = TempDir();
            SharePointServerTreeView tree;
            using (Explorer(o => o is SPSite, out tree))
            using (Answers answers = new Answers(ChooseFolder(dir), OK<frmPropertyDialogue>(p => Assert.IsType<Microsoft.SharePoint.Deployment.SPExportSettings>(p.selectedObject))))
            {
                Invoke(Plugin<SPObjectExportPlugin>(), tree);
                Assert.Equal(0, answers.Left);
            }
            // The package is expected as portal.cab in the chosen folder, and it names the site's
            // list.
            Assert.Contains("Shared Documents", File.ReadAllText(Path.Combine(dir, "portal.cab")));
        }

        [Fact]
        public void PermissionsListerShowsTheChosenUsersAuditEntries()
        {
            SharePointServerTreeView tree;
            using (Explorer(o => o is SPSite, out tree))
            using (new Answers(OK<SelectUserDialogue>(d => WindowsTests.All<ListView>(d).Single().Items.Cast<ListViewItem>().Single(i => i.Text == "Bob").Selected = true)))
            {
                Invoke(Plugin<PermissionsListPlugin>(), tree);
            }
            // Both result windows stay open after the plugin returns and are closed in finally.
            frmExplorerDialogue source = Application.OpenForms.OfType<frmExplorerDialogue>().Single();
            frmXMLDocumentViewer viewer = Application.OpenForms.OfType<frmXMLDocumentViewer>().Single();
            try
            {
                // Only user 2's audit entries are expected in the source.
                Assert.Contains("UserId=\"2\"", source.Source);
                Assert.DoesNotContain("UserId=\"1\"", source.Source);
                // User 2's entry is the one for b.docx.
                Assert.Equal("b.docx", viewer.Document.SelectSingleNode("/SPAuditEntries/SPAuditEntry/@DocLocation").Value);
            }
            finally
            {
                source.Close();
                viewer.Close();
            }
        }

        /// <summary>The removal is stored (Update) on the web application whose collection held it.</summary>
        [Fact]
        public void WebConfigEditorRemovesTheSelectedModification()
        {
            SharePointServerTreeView tree;
            List<object> updated = new List<object>();
            // ObjectChanged is static, so the handler is removed in finally.
            SPConfigurationChangeEventHandler changed = (sender, e) => updated.Add(sender);
            SPFarm.ObjectChanged += changed;
            try
            {
                // No Answers are set up, so the plugin is expected to finish without opening a
                // modal window.
                using (Explorer(o => o is SPWebConfigModification && ((SPWebConfigModification)o).Name.Contains("Debug"), out tree))
                {
                    Invoke(Plugin<WebConfigPlugin>(), tree);
                }
            }
            finally
            {
                SPFarm.ObjectChanged -= changed;
            }
            SPWebApplication app = SPWebApplication.Lookup(new Uri("http://portal/"));
            // Only the Trace modification remains on the web application.
            Assert.Equal(new[] { "add[@key=\"Trace\"]" }, app.WebConfigModifications.Select(m => m.Name));
            Assert.Contains(app, updated);
        }

        [Fact]
        public void ToolbarEnablesThePluginsThatCanInvokeTheSelection()
        {
            SharePointServerTreeView tree;
            using (Explorer(o => o is SPFarm, out tree))
            {
                System.Windows.Forms.TreeView view = WindowsTests.All<System.Windows.Forms.TreeView>(tree).Single();
                ToolStrip toolbar = WindowsTests.All<LiveEventLogListener.UI.Contols.ToolStrips.PluginToolstrip>(tree).Single();
                // Selects the first matching node and returns the texts of the enabled toolbar
                // items, sorted.
                Func<Func<object, bool>, string[]> enabled = select =>
                {
                    view.SelectedNode = Find(view.Nodes, select);
                    return toolbar.Items.Cast<ToolStripItem>().Where(i => i.Enabled).Select(i => i.Text).OrderBy(t => t).ToArray();
                };

                // Each kind of selection enables its own plugins, and the example plugin is
                // enabled for each of them.
                Assert.Equal(new[] { "Example Plugin", "Import From File System" }, enabled(o => o is SPList));
                Assert.Equal(new[] { "Example Plugin", "Object Exporter", "Permissions Lister" }, enabled(o => o is SPSite));
                Assert.Equal(new[] { "Example Plugin", "Soloution Deployment Plugin" }, enabled(o => o is SPFarm));
            }
        }

        [Fact]
        public void PluginsRefuseAContextWithoutAnObject()
        {
            PluginContext none = new PluginContext(null, null);
            // With neither node nor tree, only the example plugin accepts the context.
            Assert.Equal(new[] { "Example Plugin" }, PluginFactory.AvailablePlugins.Values.Cast<IPlugin>().Where(p => p.canInvoke(none)).Select(p => p.Capabilities.Name));
        }
    }
}
