using System.Windows.Forms;

namespace LiveEventLogListener.UI.Contols
{
    /// <summary>
    /// Base of the entry items that the log lists show.
    /// </summary>
    public class ListItemBase : ListViewItem
    {
        /// <summary>
        /// When true, items built afterwards take the colours and image of their entry's type.
        /// </summary>
        public static bool ColorItems = true;
    }
}
