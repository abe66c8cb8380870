namespace LiveEventLogListener.UI
{
    partial class WQLQueryMDIParent
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // WQLQueryMDIParent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.IsMdiContainer = true;
            this.Name = "WQLQueryMDIParent";
            this.Text = "WQL Query Results";
            this.ResumeLayout(false);
        }
    }
}
