/*
 * Shows a FileSystem's folders, and optionally its files, in a TreeView and keeps the tree's
 * selection and the FileSystem's focused folder in step both ways. CreateTree must run first: it
 * sets the icon source that AddNode reads and subscribes to FocusedFolderChanged through the
 * FileSystem setter. FillTree rebuilds the whole tree whenever an option box changes. m_Nodes lets
 * a focus change made elsewhere find and select its node.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Interfaces.Structure;

namespace FileListViewer
{
	/// <summary>
	/// The folders of the list as a tree; selecting a node focuses its folder in the FileSystem.
	/// </summary>
	public partial class TreeControl : UserControl
	{
		private FileSystem m_FileSystem;
		private FilePathesListTreeViewer.Icon m_Icon;
		/// <summary>
		/// Only folders get an entry, and a folder hidden as empty has none, so focusing such a
		/// folder elsewhere selects nothing here.
		/// </summary>
		private readonly Dictionary<Folder, TreeNode> m_Nodes = new Dictionary<Folder, TreeNode>();

		public TreeControl()
		{
			InitializeComponent();
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public ClientApplication Application { get; set; }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public FileSystem FileSystem
		{
			get { return m_FileSystem; }
			set
			{
				// Unsubscribing from the old system first keeps a replaced FileSystem from still
				// moving this control's selection.
				if (m_FileSystem != null)
					m_FileSystem.FocusedFolderChanged -= FileSystemFocusedFolderChanged;
				m_FileSystem = value;
				if (m_FileSystem != null)
					m_FileSystem.FocusedFolderChanged += FileSystemFocusedFolderChanged;
			}
		}

		public void LoadOptions(Options options)
		{
			chkShowFiles.Checked = options.TreeShowFiles;
			chkHideEmptyFolders.Checked = options.TreeHideEmptyFolders;
			chkSingleClickSelection.Checked = options.TreeSingleClickSelection;
			pnlSettings.Visible = options.TreeShowSettings;
		}

		public void SaveOptions(Options options)
		{
			options.TreeShowFiles = chkShowFiles.Checked;
			options.TreeHideEmptyFolders = chkHideEmptyFolders.Checked;
			options.TreeSingleClickSelection = chkSingleClickSelection.Checked;
			options.TreeShowSettings = pnlSettings.Visible;
		}

		public void ClearControl()
		{
			treeView1.Nodes.Clear();
			m_Nodes.Clear();
		}

		public void CreateTree(FileSystem fileSystem, ref FilePathesListTreeViewer.Icon icon)
		{
			m_Icon = icon;
			treeView1.ImageList = icon.m_SmallImageList;
			FileSystem = fileSystem;
			FillTree();
		}

		private void FillTree()
		{
			treeView1.BeginUpdate();
			// ClearControl empties m_Nodes too, so folders from an earlier tree are not found
			// after a rebuild.
			ClearControl();
			if (m_FileSystem != null)
				AddNodes(treeView1.Nodes, m_FileSystem);
			treeView1.EndUpdate();
		}

		private void AddNodes(TreeNodeCollection nodes, Folder folder)
		{
			foreach (Folder subFolder in folder.Folders)
			{
				// A skipped folder's whole subtree is skipped with it, because the recursion runs
				// only for added nodes.
				if (chkHideEmptyFolders.Checked && subFolder.IsEmpty)
					continue;
				TreeNode node = AddNode(nodes, subFolder);
				m_Nodes[subFolder] = node;
				AddNodes(node.Nodes, subFolder);
			}
			if (!chkShowFiles.Checked)
				return;
			foreach (XFile file in folder.Files)
				AddNode(nodes, file);
		}

		private TreeNode AddNode(TreeNodeCollection nodes, IStructObject item)
		{
			TreeNode node = nodes.Add(item.Text);
			node.Tag = item;
			node.ImageIndex = node.SelectedImageIndex = m_Icon.GetIconIndex(item.Text, item.IsFolder);
			return node;
		}

		private void FocusNode(TreeNode node)
		{
			if (node == null || m_FileSystem == null)
				return;
			// Tag holds the item that AddNode stored. The folder is focused first, and for a file
			// node the file is set after it.
			var item = (IStructObject)node.Tag;
			m_FileSystem.FocusedFolder = item.ThisFolder;
			if (!item.IsFolder)
				m_FileSystem.FocusedFile = item;
		}

		private void FileSystemFocusedFolderChanged(object sender, EventArgs e)
		{
			TreeNode node;
			if (m_FileSystem.FocusedFolder == null || !m_Nodes.TryGetValue(m_FileSystem.FocusedFolder, out node))
				return;
			// Setting SelectedNode raises AfterSelect, which with single-click selection calls
			// FocusNode and sets the same folder back.
			treeView1.SelectedNode = node;
			node.EnsureVisible();
		}

		private void TreeView1AfterSelect(object sender, TreeViewEventArgs e)
		{
			if (chkSingleClickSelection.Checked)
				FocusNode(e.Node);
		}

		/// <summary>
		/// With single-click selection off, only a double-click moves the focus, so a plain
		/// selection just highlights the node.
		/// </summary>
		private void TreeView1NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			if (!chkSingleClickSelection.Checked)
				FocusNode(e.Node);
		}

		private void ChkTreeOptionCheckedChanged(object sender, EventArgs e)
		{
			FillTree();
		}

		private void BtnSettingsClick(object sender, EventArgs e)
		{
			pnlSettings.Visible = !pnlSettings.Visible;
		}
	}
}
