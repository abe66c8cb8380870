/*
 * Tree node for a SharePoint file collection. It shows as a "Files" folder and builds its children
 * only when ShowChildren is called, adding one SPFileNode per file.
 */
using Microsoft.SharePoint;

namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
    internal class SPFilesCollectionNode : SPTreeNodeBase<SPFileCollection>
    {
        public SPFilesCollectionNode(SPFileCollection files)
            : base(files)
        {
            this.p_Init();
        }

        private void p_Init()
        {
            Text = "Files";
            ImageKey = "folder";
        }

        #region Overrides of SPTreeNodeBase<SPFileCollection>

        public override void ShowChildren()
        {
            // Clearing first means calling this again rebuilds the children instead of adding
            // duplicates.
            this.Nodes.Clear();
            foreach (SPFile file in this._SharePointObject)
            {
                Nodes.Add(new SPFileNode(file));
            }
        }

        #endregion
    }
}
