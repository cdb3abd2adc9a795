namespace FileListViewer
{
	partial class SearchOptionsForm
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.CheckBox chkFolderNames;
		private System.Windows.Forms.CheckBox chkFileNames;
		private System.Windows.Forms.CheckBox chkAttributes;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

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
			this.chkFolderNames = new System.Windows.Forms.CheckBox();
			this.chkFileNames = new System.Windows.Forms.CheckBox();
			this.chkAttributes = new System.Windows.Forms.CheckBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// chkFolderNames
			// 
			this.chkFolderNames.Checked = true;
			this.chkFolderNames.Location = new System.Drawing.Point(12, 12);
			this.chkFolderNames.Name = "chkFolderNames";
			this.chkFolderNames.Size = new System.Drawing.Size(150, 20);
			this.chkFolderNames.Text = "Folder names";
			// 
			// chkFileNames
			// 
			this.chkFileNames.Checked = true;
			this.chkFileNames.Location = new System.Drawing.Point(12, 36);
			this.chkFileNames.Name = "chkFileNames";
			this.chkFileNames.Size = new System.Drawing.Size(150, 20);
			this.chkFileNames.Text = "File names";
			// 
			// chkAttributes
			// 
			this.chkAttributes.Checked = true;
			this.chkAttributes.Location = new System.Drawing.Point(12, 60);
			this.chkAttributes.Name = "chkAttributes";
			this.chkAttributes.Size = new System.Drawing.Size(150, 20);
			this.chkAttributes.Text = "Attributes";
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(12, 90);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(93, 90);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.Text = "Cancel";
			// 
			// SearchOptionsForm
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(180, 125);
			this.Controls.Add(this.chkFolderNames);
			this.Controls.Add(this.chkFileNames);
			this.Controls.Add(this.chkAttributes);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SearchOptionsForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Search options";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SearchOptionsFormFormClosing);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
