using System;
using Microsoft.SharePoint.Administration;

namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
    internal class SPContentDatabaseCollectionNode
        : SPTreeNodeBase<SPContentDatabaseCollection>
    {
        public SPContentDatabaseCollectionNode(SPContentDatabaseCollection o)
            : base(o)
        {
        }

        public void p_Init()
        {
            Text = "Content Databases";
            AddPlaceHolderNode();
        }

        public override void ShowChildren()
        {
            Nodes.Clear();

            #region IDisposable Support
#if !VS_13_2008
            using (var db = _SharePointObject.GetEnumerator())
#else
            var db = _SharePointObject.GetEnumerator();
            try
#endif
            {
                while (db.MoveNext())
                {
                    Nodes.Add(new SPContentDatabaseNode(db.Current));
                }
            }
#if VS_13_2008
            finally
            {
                if (db != null) db.Dispose();
            }
#endif
            #endregion
        }
    }
}
