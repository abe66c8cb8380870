using System.CodeDom.Compiler;
using System.Windows.Forms;

namespace LiveEventLogListener.Scripting.UI
{
    internal class CompilerErrorListItem : ListViewItem
    {
        /// <summary>
        /// Kept so the original error stays reachable from a selected row.
        /// </summary>
        private readonly CompilerError _error;
        /// <summary>
        /// Initializes a new instance of the <see cref="CompilerErrorListItem"/> class.
        /// </summary>
        /// <param name="error">The error.</param>
        public CompilerErrorListItem(CompilerError error)
        {
            _error = error;

            // The line number fills the first column, so the message text and file name follow as
            // the second and third columns.
            Text = error.Line.ToString();

            SubItems.Add(error.ErrorText);
            SubItems.Add(error.FileName);

            if (error.IsWarning)
            {
                // These keys must match images in the owning list view's image list, or no icon is
                // drawn.
                ImageKey = @"warning";
            }
            else
            {
                ImageKey = @"error";
            }
        }
 
        /// <summary>
        /// Gets the error.
        /// </summary>
        /// <value>The error.</value>
        public CompilerError Error
        {
            get { return _error; }
        }
    }
}
