/*
 * Checks the program's WinForms controls with xUnit facts: the unified event and ULS list, its
 * grouping and regex search, the ULS level track bar, the ranged file list, the XML attribute list
 * and the folder tree. Composite controls are opened up through ListOf, which picks the single
 * ListBase each one holds. Nested subclasses reach the fields and methods a test needs to seed or
 * trigger directly. Tests that select rows, lay out groups or raise tree events host the control
 * in a shown Form, while the others work on bare controls. Files go in a fresh temporary folder
 * per test, removed in finally.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using LiveEventLogListener.Listeners.EventLog;
using LiveEventLogListener.Listeners.ULSLog;
using LiveEventLogListener.UI.Contols;
using LiveEventLogListener.UI.Contols.ListView;
using LiveEventLogListener.UI.Contols.ListView.XML;
using LiveEventLogListener.UI.Contols.TreeView;
using Xunit;

namespace LiveEventLogListener.Tests
{
    /// <summary>
    /// xUnit runs the tests of one collection one after another, so these never run alongside
    /// ExplorerTests, which names the same collection.
    /// </summary>
    [Collection("WinForms")]
    public class ControlsTests
    {
        /// <summary>
        /// One tab-separated ULS line for web01; the unified-list test expects its level High,
        /// event id 8kh7, message and area Windows SharePoint Services to land in the row's
        /// columns.
        /// </summary>
        internal const string ULSLine = "12/13/2026 10:15:31.12 \tw3wp.exe (0x0F1C)\t0x0A2C\tWindows SharePoint Services\tGeneral\t8kh7\tHigh\tCannot open the site\t";

        /// <summary>
        /// Single throws unless the control has exactly one ListBase among its direct child
        /// controls, so each control passed here must wrap one list at its top level.
        /// </summary>
        internal static ListBase ListOf(Control c)
        {
            return c.Controls.OfType<ListBase>().Single();
        }

        [Fact]
        public void UnifiedListShowsBothEntryKindsAndRaisesItemSelectedWithTheEntry()
        {
            using (Form f = new Form())
            {
                UnifiedSharePointList list = new UnifiedSharePointList();
                f.Controls.Add(list);
                f.Show();
                // Of type Error, which the list is expected to colour MistyRose.
                EventLogEntryData ev = new EventLogEntryData { EntryType = EventLogEntryType.Error, Message = "disk full", Source = "Disk", Category = "(0)", MachineName = "web01", UserName = "" };
                ULSLogEntry uls = ULSLogEntry.Parse(ULSLine, "web01");
                object selected = null;
                // The handler keeps the Tag of the selected row; the asserts below expect it to be
                // the very entry object that was added.
                list.OnItemSelected += (s, e) => selected = e.SelectedItem.Tag;

                // Both kinds go in between BeginUpdate and EndUpdate, and the rows are checked
                // only after EndUpdate.
                list.BeginUpdate();
                list.Add(ev);
                list.Add(uls);
                list.EndUpdate();

                ListBase rows = ListOf(list);
                Assert.Equal(2, rows.Items.Count);
                // Column 0 holds a running number from 1 in order of adding; for an event log
                // entry sub-item 4 is the message and 5 the source.
                Assert.Equal(new[] { "1", "disk full", "Disk" }, new[] { rows.Items[0].Text, rows.Items[0].SubItems[4].Text, rows.Items[0].SubItems[5].Text });
                Assert.Equal(Color.MistyRose, rows.Items[0].BackColor);
                // The ULS row, numbered 2, puts its level in sub-item 2, event id in 3, message in
                // 4 and area in 5, so message and source or area share columns with event log
                // rows.
                Assert.Equal(new[] { "2", "High", "8kh7", "Cannot open the site", "Windows SharePoint Services" }, new[] { rows.Items[1].Text, rows.Items[1].SubItems[2].Text, rows.Items[1].SubItems[3].Text, rows.Items[1].SubItems[4].Text, rows.Items[1].SubItems[5].Text });

                // Selecting rows in turn must raise OnItemSelected each time, not only for the
                // first selection.
                rows.Items[1].Selected = true;
                Assert.Same(uls, selected);
                rows.Items[0].Selected = true;
                Assert.Same(ev, selected);

                // After Clear the numbering starts again at 1.
                list.Clear();
                list.Add(ev);
                Assert.Equal("1", rows.Items[0].Text);
            }
        }

        [Fact]
        public void GroupingByAColumnAgainPutsEntriesAddedSinceIntoTheirGroup()
        {
            UnifiedSharePointList list = new UnifiedSharePointList();
            ListBase rows = ListOf(list);
            // Column 2 shows the entry type, so grouping by it puts this Error entry under an
            // Error group.
            list.Add(new EventLogEntryData { EntryType = EventLogEntryType.Error, Source = "Disk" });
            rows.AutoGroupByColumn(new ColumnClickEventArgs(2));

            // This Warning entry arrives after the first grouping; after grouping by column 5 and
            // then by column 2 again, each row is expected under the group named after its own
            // type, the first under Error and the second under Warning.
            list.Add(new EventLogEntryData { EntryType = EventLogEntryType.Warning, Source = "Disk" });
            rows.AutoGroupByColumn(new ColumnClickEventArgs(5));
            rows.AutoGroupByColumn(new ColumnClickEventArgs(2));

            Assert.Equal(new[] { "Error", "Warning" }, rows.Items.Cast<ListViewItem>().Select(i => i.Group.Header));
        }

        [Fact]
        public void SearchingAgainOrAfterAnEmptyPatternRegroupsEveryItem()
        {
            // The program turns visual styles on, and Mono's list shows groups only with them.
            Application.EnableVisualStyles();
            using (Form f = new Form())
            {
                UnifiedSharePointList list = new UnifiedSharePointList { Dock = DockStyle.Fill };
                f.Controls.Add(list);
                f.Show();
                ListBase rows = ListOf(list);
                // Twelve entries with the messages entry 1 to entry 12, all of source s.
                for (int n = 1; n <= 12; n++)
                    list.Add(new EventLogEntryData { Message = "entry " + n, Source = "s", Category = "(0)", MachineName = ".", UserName = "" });

                // Each pattern searches anew from the state the last one left: "entry" matches all
                // twelve, "2" only entry 2 and entry 12, the empty pattern comes next, and "entry
                // 1" finally matches entry 1, 10, 11 and 12, so entry 2 must leave the Matched
                // group it joined earlier.
                foreach (string pattern in new[] { "entry", "2", "", "entry 1" })
                {
                    rows.findByRegex(pattern);
                    // The list is laid out when it is painted.
                    for (int i = 0; i < 5; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                }

                // Only the last search decides the Matched group, listed in order of adding.
                Assert.Equal(new[] { "entry 1", "entry 10", "entry 11", "entry 12" }, rows.Groups["Matched"].Items.Cast<ListViewItem>().Select(i => ((EventLogEntryData)i.Tag).Message));
            }
        }

        class SearchedList : ListBase
        {
            /// <summary>
            /// Seeds _foundItems with one ListViewItem per text, as if a search had found them.
            /// </summary>
            public SearchedList(params string[] found) { _foundItems.AddRange(found.Select(t => new ListViewItem(t))); }
        }

        [Fact]
        public void ClearSearchRestoresTheItemsOfAVirtualList()
        {
            SearchedList list = new SearchedList("a", "b");
            // A virtual list of size 2 with no real items, standing for one that shows search
            // results.
            list.VirtualMode = true;
            list.VirtualListSize = 2;

            // ClearSearch is expected to leave virtual mode and put the found items back as
            // ordinary Items, a then b.
            list.ClearSearch();

            Assert.False(list.VirtualMode);
            Assert.Equal(new[] { "a", "b" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
        }

        class LevelBar : ULSLevelTrackBar
        {
            // The framework's TrackBar calls OnValueChanged on each move; Mono's raises ValueChanged without it.
            public void Moved() { OnValueChanged(EventArgs.Empty); }
        }

        [Fact]
        public void ULSLevelTrackBarReportsEachPositionsSeverityAndRaisesValueChanged()
        {
            LevelBar bar = new LevelBar();
            var seen = new System.Collections.Generic.List<string>();
            // Positions 1 to 4 and then 0 map to Unexpected, High, Medium, Verbose and None; each
            // Value is followed by Moved so the bar reacts to the change the same way on both
            // runtimes.
            foreach (int v in new[] { 1, 2, 3, 4, 0 })
            {
                bar.Value = v;
                bar.Moved();
                seen.Add(bar.SelectedValue.ToString());
            }
            Assert.Equal(new[] { "Unexpected", "High", "Medium", "Verbose", "None" }, seen);

            int raised = 0;
            // The handler is added only after the loop, so the count covers the one Moved call
            // below: OnValueChanged must raise ValueChanged exactly once.
            bar.ValueChanged += (s, e) => raised++;
            bar.Moved();
            Assert.Equal(1, raised);
        }

        class RangedFileList : FileSystemInfoListView
        {
            /// <summary>
            /// Puts the directory and both ranges straight into the fields, leaving Refresh to list
            /// the files.
            /// </summary>
            public RangedFileList(DirectoryInfo dir, Range sizes, DateRange dates) { Directory = dir; _fileSizeRange = sizes; _fileDateRange = dates; }
        }

        [Fact]
        public void FileListKeepsOnlyFilesWithinBothTheDateAndTheSizeRange()
        {
            // A GUID-named folder under the temp path, so runs never share files; it is deleted
            // with its contents in finally.
            DirectoryInfo dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ui-ranges-" + Guid.NewGuid().ToString("N")));
            try
            {
                DateTime old = new DateTime(2020, 1, 1);
                // "small" is 5 bytes, within the 0 to 10 size range; big.txt's 100 bytes are
                // outside it.
                File.WriteAllText(Path.Combine(dir.FullName, "old.txt"), "small");
                File.WriteAllText(Path.Combine(dir.FullName, "new.txt"), "small");
                File.WriteAllText(Path.Combine(dir.FullName, "big.txt"), new string('x', 100));
                // old.txt and big.txt get the time old, inside the date range of a year either
                // side of it; new.txt keeps the time it was written, which lies after that range.
                File.SetLastWriteTime(Path.Combine(dir.FullName, "old.txt"), old);
                File.SetLastWriteTime(Path.Combine(dir.FullName, "big.txt"), old);
                var dates = new FileSystemInfoListView.DateRange(old.AddYears(-1), old.AddYears(1));
                var sizes = new FileSystemInfoListView.Range(0, 10);
                // Builds a list with the given ranges, refreshes it and returns its file names
                // sorted and comma-joined, so the asserts do not depend on listing order.
                Func<FileSystemInfoListView.Range, FileSystemInfoListView.DateRange, string> listed = (size, date) =>
                {
                    RangedFileList list = new RangedFileList(dir, size, date);
                    list.Refresh();
                    return string.Join(",", ListOf(list).Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(t => t));
                };

                // The Default ranges are expected to let every file through: with the Default size
                // range only the dates filter, giving big and old; with the Default date range
                // only the sizes filter, giving new and old; with both, only old.txt passes.
                Assert.Equal("big.txt,old.txt", listed(FileSystemInfoListView.Range.Default, dates));
                Assert.Equal("new.txt,old.txt", listed(sizes, FileSystemInfoListView.DateRange.Default));
                Assert.Equal("old.txt", listed(sizes, dates));
            }
            finally
            {
                dir.Delete(true);
            }
        }

        [Fact]
        public void AttributeListShowsTheNodesAttributes()
        {
            XmlDocument d = new XmlDocument();
            // The server element has name='web01' without a namespace and a:role='wfe' in
            // namespace urn:a.
            d.LoadXml("<farm xmlns:a='urn:a'><server name='web01' a:role='wfe'/></farm>");
            XMLAttributeList list = new XMLAttributeList();

            // Passing the element lists its attributes, one row each.
            list.Add(d.DocumentElement.FirstChild);

            ListBase rows = ListOf(list);
            // Each row's sub-items joined with '=' read name, value and namespace URI, so the
            // unqualified name ends in an empty third field.
            Assert.Equal(new[] { "name=web01=", "a:role=wfe=urn:a" }, rows.Items.Cast<ListViewItem>().Select(i => string.Join("=", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))));

            // An attribute node has no attributes of its own; the list is expected to be empty
            // afterwards, so each Add replaces the earlier rows rather than appending.
            list.Add(d.DocumentElement.FirstChild.Attributes[0]);
            Assert.Empty(rows.Items);
        }

        [Fact]
        public void FolderTreeOpensAtTheDirectoryAndRaisesSelectedDirectoryChanged()
        {
            // A GUID-named temp folder with a logs subfolder, removed with its contents in
            // finally.
            string dir = Path.Combine(Path.GetTempPath(), "ui-tree-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "logs"));
            try
            {
                using (Form f = new Form())
                {
                    FileSystemInfoExplorer explorer = new FileSystemInfoExplorer();
                    f.Controls.Add(explorer);
                    f.Show();
                    DirectoryInfo changed = null;
                    // Records the directory handed to SelectedDirectoryChanged.
                    explorer.SelectedDirectoryChanged += (s, e) => changed = e.Directory;

                    // Setting SelectedDirectory in code is expected to raise the event with that
                    // folder, keep it as the selection and leave no file selected.
                    explorer.SelectedDirectory = new DirectoryInfo(Path.Combine(dir, "logs"));

                    Assert.Equal(Path.Combine(dir, "logs"), changed.FullName);
                    Assert.Equal(changed.FullName, explorer.SelectedDirectory.FullName);
                    Assert.False(explorer.HasSelectedFile);
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
