using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FileListViewer
{
	/// <summary>
	/// Collects the list files to merge; the form is reused, so the files stay between uses.
	/// </summary>
	public partial class MultiOpenForm : Form
	{
		public MultiOpenForm()
		{
			InitializeComponent();
		}

		public List<string> Paths
		{
			get
			{
				var paths = new List<string>();
				foreach (object path in lstbxPaths.Items)
					paths.Add(path.ToString());
				return paths;
			}
		}

		private void BtnAddClick(object sender, EventArgs e)
		{
			if (openFileDialog1.ShowDialog(this) != DialogResult.OK)
				return;
			foreach (string path in openFileDialog1.FileNames)
			{
				if (!lstbxPaths.Items.Contains(path))
					lstbxPaths.Items.Add(path);
			}
		}

		private void BtnRemoveClick(object sender, EventArgs e)
		{
			while (lstbxPaths.SelectedItems.Count > 0)
				lstbxPaths.Items.Remove(lstbxPaths.SelectedItems[0]);
		}
	}
}
