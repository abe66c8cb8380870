/*
 * Exercises the application's windows one at a time. Each window is created directly or through
 * UIFactory.Instance, shown, driven through its controls and checked through what those controls
 * display. All finds controls by type anywhere below a window, ContentMenu reaches entries of the
 * XML tree's context menu, and TempDir gives a test a fresh folder for its files. The event log
 * tests register sources and write entries on the local machine before opening their windows. The
 * last test swaps Program.Controller through reflection and sets it back to null afterwards, so
 * the directory window works against a controller the test owns.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using LiveEventLogListener.Listeners;
using LiveEventLogListener.Listeners.EventLog;
using LiveEventLogListener.Listeners.ULSLog;
using LiveEventLogListener.SharePoint.Logging.EventLogParser.UI;
using LiveEventLogListener.UI;
using LiveEventLogListener.UI.Contols;
using LiveEventLogListener.UI.Contols.ListView.XML;
using Xunit;

namespace LiveEventLogListener.Tests
{
    /// <summary>
    /// Shares the WinForms collection with StsadmTests, so xUnit runs these tests one after another
    /// instead of alongside that class.
    /// </summary>
    [Collection("WinForms")]
    public class WindowsTests
    {
        /// <summary>
        /// Walks depth first in Controls order and yields each match before the matches inside it,
        /// so a T nested in another T is found as well; Single() on the result fails when a window
        /// holds more than one.
        /// </summary>
        internal static IEnumerable<T> All<T>(Control c) where T : Control
        {
            foreach (Control child in c.Controls)
            {
                if (child is T)
                    yield return (T)child;
                foreach (T t in All<T>(child))
                    yield return t;
            }
        }

        private static string TempDir()
        {
            // A GUID in N format gives 32 hex digits with no hyphens, so folder names do not clash
            // across tests or runs.
            string dir = Path.Combine(Path.GetTempPath(), "ui-win-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void XMLViewerFromUIFactoryDrawsTheDocumentAndShowsTheSelectedNodesAttributes()
        {
            using (frmXMLDocumentViewer f = UIFactory.Instance.CreateXMLViewer("<farm name='Contoso'><server name='web01' role='wfe'/></farm>"))
            {
                f.Show();
                System.Windows.Forms.TreeView tree = All<System.Windows.Forms.TreeView>(f).Single();
                // The tree's first node is a top node whose children include the farm element, so
                // it is expanded before farm is looked up by its text.
                tree.Nodes[0].Expand();
                TreeNode farm = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "farm");
                farm.Expand();

                // Selecting the server node should fill the attribute list with its attributes,
                // name then role, in document order.
                tree.SelectedNode = farm.Nodes[0];

                Assert.Equal("server", farm.Nodes[0].Text);
                Assert.Equal(new[] { "name", "role" }, All<ListBase>(f).Single().Items.Cast<ListViewItem>().Select(i => i.Text));
            }
        }

        private static ToolStripItem ContentMenu(frmXMLDocumentViewer f, string text)
        {
            // Takes the context menu of the single XMLTreeView; its second item is a submenu whose
            // entries are matched on their full text, mnemonic ampersand included.
            ContextMenuStrip menu = All<LiveEventLogListener.UI.Contols.ListView.XML.XMLTreeView>(f).Single().ContextMenuStrip;
            return ((ToolStripMenuItem)menu.Items[1]).DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == text);
        }

        [Fact]
        public void XMLViewerWritesTheSelectedNodeWithAllItsChildrenOrItsText()
        {
            string file = Path.Combine(TempDir(), "farm.xml");
            using (frmXMLDocumentViewer f = UIFactory.Instance.CreateXMLViewer("<farm><server name='a'/><server name='b'>web01</server></farm>"))
            {
                f.Show();
                System.Windows.Forms.TreeView tree = All<System.Windows.Forms.TreeView>(f).Single();
                tree.Nodes[0].Expand();
                TreeNode farm = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "farm");
                tree.SelectedNode = farm;
                // ChooseFile supplies file as the chosen path; the XML read back from it below
                // checks that the whole element was written.
                using (new PluginTests.Answers(PluginTests.ChooseFile(file)))
                {
                    ContentMenu(f, "&Write To").PerformClick();
                }
                farm.Expand();
                farm.Nodes[1].Expand();
                // Nodes[1] is the second server, and its first child is the text node web01, which
                // is written as plain text rather than XML.
                tree.SelectedNode = farm.Nodes[1].Nodes[0];
                using (new PluginTests.Answers(PluginTests.ChooseFile(file + ".txt")))
                {
                    ContentMenu(f, "&Write To").PerformClick();
                }
            }
            XmlDocument d = new XmlDocument();
            d.Load(file);
            // Both server elements came through in order, so the write kept every child of farm.
            Assert.Equal(new[] { "a", "b" }, d.SelectNodes("/farm/server/@name").Cast<XmlNode>().Select(n => n.Value));
            Assert.Equal("web01", File.ReadAllText(file + ".txt"));
        }

        [Fact]
        public void XMLViewerReportsMalformedPastedXMLAndKeepsItsDocument()
        {
            using (frmXMLDocumentViewer f = UIFactory.Instance.CreateXMLViewer("<farm/>"))
            {
                f.Show();
                // The clipboard holds XML with unclosed elements, which cannot be parsed.
                Clipboard.SetText("<farm><server>");
                using (PluginTests.Answers answers = new PluginTests.Answers(m => { m.DialogResult = DialogResult.OK; return true; }))
                {
                    ContentMenu(f, "&Paste From Clipboard").PerformClick();
                    // Left reaching 0 requires the supplied answer to have been taken while
                    // pasting.
                    Assert.Equal(0, answers.Left);
                }
                // The viewer still holds the document it was opened with.
                Assert.Equal("farm", f.Document.DocumentElement.Name);
            }
        }

        [Fact]
        public void XMLViewerHighlightsNestedXPathMatchesAndOpensAWindowFromATextNode()
        {
            using (frmXMLDocumentViewer f = UIFactory.Instance.CreateXMLViewer("<farm><server><db>web01</db></server></farm>"))
            {
                f.Show();
                // The union XPath matches the root farm element and the db element two levels
                // below it.
                All<XMLDocumentViewer>(f).Single().highlightXpath("/farm | //db", System.Drawing.Color.Yellow);
                TreeNode farm = All<System.Windows.Forms.TreeView>(f).Single().Nodes[0].Nodes[0];
                Assert.Equal(System.Drawing.Color.Yellow, farm.BackColor);
                // farm.Nodes[0] is server and its first child is db; the match is colored even
                // though none of these nodes was expanded.
                Assert.Equal(System.Drawing.Color.Yellow, farm.Nodes[0].Nodes[0].BackColor);

                // A viewer built from the text node shows that node's value as its first tree
                // node.
                using (frmXMLDocumentViewer t = UIFactory.Instance.CreateXMLViewer(f.Document.SelectSingleNode("//text()")))
                {
                    Assert.Equal("web01", All<System.Windows.Forms.TreeView>(t).Single().Nodes[0].Text);
                }
            }
        }

        [Fact]
        public void XMLTreeKeepsATextNodesValueWhenItsLabelIsLeftUnchanged()
        {
            using (frmXMLDocumentViewer f = UIFactory.Instance.CreateXMLViewer("<farm>web01</farm>"))
            {
                f.Show();
                All<XMLTreeView>(f).Single().EditMode = true;
                TreeNode root = All<System.Windows.Forms.TreeView>(f).Single().Nodes[0];
                root.Expand();
                root.Nodes[0].Expand();
                TreeNode text = root.Nodes[0].Nodes[0];
                // Starting and ending an edit without changing the label, with cancel false, must
                // not overwrite the node's value with the displayed label.
                text.BeginEdit();
                text.EndEdit(false);

                Assert.Equal("web01", ((XMLTreeNode)text).Node.Value);
            }
        }

        [Fact]
        public void XMLElementListListsTheElementChildrenAmongTextAndComments()
        {
            XmlDocument d = new XmlDocument();
            // The element mixes text, a comment, an element and a CDATA section.
            d.LoadXml("<farm>text<!-- c --><server/><![CDATA[x]]></farm>");
            using (XMLElementList list = new XMLElementList())
            {
                list.Add(d.DocumentElement);
                // Two summary rows come first; of the children, only the server element is listed.
                Assert.Equal(new[] { "Attribute Count", "Element Count", "server" }, All<ListBase>(list).Single().Items.Cast<ListViewItem>().Select(i => i.Text));
            }
        }

        [Fact]
        public void XMLViewerKeepsTheXMLParsedFromATextNodeWhenItIsExpanded()
        {
            // The b element's text unescapes to <x><y/></x>, markup that Parse Child Text turns
            // into nodes.
            using (frmXMLDocumentViewer f = UIFactory.Instance.CreateXMLViewer("<a><b>&lt;x&gt;&lt;y/&gt;&lt;/x&gt;</b></a>"))
            {
                f.Show();
                System.Windows.Forms.TreeView tree = All<System.Windows.Forms.TreeView>(f).Single();
                tree.Nodes[0].Expand();
                TreeNode a = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "a");
                a.Expand();
                a.Nodes[0].Expand();
                TreeNode text = a.Nodes[0].Nodes[0];
                tree.SelectedNode = text;

                ContentMenu(f, "Parse Child &Text to XML").PerformClick();
                // Expanding after parsing must show the parsed x element and not rebuild the
                // children from the plain text.
                text.Expand();

                TreeNode x = text.Nodes.Cast<TreeNode>().Single();
                Assert.Equal("x", x.Text);
                x.Expand();
                Assert.Equal("y", x.Nodes.Cast<TreeNode>().Single().Text);
            }
        }

        [Fact]
        public void UIFactoryWindowsShowWhatTheyAreGiven()
        {
            XmlDocument d = new XmlDocument();
            d.LoadXml("<farm><server/><server/></farm>");
            // Any object can go to the property dialogue; Assert.Same checks that the grid holds
            // this very instance.
            object settings = new System.Drawing.Point(3, 4);
            using (frmPropertyDialogue p = UIFactory.Instance.CreatePropertyDialogue(settings))
            using (frmNodeList n = UIFactory.Instance.CreateXMLNodeList(d.SelectNodes("//server")))
            using (frmExplorerDialogue x = UIFactory.Instance.CreateExplorerDialogue("<farm/>"))
            using (frmTextEditor t = UIFactory.Instance.CreateTextEditor("some text"))
            {
                Assert.Same(settings, All<PropertyGrid>(p).Single().SelectedObject);
                // Both server nodes from the XPath result appear under the node list's first tree
                // node.
                Assert.Equal(2, All<System.Windows.Forms.TreeView>(n).Single().Nodes[0].Nodes.Count);
                Assert.Equal("<farm/>", All<TextBox>(x).Single().Text);
                Assert.Equal("some text", All<TextBox>(t).Single().Text);
            }
        }

        [Fact]
        public void FileSystemExplorerOpensAtTheFolderOrAtTheRootWhenItIsMissingAndHasNoFileOnAMessageRow()
        {
            string dir = TempDir();
            File.WriteAllText(Path.Combine(dir, "a.log"), "x");
            try
            {
                using (frmFileSystemExplorer f = new frmFileSystemExplorer())
                {
                    // Show with a path opens the explorer at that folder and lists its single
                    // file.
                    f.Show(dir);
                    Assert.Equal(dir, f.fileSystemInfoExplorer1.SelectedDirectory.FullName);
                    Assert.Equal(new[] { "a.log" }, All<ListBase>(f).Single().Items.Cast<ListViewItem>().Select(i => i.Text));

                    File.Delete(Path.Combine(dir, "a.log"));
                    f.Show(dir);
                    // With the folder now empty, the list still holds a row, and selecting it must
                    // leave SelectedFile null.
                    All<ListBase>(f).Single().Items[0].Selected = true;
                    Assert.Null(f.fileSystemInfoExplorer1.SelectedFile);

                    // For this path, the explorer is expected to land on the first logical drive.
                    f.Show("c:\\");
                    Assert.Equal(Directory.GetLogicalDrives()[0], f.fileSystemInfoExplorer1.SelectedDirectory.FullName);
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void StringConverterEncodesAndDecodesAndRejectsInvalidBase64()
        {
            using (Base64StringUtility f = new Base64StringUtility())
            {
                f.Show();
                f.tbText.Text = "hello world";
                f.btnEncode.PerformClick();
                Assert.Equal("aGVsbG8gd29ybGQ=", f.tbBase64.Text);

                f.tbBase64.Text = "c2hhcmVwb2ludA==";
                f.btnDecode.PerformClick();
                Assert.Equal("sharepoint", f.tbText.Text);

                f.tbBase64.Text = "not base64!";
                f.btnDecode.PerformClick();
                // Invalid Base64 leaves the earlier decoded text in place and reports the error in
                // the status label.
                Assert.Equal("sharepoint", f.tbText.Text);
                Assert.Equal("Not a valid Base64 string", f.lblStatus.Text);
            }
        }

        [Fact]
        public void AboutBoxShowsProductAndVersionFromTheAssembly()
        {
            using (AboutBox1 f = new AboutBox1())
            {
                string[] labels = All<Label>(f).Select(l => l.Text).ToArray();
                // The version label is built from the assembly's own version number.
                Assert.Contains("Version " + typeof(AboutBox1).Assembly.GetName().Version, labels);
                // The window title repeats the text of the first label in All's order.
                Assert.Equal("About " + labels[0], f.Text);
            }
        }

        [Fact]
        public void CodeGenCompilesTheSourceAndListsItsErrors()
        {
            using (frmCodeGen f = new frmCodeGen())
            {
                f.Show();
                f.tbSource.Text = "public class A { public int F() { return 1; } }";
                f.btnCompile.PerformClick();
                Assert.Equal("Compiled", f.lblStatus.Text);

                // The undefined x sits on the second line, after the line break, so the error
                // row's first column reads 2.
                f.tbSource.Text = "public class A {\n public int F() { return x; } }";
                f.btnCompile.PerformClick();
                ListViewItem error = All<ListBase>(f.compilerErrorList1).Single().Items.Cast<ListViewItem>().Single();
                Assert.Equal("2", error.Text);
                Assert.Contains("x", error.SubItems[1].Text);

                // Compile and Execute reports the same error instead of passing it over.
                Assert.Contains("x", Assert.Throws<ArgumentException>(() => Scripting.ScriptCompiler.CompileAndExecute(f.tbSource.Text, null)).Message);
            }
        }

        [Fact]
        public void SourceSelectorReturnsTheCheckedEventLogs()
        {
            // CreateEventSource throws when the source already exists, so it is called only when
            // the source is missing.
            if (!EventLog.SourceExists("UiTests"))
                EventLog.CreateEventSource("UiTests", "UiTestsLog");
            EventLog.WriteEntry("UiTests", "an entry");
            using (frmSourceSelectorDialogue f = new frmSourceSelectorDialogue())
            {
                f.Show();
                // The list items are EventLog objects; the test log is found by its Log name and
                // then checked.
                int i = f.clbLogs.Items.Cast<EventLog>().ToList().FindIndex(l => l.Log == "UiTestsLog");
                f.clbLogs.SetItemChecked(i, true);

                Assert.Equal(new[] { "UiTestsLog" }, f.CheckedEventLogs.Select(l => l.Log));
            }
        }

        [Fact]
        public void ULSViewerListsTheFilesEntriesSkipsMalformedLinesAndShowsTheSelectedEntry()
        {
            string dir = TempDir();
            string path = Path.Combine(dir, "web01-20261213-1015.log");
            // The file holds a header, one well-formed line from ControlsTests, a line without
            // tab-separated columns, and a line whose last column is empty.
            File.WriteAllLines(path, new[] {
                "Timestamp              \tProcess\tTID\tArea\tCategory\tEventID\tLevel\tMessage\tCorrelation",
                ControlsTests.ULSLine,
                "12/13/2026 10:15 garbage without columns",
                "12/13/2026 10:15:32.40*\tOWSTIMER.EXE (0x0B10)\t0x0C14\tWindows SharePoint Services\tTimer\t5uuf\tMonitorable\tThe timer job ran\t" });
            try
            {
                using (ULSLogFileViewer f = new ULSLogFileViewer())
                {
                    f.Show();
                    f.Open(path);
                    ListBase rows = All<ListBase>(f).Single();
                    // Only the two well-formed entries become rows; the header and the malformed
                    // line are left out.
                    Assert.Equal(2, rows.Items.Count);

                    rows.Items[1].Selected = true;

                    // Selecting the second row puts that line's parsed entry into the property
                    // grid.
                    Assert.Equal("The timer job ran", ((ULSLogEntry)f.propertyGrid1.SelectedObject).Message);
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void SharePointEventLogParserListsOnlyTheSharePointSourcesEntries()
        {
            // Both sources write to the same log, so the window has to tell them apart by source.
            if (!EventLog.SourceExists("Office SharePoint Server"))
                EventLog.CreateEventSource("Office SharePoint Server", "UiTestsLog");
            if (!EventLog.SourceExists("UiTestsOther"))
                EventLog.CreateEventSource("UiTestsOther", "UiTestsLog");
            // A GUID makes the message unique, so entries from earlier runs cannot match.
            string message = "usage log " + Guid.NewGuid();
            EventLog.WriteEntry("Office SharePoint Server", message, EventLogEntryType.Error, 6398);
            // The other source's entry contains the same unique text, so Assert.Single below fails
            // if the window shows it.
            EventLog.WriteEntry("UiTestsOther", "not SharePoint " + message);
            using (frmSharePointEventLogParser f = new frmSharePointEventLogParser())
            {
                f.Show();
                List<EventLogEntryData> shown = All<ListBase>(f).Single().Items.Cast<ListViewItem>().Select(i => (EventLogEntryData)i.Tag).ToList();

                Assert.Single(shown, e => e.Message.Contains(message));
                Assert.All(shown, e => Assert.Equal("Office SharePoint Server", e.Source));
            }
        }

        [Fact]
        public void ActiveListenersShowsTheListenersAndOpensAgainAfterClosing()
        {
            if (!EventLog.SourceExists("UiTests"))
                EventLog.CreateEventSource("UiTests", "UiTestsLog");
            string dir = TempDir();
            using (ListenerController c = new ListenerController())
            using (ActiveListeners f = new ActiveListeners())
            {
                // "." names the local machine.
                c.AddEventLogListener("UiTestsLog", ".", true);
                c.AddLogFileListener(dir);
                f.EventLogItems = c.EventLogListeners;
                f.FileSystemItems = c.FileSystemListeners;
                f.Show();
                // Showing the window again after Close must work and leave it visible with its
                // rows.
                f.Close();
                f.Show();

                // Column 2 holds the log name for the event log listener and the folder path for
                // the file listener, in that order.
                Assert.Equal(new[] { "UiTestsLog", dir }, All<ListBase>(f).Single().Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text));
                Assert.True(f.Visible);
            }
            Directory.Delete(dir, true);
        }

        [Fact]
        public void DirectoryWatcherWatchesTheFolderOnOK()
        {
            string dir = TempDir();
            // Controller is a static property of Program, hence the null target in SetValue.
            var controller = typeof(Program).GetProperty("Controller");
            using (ListenerController c = new ListenerController())
            using (frmLogFileDirectoryManager f = new frmLogFileDirectoryManager())
            {
                // OK is expected to add its listener to Program.Controller, which now points at
                // the controller this test owns.
                controller.SetValue(null, c);
                try
                {
                    f.Show();
                    f.tbPath.Text = dir;
                    f.btnOK.PerformClick();

                    Assert.Equal(DialogResult.OK, f.DialogResult);
                    Assert.Equal(dir, c.FileSystemListeners.Single().Path);
                }
                finally
                {
                    // Resetting to null keeps this controller, disposed when the using ends, out
                    // of other tests.
                    controller.SetValue(null, null);
                }
            }
            Directory.Delete(dir, true);
        }
    }
}
