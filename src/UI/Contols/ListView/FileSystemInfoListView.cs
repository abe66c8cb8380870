/*
 * User control listing the files of one directory in a ListBase, filtered by a name pattern and
 * optionally by last-write time and size. Callers set Directory and Filter, then call Refresh,
 * which clears the list and adds one FileInfoListViewItem per matching file, or a single message
 * row when nothing can be listed. Selection events from the list, wired in InitializeComponent,
 * are turned into SelectedFileChanged events carrying the selected file.
 */
using System;
using System.IO;
using System.Windows.Forms;
using LiveEventLogListener.UI.Contols;

namespace LiveEventLogListener.UI.Contols.ListView
{
    public partial class FileSystemInfoListView : System.Windows.Forms.UserControl
    {
        public const string FILE_PATTERN_ALL = "*.*";
        public const string FILE_PATTERN_TEXT_FILES = "*.TXT";
        public const string FILE_PATTERN_XML = "*.XML";
        /// <summary>
        /// Search pattern handed to DirectoryInfo.GetFiles; wildcards follow that method, so "*.*"
        /// matches every file.
        /// </summary>
        protected string _fileFiler = FILE_PATTERN_ALL;
        /// <summary>
        /// The default size and date ranges mean no filtering; Refresh skips the checks while they
        /// stay at their default bounds.
        /// </summary>
        protected Range _fileSizeRange = Range.Default;
        protected DateRange _fileDateRange = DateRange.Default;

        public FileSystemInfoListView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Inclusive bounds on a long value, used for file sizes in bytes.
        /// </summary>
        public class Range
        {
            public enum EvaluateResults
            {
                LessThanMin,
                WithinRange,
                GreaterThanMax
            };

            public long Min;
            public long Max;
            public Range(long min, long max)
            {
                Min = min;
                Max = max;
            }

            /// <summary>
            /// Below Min is reported first, then above Max; e.g. for Range(10, 20), 5 gives
            /// LessThanMin, 25 gives GreaterThanMax, and both 10 and 20 give WithinRange.
            /// </summary>
            public EvaluateResults Evaluate(long value)
            {
                if (value < Min) return EvaluateResults.LessThanMin;
                if (value > Max) return EvaluateResults.GreaterThanMax;
                if (value >= Min && value <= Max) return EvaluateResults.WithinRange;

                throw new ArithmeticException("Could not evluate range in Evaluate Method");
            }

            public static readonly Range Default = new Range(0L, long.MaxValue);
            public bool IsDefault
            {
                // Compares values, not references, so any range built as 0 to long.MaxValue also
                // counts as the default and disables size filtering.
                get { return Max == Default.Max && Min == Default.Min; }
            }
        }

        public class DateRange
        {
            public DateTime Min;
            public DateTime Max;
            public DateRange(DateTime min, DateTime max)
            {
                Min = min;
                Max = max;
            }

            public bool IsDefault
            {
                get { return Max == Default.Max && Min == Default.Min; }
            }

            /// <summary>
            /// Same inclusive rule as Range.Evaluate, reusing its result enum.
            /// </summary>
            public Range.EvaluateResults Evaluate(DateTime value)
            {
                if (value < this.Min) return Range.EvaluateResults.LessThanMin;
                if (value > this.Max) return Range.EvaluateResults.GreaterThanMax;
                if (value >= Min && value <= Max) return Range.EvaluateResults.WithinRange;

                throw new ArithmeticException("Could not evluate range in Evaluate Method");
            }

            public static readonly DateRange Default = new DateRange(DateTime.MinValue, DateTime.MaxValue);
        }

        /// <summary>
        /// Setting the directory does not reload the list; Refresh must be called afterwards.
        /// </summary>
        public DirectoryInfo Directory
        {
            get { return _Directory; }
            set { _Directory = value; }
        }

        public string Filter
        {
            get { return _fileFiler; }
            set { _fileFiler = value; }
        }

        protected DirectoryInfo _Directory;

        /// <summary>
        /// The file of the selected row, or null when no file row is selected.
        /// </summary>
        public FileInfo SelectedFile
        {
            get
            {
                FileInfoListViewItem item = listBase1.SelectedItem as FileInfoListViewItem;
                return null == item ? null : item.File;
            }
        }

        /// <summary>
        /// Declared with new, so it hides Control.Refresh: a call through a Control or UserControl
        /// reference repaints instead of reloading the files.
        /// </summary>
        public new void Refresh()
        {
            this.listBase1.BeginUpdate();
            // BeginUpdate holds repainting until EndUpdate below, while all rows are cleared and
            // re-added.
            this.listBase1.Items.Clear();

            if (null == _Directory)
            {
                listBase1.Items.Add("No Directory Specified");
            }
            else
            {
                try
                {
                    FileInfo[] fileInfos = _Directory.GetFiles(_fileFiler);

                    if (fileInfos.Length == 0)
                    {
                        listBase1.Items.Add("No Files Found matching filer " + _fileFiler);
                        // The SeaShell background marks an empty result; the branch below restores
                        // the window color, while the null-directory path leaves whatever color
                        // was last set.
                        listBase1.BackColor = System.Drawing.Color.SeaShell;
                    }
                    else 
                    {
                        listBase1.BackColor = System.Drawing.SystemColors.Window;
                        // Computed once per refresh so the default checks are not repeated for
                        // each file.
                        bool shouldFilterDates = !_fileDateRange.IsDefault;
                        bool shouldFilterBytes = !_fileSizeRange.IsDefault;

                        foreach (FileInfo info in fileInfos)
                        {
                            if (shouldFilterDates)
                            {
                                // Both bounds hold, and the size range too (its default holds every size).
                                if (Range.EvaluateResults.WithinRange == _fileDateRange.Evaluate(info.LastWriteTime)
                                    && Range.EvaluateResults.WithinRange == _fileSizeRange.Evaluate(info.Length))
                                {
                                    listBase1.Items.Add(new FileInfoListViewItem(info));
                                }
                            }
                            else if (shouldFilterBytes)
                            {
                                // Only the size range is non-default here, so files are kept by
                                // length alone.
                                if (Range.EvaluateResults.WithinRange == _fileSizeRange.Evaluate(info.Length))
                                {
                                    listBase1.Items.Add(new FileInfoListViewItem(info));
                                }
                            }
                            else
                            {
                                // add directly
                                listBase1.Items.Add(new FileInfoListViewItem(info));
                            }
                        }
                    }
                }
                catch (UnauthorizedAccessException)
                {
                    // Access denied leaves the list empty and marks it with a RosyBrown
                    // background; catching it here keeps EndUpdate reached on this path.
                    listBase1.BackColor = System.Drawing.Color.RosyBrown;
                }
            }

            this.listBase1.EndUpdate();
        }

        #region Selection Methods

        /// <summary>
        /// Event data holding both the selected list item, via the base class, and the FileInfo
        /// behind it.
        /// </summary>
        public class SelectedFileChangedEventArgs : ListViewItemSelectedEventArgs
        {
            readonly FileInfo _file;

            public SelectedFileChangedEventArgs(ListViewItemSelectedEventArgs e, FileInfo file) : base(e.SelectedItem)
            {
                _file = file;
            }

            public FileInfo File { get { return _file; } }
        }


        public delegate void SelectedFileChangeHander(object sender, SelectedFileChangedEventArgs e);

        private void listBase1_OnItemSelected(object sender, ListViewItemSelectedEventArgs e)
        {
            // Without subscribers there is nothing to raise.
            if (null == SelectedFileChanged) return;
            // The message rows ("No Files Found ...") carry no file.
            if (!(e.SelectedItem is FileInfoListViewItem)) return;
         
            FileInfo fileInfo = (e.SelectedItem as FileInfoListViewItem).File;

            var args = new SelectedFileChangedEventArgs(e, fileInfo);
            SelectedFileChanged(this, args);
        }

        #endregion
    }



}
