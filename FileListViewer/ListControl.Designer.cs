namespace FileListViewer
{
	partial class ListControl
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel pnlTop;
		private Controls.FastSearchListViewControl fastSearchListViewControl1;
		private System.Windows.Forms.Button btnAllFiles;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem tsmiAddToRememberList;
		private System.Windows.Forms.ToolStripMenuItem tsmiDelete;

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
			this.pnlTop = new System.Windows.Forms.Panel();
			this.fastSearchListViewControl1 = new Controls.FastSearchListViewControl();
			this.btnAllFiles = new System.Windows.Forms.Button();
			this.listView1 = new System.Windows.Forms.ListView();
			this.lblInfo = new System.Windows.Forms.Label();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.tsmiAddToRememberList = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.pnlTop.SuspendLayout();
			this.contextMenuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlTop
			// 
			this.pnlTop.Controls.Add(this.fastSearchListViewControl1);
			this.pnlTop.Controls.Add(this.btnAllFiles);
			this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlTop.Name = "pnlTop";
			this.pnlTop.Size = new System.Drawing.Size(500, 26);
			this.pnlTop.TabIndex = 0;
			// 
			// fastSearchListViewControl1
			// 
			this.fastSearchListViewControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fastSearchListViewControl1.Name = "fastSearchListViewControl1";
			this.fastSearchListViewControl1.TabIndex = 0;
			// 
			// btnAllFiles
			// 
			this.btnAllFiles.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnAllFiles.Name = "btnAllFiles";
			this.btnAllFiles.Size = new System.Drawing.Size(75, 26);
			this.btnAllFiles.TabIndex = 1;
			this.btnAllFiles.Text = "All files";
			this.btnAllFiles.Click += new System.EventHandler(this.BtnAllFilesClick);
			// 
			// listView1
			// 
			this.listView1.ContextMenuStrip = this.contextMenuStrip1;
			this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listView1.FullRowSelect = true;
			this.listView1.HideSelection = false;
			this.listView1.Name = "listView1";
			this.listView1.TabIndex = 1;
			this.listView1.View = System.Windows.Forms.View.Details;
			this.listView1.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.ListView1ColumnClick);
			this.listView1.ItemActivate += new System.EventHandler(this.ListView1ItemActivate);
			this.listView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ListView1KeyDown);
			// 
			// lblInfo
			// 
			this.lblInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(500, 16);
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsmiAddToRememberList,
			this.tsmiDelete});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			// 
			// tsmiAddToRememberList
			// 
			this.tsmiAddToRememberList.Name = "tsmiAddToRememberList";
			this.tsmiAddToRememberList.Text = "Add to memorize list";
			this.tsmiAddToRememberList.Click += new System.EventHandler(this.TsmiAddToRememberListClick);
			// 
			// tsmiDelete
			// 
			this.tsmiDelete.Available = false;
			this.tsmiDelete.Name = "tsmiDelete";
			this.tsmiDelete.Text = "Delete";
			this.tsmiDelete.Click += new System.EventHandler(this.TsmiDeleteClick);
			// 
			// ListControl
			// 
			this.Controls.Add(this.listView1);
			this.Controls.Add(this.lblInfo);
			this.Controls.Add(this.pnlTop);
			this.Name = "ListControl";
			this.Size = new System.Drawing.Size(500, 300);
			this.pnlTop.ResumeLayout(false);
			this.contextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
