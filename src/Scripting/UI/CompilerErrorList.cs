/*
 * Shows each CompilerError from a compile result as one row, and replaces the rows from any
 * earlier call.
 */
using System.CodeDom.Compiler;
using System.Windows.Forms;

namespace LiveEventLogListener.Scripting.UI
{
    public partial class CompilerErrorList : UserControl
    {
        public CompilerErrorList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A null results argument leaves the list empty.
        /// </summary>
        public void Refresh(CompilerResults results)
        {
            listBase1.Items.Clear();
            if (null != results)
            {
                foreach (CompilerError err in results.Errors)
                {
                    listBase1.Items.Add(new CompilerErrorListItem(err));
                }
            }
        }
    }
}
