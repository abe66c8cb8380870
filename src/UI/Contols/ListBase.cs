using LiveEventLogListener.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace LiveEventLogListener.UI.Contols
{
    /// <summary>
    /// provides an abstract level of a list that can work with lengthy log information
    /// </summary>
    public partial class ListBase : System.Windows.Forms.ListView
    {
        #region  Events

        /// <summary>
        /// occurs when an item is selected in the list
        /// </summary>
        [Category(CATEGORY_ACTION), Description("occurs when an item is selected in the list")]
        public event ItemSelectedHandler OnItemSelected;

        /// <summary>
        /// Evaluated once per instance when the field initializer runs, before the constructor body
        /// and InitializeComponent.
        /// </summary>
        private bool isRunningXPOrLater = OSFeature.Feature.IsPresent(OSFeature.Themes);

        /// <summary>
        /// occurs when an item that is selected in the list is unselected
        /// </summary>
        [Description("occurs when an item that is selected in the list is unselected")]
        [Category(CATEGORY_ACTION)]
        public event ItemSelectedHandler OnItemUnSelected;

        /// <summary>
        /// occurs when an item in the list is clicked by the mouse
        /// </summary>
        [Category(CATEGORY_ACTION), Description("occurs when an item in the list is clicked by the mouse")]
        public event ItemSelectedHandler OnItemClicked;

        #endregion Events

        #region Delegates

        /// <summary>
        /// event handler which occurs when an item in the list gets selectef
        /// </summary>
        /// <param name="sender">the entity who triggered the event</param>
        /// <param name="e">information about the item which was selected</param>
        public delegate void ItemSelectedHandler(object sender, ListViewItemSelectedEventArgs e);
        #endregion Delegates

        #region Private Members

        /// <summary>
        /// One groups table per column index, built on first grouping by that column and reused
        /// afterwards; texts of items added later get their group key when they are grouped.
        /// </summary>
        private HashtableCollection groupTables = new HashtableCollection();
        protected bool _AllowAutoColumnSortingAndGrouping = true;
        private bool _InSearchMode;

        #endregion

        #region General Members

        private const string CATEGORY_BEHAVIOUR = "Behavior";
        private const string CATEGORY_ACTION = "Action";

        #endregion General Members

        #region Propertiues

        /// <summary>
        /// returns true if an item is selected
        /// </summary>
        public bool HasSelectedItem
        {
            // True only when at least one item is selected; reads the first selected item, not the
            // focused one.
            get { return null != SelectedItem; }
        }

        /// <summary>
        /// returns the selected item, or null if none are selected
        /// </summary>
        public ListViewItem SelectedItem
        {
            // With several items selected only the first in SelectedItems is returned.
            get { return this.SelectedItems.Count > 0 ? this.SelectedItems[0] : null; }
        }

        /// <summary>
        /// if true then clicking on a column without dragging to a differnet header will trigger auto sorting or grouping behaviore
        /// if false then this auto behaviore is disable
        /// </summary>
        [Description("Controls if clicking on a colum header should sort and group the items in the list view"), Category(CATEGORY_BEHAVIOUR)]
        public bool AutoSortAndGroup
        {
            get { return _AllowAutoColumnSortingAndGrouping; }
            set { _AllowAutoColumnSortingAndGrouping = value; }
        }

        /// <summary>
        /// turn on to make sure the lastr item in the list is fully visible in case of a scroll  infromation tables list
        /// </summary>
        [Category(CATEGORY_BEHAVIOUR), Description("Should the list scroll as new items are added, this property controls the visibility of the last item added")]
        public bool AutoScroll
        {
            get { return _AutoScroll; }
            set { _AutoScroll = value; }
        }

        /// <summary>
        /// Only stored here; nothing in this class reads it to scroll the list.
        /// </summary>
        protected bool _AutoScroll;

        #endregion

        /// <summary>
        /// the contructor
        /// </summary>
        public ListBase()
            : base()
        {
            InitializeComponent();
            // Set after InitializeComponent so the designer settings cannot override it; double
            // buffering limits flicker while many log rows are added.
            this.DoubleBuffered = true;
        }

        #region Column Sorting

        /// <summary>
        /// -1 until the list is first grouped, so a first click on any column, the first one too,
        /// groups by it.
        /// </summary>
        private int _columnGroupIndex = -1;

        /// <summary>
        /// returns the current column index by which the items in this list view are grouped
        /// </summary>
        [Description("returns the current column index by which the items in this list view are grouped")]
        public int CurrentlyGroupedByColumn
        {
            get { return _columnGroupIndex; }
        }

        /// <summary>
        /// auto group by a specific column
        /// </summary>
        /// <param name="e"></param>
        public void AutoGroupByColumn(ColumnClickEventArgs e)
        {
            this.BeginUpdate();

            // Clicking a new column regroups by it; clicking the same column again cycles the sort
            // order instead and hides the groups.
            if (e.Column != _columnGroupIndex)
            {
                _columnGroupIndex = e.Column;
                // Groups are sorted with the current Sorting value, so a None or Descending order
                // puts group headers in reverse alphabetical order.
                SetGroups(_columnGroupIndex);
            }
            else
            {
                // Grouping is switched off on every repeated click, whatever the current sort
                // order is.
                ShowGroups = false;

                // Cycle on repeated clicks is None, then Descending, then Ascending, then back to
                // None.
                switch (Sorting)
                {
                    case SortOrder.None:
                        Sorting = SortOrder.Descending;
                        break;
                    case SortOrder.Descending:
                        Sorting = SortOrder.Ascending;
                        break;
                    case SortOrder.Ascending:
                        Sorting = SortOrder.None;
                        ShowGroups = false;
                        break;
                    default:
                        ShowGroups = false;
                        Sorting = SortOrder.None;
                        break;
                }

            }

            // Must pair with BeginUpdate above, since both branches fall through to here.
            this.EndUpdate();
        }

        /// <summary>
        /// set groups the list by the column indexed
        /// </summary>
        /// <param name="column">the column to group the list by</param>
        private void SetGroups(int column)
        {
            ListViewGroupHashTable groupsTable;
            ListViewGroup[] groups;
            bool isFound = groupTables.ContainsKey(column);

            if (isFound)
            {
                // Reuses the cached table; texts that were not present when it was built get their
                // group in the loop below.
                groupsTable = this.groupTables[column];
            }
            else
            {
                groupsTable = CreateGroupsTable(column);
                groupTables.Add(column, groupsTable);
            }

            // Copies the dictionary values into an array so they can be sorted before being added
            // in order.
            groups = new ListViewGroup[groupsTable.Count];
            groupsTable.Values.CopyTo(groups, 0);

            Array.Sort(groups, new ListViewGroupSorter(this.Sorting));
            // Clearing the groups and their items drops every item's group membership, so the loop
            // below must reassign each item.
            foreach (ListViewGroup g in this.Groups) g.Items.Clear();
            this.Groups.Clear();
            this.Groups.AddRange(groups);

            // group and set the groupsTable tables
            foreach (ListViewItem item in this.Items)
            {
                // Assumes every item has at least column + 1 subitems; otherwise this throws
                // ArgumentOutOfRangeException.
                string itemText = item.SubItems[column].Text;

                // if the index is the first column then get only the first letter
                isFound = column == 0;

                if (isFound)
                {
                    // The first column is grouped by its first character, for example "Error" goes
                    // into group "E"; an empty first-column text goes into an empty-named group.
                    itemText = itemText.Substring(0, Math.Min(1, itemText.Length));
                }

                // Key must match one produced by CreateGroupsTable with the same first-letter
                // rule; a text added since the table was built gets a new group, after the others.
                if (!groupsTable.ContainsKey(itemText))
                {
                    groupsTable.Add(itemText, new ListViewGroup(itemText, HorizontalAlignment.Left));
                    this.Groups.Add(groupsTable[itemText]);
                }
                item.Group = groupsTable[itemText];
            }
        }

        /// <summary>
        /// create new groups table for the speicifc column and add atype of ListViewGroup for each unique item in this
        /// column
        /// </summary>
        /// <param name="column">the column index</param>
        /// <returns>an instance of ListBase.ListViewGroupHashTable which contains the new groups</returns>
        private ListViewGroupHashTable CreateGroupsTable(int column)
        {
            // Keys are compared case sensitively, so "error" and "Error" make two groups.
            ListViewGroupHashTable groupsTable = new ListViewGroupHashTable();
            bool isFound;

            // for all items, find the ones that are in this specific column, if found, then add it to the group table
            foreach (ListViewItem item in Items)
            {
                string itemText = item.SubItems[column].Text;
                // if the index is the first column then get only the first letter
                isFound = column == 0;

                if (isFound)
                {
                    // Must apply the same first-letter rule as SetGroups, or the lookups there
                    // will not find the keys built here.
                    itemText = itemText.Substring(0, Math.Min(1, itemText.Length));
                }

                isFound = groupsTable.ContainsKey(itemText);

                // same group found, add item and continue
                if (!isFound)
                {
                    // The group header is the grouping text itself, which is what
                    // ListViewGroupSorter compares.
                    groupsTable.Add(itemText, new ListViewGroup(itemText, HorizontalAlignment.Left));
                }
            }

            return groupsTable;
        }

        #endregion

        /// <summary>
        /// find a logitem in the items list using a specific XPath expression
        /// </summary>
        /// <param name="xpath">the XPath expression to search the list by</param>
        public void findByXPath(string xpath)
        {
            this.BeginUpdate();
            this.EndUpdate();
        }

        public void ClearSearch()
        {
            this.BeginUpdate();

            try
            {
                _InSearchMode = false;

                // In virtual mode the items were moved out into the two result lists, so they are
                // put back: not-matched ones first, then the matched ones.
                if (this.VirtualMode)
                {
                    // VirtualMode is turned off before the real Items collection is refilled, as a
                    // virtual list refuses items added to it.
                    this.VirtualMode = false;
                    this.Items.AddRange(_NotfoundItems.ToArray());
                    this.Items.AddRange(_foundItems.ToArray());
                    this._NotfoundItems.Clear();
                    this._foundItems.Clear();
                }
                else
                {
                    // In normal mode the Matched and Not Matched groups are removed, so items fall
                    // back to having no group.
                    this.ShowGroups = false;
                    foreach (ListViewGroup g in this.Groups) g.Items.Clear();
                    this.Groups.Clear();
                }
            }
            finally
            {
                this.EndUpdate();
            }

        }

        /// <summary>
        /// find a logitem in the items list using a specific regex pattern
        /// </summary>
        /// <param name="regex">the regex pattern to search the list by</param>
        public void findByRegex(string regex)
        {
            // A null or empty pattern cancels any search rather than matching every item.
            if (string.IsNullOrEmpty(regex))
            {
                this.ClearSearch();
                return;
            }

            _InSearchMode = true;

            if (!this.VirtualMode)
            {
                // Clears both result lists, so each search starts from the list's own items.
                _foundItems.Clear();
                _NotfoundItems.Clear();
            }

            try
            {

                ListViewGroup foundGroup = new ListViewGroup("Matched", "Matched");
                ListViewGroup notFoundGroup = new ListViewGroup("NotMatched", "Not Matched");
                // The search groups replace any column grouping, whose groups give up their items,
                // and the cached column groups are not restored afterwards.
                foreach (ListViewGroup g in this.Groups) g.Items.Clear();
                this.Groups.Clear();
                this.ShowGroups = true;
                this.Groups.Add(foundGroup);
                this.Groups.Add(notFoundGroup);

                // An invalid pattern throws ArgumentException here, before BeginUpdate, and is
                // swallowed by the catch below, which leaves the list showing the two empty
                // groups.
                Regex reg = new Regex(regex, RegexOptions.Compiled);
                this.BeginUpdate();

                foreach (ListViewItem item in Items)
                {
                    // Every item is deselected first, so after the search the selection is exactly
                    // the set of matching items.
                    item.Selected = false;

                    bool found = false;

                    foreach (ListViewItem.ListViewSubItem subItem in item.SubItems)
                    {
                        // An item matches if any one of its columns matches; the loop stops at the
                        // first hit.
                        if (reg.IsMatch(subItem.Text))
                        {
                            found = true;
                            break;
                        }
                    }

                    if (found)
                    {
                        _foundItems.Add(item);
                        // Adding an item to a group also changes its Group property, so an item
                        // belongs only to the latest search result group.
                        foundGroup.Items.Add(item);
                    }
                    else
                    {
                        _NotfoundItems.Add(item);
                        notFoundGroup.Items.Add(item);
                    }

                    // Selecting a match raises ItemSelectionChanged, so OnItemSelected fires once
                    // for each matching item.
                    item.Selected = found;
                }
            }
            catch (ArgumentException)
            {

            }
            finally
            {
                // ResumeLayout here has no matching SuspendLayout in this method.
                this.ResumeLayout();
                // EndUpdate also runs when the pattern was invalid, although BeginUpdate was never
                // reached in that case.
                this.EndUpdate();
                // Search mode is turned off again when the method ends, so it is set only while
                // the loop runs.
                _InSearchMode = false;
            }

        }

        /// <summary>
        /// The context menu's Find Using Regex box searches the list as its pattern is typed; an
        /// empty box ends the search. (Mono's menus keep Enter from the box.)
        /// </summary>
        private void ts_tb_Regex_TextChanged(object sender, EventArgs e)
        {
            this.findByRegex(this.ts_tb_Regex.Text);
        }

        protected readonly List<ListViewItem> _foundItems = new List<ListViewItem>();
        protected readonly List<ListViewItem> _NotfoundItems = new List<ListViewItem>();

        private void ListBase_VirtualItemsSelectionRangeChanged(object sender, ListViewVirtualItemsSelectionRangeChangedEventArgs e)
        {
            // EndIndex is inclusive in the framework event, so the loop runs up to and including it.
            for (int i = e.StartIndex; i <= e.EndIndex; i++)
            {
                _foundItems[i].Selected = e.IsSelected;
            }
        }

        private void ListBase_SearchForVirtualItem(object sender, SearchForVirtualItemEventArgs e)
        {
        }

        private void ListBase_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            // The virtual list is served only from the matched items, so VirtualListSize must not
            // exceed _foundItems.Count.
            e.Item = _foundItems[e.ItemIndex];
        }

        // events

        #region Events Handling

        protected void ListBase_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            ListViewItemSelectedEventArgs eventArgs;

            // Only selection raises an event here; OnItemUnSelected and OnItemClicked are never
            // raised in this class.
            if (e.IsSelected)
            {
                if (null != OnItemSelected)
                {
                    // The listener is called directly, so an exception it throws goes back to the
                    // list's selection handler.
                    if (null != e.Item)
                    {
                        eventArgs = new ListViewItemSelectedEventArgs(e.Item);
                        this.OnItemSelected(this, eventArgs);
                    }
                }
            }

        }

        private void ListBase_CacheVirtualItems(object sender, CacheVirtualItemsEventArgs e)
        {
        }

        private void ListBase_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void ListBase_ItemActivate(object sender, EventArgs e)
        {
        }

        private void ListBase_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // When AutoSortAndGroup is false, header clicks do nothing here, but subscribers to
            // ColumnClick still receive them.
            if (_AllowAutoColumnSortingAndGrouping)
            {
                this.AutoGroupByColumn(e);
            }
        }

        #endregion Events Handling


        #region GroupsTable Classes

        /// <summary>
        /// Implements a colleciton of hash tables for light weight grouping wich corresponds to each columns
        /// </summary>
        public class HashtableCollection : System.Collections.Generic.Dictionary<int, ListViewGroupHashTable>
        {
        }

        /// <summary>
        /// implements a Hashtable for mapping a an entry in the ItemsVirtualList into it's corresponding ListViewGroup
        /// </summary>
        public class ListViewGroupHashTable : System.Collections.Generic.Dictionary<string, ListViewGroup>
        {
        }
        #endregion



        /// <summary>
        /// Implements a ListViewGroup sorter
        /// </summary>
        private class ListViewGroupSorter : IComparer<ListViewGroup>
        {
            /// <summary>
            /// Only Ascending keeps the natural header order; any other value reverses it.
            /// </summary>
            private readonly SortOrder order;

            public ListViewGroupSorter(SortOrder theOrder)
            {
                this.order = theOrder;
            }

            /// <summary>
            /// implements the Compare interface for comparing the Header of a ListViewItem
            /// </summary>
            /// <param name="x">the x paramter in the comparison</param>
            /// <param name="y">the y paremteter in the comparison</param>
            /// <returns>0 if the comapison resulted in the else where, -1 if x < y, 1 if x > y</returns>
            public int Compare(ListViewGroup x, ListViewGroup y)
            {
                // This is a culture-sensitive, case-sensitive comparison of the group headers.
                int returnVal = String.Compare(x.Header, y.Header);

                if (this.order == SortOrder.Ascending)
                {
                    return returnVal;
                }
                else
                {
                    return -returnVal;
                }
            }
        }

    }
}
