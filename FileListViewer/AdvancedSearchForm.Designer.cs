namespace FileListViewer
{
	partial class AdvancedSearchForm
	{
		private System.ComponentModel.IContainer components = null;
		public AdvancedSearchControl advancedSearchControl1;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.advancedSearchControl1 = new FileListViewer.AdvancedSearchControl();
			this.SuspendLayout();
			// 
			// advancedSearchControl1
			// 
			this.advancedSearchControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.advancedSearchControl1.Name = "advancedSearchControl1";
			this.advancedSearchControl1.TabIndex = 0;
			// 
			// AdvancedSearchForm
			// 
			this.ClientSize = new System.Drawing.Size(740, 523);
			this.Controls.Add(this.advancedSearchControl1);
			this.Name = "AdvancedSearchForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Advanced search";
			this.ResumeLayout(false);
		}

		#endregion
	}
}
