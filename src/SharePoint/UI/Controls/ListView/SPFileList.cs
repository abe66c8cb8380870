/*
 * Lists SharePoint files in a details view, one row per file, with the file name in the first
 * column and the author's name as the second subitem, matching the Name and Author columns. Adding
 * a whole collection suspends redrawing until every file is in, and Clear does the same. Each row
 * keeps the SPFile it was built from, exposed as File.
 */
namespace LiveEventLogListener.SharePoint.UI.Controls.ListView
{
    using Microsoft.SharePoint;
    using System.Windows.Forms;

    public partial class SPFileList : UserControl
    {
        public SPFileList()
        {
            InitializeComponent();
        }

        public void Add(SPFileCollection files)
        {
            listBase1.BeginUpdate();
            foreach (SPFile file in files)
            {
                Add(file);
            }
            listBase1.EndUpdate();
        }

        /// <summary>
        /// Adding one file does not suspend redrawing, so call the collection overload when adding
        /// many.
        /// </summary>
        public void Add(SPFile file)
        {
            listBase1.Items.Add(new SPFileListItem(file));
        }

        public void Clear()
        {
            listBase1.BeginUpdate();
            listBase1.Items.Clear();
            listBase1.EndUpdate();
        }

        public class SPFileListItem : ListViewItem
        {
            private readonly SPFile _file;

            public SPFileListItem(SPFile file)
            {
                _file = file;
                p_Init();
            }

            private void p_Init()
            {
                this.Text = _file.Name;
                this.SubItems.Add(_file.Author.Name);
            }

            public SPFile File
            {
                get { return _file; }
            }
        }
    }
}
