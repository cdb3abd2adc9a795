namespace FileListViewer
{
	partial class FastSearchControl
	{
		private System.Windows.Forms.Label lblFastSearch;
		private System.Windows.Forms.TextBox txtSearch;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Button btnOptions;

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
			this.lblFastSearch = new System.Windows.Forms.Label();
			this.txtSearch = new System.Windows.Forms.TextBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.btnOptions = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblFastSearch
			// 
			this.lblFastSearch.AutoSize = true;
			this.lblFastSearch.Location = new System.Drawing.Point(3, 6);
			this.lblFastSearch.Name = "lblFastSearch";
			this.lblFastSearch.Size = new System.Drawing.Size(41, 13);
			this.lblFastSearch.TabIndex = 0;
			this.lblFastSearch.Text = "Search";
			// 
			// txtSearch
			// 
			this.txtSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSearch.Location = new System.Drawing.Point(44, 3);
			this.txtSearch.Name = "txtSearch";
			this.txtSearch.Size = new System.Drawing.Size(627, 20);
			this.txtSearch.TabIndex = 1;
			this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
			this.txtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyDown);
			// 
			// toolTip1
			// 
			this.toolTip1.AutoPopDelay = 5000;
			this.toolTip1.InitialDelay = 500;
			this.toolTip1.ReshowDelay = 100;
			// 
			// btnOptions
			// 
			this.btnOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOptions.Image = global::FileListViewer.Properties.Resources.advancedsettings;
			this.btnOptions.Location = new System.Drawing.Point(677, 3);
			this.btnOptions.Name = "btnOptions";
			this.btnOptions.Size = new System.Drawing.Size(20, 20);
			this.btnOptions.TabIndex = 2;
			this.btnOptions.UseVisualStyleBackColor = true;
			this.btnOptions.Click += new System.EventHandler(this.btnOptions_Click);
			// 
			// FastSearchControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnOptions);
			this.Controls.Add(this.txtSearch);
			this.Controls.Add(this.lblFastSearch);
			this.Name = "FastSearchControl";
			this.Size = new System.Drawing.Size(700, 26);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
