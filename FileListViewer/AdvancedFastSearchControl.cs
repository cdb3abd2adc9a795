/*
 * Flattens a file system's folders and files into one list and searches it on a BackgroundWorker,
 * reporting each matching node through ObjectAdd. Setting FileSystem builds the list and rebuilds
 * it whenever the file system raises Sorted. The check boxes feed property setters that mirror
 * each choice into m_Options, but the search itself reads the check boxes. StartSearch raises
 * SearchStarted, locks the settings panel and starts the worker; Search turns the typed text into
 * a pattern with GetSearchString and tests every node with IsTrueNode. Completion restores the
 * panels and raises SearchEnded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Interfaces;
using Interfaces.Structure;


namespace FileListViewer
{
	public partial class AdvancedFastSearchControl : UserControl
	{
		/// <summary>
		/// Search sets this to each index in turn, overwriting the focused folder's position that
		/// GetFullNodesList stores here.
		/// </summary>
		private int m_CurrentNodeIndex;
		public class ObjectEventArgs : EventArgs
		{
			public IStructObject Obj;
			public ObjectEventArgs(IStructObject obj)
			{
				Obj = obj;
			}
		}

		/// <summary>
		/// Raised once per matching node, in list order, from Search, which runs on the worker
		/// thread rather than the UI thread.
		/// </summary>
		public event EventHandler<ObjectEventArgs> ObjectAdd;
		public event EventHandler SearchStarted;
		public event EventHandler SearchEnded;

	    // Variables
		private FileSystem m_FileSystem;
		/// <summary>
		/// Starts empty, so a search run before FileSystem is set tests no nodes and ends at once.
		/// </summary>
		private List<IStructObject> m_CurrentNodesList = new List<IStructObject>();
		private SearchOptions m_Options;
		/// <summary>
		/// A new worker is created for each search; the Stop button acts on the latest one.
		/// </summary>
		private BackgroundWorker m_Searchworker;

		public AdvancedFastSearchControl()
		{
			InitializeComponent();
			// Created here so the property setters can write to it before LoadOptions or the
			// Options setter runs.
			m_Options = new SearchOptions();
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public FileSystem FileSystem
		{
			get
			{
				return m_FileSystem;
			}
			set
			{
				// The handler leaves the earlier file system, so only the current one rebuilds the
				// list when it is sorted.
				if (m_FileSystem != null) m_FileSystem.Sorted -= MFileSystemSorted;
				m_FileSystem = value;
				if (value == null) return;
				m_FileSystem.Sorted += MFileSystemSorted;
				m_CurrentNodesList = GetFullNodesList();
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public SearchOptions Options
		{
			get
			{
				return m_Options;
			}
			set
			{
				// A null value is ignored, so m_Options is never null; the check boxes keep their
				// states when a new object is assigned.
				if (value == null) return;
				m_Options = value;
			}
		}


		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		private bool UseRegexp
		{
			get
			{
				return chkUseRegexp.Checked;
			}
			// Regex and wildcards exclude every other pattern mode: turning one on disables and
			// clears the word boxes and the other mode, and turning it off re-enables them, still
			// cleared. Clearing a box that was checked fires its handler, which writes false into
			// m_Options.
			set
			{
				chkUseRegexp.Checked = value;
				m_Options.UseRegexp = chkUseRegexp.Checked;
				chkFindAllWords.Enabled = !value;
				chUseWildCards.Enabled = !value;
				chkFindAnyWords.Enabled = !value;
				chkWholeWordsOnly.Enabled = !value;
				chkFindAllWords.Checked = false;
				chUseWildCards.Checked = false;
				chkFindAnyWords.Checked = false;
				chkWholeWordsOnly.Checked = false;
			}
		}


		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		private bool UseWildCards
		{
			get
			{
				return chUseWildCards.Checked;
			}
			set
			{
				chUseWildCards.Checked = value;
				m_Options.UseWildCards = chUseWildCards.Checked;
				chkFindAllWords.Enabled = !value;
				chkUseRegexp.Enabled = !value;
				chkFindAnyWords.Enabled = !value;
				chkWholeWordsOnly.Enabled = !value;
				chkFindAllWords.Checked = false;
				chkUseRegexp.Checked = false;
				chkFindAnyWords.Checked = false;
				chkWholeWordsOnly.Checked = false;
			}
		}


		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public bool FindAllWords
		{
			get
			{
				return chkFindAllWords.Checked;
			}
			set
			{
				// All-words and any-words exclude each other: checking one clears the other, and
				// that box's handler stores false in m_Options.
				chkFindAllWords.Checked = value;
				m_Options.FindAllWords = value;
				if (value) chkFindAnyWords.Checked = false;
			}
		}


		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public bool FindAnyWords
		{
			get
			{
				return chkFindAnyWords.Checked;
			}
			set
			{
				chkFindAnyWords.Checked = value;
				m_Options.FindAnyWords = value;
				if (value) chkFindAllWords.Checked = false;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public bool WholeWordsOnly
		{
			get
			{
				return chkWholeWordsOnly.Checked;
			}
			set
			{
				chkWholeWordsOnly.Checked = value;
				m_Options.WholeWordsOnly = value;
			}
		}


		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public bool SearchInFolderNames
		{
			get
			{
				return chkFolderNames.Checked;
			}
			set
			{
				chkFolderNames.Checked = value;
				m_Options.SearchInFolderNames = value;
			}
		}


		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public bool SearchInFileNames
		{
			get
			{
				return chkFileNames.Checked;
			}
			set
			{
				chkFileNames.Checked = value;
				m_Options.SearchInFileNames = value;
			}
		}


		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public bool SearchInAttributes
		{
			get
			{
				return chkAttributes.Checked;
			}
			set
			{
				chkAttributes.Checked = value;
				m_Options.SearchInAttributes = value;
			}
		}


		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public bool IgnoreCase
		{
			get
			{
				return chkIgnoreCase.Checked;
			}
			set
			{
				chkIgnoreCase.Checked = value;
				m_Options.IgnoreCase = value;
			}
		}


		/// <summary>
		/// m_Options is filled first. Each later assignment that changes a box fires its handler,
		/// so the setter writes the value back into m_Options and applies the exclusions above.
		/// </summary>
		public void LoadOptions(Options opt)
		{
			m_Options.LoadOptions(opt);
			chkAttributes.Checked = m_Options.SearchInAttributes;
			chkFileNames.Checked = m_Options.SearchInFileNames;
			// Regex and wildcards are loaded first; a box they disable is loaded as unchecked,
			// so a stored word option is dropped only while a stored regex or wildcards is on.
			chkUseRegexp.Checked = chkUseRegexp.Enabled ? m_Options.UseRegexp : false;
			chUseWildCards.Checked = chUseWildCards.Enabled ? m_Options.UseWildCards : false;
			chkFindAllWords.Checked = chkFindAllWords.Enabled ? m_Options.FindAllWords : false;
			chkFindAnyWords.Checked = chkFindAnyWords.Enabled ? m_Options.FindAnyWords : false;
			chkFolderNames.Checked = m_Options.SearchInFolderNames;
			chkIgnoreCase.Checked = m_Options.IgnoreCase;
			chkWholeWordsOnly.Checked = chkWholeWordsOnly.Enabled ? m_Options.WholeWordsOnly : false;
		}


		/// <summary>
		/// Builds the pattern from the check boxes. In regex mode the text is returned unchanged.
		/// With wildcards, "a?b*#" escapes to "a\?b\*\#" and becomes "a.b.*[0-9]". Plain text "a.b"
		/// becomes ".*a\.b.*".
		/// </summary>
		private string GetSearchString(string searchText)
		{
			if (UseWildCards)
			{
				searchText = Regex.Escape(searchText);
				searchText = searchText.Replace(@"\?", ".").Replace(@"\*", @".*").Replace(@"\#", "[0-9]");
			}
			if (!(UseWildCards || UseRegexp))
			{
				if (FindAllWords)
				{
					// Outer spaces are dropped and each run of spaces becomes one, so no empty word
					// enters the pattern.
					searchText = Regex.Replace(searchText.Trim(), " +", " ");
					searchText = Regex.Escape(searchText);
					// Regex.Escape turns a space into "\ ", so splitting on that marks word gaps.
					// "foo bar" becomes ".*foo.*bar.*", which needs both words in typed order.
					// With whole words, (?<![^ ]) and (?![^ ]) require a space or the start or end
					// of the text on each side of a word.
					if (!WholeWordsOnly) searchText = @".*" + searchText.Replace(@"\ ", ".*") + @".*";
					else searchText = @".*(?<![^ ])" + searchText.Replace(@"\ ", @"(?![^ ]).*(?<![^ ])") + @"(?![^ ]).*";
				}
				else
					if (FindAnyWords)
					{
						searchText = Regex.Replace(searchText.Trim(), " +", " ");
						searchText = Regex.Escape(searchText);
						// "foo bar" becomes ".*foo|bar.*"; each alternative holds one word, so
						// either word is enough.
						if (!WholeWordsOnly) searchText = @".*" + searchText.Replace(@"\ ", "|") + @".*";
						else searchText = @".*(?<![^ ])" + searchText.Replace(@"\ ", @"(?![^ ])|(?<![^ ])") + @"(?![^ ]).*";
					}
					else
					{
						// With whole words, only a space or the edge of the text counts as a
						// boundary, so "foo" does not match a word in "foo.txt".
						searchText = Regex.Escape(searchText);
						if (!WholeWordsOnly) searchText = @".*" + searchText + @".*";
						else searchText = @".*(?<![^ ])" + searchText + @"(?![^ ]).*";
					}
			}
			return searchText;
		}


		/// <summary>
		/// Every text that is matched passes through here unchanged, so this is the one place to
		/// transform it before matching.
		/// </summary>
		private static string GetCheckString(string checkText)
		{
			return checkText;
		}


		private void StartSearch(string searchText)
		{
			// Guards the Enter key path, which can call this even while the Search button is
			// disabled.
			if (searchText == "") return;
			if (SearchStarted != null) SearchStarted(this, EventArgs.Empty);
			pnlSettings.Enabled = false;
			pnlInSearch.Visible = true;
			// The designer leaves the bar at 50, so it is reset before each run.
			progressBar1.Value = 0;
			m_Searchworker = new BackgroundWorker();
			m_Searchworker.DoWork += WorkerDoWork;
			m_Searchworker.RunWorkerCompleted += WorkerRunWorkerCompleted;
			m_Searchworker.WorkerSupportsCancellation = true;
			m_Searchworker.WorkerReportsProgress = true;
			m_Searchworker.ProgressChanged += WorkerProgressChanged;
			m_Searchworker.RunWorkerAsync(searchText);
		}

		/// <summary>
		/// Passes the percentage to ReportProgress through Invoke, on the bar's own thread.
		/// </summary>
		private void WorkerProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			progressBar1.Invoke(new InvokeReportProgress(ReportProgress), e.ProgressPercentage);
		}

		private delegate void InvokeReportProgress(int percent);
		private void ReportProgress(int percent)
		{
			progressBar1.Value = percent;
		}

		/// <summary>
		/// Runs after a normal end, a cancel or a caught error alike.
		/// </summary>
		private void WorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			pnlInSearch.Visible = false;
			pnlSettings.Enabled = true;
			if (SearchEnded != null) SearchEnded(this, EventArgs.Empty);
		}

		private void WorkerDoWork(object sender, DoWorkEventArgs e)
		{
			Search(e.Argument.ToString());
		}

		private void Search(string searchText)
		{
			try
			{
				searchText = GetSearchString(searchText);
				int count = m_CurrentNodesList.Count;
				for (int i = 0; i < count; i++)
				{
					if (m_Searchworker.CancellationPending) return;
					// Integer division keeps the value between 0 and 99: with 200 nodes, i = 0
					// gives 1/200 = 0 and i = 199 gives 19901/200 = 99.
					m_Searchworker.ReportProgress((i*100+1)/count);
					// Because i is below count, i % count is just i.
					m_CurrentNodeIndex = i % count;
					if (!IsTrueNode(m_CurrentNodesList[m_CurrentNodeIndex], searchText)) continue;
					if (ObjectAdd!=null)	ObjectAdd(this, new ObjectEventArgs(m_CurrentNodesList[m_CurrentNodeIndex]));
				}
			}
			catch (Exception)
			{
				// Any failure, including a bad regex, ends the search with this message, shown on
				// the control's own thread. RunWorkerCompleted still fires, so the panels are
				// restored either way.
				Invoke(new MethodInvoker(() => MessageBox.Show(this, "search error", "error", MessageBoxButtons.OK, MessageBoxIcon.Error)));
			}
		}

		/// <summary>
		/// Only files are matched on their FullText when file names are searched, and only folders
		/// when folder names are searched; attributes are tried for either kind. The first match
		/// returns true. With all three boxes unchecked no node matches.
		/// </summary>
		private bool IsTrueNode(IStructObject treeNode, string searchText)
		{
			bool isGood= false;
			RegexOptions regOpt = IgnoreCase ? RegexOptions.IgnoreCase : RegexOptions.None;
			if (SearchInFileNames && !treeNode.IsFolder)
				isGood = Functions.IsTextInPattern(GetCheckString(treeNode.FullText), searchText, regOpt);
			if (isGood)
				return true;
			if (SearchInFolderNames && treeNode.IsFolder)
				isGood= Functions.IsTextInPattern(GetCheckString(treeNode.FullText), searchText, regOpt);
			if (isGood)
				return true;
			if (!SearchInAttributes) return false;
			foreach (var attribute in treeNode.Attributes)
				if (Functions.IsTextInPattern(GetCheckString(attribute), searchText, regOpt))
					return true;
			return false;
		}


		/// <summary>
		/// Order is depth-first: each folder, then its direct files, then its subfolders, with
		/// root-level files last. A root folder A holding file a1 and subfolder B with file b1,
		/// plus root file r, gives A, a1, B, b1, r.
		/// </summary>
		private List<IStructObject> GetFullNodesList()
		{
			var treeNodes = new List<IStructObject>();
			if (m_FileSystem == null) return treeNodes;
			GetFullNodesList(ref treeNodes, m_FileSystem.Folders);
			foreach (var file in m_FileSystem.Files)
				treeNodes.Add(file);
			return treeNodes;
		}


		private void GetFullNodesList(ref List<IStructObject> treeNodes, IEnumerable<IStructObject> treeNodeCollection)
		{
			// Each item is cast to Folder, so an item of another type throws InvalidCastException.
			foreach (Folder folder in treeNodeCollection)
			{
				treeNodes.Add(folder);
				foreach (var file in folder.Files)
				{
					treeNodes.Add(file);
				}
				// IndexOf scans the list so far; it matches here because the folder was just
				// added.
				if(folder==m_FileSystem.FocusedFolder)
					m_CurrentNodeIndex = treeNodes.IndexOf(folder);
				GetFullNodesList(ref treeNodes, folder.Folders);
			}
		}

		private void SaveOptions()
		{

		}

		void MFileSystemSorted(object sender, EventArgs e)
		{
			// Replaces the whole list so the search order follows the new sort.
			m_CurrentNodesList = GetFullNodesList();
		}

		private void txtSearch_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyData includes modifiers, so Shift+Enter or Ctrl+Enter does not start a search.
			if (e.KeyData == Keys.Return) StartSearch(txtSearch.Text);
		}

		private void chkUseRegexp_CheckedChanged(object sender, EventArgs e)
		{
			UseRegexp = chkUseRegexp.Checked;
		}

		private void btnStartSearch_Click(object sender, EventArgs e)
		{
			StartSearch(txtSearch.Text);
		}

		private void chUseWildCards_CheckedChanged(object sender, EventArgs e)
		{
			UseWildCards = chUseWildCards.Checked;
		}

		private void chkFindAnyWords_CheckedChanged(object sender, EventArgs e)
		{
			FindAnyWords = chkFindAnyWords.Checked;
		}

		private void chkFindAllWords_CheckedChanged(object sender, EventArgs e)
		{
			FindAllWords = chkFindAllWords.Checked;
		}

		private void chkFolderNames_CheckedChanged(object sender, EventArgs e)
		{
			SearchInFolderNames = chkFolderNames.Checked;
		}

		private void chkFileNames_CheckedChanged(object sender, EventArgs e)
		{
			SearchInFileNames = chkFileNames.Checked;
		}

		private void chkAttributes_CheckedChanged(object sender, EventArgs e)
		{
			SearchInAttributes = chkAttributes.Checked;
		}

		private void chkIgnoreCase_CheckedChanged(object sender, EventArgs e)
		{
			IgnoreCase = chkIgnoreCase.Checked;
		}

		private void chkWholeWordsOnly_CheckedChanged(object sender, EventArgs e)
		{
			WholeWordsOnly = chkWholeWordsOnly.Checked;
		}

		private void btnStopSearch_Click(object sender, EventArgs e)
		{
			// Only requests cancellation; Search checks it before each node, so the node being
			// tested finishes, and RunWorkerCompleted still restores the panels.
			m_Searchworker.CancelAsync();
		}

		private void txtSearch_TextChanged(object sender, EventArgs e)
		{
			// Text of only spaces still enables the button.
			btnStartSearch.Enabled = txtSearch.Text != "";
		}
	}
}
