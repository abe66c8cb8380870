/*
 * Shows a SharePoint feature collection as a tree node labelled with its count, and builds one
 * feature node per feature only when ShowChildren is called.
 */
using Microsoft.SharePoint;

namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView {
    class SPFeatureCollectionNode : SPTreeNodeBase<SPFeatureCollection> {

        public SPFeatureCollectionNode(SPFeatureCollection features) : base(features) {
            p_Init();
        }

        private void p_Init() {
            // With 3 features the label reads "Features (3)"; the count is read once, at
            // construction.
            Text = "Features (" + _SharePointObject.Count.ToString() +")";
        }
        #region IInteractiveTreeNode Members

        public override void ShowChildren() {
            // Clearing first stops repeated calls from appending duplicate feature nodes.
            Nodes.Clear();
            foreach (SPFeature spFeature in _SharePointObject) {
                Nodes.Add(new SPFeatureNode(spFeature));
            }
        }

        #endregion
    }
}
