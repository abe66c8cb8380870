/*
 * List row showing a file's name with the list's first image.
 */
using System.IO;
using System.Windows.Forms;

namespace LiveEventLogListener.UI.Contols.ListView
{
    class FileInfoListViewItem:System.Windows.Forms.ListViewItem
    {

        FileInfo _file;

        public FileInfoListViewItem(FileInfo file)
        {
            _file = file;
            // A null file is kept but leaves the row with default text and image, and File then
            // returns null.
            if (null != _file)
            {
                p_Init();
            }
        }

        private void p_Init()
        {
            this.Text = _file.Name;
            this.ImageIndex = 0;
        }

        public FileInfo File
        {
            get
            {
                return this._file;
            }
        }
    }
}
