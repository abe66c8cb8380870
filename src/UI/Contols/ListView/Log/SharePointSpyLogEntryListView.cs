/*
 * A user control holding a single details-view list docked to fill it, with Timestamp as the first
 * column and Message as the second. The columns are added in that order even though the message
 * header field is declared first. Add is the only way in: it wraps a time and message in a log
 * entry item and appends it.
 */
namespace LiveEventLogListener.UI.Contols.ListView.Log {

    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class SharePointSpyLogEntryListView : System.Windows.Forms.UserControl {

        private ListBase listBase1;
        private System.Windows.Forms.ColumnHeader ch_Message;
        private System.Windows.Forms.ColumnHeader ch_TimeStamp;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public SharePointSpyLogEntryListView() {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Only managed disposal frees the designer container, and the base call always runs.
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.listBase1 = new ListBase();
            this.ch_Message = new System.Windows.Forms.ColumnHeader();
            this.ch_TimeStamp = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // listBase1
            // 
            this.listBase1.AllowColumnReorder = true;
            this.listBase1.AutoScroll = false;
            this.listBase1.AutoSortAndGroup = true;
            this.listBase1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ch_TimeStamp,
            this.ch_Message});
            this.listBase1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBase1.FullRowSelect = true;
            this.listBase1.GridLines = true;
            this.listBase1.Location = new System.Drawing.Point(0, 0);
            this.listBase1.Name = "listBase1";
            this.listBase1.ShowItemToolTips = true;
            this.listBase1.Size = new System.Drawing.Size(150, 150);
            this.listBase1.TabIndex = 0;
            this.listBase1.UseCompatibleStateImageBehavior = false;
            this.listBase1.View = System.Windows.Forms.View.Details;
            // 
            // ch_Message
            // 
            this.ch_Message.Text = "Message";
            this.ch_Message.Width = 421;
            // 
            // ch_TimeStamp
            // 
            this.ch_TimeStamp.Text = "Timestamp";
            // 
            // SharePointSpyLogEntryListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listBase1);
            this.Name = "SharePointSpyLogEntryListView";
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// ListViewItemCollection.Add returns the item it was given, so the caller gets the new
        /// entry item back as a ListViewItem.
        /// </summary>
        public ListViewItem Add(DateTime time, string message) {
            return this.listBase1.Items.Add(new SharepointSpyLogEntryListViewItem(time, message));
        }

    }
}
