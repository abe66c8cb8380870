using System.IO;
using System.Windows.Forms;
using LiveEventLogListener.UI.Contols;

namespace LiveEventLogListener.UI
{
    /// <summary>
    /// Hosts the file system explorer: this machine's folders in a tree, the files of the selected
    /// one in a list.
    /// </summary>
    public class frmFileSystemExplorer : Form
    {
        internal readonly FileSystemInfoExplorer fileSystemInfoExplorer1 = new FileSystemInfoExplorer();

        public frmFileSystemExplorer()
        {
            this.fileSystemInfoExplorer1.Dock = DockStyle.Fill;
            this.fileSystemInfoExplorer1.SelectedDirectoryChanged += delegate
            {
                this.Text = "File System Explorer - " + this.fileSystemInfoExplorer1.SelectedDirectory.FullName;
            };
            this.Controls.Add(this.fileSystemInfoExplorer1);
            this.Text = "File System Explorer";
            this.ClientSize = new System.Drawing.Size(700, 450);
        }

        /// <summary>
        /// Shows the window opened at the folder; a folder that does not exist on this machine
        /// opens it at the first drive's root instead.
        /// </summary>
        public void Show(string path)
        {
            DirectoryInfo dir = new DirectoryInfo(path);
            if (!dir.Exists)
            {
                dir = new DirectoryInfo(Directory.GetLogicalDrives()[0]);
            }
            this.fileSystemInfoExplorer1.SelectedDirectory = dir;
            this.Show();
        }
    }
}
