/*
 * Shows a FileSystem's folders and files as ListView rows. CreateList binds one, subscribes to its
 * focus and sort events, and fills rows from the focused folder, or from the FileSystem itself
 * when none is focused. Each row's Tag holds its IStructObject, which selection, activation, the
 * info line and the memorize-list copy read back. Column clicks ask the FileSystem to sort, unless
 * UseLocalSort is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Common.ListView;
using Interfaces.Structure;

namespace FileListViewer
{
	/// <summary>
	/// The rows of the focused folder, or of whatever items are added to it, with the list's
	/// columns.
	/// </summary>
	public partial class ListControl : UserControl
	{
		private FileSystem m_FileSystem;
		private FilePathesListTreeViewer.Icon m_Icon;
		private bool m_UseLocalSort;
		private bool m_ShowButtonAllFiles = true;
		private ListViewManager m_ListViewManager;
		/// <summary>
		/// -1 matches no column, so the first click on any column sorts ascending.
		/// </summary>
		private int m_SortColumn = -1;
		private bool m_SortAsc;

		private delegate void InvokeAddStructObject(IStructObject structObject);

		public ListControl()
		{
			InitializeComponent();
			fastSearchListViewControl1.ListView = listView1;
			fastSearchListViewControl1.ToolTip = "";
			btnAllFiles.Text = Lng.AllFiles;
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public ClientApplication Application { get; set; }

		/// <summary>
		/// Uses Available, not Visible, so the getter gives the item's own setting even while the
		/// menu is closed.
		/// </summary>
		public bool AddToRememberListItemVisible
		{
			get { return tsmiAddToRememberList.Available; }
			set { tsmiAddToRememberList.Available = value; }
		}

		public bool CanDeleteItems
		{
			get { return tsmiDelete.Available; }
			set { tsmiDelete.Available = value; }
		}

		public bool ShowButtonAllFiles
		{
			get { return m_ShowButtonAllFiles; }
			// The getter returns the stored flag, since btnAllFiles.Visible reads false while this
			// control is not shown.
			set
			{
				m_ShowButtonAllFiles = value;
				btnAllFiles.Visible = value;
			}
		}

		/// <summary>
		/// Column clicks sort the rows themselves instead of the FileSystem.
		/// </summary>
		public bool UseLocalSort
		{
			get { return m_UseLocalSort; }
			set
			{
				m_UseLocalSort = value;
				if (value && m_ListViewManager == null)
					m_ListViewManager = new ListViewManager(listView1);
			}
		}

		/// <summary>
		/// Binds the list and its columns to the FileSystem without filling any row.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public FileSystem FileSystem
		{
			get { return m_FileSystem; }
			set
			{
				m_FileSystem = value;
				// GlobalAttributes[0] heads the name column and the rest head the attribute
				// subitems in order; existing rows are not touched.
				listView1.Columns.Clear();
				if (value == null)
					return;
				foreach (string caption in value.GlobalAttributes)
					listView1.Columns.Add(caption, 120);
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public FilePathesListTreeViewer.Icon Icon
		{
			set
			{
				m_Icon = value;
				listView1.SmallImageList = value.m_SmallImageList;
				listView1.LargeImageList = value.m_LargeImageList;
			}
		}

		/// <summary>
		/// Removes the rows; unbind also lets go of the FileSystem and its events.
		/// </summary>
		public void ClearControl(bool unbind)
		{
			listView1.Items.Clear();
			lblInfo.Text = "";
			// Unbinding drops the three handlers CreateList adds and goes through the FileSystem
			// setter, so the columns are cleared too.
			if (!unbind || m_FileSystem == null)
				return;
			m_FileSystem.FocusedFolderChanged -= FileSystemShowFolder;
			m_FileSystem.FocusedFileChanged -= FileSystemFocusedFileChanged;
			m_FileSystem.Sorted -= FileSystemShowFolder;
			FileSystem = null;
		}

		/// <summary>
		/// Shows the focused folder of the FileSystem and follows its focus and sorting.
		/// </summary>
		public void CreateList(FileSystem fileSystem, ref FilePathesListTreeViewer.Icon icon)
		{
			// Without this, passing the same FileSystem again would attach each handler twice and
			// every event would refill the list twice.
			ClearControl(true);
			// Set before any row is made, since AddStructObject reads m_Icon.
			Icon = icon;
			FileSystem = fileSystem;
			fileSystem.FocusedFolderChanged += FileSystemShowFolder;
			fileSystem.FocusedFileChanged += FileSystemFocusedFileChanged;
			fileSystem.Sorted += FileSystemShowFolder;
			ShowFolder();
		}

		private Folder FocusedFolder
		{
			get { return m_FileSystem.FocusedFolder ?? m_FileSystem; }
		}

		private void ShowFolder()
		{
			ShowItems(FocusedFolder.Folders, FocusedFolder.Files);
		}

		private void ShowItems(IEnumerable<Folder> folders, IEnumerable<XFile> files)
		{
			listView1.BeginUpdate();
			ClearControl(false);
			foreach (Folder folder in folders)
				AddStructObject(folder);
			foreach (XFile file in files)
				AddStructObject(file);
			listView1.EndUpdate();
			ShowInfoByItems();
		}

		private void AddStructObject(IStructObject structObject)
		{
			var item = new ListViewItem(structObject.Text) { Tag = structObject };
			if (m_Icon != null)
				item.ImageIndex = m_Icon.GetIconIndex(structObject.Text, structObject.IsFolder);
			// IsFolder picks the cast, so an object whose IsFolder disagrees with its type throws
			// InvalidCastException.
			ICollection<string> attributes = structObject.IsFolder
				? ((Folder)structObject).DisplayAttributes
				: ((XFile)structObject).DisplayAttributes;
			foreach (string attribute in attributes)
				item.SubItems.Add(attribute);
			listView1.Items.Add(item);
		}

		/// <summary>
		/// Adds one row; may be called from any thread.
		/// </summary>
		public void AsyncAddStructObject(IStructObject structObject)
		{
			// Invoke waits until the UI thread has added the row; the info line is left as it was,
			// so callers call ShowInfoByItems after their batch.
			if (InvokeRequired)
				Invoke(new InvokeAddStructObject(AddStructObject), structObject);
			else
				AddStructObject(structObject);
		}

		public void ShowInfoByItems()
		{
			int folders = 0;
			foreach (ListViewItem item in listView1.Items)
			{
				if (((IStructObject)item.Tag).IsFolder)
					folders++;
			}
			// For example 3 folder rows out of 8 give "Folders: 3, files: 5".
			lblInfo.Text = string.Format("Folders: {0}, files: {1}", folders, listView1.Items.Count - folders);
		}

		private void FileSystemShowFolder(object sender, EventArgs e)
		{
			ShowFolder();
		}

		private void FileSystemFocusedFileChanged(object sender, EventArgs e)
		{
			// Tags are compared by reference; if the focused file has no row, the selection stays
			// empty.
			listView1.SelectedItems.Clear();
			foreach (ListViewItem item in listView1.Items)
			{
				if (item.Tag != m_FileSystem.FocusedFile)
					continue;
				item.Selected = true;
				item.Focused = true;
				item.EnsureVisible();
				return;
			}
		}

		private void ListView1ItemActivate(object sender, EventArgs e)
		{
			if (m_FileSystem == null || listView1.SelectedItems.Count == 0)
				return;
			var folder = listView1.SelectedItems[0].Tag as Folder;
			if (folder != null)
				m_FileSystem.FocusedFolder = folder;
		}

		private void ListView1ColumnClick(object sender, ColumnClickEventArgs e)
		{
			// Local sort is done by the ListViewSortManager, which handles the click itself.
			if (m_UseLocalSort || m_FileSystem == null)
				return;
			// The same column flips the direction, a new one starts ascending: clicks on columns
			// 2, 2, 1 give ascending, descending, ascending.
			m_SortAsc = m_SortColumn != e.Column || !m_SortAsc;
			m_SortColumn = e.Column;
			// Column 0 is the name; column n sorts attribute n-1, so column 3 calls SortByAttr(2).
			if (e.Column == 0)
				m_FileSystem.SortByName(m_SortAsc);
			else
				m_FileSystem.SortByAttr(e.Column - 1, m_SortAsc);
		}

		private void BtnAllFilesClick(object sender, EventArgs e)
		{
			// Lists every file under the focused folder without folder rows; they stay until the
			// next focus or sort event replaces them.
			if (m_FileSystem != null)
				ShowItems(new Folder[0], FocusedFolder.AllFiles);
		}

		private void TsmiAddToRememberListClick(object sender, EventArgs e)
		{
			if (Application == null || m_FileSystem == null)
				return;
			Application.BindRememberListForm(m_FileSystem, m_Icon);
			RememberListForm rememberListForm = Application.RememberListForm;
			// The same objects, not copies, become rows of the memorize list's own ListControl.
			foreach (ListViewItem item in listView1.SelectedItems)
				rememberListForm.listControl1.AsyncAddStructObject((IStructObject)item.Tag);
			rememberListForm.listControl1.ShowInfoByItems();
		}

		private void TsmiDeleteClick(object sender, EventArgs e)
		{
			foreach (ListViewItem item in listView1.SelectedItems)
				listView1.Items.Remove(item);
			ShowInfoByItems();
		}

		private void ListView1KeyDown(object sender, KeyEventArgs e)
		{
			// Same gate as the menu item, so the key does nothing while Delete is hidden.
			if (e.KeyCode == Keys.Delete && CanDeleteItems)
				TsmiDeleteClick(sender, e);
		}
	}
}
