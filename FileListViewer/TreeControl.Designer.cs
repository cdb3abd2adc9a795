namespace FileListViewer
{
	partial class TreeControl
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TreeView treeView1;
		private System.Windows.Forms.Panel pnlSettings;
		private System.Windows.Forms.CheckBox chkShowFiles;
		private System.Windows.Forms.CheckBox chkHideEmptyFolders;
		private System.Windows.Forms.CheckBox chkSingleClickSelection;
		private System.Windows.Forms.Button btnSettings;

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
			this.treeView1 = new System.Windows.Forms.TreeView();
			this.pnlSettings = new System.Windows.Forms.Panel();
			this.chkShowFiles = new System.Windows.Forms.CheckBox();
			this.chkHideEmptyFolders = new System.Windows.Forms.CheckBox();
			this.chkSingleClickSelection = new System.Windows.Forms.CheckBox();
			this.btnSettings = new System.Windows.Forms.Button();
			this.pnlSettings.SuspendLayout();
			this.SuspendLayout();
			// 
			// treeView1
			// 
			this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeView1.HideSelection = false;
			this.treeView1.Name = "treeView1";
			this.treeView1.TabIndex = 0;
			this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TreeView1AfterSelect);
			this.treeView1.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TreeView1NodeMouseDoubleClick);
			// 
			// pnlSettings
			// 
			this.pnlSettings.Controls.Add(this.chkSingleClickSelection);
			this.pnlSettings.Controls.Add(this.chkHideEmptyFolders);
			this.pnlSettings.Controls.Add(this.chkShowFiles);
			this.pnlSettings.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlSettings.Name = "pnlSettings";
			this.pnlSettings.Size = new System.Drawing.Size(200, 66);
			this.pnlSettings.TabIndex = 1;
			// 
			// chkShowFiles
			// 
			this.chkShowFiles.Checked = true;
			this.chkShowFiles.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkShowFiles.Name = "chkShowFiles";
			this.chkShowFiles.Size = new System.Drawing.Size(200, 22);
			this.chkShowFiles.Text = "Show files";
			this.chkShowFiles.CheckedChanged += new System.EventHandler(this.ChkTreeOptionCheckedChanged);
			// 
			// chkHideEmptyFolders
			// 
			this.chkHideEmptyFolders.Checked = true;
			this.chkHideEmptyFolders.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkHideEmptyFolders.Name = "chkHideEmptyFolders";
			this.chkHideEmptyFolders.Size = new System.Drawing.Size(200, 22);
			this.chkHideEmptyFolders.Text = "Hide empty folders";
			this.chkHideEmptyFolders.CheckedChanged += new System.EventHandler(this.ChkTreeOptionCheckedChanged);
			// 
			// chkSingleClickSelection
			// 
			this.chkSingleClickSelection.Checked = true;
			this.chkSingleClickSelection.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkSingleClickSelection.Name = "chkSingleClickSelection";
			this.chkSingleClickSelection.Size = new System.Drawing.Size(200, 22);
			this.chkSingleClickSelection.Text = "Single click selection";
			// 
			// btnSettings
			// 
			this.btnSettings.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.btnSettings.Name = "btnSettings";
			this.btnSettings.Size = new System.Drawing.Size(200, 22);
			this.btnSettings.TabIndex = 2;
			this.btnSettings.Text = "Settings";
			this.btnSettings.Click += new System.EventHandler(this.BtnSettingsClick);
			// 
			// TreeControl
			// 
			this.Controls.Add(this.treeView1);
			this.Controls.Add(this.pnlSettings);
			this.Controls.Add(this.btnSettings);
			this.Name = "TreeControl";
			this.Size = new System.Drawing.Size(200, 400);
			this.pnlSettings.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
