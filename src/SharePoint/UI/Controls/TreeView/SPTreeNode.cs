/*
 * Tree nodes for SharePoint objects. The field collection node is labelled "Fields" with a folder
 * image and, on ShowChildren, adds one SPFieldNode for each field. The web.config modification
 * node is labelled with the modification's name and shows its owner as tooltip; it has no
 * children.
 */
using System.Windows.Forms;
using Microsoft.SharePoint;
using Microsoft.SharePoint.Administration;

namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
	internal class SPFieldCollectionNode : SPTreeNodeBase<SPFieldCollection>
	{
        public SPFieldCollectionNode(SPFieldCollection fields)
            : base(fields)
		{
            this.p_Init();
		}

        private void p_Init()
        {
            Text = "Fields";
            ImageKey = "folder";
        }

        #region overrides
        /// <summary>
        /// Clearing first lets repeated expansions rebuild the list without duplicating field
        /// nodes.
        /// </summary>
        public override void ShowChildren()
        {
            this.Nodes.Clear();

            foreach (SPField field in _SharePointObject)
                this.Nodes.Add(new SPFieldNode(field));
        }
        #endregion
    }

    internal class SPWebConfigModificationNode : SPTreeNodeBase<SPWebConfigModification>
    {
        public SPWebConfigModificationNode(SPWebConfigModification o) : base(o) { p_Init(); }
        private void p_Init() 
        {
            Text = _SharePointObject.Name;
            ImageKey = "SPSALERT.GIF";

            this.ToolTipText = _SharePointObject.Owner;
        }
       
        #region overrides
        public override void ShowChildren() 
        {
            // Only clears, so this node never shows children.
            this.Nodes.Clear();
        }
        #endregion
    }
}
