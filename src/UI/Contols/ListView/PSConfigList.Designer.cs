namespace LiveEventLogListener.UI.Contols.ListView
{
	partial class PSConfigList
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.listBase1 = new LiveEventLogListener.UI.Contols.ListBase();
			this.SuspendLayout();
			// 
			// listBase1
			// 
			this.listBase1.AllowColumnReorder = true;
			this.listBase1.AutoScroll = false;
			this.listBase1.AutoSortAndGroup = true;
			this.listBase1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listBase1.FullRowSelect = true;
			this.listBase1.GridLines = true;
			this.listBase1.Location = new System.Drawing.Point(0, 0);
			this.listBase1.Name = "listBase1";
			this.listBase1.ShowItemToolTips = true;
			this.listBase1.Size = new System.Drawing.Size(249, 250);
			this.listBase1.TabIndex = 0;
			this.listBase1.UseCompatibleStateImageBehavior = false;
			this.listBase1.View = System.Windows.Forms.View.Details;
			// 
			// PSConfigList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.listBase1);
			this.Name = "PSConfigList";
			this.Size = new System.Drawing.Size(249, 250);
			this.ResumeLayout(false);

		}

		#endregion

		private ListBase listBase1;

	}
}
