namespace Controls
{
	partial class FastSearchListViewControl
	{
		private System.Windows.Forms.TextBox txtSearch;
		private System.Windows.Forms.Label lblFastSearch;
		private System.Windows.Forms.ToolTip toolTip1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.txtSearch = new System.Windows.Forms.TextBox();
			this.lblFastSearch = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// txtSearch
			// 
			this.txtSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSearch.Location = new System.Drawing.Point(45, 3);
			this.txtSearch.Name = "txtSearch";
			this.txtSearch.Size = new System.Drawing.Size(312, 20);
			this.txtSearch.TabIndex = 3;
			this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
			this.txtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyDown);
			// 
			// lblFastSearch
			// 
			this.lblFastSearch.AutoSize = true;
			this.lblFastSearch.Location = new System.Drawing.Point(4, 5);
			this.lblFastSearch.Name = "lblFastSearch";
			this.lblFastSearch.Size = new System.Drawing.Size(41, 13);
			this.lblFastSearch.TabIndex = 2;
			this.lblFastSearch.Text = "Search";
			// 
			// FastSearchListViewControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.txtSearch);
			this.Controls.Add(this.lblFastSearch);
			this.Name = "FastSearchListViewControl";
			this.Size = new System.Drawing.Size(360, 26);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
