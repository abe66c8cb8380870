using System.IO;
using Microsoft.SharePoint;

namespace LiveEventLogListener.Plugins.SPListToNTFS
{
    public class SPListToNTFSPlugin
    {
        /// <summary>
        /// Copies the files of directory matching pattern into folder (replacing files of the same
        /// name), then each sub-directory into a sub-folder of the same name. bufferSize is the
        /// read buffer of each file.
        /// </summary>
        public static void AddNTFilesToSPFolder(SPFolder folder, DirectoryInfo directory, int bufferSize, string pattern)
        {
            foreach (FileInfo file in directory.GetFiles(pattern))
            {
                using (FileStream stream = new FileStream(file.FullName, FileMode.Open, FileAccess.Read, FileShare.Read, bufferSize))
                {
                    folder.Files.Add(file.Name, stream, true);
                }
            }
            foreach (DirectoryInfo subDirectory in directory.GetDirectories())
            {
                AddNTFilesToSPFolder(folder.SubFolders.Add(subDirectory.Name), subDirectory, bufferSize, pattern);
            }
        }
    }
}
