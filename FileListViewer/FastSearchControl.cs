/*
 * Searches a flattened list of all folders and files of a FileSystem and moves its focus to the
 * next node whose name or attributes match a wildcard pattern. The list is rebuilt on assignment
 * and on each Sorted event, and the focus handlers keep m_CurrentNodeIndex at the focused node so
 * searches start there. Typing searches from that index. Enter advances one node and searches on,
 * and stops with a message once a match lands back where typing began. Which fields are tested
 * comes from the options form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Media;
using Interfaces.Structure;
using Common;

namespace FileListViewer
{
	/// <summary>
	/// Quick Search Control
	/// </summary>
	public partial class FastSearchControl : UserControl
	{
		SearchOptionsForm m_OptionsForm;
		Interfaces.Structure.FileSystem m_FileSystem;
		/// <summary>
		/// m_StartNodeIndex is captured on each text change and marks where a cycle of Enter
		/// searches began.
		/// </summary>
		int m_CurrentNodeIndex = 0, m_StartNodeIndex = 0;
        List<IStructObject> m_CurrentNodesList = null;
		/// <summary>
		/// True during Enter searches and false after typing; only while it is true does returning
		/// to m_StartNodeIndex stop the search.
		/// </summary>
		bool needMessageAboutReached = false;
		public FastSearchControl()
		{
			InitializeComponent();

			// Reading OptionsForm here creates the options form when the control is constructed.
			toolTip1.SetToolTip(btnOptions, OptionsForm.SettingsHint());
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Interfaces.Structure.FileSystem FileSystem
		{
			set
			{
				m_FileSystem = value;
				if (value == null)
					return;
					
				m_FileSystem.Sorted += new EventHandler(m_FileSystem_Sorted);
				m_FileSystem.FocusedFolderChanged += new EventHandler(m_FileSystem_FocusedFolderChanged);
				m_FileSystem.FocusedFileChanged += new EventHandler(m_FileSystem_FocusedFileChanged);
                // Building the list also moves m_CurrentNodeIndex to the focused folder's
                // position.
                m_CurrentNodesList = GetFullNodesList();

			}
			get { return m_FileSystem; }
		}

		private void m_FileSystem_FocusedFolderChanged(object sender, EventArgs e)
		{			
			int i = -1;
			// Takes the first node whose ThisFolder is the focused folder; if there is none, the
			// index is left unchanged.
			foreach(var item in m_CurrentNodesList )
			{
				i ++;
				if(item.ThisFolder == m_FileSystem.FocusedFolder)
				{
					m_CurrentNodeIndex = i;
					break;
				}
			}
		}

		private void m_FileSystem_FocusedFileChanged(object sender, EventArgs e)
		{
			int i = -1;
			foreach(var item in m_CurrentNodesList )
			{
				i ++;
                if (!item.IsFolder && item == m_FileSystem.FocusedFile)
				{
					m_CurrentNodeIndex = i;
					break;
				}
			}
		}

		void m_FileSystem_Sorted(object sender, EventArgs e)
		{
			// Sorting changes the order, so the list is rebuilt, which also moves the index to the
			// focused folder.
			m_CurrentNodesList = GetFullNodesList();
		}

		public string ToolTip
		{
			set
			{
				toolTip1.SetToolTip(txtSearch, Interfaces.Functions.GetSearchHelp());
				toolTip1.SetToolTip(lblFastSearch, Interfaces.Functions.GetSearchHelp());
				toolTip1.SetToolTip(this, Interfaces.Functions.GetSearchHelp());
			}
		}

		public SearchOptionsForm OptionsForm
		{
			get
			{
				if(m_OptionsForm == null)
					m_OptionsForm = new SearchOptionsForm();
				return m_OptionsForm;
			}
		}

		/// <summary>
		/// Search from curent index
		/// </summary>
		/// <remarks>true -find, false- not find</remarks>
		bool Search(int startIndex, string searchText)
		{
            if (searchText=="")
                return false;

			try
			{				
				// transform wildcard chars to .NET regex chars, add begin / end of string chars and other
				searchText = Interfaces.Functions.GetWildCardSearchString(searchText);

				// Number of nodes
				int cnt = m_CurrentNodesList.Count;
                
				// Two times
				for (int i = startIndex; i < cnt*2; ++i)
				{
					// get new index
					m_CurrentNodeIndex = i%cnt;

					// Each tried index is stored in m_CurrentNodeIndex as the scan wraps, so a
					// scan with no match leaves it at the last node. Example: with 4 nodes and
					// start 3 the scan tests 3, 0, 1, 2, 3.
					if( IsTrueNode(m_CurrentNodesList[m_CurrentNodeIndex], searchText) )
					{
						// Back at the starting item? -> report it
						if( needMessageAboutReached &&  m_CurrentNodeIndex == m_StartNodeIndex)
						{
							// Example: typing matches node 2 and makes it the start. Enter tests
							// from 3 and finds node 5. The next Enter wraps, finds node 2 again
							// and ends here with the focus unchanged.
							MessageBox.Show(this, "Find reached the starting point of the search." , "Search", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							return false;
						}


						// The handlers are removed while focus is set so that, if setting focus
						// raises these events, they cannot move m_CurrentNodeIndex off the matched
						// node. They are added back before returning.
						m_FileSystem.FocusedFolderChanged -= new EventHandler(m_FileSystem_FocusedFolderChanged);
						m_FileSystem.FocusedFileChanged -= new EventHandler(m_FileSystem_FocusedFileChanged);

						m_FileSystem.FocusedFolder = m_CurrentNodesList[m_CurrentNodeIndex].ThisFolder;

                        // Only file matches also set FocusedFile; a folder match changes only the
                        // focused folder.
                        if (m_CurrentNodesList[m_CurrentNodeIndex] is XFile)
							m_FileSystem.FocusedFile = m_CurrentNodesList[m_CurrentNodeIndex];

						m_FileSystem.FocusedFolderChanged += new EventHandler(m_FileSystem_FocusedFolderChanged);
						m_FileSystem.FocusedFileChanged += new EventHandler(m_FileSystem_FocusedFileChanged);

						return true;

					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, "search error", "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				Log.Exception(ex, false);
			}

            // alert
			SystemSounds.Beep.Play();
			
			// Nothing found ( or error )
			MessageBox.Show(this, "Text no found!", "Search", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			return false;
		}

		/// <summary>
		/// Check workeble item is true
		/// </summary>
		private bool IsTrueNode(IStructObject treeNode, string searchText)
		{
			bool bRetVal = false;

			// File names are tested only for files and folder names only for folders. Both compare
			// the lowercased, trimmed text.
			if (OptionsForm.InFileNames && !treeNode.IsFolder)
				bRetVal = Interfaces.Functions.IsTextInPattern(treeNode.Text.ToLower().Trim(), searchText, RegexOptions.IgnoreCase);

			if (bRetVal == true)
				return true;

			if (OptionsForm.InFolderNames && treeNode.IsFolder)
				bRetVal = Interfaces.Functions.IsTextInPattern(treeNode.Text.ToLower().Trim(), searchText, RegexOptions.IgnoreCase);

			if (bRetVal == true)
				return true;

			// Attributes are tested for every node type, unaltered, and rely on IgnoreCase.
			if (OptionsForm.InAttributes)
			{
				foreach (string att in treeNode.Attributes)
				{
					if (Interfaces.Functions.IsTextInPattern(att, searchText, RegexOptions.IgnoreCase))
						return true;
				}
			}

			return false;
		}

		private void txtSearch_TextChanged(object sender, EventArgs e)
		{
			needMessageAboutReached= false;
			// Typing restarts the search from the current node and marks that node as the start
			// for later Enter presses.
			m_StartNodeIndex = m_CurrentNodeIndex;
			Search(m_CurrentNodeIndex, txtSearch.Text);
		}

		private void txtSearch_KeyDown(object sender, KeyEventArgs e)
		{
			if(m_FileSystem == null)
				return;

			if (e.KeyData == Keys.Return)
			{
				needMessageAboutReached= true;
				// Advancing first keeps Enter from finding the node just matched again.
				m_CurrentNodeIndex ++;
				Search(m_CurrentNodeIndex, txtSearch.Text);
				e.Handled = true;                
			}			
		}

		/// <summary>
		/// Nodes come in depth-first order: each folder, then its direct files, then its
		/// subfolders, with the file system's top-level Files last. Example: folder A holding file
		/// a1 and subfolder B with b1, plus top-level file r, gives A, a1, B, b1, r.
		/// </summary>
		List<IStructObject> GetFullNodesList()
		{
			List<IStructObject> treeNodes = new List<IStructObject>();

			if (m_FileSystem == null)
				return treeNodes;

			// Adding all folders
			GetFullNodesList(ref treeNodes, m_FileSystem.Folders);

			// adding all files
			foreach (XFile file in m_FileSystem.Files)
				treeNodes.Add(file);
			return treeNodes;
		}

		void GetFullNodesList(ref List<IStructObject> treeNodes, IStructObject[] treeNodeCollection)
		{
			foreach (Folder folder in treeNodeCollection)
			{
				treeNodes.Add(folder);

				// adding all files in current folder
				foreach (XFile file in folder.Files)					
					treeNodes.Add(file);
				
				if(folder == m_FileSystem.FocusedFolder)
					m_CurrentNodeIndex = treeNodes.IndexOf(folder);
				
				GetFullNodesList(ref treeNodes, folder.Folders);
			}
		}

		private void btnOptions_Click(object sender, EventArgs e)
		{
			if (OptionsForm.ShowDialog(this) == DialogResult.OK)
			{
				UpdateButtonToolTip();
				SaveOptions();
			}
		}

		public void UpdateButtonToolTip()
		{
			toolTip1.Active = false;
			toolTip1.SetToolTip(btnOptions, OptionsForm.SettingsHint());
			toolTip1.Active = true;
		}

		void SaveOptions()
		{
			Options options = new Options();

			options.SearchFolderNames = OptionsForm.InFolderNames;
			options.SearchFileNames = OptionsForm.InFileNames;
			options.SearchAttributes = OptionsForm.InAttributes;
		}
	}
}
