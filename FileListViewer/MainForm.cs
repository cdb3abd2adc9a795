/*
 * Main window of a viewer that reads a directory-listing file and shows its folders as a tree and
 * their contents as a list. A path reaches either the FilePath setter, which parses one file
 * through DoWork, or OpenFiles, which merges several files through DoWorkMulti. Both paths end in
 * CreateTree, which disables the window and starts a BackgroundWorker. WorkerDoWork builds a
 * FileSystem off the UI thread, and WorkerRunWorkerCompleted hands it to the list, the tree and
 * the fast search, then re-enables the window. Whether FilePaths holds entries decides between the
 * single and merged branches, so that field and FilePath must be kept in step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Common;
using Common.UI;
using Common.UI.Donate;
using Common.UI.version.elmetia;
using FileListCreator;
using FileListViewer.Properties;
using FilePathesListTreeViewer;
using Interfaces;
using Interfaces.Structure;
using Parsers = FileListViewer.Parsers;
using FileListViewer.Parsers;
using FileListViewer.Parsers.Csv;

namespace FileListViewer
{
	public sealed class MainForm : Form
	{
		#region properties

		/// <summary>
		/// Merge list: while it holds entries, WorkerDoWork parses these paths together and ignores
		/// FilePath; null or empty means single-file mode.
		/// </summary>
		List<string> filePaths;
		List<string> FilePaths
		{
			get { return filePaths; }
			set { filePaths = value; }
		}

		/// <summary>
		/// DoWorkMulti writes this field directly, bypassing the setter, so that FilePaths survives
		/// while CreateTree runs.
		/// </summary>
		string m_FilePath;

		string FilePath
		{
			get { return m_FilePath; }
			set
			{
				// Setting a single path always drops any pending merge list first, so WorkerDoWork
				// takes the single-file branch.
				FilePaths = null;
				if (string.IsNullOrEmpty(value))
				{
					return;
				}
				// Quotes are trimmed only for the existence check; the stored path keeps them, and
				// DoWork and CreateTree trim again the same way.
				if (!File.Exists(value.Trim('"')))
				{
					MessageBox.Show("File not found!" + Environment.NewLine + value);
				}
				else
				{
					m_FilePath = value;
					PathInTitle = m_FilePath;
					DoWork();
					// The path goes into history only after DoWork has started parsing it, and
					// only when the file exists.
					m_PathsHistory.AddPath(value);
					RefreshPathsHistory();
				}
			}
		}

		bool ControlsEnabled
		{
			set
			{
				// Only top-level controls are toggled; the toolbar is covered because toolStrip2
				// itself is one of them.
				foreach (Control c in this.Controls)
				{
					c.Enabled = value;
				}
				// Drops wait as well, because a drop would replace FilePaths under a running parse.
				AllowDrop = value;
			}
		}

		/// <summary>
		/// The cast needs ListTypeItem entries, so FillListTypes must have replaced the plain
		/// strings that SetLanguage puts into the combo box before this is read.
		/// </summary>
		ListType SelectedListType
		{
			get
			{
				// With no selection this returns the automatic entry's type, so DoWork then treats
				// it as automatic detection.
				return tscmbbxListType.SelectedIndex == -1 ? ListType.AutoDefinition : ((ListTypeItem)tscmbbxListType.Items[tscmbbxListType.SelectedIndex]).Type;
			}
		}

		/// <summary>
		/// Each assignment rewrites the caption as product name, version and the value; an empty
		/// value leaves only the name and version.
		/// </summary>
		string PathInTitle
		{
			get { return m_PathInTitle; }
			set
			{
				// The previous title is kept so that a failed open can bring it back.
				m_PrevPathInTitle = m_PathInTitle;
				m_PathInTitle = value;
				this.Text = Application.ProductName + " v" + Application.ProductVersion + " " + m_PathInTitle;
			}
		}

		#endregion

		#region fields

		/// <summary>
		/// Shared with the tree and list controls and with the memorize-list window through
		/// BindRememberListForm; it gets this form as its MainForm in the constructor.
		/// </summary>
		readonly ClientApplication m_Application;

		/// <summary>
		/// The parser most recently passed to CreateTree; the Stop button calls StopParsing on it,
		/// so it is assigned before the worker starts.
		/// </summary>
		IParser m_CurrentParser;

		/// <summary>
		/// The caption from before the last PathInTitle assignment, put back when a file turns out
		/// to be missing.
		/// </summary>
		string m_PrevPathInTitle;

		string m_PathInTitle;

		readonly PathsHistory m_PathsHistory = new PathsHistory("PathsHistory.txt", 10);

		/// <summary>
		/// One instance is passed by ref to the list and tree on each load and handed to the
		/// advanced search and memorize-list windows, so all of them use the same object.
		/// </summary>
		FilePathesListTreeViewer.Icon m_Icon = new FilePathesListTreeViewer.Icon();

		/// <summary>
		/// Receives the typing in the toolbar search box; its FileSystem is replaced after each
		/// successful parse.
		/// </summary>
		readonly FastSearch m_FastSearch = new FastSearch();

		/// <summary>
		/// Handed to every parser that is created; it changes only through the encoding combo box,
		/// and a change does not re-parse the current file.
		/// </summary>
		Encoding m_Encoding = Encoding.Default;

		private System.ComponentModel.IContainer components = null;

		#endregion

		#region ctors

		public MainForm()
		{
			InitializeComponent();
			// Mono sizes a toolbar text box by its text, which leaves the empty search box with no
			// width; the designer's width is kept as its least.
			tstxtSearch.TextBox.MinimumSize = new Size(100, 0);
			SetLanguage();
			// The ClientApplication gets this form as MainForm before the tree and list controls
			// receive it.
			ClientApplication clientApplication = new ClientApplication();
			clientApplication.MainForm = this;
			this.m_Application = clientApplication;
			treeControl1.Application = m_Application;
			listControl1.Application = m_Application;
			listControl1.AddToRememberListItemVisible = true;
			// Filling selects index 0 in both combo boxes with their handlers unhooked, so nothing
			// is parsed during construction.
			FillComboboxes();
			// The title has no path yet; PathInTitle appends one once a file opens.
			Text = Application.ProductName + " v" + Application.ProductVersion;
		}

		public MainForm(string[] fileList)
			: this()
		{
			// A single path runs the setter at once, so its parse starts here if the file exists;
			// several paths are only stored, and LoadOptions merges them on Load. For example, an
			// empty array leaves FilePaths as an empty list, which LoadOptions treats as no
			// command-line input, so it reopens the saved list.
			if (fileList != null)
			{
				if (fileList.Length == 1) FilePath = fileList[0];
				else
				{
					FilePaths = new List<string>();
					FilePaths.AddRange(fileList);
				}
			}
			// Hooked after the file handling, so the splitter follows the tree panel's visibility
			// from then on.
			dockPanel1.DockVisibleChanged += DockPanelChanged;
		}

		#endregion

		/// <summary>
		/// Sets the fixed English captions and refills the type combo box with plain strings, which
		/// FillListTypes then replaces with ListTypeItem objects.
		/// </summary>
		public void SetLanguage()
		{
			label2.Text = "Parsing";
			tsbtnFile.ToolTipText = "Open file...";
			tslblListType.Text = "Type:";
			tscmbbxListType.Items.Clear();
			tscmbbxListType.Items.AddRange(new object[]
				{
					"Auto definition",
					"Total Commander",
					"TreeInfo.wc",
					"Catalog Maker",
					"Disk Dir Extended",
					"Dir command result",
					"Tree command result",
					"DosBox dir command",
				}
			);
			tsbtnSearchOptions.Text = "Search options";
			tsbtnAdvSearch.Text = "Advanced search";
			tsMultiOpen.Text = "Merge lists...";
			tsbExportListFile.Text = "Export list file";
			tsbRememberList.Text = "Memorize list";
			toolStripSplitButton1.Text = "Help";
			toolStripMenuItem1.Text = "About the author";
			toolStripMenuItem2.Text = "Checking new version";
			toolStripMenuItem3.Text = "Check now";
			tsmiCheckInStart.Text = "Check after start";
		}

		void FillComboboxes()
		{
			FillListTypes();
			FillEncodings();
		}

		private void FillListTypes()
		{
			// The handler is unhooked while the items are rebuilt and the first one selected, so
			// filling the combo box does not start a parse.
			tscmbbxListType.SelectedIndexChanged -= CmbbxListTypeSelectedIndexChanged;
			tscmbbxListType.Items.Clear();
			// Each ListType value gets one item. Options stores the selected index, so this order
			// also fixes what a saved index means.
			foreach (ListType value in Enum.GetValues(typeof (ListType)))
			{
				// The automatic entry is inserted at the top whatever its position in the enum, so
				// index 0 always means automatic detection.
				if (value == ListType.AutoDefinition)
					tscmbbxListType.Items.Insert(0, new ListTypeItem(value));
				else
					tscmbbxListType.Items.Add(new ListTypeItem(value));
			}
			if (tscmbbxListType.Items.Count > 0)
				tscmbbxListType.SelectedIndex = 0;
			tscmbbxListType.SelectedIndexChanged += CmbbxListTypeSelectedIndexChanged;
		}

		private void FillEncodings()
		{
			tscmbbxEncoding.SelectedIndexChanged -= TscmbbxEncodingSelectedIndexChanged;
			// The designer's plain strings are cleared, because the selection handler casts
			// SelectedItem to EncodingItem.
			tscmbbxEncoding.Items.Clear();
			// Encoding.Default comes first and is selected by default, which matches the initial
			// value of m_Encoding.
			tscmbbxEncoding.Items.Add(new EncodingItem(Encoding.Default));
			tscmbbxEncoding.Items.Add(new EncodingItem(Encoding.ASCII));
			tscmbbxEncoding.Items.Add(new EncodingItem(Encoding.UTF32));
			tscmbbxEncoding.Items.Add(new EncodingItem(Encoding.UTF7));
			tscmbbxEncoding.Items.Add(new EncodingItem(Encoding.UTF8));
			tscmbbxEncoding.Items.Add(new EncodingItem(Encoding.Unicode));
			tscmbbxEncoding.Items.Add(new EncodingItem(Encoding.BigEndianUnicode));
			tscmbbxEncoding.SelectedIndex = 0;
			tscmbbxEncoding.SelectedIndexChanged += TscmbbxEncodingSelectedIndexChanged;
		}

		/// <summary>
		/// Restores the layout, tree, search and version-check settings before any file is opened,
		/// so the parse that follows uses the restored list type.
		/// </summary>
		private void LoadOptions()
		{
			Options options = new Options();
			options.LoadFormOptions(this);
			tsmiCheckInStart.Checked = options.CheckVersionAfterStart;
			// A silent check at startup, using the overload without an owner window.
			if (tsmiCheckInStart.Checked)
				CheckNewVersion(true);
			dockPanel1.Size = new Size(options.TreeWidth, dockPanel1.Height);
			// OriginalSize is set as well, because SaveOptions falls back to it when the panel is
			// narrower than 50 pixels.
			dockPanel1.OriginalSize = new Size(options.TreeWidth, dockPanel1.Height);
			if (!options.TreeShow)
				dockPanel1.SetOpened(false);
			// Setting SelectedIndex here does not trigger a parse, because MainFormLoad unhooks
			// the SelectedIndexChanged handler around LoadOptions.
			tscmbbxListType.SelectedIndex = options.SelectedType;
			treeControl1.LoadOptions(options);
			m_FastSearch.OptionsForm.InFolderNames = options.SearchFolderNames;
			m_FastSearch.OptionsForm.InFileNames = options.SearchFileNames;
			m_FastSearch.OptionsForm.InAttributes = options.SearchAttributes;
			// A saved list path is reopened only when nothing came from the command line; a
			// command-line file or merge list takes precedence.
			if (string.IsNullOrEmpty(FilePath) && ((FilePaths == null) || (FilePaths.Count == 0)) && (options.ListFilePath != ""))
				FilePath = options.ListFilePath;
			else
			{
				if (!string.IsNullOrEmpty(FilePath))
				{
					// Assigning FilePath to itself runs the setter again, so a path given on the
					// command line before the form loaded is parsed now with the saved list type
					// and encoding.
					FilePath = FilePath;
				}
				else
				{
					if (FilePaths != null && FilePaths.Count > 0)
					{
						OpenFiles(FilePaths);
					}
				}
			}
			// Fills the history menu even when no file was opened.
			RefreshPathsHistory();
			// Comparing with the last started version makes the donate form appear once per new
			// version, not on every start.
			if (options.LastStartedVersion != Application.ProductVersion)
			{
				options.LastStartedVersion = Application.ProductVersion;
				ShowDonateForm();
			}
		}

		/// <summary>
		/// Shown modeless with this form as owner, so it is among the OwnedForms that
		/// MainFormFormClosing detaches on exit.
		/// </summary>
		void ShowDonateForm()
		{
			DonateForm donateForm = new DonateForm(Application.ProductName);
			donateForm.Show(this);
		}

		void SaveOptions()
		{
			// Any exception while the options are written is caught and reported in a message box,
			// so closing goes on.
			try
			{
				Options options = new Options();
				options.SaveFormOptions(this);
				// A width under 50 is taken to mean a collapsed panel, so the remembered original
				// width is saved instead; for example, 9 pixels saves 251 while 300 saves 300.
				options.TreeWidth = dockPanel1.Width >= 50 ? dockPanel1.Width : dockPanel1.OriginalSize.Width;
				treeControl1.SaveOptions(options);
				// After a merge m_FilePath is null, because DoWorkMulti resets it, so no single
				// list path is stored.
				options.ListFilePath = FilePath;
				// Stored as an index, which LoadOptions assigns back to SelectedIndex.
				options.SelectedType = tscmbbxListType.SelectedIndex;
				options.CheckVersionAfterStart = tsmiCheckInStart.Checked;
				// The advanced search options are saved only when that window was opened in this
				// session.
				if (advancedSearchForm != null)
					advancedSearchForm.advancedSearchControl1.advancedFastSearchControl1.Options.SaveOptions(options);
			}
			catch
			{
				MessageBox.Show(this, "error save options", "error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// The path box is cleared first, so a null folder leaves it empty.
		/// </summary>
		void ShowFolderPath(Folder f)
		{
			txtFileName.Text = "";
			if (f == null) return;
			txtFileName.Text = f.FullName;
		}

		/// <summary>
		/// Starts a single-file parse: it checks the file, clears both views, picks a parser and
		/// hands it to CreateTree. The catches here cover only parser choice and worker start;
		/// errors raised inside the parse come back through WorkerRunWorkerCompleted.
		/// </summary>
		void DoWork()
		{
			if (!File.Exists(FilePath.Trim('"')))
			{
				MessageBox.Show("File not found!" + Environment.NewLine + FilePath);
				PathInTitle = m_PrevPathInTitle;
			}
			else
			{
				try
				{
					// Disabled while the search's FileSystem is being replaced;
					// WorkerRunWorkerCompleted enables it again when a parse ends.
					tstxtSearch.Enabled = false;
					listControl1.ClearControl(true);
					treeControl1.ClearControl();
					// AutoDefinition means automatic detection: the parser is chosen from the file
					// contents with the current encoding; otherwise the type picked in the combo
					// box decides.
					IParser parser = SelectedListType == ListType.AutoDefinition ? MergeParser.TryAutoDefiniteParser(FilePath, GetEncoding()) : CreateParser();
					CreateTree(parser);
				}
				catch (NotFoundParserException)
				{
					MessageBox.Show(this, "Can't auto definite parser", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					PathInTitle = string.Empty;
				}
				catch (Exception ex)
				{
					Log.Exception(ex, true);
					PathInTitle = string.Empty;
				}
			}
		}

		/// <summary>
		/// The single accessor for the selected encoding, used by both the single and the merge
		/// paths.
		/// </summary>
		Encoding GetEncoding()
		{
			return m_Encoding;
		}

		/// <summary>
		/// Runs on the UI thread when the worker ends, whether the parse returned or threw, and
		/// undoes what CreateTree disabled.
		/// </summary>
		void WorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			SetProgressVisibility(false);
			if (e.Error != null)
			{
				// After an error the path is cleared, but the FilePath setter returns early on an
				// empty value, so m_FilePath keeps its last value.
				FilePath = string.Empty;
				PathInTitle = string.Empty;
				Log.Exception(this, e.Error, true);
			}
			else
			{
				// Result is read only in this branch, because reading it while Error is set
				// throws.
				FileSystem fs = (FileSystem)e.Result;
				// The folder-change handler is attached before FocusedFolder is set to null, so
				// the path box is updated through ShowFolderPath.
				fs.SortByName(true);
				fs.FocusedFolderChanged += FsFocusedFolderChanged;
				m_FastSearch.FileSystem = fs;
				fs.FocusedFolder = null;
				// Sorted once, the same FileSystem then feeds the search, the list and the tree.
				listControl1.CreateList(fs, ref m_Icon);
				treeControl1.CreateTree(fs, ref m_Icon);
			}
			tstxtSearch.Enabled = true;
			txtFileName.Text = "";
			FillInfo();
			ControlsEnabled = true;
			// Advanced search starts disabled in the designer and is first enabled here; these
			// buttons are enabled in both branches.
			tsbtnAdvSearch.Enabled = true;
			tsbExportListFile.Enabled = true;
			tsbRememberList.Enabled = true;
			btnStopSearch.Enabled = true;
		}

		/// <summary>
		/// Runs on a worker thread and reads the form's FilePaths and FilePath directly instead of
		/// the argument, so those fields must not change until the worker ends.
		/// </summary>
		void WorkerDoWork(object sender, DoWorkEventArgs e)
		{
			IParser parser = (IParser)e.Argument;
			// A non-empty FilePaths means a merge, and then the parser must be a MergeParser or
			// the cast throws; the FilePath setter clears FilePaths so that a single file is never
			// parsed as a merge.
			if (FilePaths != null && FilePaths.Count > 0)
				e.Result = ((MergeParser)parser).CreateTree(FilePaths, GetEncoding());
			else
				e.Result = parser.CreateTree(FilePath);
		}

		/// <summary>
		/// Builds a parser for the selected type and the current encoding. With no FilePath it
		/// returns null; for example, after a merge m_FilePath is null, so a type change parses
		/// nothing.
		/// </summary>
		private IParser CreateParser()
		{
			if (string.IsNullOrEmpty(FilePath))
			{
				return null;
			}
			Encoding encoding = GetEncoding();
			// A list type with no case throws NotFoundParserException, which the callers show as
			// an error.
			switch (SelectedListType)
			{
				// Reached when the type combo box asks for a re-parse; DoWork handles automatic
				// detection itself before it would call this.
				case ListType.AutoDefinition:
					return Parsers.MergeParser.TryAutoDefiniteParser(FilePath, encoding);
				case ListType.TotalCommander:
					return new Parsers.SimpleTcmdParser(encoding);
				case ListType.TreeInfoWc:
					return new Parsers.TreeInfoWcParser(encoding);
				case ListType.CatalogMaker:
					return new Parsers.CatalogMakerParser(encoding);
				case ListType.DiskDirExtended:
					return new Parsers.DiskDirExtendedParser(encoding);
				case ListType.DirCommandResult:
					return new Parsers.WinDirParser(encoding);
				case ListType.TreeCommandResult:
					return new Parsers.WinTreeParser(encoding);
				case ListType.DosBoxDirCommand:
					return new Parsers.DosBoxDirParser(encoding);
				case ListType.Csv:
					// The dialog is modal and runs on the UI thread before the worker is started.
					var settingsParserForm = new CsvParserSettingsForm()
						{
							CsvParserSettings = Options.CsvParserSettings
						};
					// If the settings dialog is cancelled, the CSV parser still runs with the
					// settings stored before.
					if (settingsParserForm.ShowDialog() == DialogResult.OK)
					{
						Options.CsvParserSettings = settingsParserForm.CsvParserSettings;
					}
					settingsParserForm.Dispose();
					return new Parsers.Csv.CsvParser(encoding);
				case ListType.Dcmf:
					return new Parsers.DcmfParser(encoding);
				default:
					throw new NotFoundParserException();
			}
		}

		/// <summary>
		/// Starts the background parse; the null parser that CreateParser returns when no file is
		/// open makes this do nothing. The file is checked again because the type combo box can
		/// call this long after the file was opened.
		/// </summary>
		void CreateTree(IParser parser)
		{
			if (parser == null) return;
			m_CurrentParser = parser;
			if (!File.Exists(FilePath.Trim('"')))
			{
				MessageBox.Show("File not found!" + Environment.NewLine + FilePath);
				PathInTitle = m_PrevPathInTitle;
			}
			else
			{
				// Shown in the path box and the status label; WorkerRunWorkerCompleted clears the
				// path box.
				txtFileName.Text = "Parsing..";
				label2.Text = "Parsing..";
				tsbExportListFile.Enabled = false;
				tsbRememberList.Enabled = false;
				pnlBottom.Enabled = true;
				SetProgressVisibility(true);
				// Disabling every top-level control would include pnlBottom, so it is enabled
				// again afterwards to keep the Stop button usable.
				ControlsEnabled = false;
				pnlBottom.Enabled = true;
				pnlInSearch.Enabled = true;
				btnStopSearch.Enabled = true;
				// Each parse gets a new worker with this form's two handlers, and the parser goes
				// in as e.Argument.
				BackgroundWorker worker = new BackgroundWorker();
				// The worker's lifetime lease is set to 20 minutes before RunWorkerAsync, so a
				// long parse is not cut short by the default remoting lease.
				var lease = (System.Runtime.Remoting.Lifetime.ILease)worker.InitializeLifetimeService();
				lease.InitialLeaseTime = new TimeSpan(0, 20, 0);
				worker.DoWork += WorkerDoWork;
				worker.RunWorkerCompleted += WorkerRunWorkerCompleted;
				worker.RunWorkerAsync(parser);
			}
		}

		/// <summary>
		/// Shows the panel that holds the Stop button, the label and the marquee bar while a parse
		/// runs, and hides it afterwards.
		/// </summary>
		private void SetProgressVisibility(bool visible)
		{
			pnlInSearch.Visible = visible;
			pnlInSearch.Enabled = visible;

			if (visible)
				StartVistaProgressBar();
			else
				StopVistaProgressBar();
		}

		static bool IsWin7()
		{
			// The minor-version check means a version such as 10.0 gives false, because its minor
			// number is 0.
			return Environment.OSVersion.Version.Major >= 6 && Environment.OSVersion.Version.Minor >= 1;
		}

		void StartVistaProgressBar()
		{
			if (IsWin7())
			{
				try
				{
				}
				catch
				{
				}
			}
		}

		void StopVistaProgressBar()
		{
			if (IsWin7())
			{
				try
				{
				}
				catch
				{
				}
			}
		}

	    private static void FillInfo()
		{
		}

		/// <summary>
		/// The splitter is visible only while the tree panel is shown; the visibility is also
		/// written to a new Options object.
		/// </summary>
		void DockPanelChanged(bool vis)
		{
			splitter1.Visible = vis;
			Options options = new Options();
			options.TreeShow = vis;
		}

		#region CheckNewVersion

		/// <summary>
		/// The silent form is used at startup and the owned form by Check now.
		/// </summary>
		void CheckNewVersion(bool silent)
		{
			if (silent)
				versionsChecker1.StartCheckVersion(Application.ProductVersion);
			else
				versionsChecker1.StartCheckVersion(this, Application.ProductVersion);
		}

		#endregion

		#region Buttons

		/// <summary>
		/// Rebuilds the File drop-down from the history each time. Clearing the items drops them
		/// together with their Click handlers, so no handler is hooked twice.
		/// </summary>
		void RefreshPathsHistory()
		{
			tsbtnFile.DropDownItems.Clear();
			foreach (string path in m_PathsHistory.Paths)
			{
				ToolStripItem item = tsbtnFile.DropDownItems.Add(path);
				item.Click += ItemClick;
			}
		}

		/// <summary>
		/// ToolStripItem.ToString returns the item's Text, which is the path the item was created
		/// from.
		/// </summary>
		void ItemClick(object sender, EventArgs e)
		{
			FilePath = sender.ToString();
		}

		/// <summary>
		/// Enters merge mode for any number of files. Three paths set the title to "multilist" and
		/// one path sets it to that path. An empty list leaves the title unchanged, and DoWorkMulti
		/// then returns without parsing.
		/// </summary>
		private void OpenFiles(List<string> files)
		{
			// The title is set after FilePath is cleared, because an empty FilePath does not
			// change the title.
			FilePath = string.Empty;
			if (files.Count > 1)
			{
				PathInTitle = "multilist";
			}
			else
			{
				if (files.Count == 1)
				{
					PathInTitle = files[0];
				}
			}
			FilePaths = files;
			DoWorkMulti();
		}

		private void DoWorkMulti()
		{
			if (FilePaths == null || FilePaths.Count == 0) return;

			// Only the first path is checked for existence here; the other merged paths are handed
			// to the MergeParser unchecked.
			if (!File.Exists(FilePaths[0].Trim('"')))
			{
				MessageBox.Show("File not found!" + Environment.NewLine + FilePaths[0]);
				PathInTitle = m_PrevPathInTitle;
			}
			else
			{
				// m_FilePath is set only for the duration of CreateTree, because CreateTree checks
				// FilePath before starting the worker; it is reset to null right after, so the
				// merged view keeps no single path.
				m_FilePath = FilePaths[0];
				try
				{

					tstxtSearch.Enabled = false;

					listControl1.ClearControl(true);
					treeControl1.ClearControl();

					CreateTree(new MergeParser(GetEncoding()));
				}
				catch (NotFoundParserException)
				{
					MessageBox.Show(this, "Can't auto definite parser", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					PathInTitle = string.Empty;
				}
				catch (Exception ex)
				{
					Log.Exception(ex, true);
					PathInTitle = string.Empty;
				}
				// This runs as soon as the worker has been started, not when it finishes, so
				// WorkerDoWork sees FilePaths and takes the merge branch rather than reading
				// FilePath.
				m_FilePath = null;
			}
		}

		void BtnSelectFileClick(object sender, EventArgs e)
		{
			// A cancelled dialog leaves the current file open.
			if (openFileDialog1.ShowDialog() != DialogResult.OK) return;
			FilePath = openFileDialog1.FileName;
		}

		void FsFocusedFolderChanged(object sender, EventArgs e)
		{
			// The sender is the FileSystem that WorkerRunWorkerCompleted subscribed to.
			ShowFolderPath(((FileSystem)sender).FocusedFolder);
		}

		/// <summary>
		/// Re-parses the current file with the newly selected type; errors are reported, but unlike
		/// DoWork this keeps the title.
		/// </summary>
		void CmbbxListTypeSelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				CreateTree(CreateParser());
			}
			catch (NotFoundParserException)
			{
				MessageBox.Show(this, "Can't auto definite parser", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			catch (Exception ex)
			{
				Log.Exception(ex, true);
			}
		}

		void MainFormFormClosing(object sender, FormClosingEventArgs e)
		{
			SaveOptions();
			// Owned forms are detached before closing again, so those forms do not block or cancel
			// the close of the main form.
			// OwnedForms gives a new, shorter copy after each removal, so one copy is walked.
			Form[] ownedForms = OwnedForms;
			if (ownedForms.Length > 0)
			{
				for (int i = 0; i < ownedForms.Length; ++i)
				{
					RemoveOwnedForm(ownedForms[i]);
				}
				Close();
			}
		}

		#region AdvSearch

		AdvancedSearchForm advancedSearchForm;

		void TsbtnAdvSearchOptions(object sender, EventArgs e)
		{
			// The advanced search form is created once and reused; its options are loaded only on
			// creation and saved on close by SaveOptions.
			if (advancedSearchForm == null)
			{
				advancedSearchForm = new AdvancedSearchForm();
				advancedSearchForm.advancedSearchControl1.listControl1.Application = m_Application;
				Options options = new Options();
				advancedSearchForm.advancedSearchControl1.advancedFastSearchControl1.LoadOptions(options);
			}
			advancedSearchForm.advancedSearchControl1.Icon = m_Icon;
			// Icon and FileSystem are reassigned on every opening, so the dialog searches the list
			// loaded most recently.
			advancedSearchForm.advancedSearchControl1.FileSystem = treeControl1.FileSystem;
			advancedSearchForm.ShowDialog();
		}

		#endregion

		void MainFormKeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview is set on the form, so F1 reaches this handler whichever control has
			// focus. The readme path is relative to the current working directory and opens in its
			// associated program.
			if (e.KeyData == Keys.F1 && File.Exists("readme.txt"))
			{
				Process.Start("readme.txt");
			}
		}

		void TsbExportListFileClick(object sender, EventArgs e)
		{
			// Exports the loaded tree; the button is disabled from the start of a parse until
			// WorkerRunWorkerCompleted.
			FileListsCreator fileListsCreator = new FileListsCreator();
			fileListsCreator.Export(treeControl1.FileSystem);
		}

		void MainFormLoad(object sender, EventArgs e)
		{
			// The handler is detached so that the two index changes during loading do not each
			// start a parse of the current file.
			tscmbbxListType.SelectedIndexChanged -= CmbbxListTypeSelectedIndexChanged;
			tscmbbxListType.SelectedIndex = 0;
			LoadOptions();
			tscmbbxListType.SelectedIndexChanged += CmbbxListTypeSelectedIndexChanged;
		}

		void TryShowDonate()
		{
		}

		void BtnStopSearchClick(object sender, EventArgs e)
		{
			// WorkerRunWorkerCompleted enables the button again when the worker ends.
			btnStopSearch.Enabled = false;
			label2.Text = "Cancel..";
			if (m_CurrentParser != null) m_CurrentParser.StopParsing();
		}

		void MainFormDragEnter(object sender, DragEventArgs e)
		{
			// Only file drops are accepted; other data gets the no-drop effect.
			e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? e.AllowedEffect : DragDropEffects.None;
		}

		void MainFormDragDrop(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				try
				{
					// Every drop, even of a single file, goes through OpenFiles and so through the
					// MergeParser.
					string[] paths = (string[])e.Data.GetData(DataFormats.FileDrop);
					List<string> list = new List<string>();
					list.AddRange(paths);
					OpenFiles(list);
					// A single dropped file is added to the history here, because OpenFiles goes
					// through the merge path, which records no history.
					if (list.Count == 1)
					{
						m_PathsHistory.AddPath(list[0]);
						RefreshPathsHistory();
					}
				}
				catch (Exception ex)
				{
					Log.Exception(ex, true);
				}
			}

		}

		private void TsbRememberListClick(object sender, EventArgs e)
		{
			// The memorize-list window is bound to the list control's FileSystem and the shared
			// icon before it is shown modeless.
			m_Application.BindRememberListForm(listControl1.FileSystem, m_Icon);
			m_Application.RememberListForm.listControl1.ShowInfoByItems();
			m_Application.RememberListForm.Show();
		}


		private void TsbAboutClick(object sender, EventArgs e)
		{
			AboutAuthorForm aboutAuthorForm = new AboutAuthorForm("FileListViewer");
			aboutAuthorForm.ShowDialog(this);
		}

		private void TsmiCheckNowClick(object sender, EventArgs e)
		{
			CheckNewVersion(false);
		}

		private void TsmiCheckInStartClick(object sender, EventArgs e)
		{
			// The item is toggled by hand here, and SaveOptions stores its state on close.
			tsmiCheckInStart.Checked = !tsmiCheckInStart.Checked;
		}

		private void TscmbbxListTypePaint(object sender, PaintEventArgs e)
		{

		}

		private void TstxtSearchTextChanged(object sender, EventArgs e)
		{
			// Each change of the text is passed to the fast search; the box is disabled while a
			// parse runs.
			m_FastSearch.TextChanged(tstxtSearch.Text);
		}

		private void TstxtSearchKeyDown(object sender, KeyEventArgs e)
		{
			m_FastSearch.KeyDown(tstxtSearch.Text, e);
		}

		private void TsbtnSearchOptionsClick(object sender, EventArgs e)
		{
			m_FastSearch.ShowOptions();
		}

		private void TsMultiOpenClick(object sender, EventArgs e)
		{
			// One merge dialog instance is kept and shown again each time; only an OK result opens
			// its paths.
			if (m_MultiOpenForm == null)
				m_MultiOpenForm = new MultiOpenForm();
			if (m_MultiOpenForm.ShowDialog(this) != DialogResult.OK)
				return;
			OpenFiles(m_MultiOpenForm.Paths);
		}

		#endregion

		private MultiOpenForm m_MultiOpenForm;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.Panel pnlBottom;
		private System.Windows.Forms.TextBox txtFileName;
		private System.Windows.Forms.Panel DockPanel;
		private DockPanel dockPanel1;
		private TreeControl treeControl1;
		private ListControl listControl1;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Panel pnlInSearch;
		private System.Windows.Forms.Button btnStopSearch;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ProgressBar progressBar1;
		private VersionsChecker versionsChecker1;
		private System.Windows.Forms.ToolStrip toolStrip2;
		private System.Windows.Forms.ToolStripSplitButton tsbtnFile;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton tsbtnAdvSearch;
		private System.Windows.Forms.ToolStripButton tsbExportListFile;
		private System.Windows.Forms.ToolStripButton tsbRememberList;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripSplitButton toolStripSplitButton1;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem tsmiCheckInStart;
		private System.Windows.Forms.ToolStripLabel tslblListType;
		private System.Windows.Forms.ToolStripComboBox tscmbbxListType;
		private System.Windows.Forms.ToolStripLabel tslblSearch;
		private System.Windows.Forms.ToolStripTextBox tstxtSearch;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton tsbtnSearchOptions;
		private System.Windows.Forms.ToolStripButton tsMultiOpen;
		private System.Windows.Forms.ToolStripLabel tslblEncoding;
		private System.Windows.Forms.ToolStripComboBox tscmbbxEncoding;
		#region Encoding

		/// <summary>
		/// A combo box entry wrapping an Encoding: ToString supplies the displayed name, and the
		/// selection handler reads Encoding back from SelectedItem.
		/// </summary>
		private class EncodingItem
		{

			#region public properties

			public Encoding Encoding { get; private set; }

			#endregion

			#region ctors

			public EncodingItem(Encoding encoding)
			{
				Encoding = encoding;
			}

			#endregion

			#region override

			public override string ToString()
			{
				return Encoding.EncodingName;
			}

			#endregion
		}
		#endregion

		private void VersionsChecker1VersionChecked(object sender, EventArgs e)
		{
			// A newer version offers the download; otherwise the no-new-version message appears
			// only when the checker is not in silent mode.
			if (versionsChecker1.NewVersionEnabled)
				versionsChecker1.ShowDownloadDialog();
			else if (!versionsChecker1.Silent)
				versionsChecker1.ShowNoNewVersionMessage();
		}

		private void TscmbbxEncodingSelectedIndexChanged(object sender, EventArgs e)
		{
			// Takes effect on the next open; the file already shown is not parsed again.
			m_Encoding = ((EncodingItem)tscmbbxEncoding.SelectedItem).Encoding;
		}

		#region Dispose

		/// <summary>
		/// Освободить все используемые ресурсы.
		/// </summary>
		/// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
		protected override void Dispose(bool disposing)
		{
			// components owns the tooltip and the version checker, which InitializeComponent
			// creates with it.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#region Designer generated code

		/// <summary>
		/// Требуемый метод для поддержки конструктора — не изменяйте 
		/// содержимое этого метода с помощью редактора кода.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.pnlInSearch = new System.Windows.Forms.Panel();
            this.btnStopSearch = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.DockPanel = new System.Windows.Forms.Panel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.tsbtnFile = new System.Windows.Forms.ToolStripSplitButton();
            this.tslblListType = new System.Windows.Forms.ToolStripLabel();
            this.tscmbbxListType = new System.Windows.Forms.ToolStripComboBox();
            this.tslblEncoding = new System.Windows.Forms.ToolStripLabel();
            this.tscmbbxEncoding = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tslblSearch = new System.Windows.Forms.ToolStripLabel();
            this.tstxtSearch = new System.Windows.Forms.ToolStripTextBox();
            this.tsbtnSearchOptions = new System.Windows.Forms.ToolStripButton();
            this.tsbtnAdvSearch = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMultiOpen = new System.Windows.Forms.ToolStripButton();
            this.tsbExportListFile = new System.Windows.Forms.ToolStripButton();
            this.tsbRememberList = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSplitButton1 = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCheckInStart = new System.Windows.Forms.ToolStripMenuItem();
            this.dockPanel1 = new Common.UI.DockPanel();
            this.treeControl1 = new FileListViewer.TreeControl();
            this.versionsChecker1 = new Common.UI.version.elmetia.VersionsChecker(this.components);
            this.listControl1 = new FileListViewer.ListControl();
            this.pnlBottom.SuspendLayout();
            this.pnlInSearch.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.dockPanel1.MainPanel.SuspendLayout();
            this.dockPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.pnlInSearch);
            this.pnlBottom.Controls.Add(this.txtFileName);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 531);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(892, 24);
            this.pnlBottom.TabIndex = 9;
            // 
            // pnlInSearch
            // 
            this.pnlInSearch.Controls.Add(this.btnStopSearch);
            this.pnlInSearch.Controls.Add(this.label2);
            this.pnlInSearch.Controls.Add(this.progressBar1);
            this.pnlInSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlInSearch.Location = new System.Drawing.Point(0, 0);
            this.pnlInSearch.Name = "pnlInSearch";
            this.pnlInSearch.Size = new System.Drawing.Size(892, 24);
            this.pnlInSearch.TabIndex = 18;
            this.pnlInSearch.Visible = false;
            // 
            // btnStopSearch
            // 
            this.btnStopSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStopSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnStopSearch.Location = new System.Drawing.Point(824, 3);
            this.btnStopSearch.Name = "btnStopSearch";
            this.btnStopSearch.Size = new System.Drawing.Size(65, 21);
            this.btnStopSearch.TabIndex = 5;
            this.btnStopSearch.Text = "Stop";
            this.btnStopSearch.UseVisualStyleBackColor = true;
            this.btnStopSearch.Click += new System.EventHandler(this.BtnStopSearchClick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Parsing";
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.Location = new System.Drawing.Point(51, 3);
            this.progressBar1.MarqueeAnimationSpeed = 50;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(767, 20);
            this.progressBar1.Step = 1;
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar1.TabIndex = 3;
            this.progressBar1.Tag = "";
            this.progressBar1.Value = 50;
            // 
            // txtFileName
            // 
            this.txtFileName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFileName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFileName.Location = new System.Drawing.Point(0, 0);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.ReadOnly = true;
            this.txtFileName.Size = new System.Drawing.Size(892, 20);
            this.txtFileName.TabIndex = 0;
            // 
            // DockPanel
            // 
            this.DockPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DockPanel.Location = new System.Drawing.Point(9, 0);
            this.DockPanel.Name = "DockPanel";
            this.DockPanel.Size = new System.Drawing.Size(242, 527);
            this.DockPanel.TabIndex = 1;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(251, 32);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 499);
            this.splitter1.TabIndex = 14;
            this.splitter1.TabStop = false;
            // 
            // toolStrip2
            // 
            this.toolStrip2.AutoSize = false;
            this.toolStrip2.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnFile,
            this.tslblListType,
            this.tscmbbxListType,
            this.tslblEncoding,
            this.tscmbbxEncoding,
            this.toolStripSeparator2,
            this.tslblSearch,
            this.tstxtSearch,
            this.tsbtnSearchOptions,
            this.tsbtnAdvSearch,
            this.toolStripSeparator1,
            this.tsMultiOpen,
            this.tsbExportListFile,
            this.tsbRememberList,
            this.toolStripSeparator3,
            this.toolStripSplitButton1});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(892, 32);
            this.toolStrip2.TabIndex = 17;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // tsbtnFile
            // 
            this.tsbtnFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnFile.Image = global::FileListViewer.Properties.Resources.open;
            this.tsbtnFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnFile.Name = "tsbtnFile";
            this.tsbtnFile.Size = new System.Drawing.Size(40, 29);
            this.tsbtnFile.Text = "toolStripSplitButton1";
            this.tsbtnFile.ToolTipText = "Open file...";
            this.tsbtnFile.ButtonClick += new System.EventHandler(this.BtnSelectFileClick);
            // 
            // tslblListType
            // 
            this.tslblListType.Name = "tslblListType";
            this.tslblListType.Size = new System.Drawing.Size(36, 29);
            this.tslblListType.Text = "Type:";
            // 
            // tscmbbxListType
            // 
            this.tscmbbxListType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscmbbxListType.Items.AddRange(new object[] {
            "Auto definition",
            "Total Commander",
            "TreeInfo.wc",
            "Catalog Maker",
            "Disk Dir Extended",
            "Dir command result",
            "Tree command result",
            "DosBox dir command"});
            this.tscmbbxListType.Name = "tscmbbxListType";
            this.tscmbbxListType.Size = new System.Drawing.Size(121, 32);
            this.tscmbbxListType.SelectedIndexChanged += new System.EventHandler(this.CmbbxListTypeSelectedIndexChanged);
            this.tscmbbxListType.Paint += new System.Windows.Forms.PaintEventHandler(this.TscmbbxListTypePaint);
            // 
            // tslblEncoding
            // 
            this.tslblEncoding.Name = "tslblEncoding";
            this.tslblEncoding.Size = new System.Drawing.Size(60, 29);
            this.tslblEncoding.Text = "Encoding:";
            // 
            // tscmbbxEncoding
            // 
            this.tscmbbxEncoding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscmbbxEncoding.Items.AddRange(new object[] {
            "Default",
            "ASCII",
            "UTF-32",
            "UTF-7",
            "UTF-8",
            "Unicode"});
            this.tscmbbxEncoding.Name = "tscmbbxEncoding";
            this.tscmbbxEncoding.Size = new System.Drawing.Size(121, 32);
            this.tscmbbxEncoding.SelectedIndexChanged += new System.EventHandler(this.TscmbbxEncodingSelectedIndexChanged);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 32);
            // 
            // tslblSearch
            // 
            this.tslblSearch.Image = global::FileListViewer.Properties.Resources.Search16;
            this.tslblSearch.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tslblSearch.Name = "tslblSearch";
            this.tslblSearch.Size = new System.Drawing.Size(16, 29);
            // 
            // tstxtSearch
            // 
            this.tstxtSearch.Name = "tstxtSearch";
            this.tstxtSearch.Size = new System.Drawing.Size(100, 32);
            this.tstxtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TstxtSearchKeyDown);
            this.tstxtSearch.TextChanged += new System.EventHandler(this.TstxtSearchTextChanged);
            // 
            // tsbtnSearchOptions
            // 
            this.tsbtnSearchOptions.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnSearchOptions.Image = global::FileListViewer.Properties.Resources.advancedsettings;
            this.tsbtnSearchOptions.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnSearchOptions.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnSearchOptions.Name = "tsbtnSearchOptions";
            this.tsbtnSearchOptions.Size = new System.Drawing.Size(23, 29);
            this.tsbtnSearchOptions.Text = "Search options";
            this.tsbtnSearchOptions.Click += new System.EventHandler(this.TsbtnSearchOptionsClick);
            // 
            // tsbtnAdvSearch
            // 
            this.tsbtnAdvSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnAdvSearch.Enabled = false;
            this.tsbtnAdvSearch.Image = global::FileListViewer.Properties.Resources.Accountant_Search16;
            this.tsbtnAdvSearch.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnAdvSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnAdvSearch.Name = "tsbtnAdvSearch";
            this.tsbtnAdvSearch.Size = new System.Drawing.Size(23, 29);
            this.tsbtnAdvSearch.Text = "Advanced search";
            this.tsbtnAdvSearch.Click += new System.EventHandler(this.TsbtnAdvSearchOptions);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 32);
            // 
            // tsMultiOpen
            // 
            this.tsMultiOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsMultiOpen.Image = global::FileListViewer.Properties.Resources.Box_Open16;
            this.tsMultiOpen.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsMultiOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsMultiOpen.Name = "tsMultiOpen";
            this.tsMultiOpen.Size = new System.Drawing.Size(23, 29);
            this.tsMultiOpen.Text = "Merge lists...";
            this.tsMultiOpen.Click += new System.EventHandler(this.TsMultiOpenClick);
            // 
            // tsbExportListFile
            // 
            this.tsbExportListFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbExportListFile.Enabled = false;
            this.tsbExportListFile.Image = global::FileListViewer.Properties.Resources.export2;
            this.tsbExportListFile.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbExportListFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExportListFile.Name = "tsbExportListFile";
            this.tsbExportListFile.Size = new System.Drawing.Size(23, 29);
            this.tsbExportListFile.Text = "Export list file";
            this.tsbExportListFile.Click += new System.EventHandler(this.TsbExportListFileClick);
            // 
            // tsbRememberList
            // 
            this.tsbRememberList.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbRememberList.Enabled = false;
            this.tsbRememberList.Image = global::FileListViewer.Properties.Resources.agt_member;
            this.tsbRememberList.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbRememberList.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRememberList.Name = "tsbRememberList";
            this.tsbRememberList.Size = new System.Drawing.Size(23, 29);
            this.tsbRememberList.Text = "Show memorize list";
            this.tsbRememberList.Click += new System.EventHandler(this.TsbRememberListClick);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 32);
            // 
            // toolStripSplitButton1
            // 
            this.toolStripSplitButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripSplitButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2});
            this.toolStripSplitButton1.Image = global::FileListViewer.Properties.Resources.Help_4;
            this.toolStripSplitButton1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripSplitButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSplitButton1.Name = "toolStripSplitButton1";
            this.toolStripSplitButton1.Size = new System.Drawing.Size(32, 29);
            this.toolStripSplitButton1.Text = "Help";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Image = global::FileListViewer.Properties.Resources.aboutauthor;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(198, 30);
            this.toolStripMenuItem1.Text = "About the author";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.TsbAboutClick);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem3,
            this.tsmiCheckInStart});
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(198, 30);
            this.toolStripMenuItem2.Text = "Checking new version";
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(160, 22);
            this.toolStripMenuItem3.Text = "Check now";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.TsmiCheckNowClick);
            // 
            // tsmiCheckInStart
            // 
            this.tsmiCheckInStart.Name = "tsmiCheckInStart";
            this.tsmiCheckInStart.Size = new System.Drawing.Size(160, 22);
            this.tsmiCheckInStart.Text = "Check after start";
            this.tsmiCheckInStart.Click += new System.EventHandler(this.TsmiCheckInStartClick);
            // 
            // dockPanel1
            // 
            this.dockPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.dockPanel1.InverseButtonPosition = false;
            this.dockPanel1.IsOpened = true;
            this.dockPanel1.Location = new System.Drawing.Point(0, 32);
            // 
            // dockPanel1.MainPanel
            // 
            this.dockPanel1.MainPanel.Controls.Add(this.treeControl1);
            this.dockPanel1.MainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dockPanel1.MainPanel.Location = new System.Drawing.Point(9, 0);
            this.dockPanel1.MainPanel.Name = "DockPanel";
            this.dockPanel1.MainPanel.Size = new System.Drawing.Size(242, 499);
            this.dockPanel1.MainPanel.TabIndex = 1;
            this.dockPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.dockPanel1.MinimumSize = new System.Drawing.Size(150, 0);
            this.dockPanel1.Name = "dockPanel1";
            this.dockPanel1.Size = new System.Drawing.Size(251, 499);
            this.dockPanel1.TabIndex = 12;
            this.dockPanel1.Text = "dockPanel1";
            // 
            // treeControl1
            // 
            this.treeControl1.Application = null;
            this.treeControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeControl1.FileSystem = null;
            this.treeControl1.Location = new System.Drawing.Point(0, 0);
            this.treeControl1.Name = "treeControl1";
            this.treeControl1.Size = new System.Drawing.Size(242, 499);
            this.treeControl1.TabIndex = 12;
            // 
            // versionsChecker1
            // 
            this.versionsChecker1.NewVersionEnabled = false;
            this.versionsChecker1.ProgrammName = "FileListViewer.net";
            this.versionsChecker1.Silent = false;
            this.versionsChecker1.WebSite = "http://www.updates-site.example";
            this.versionsChecker1.VersionChecked += new System.EventHandler(this.VersionsChecker1VersionChecked);
            // 
            // listControl1
            // 
            this.listControl1.AddToRememberListItemVisible = false;
            this.listControl1.Application = null;
            this.listControl1.CanDeleteItems = false;
            this.listControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listControl1.Location = new System.Drawing.Point(254, 32);
            this.listControl1.Name = "listControl1";
            this.listControl1.Size = new System.Drawing.Size(638, 499);
            this.listControl1.TabIndex = 13;
            this.listControl1.UseLocalSort = false;
            // 
            // MainForm
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(892, 555);
            this.Controls.Add(this.listControl1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.dockPanel1);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.toolStrip2);
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(367, 423);
            this.Name = "MainForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Tag = "3.1.9";
            this.Text = "FileListViewer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainFormFormClosing);
            this.Load += new System.EventHandler(this.MainFormLoad);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainFormDragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainFormDragEnter);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainFormKeyDown);
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            this.pnlInSearch.ResumeLayout(false);
            this.pnlInSearch.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.dockPanel1.MainPanel.ResumeLayout(false);
            this.dockPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion
		#endregion
	}
}
