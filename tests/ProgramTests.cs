/*
 * Drives the viewer's windows in-process. A plain Form holds a TreeControl and a ListControl
 * joined to one ClientApplication and filled with the tree parsed from tcmd.txt, and a FastSearch
 * works on the same tree. Tests act through child controls found by name and through private
 * handlers called by reflection. Modal message boxes and dialogs are answered by actions
 * registered with Support.AnswerModal before the call that opens them. The constructor deletes
 * Options.xml beside the program so each test starts from default options, and Dispose closes the
 * form and any remember-list window the test opened.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using FileListCreator;
using FileListViewer;
using ListControl = FileListViewer.ListControl;
using FileListViewer.Parsers;
using FileListViewer.Parsers.Csv;
using Interfaces.Structure;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The main window's jobs, through its tree, list, quick search and dialogs joined as MainForm
    /// joins them.
    /// </summary>
    public class ProgramTests : IDisposable
    {
        private readonly Form m_Form = new Form();
        private readonly TreeControl m_Tree = new TreeControl { Dock = DockStyle.Left };
        private readonly ListControl m_List = new ListControl { Dock = DockStyle.Fill };
        private readonly ClientApplication m_Application = new ClientApplication();
        private readonly FastSearch m_FastSearch = new FastSearch();
        /// <summary>
        /// Not readonly, because CreateList and CreateTree take it by ref.
        /// </summary>
        private FilePathesListTreeViewer.Icon m_Icon = new FilePathesListTreeViewer.Icon();
        private readonly FileSystem m_FileSystem;

        public ProgramTests()
        {
            // xUnit builds a new instance for each test, so this runs before every test.
            File.Delete(Path.Combine(Application.StartupPath, "Options.xml"));
            m_Application.MainForm = m_Form;
            // Both views share one application; the list's remember action opens its
            // RememberListForm there, and the tree's selection reaches the list through the shared
            // FileSystem.
            m_Tree.Application = m_List.Application = m_Application;
            m_List.AddToRememberListItemVisible = true;
            m_Form.Controls.Add(m_List);
            m_Form.Controls.Add(m_Tree);
            m_Form.Show();
            m_Tree.LoadOptions(new Options());
            // As MainForm.WorkerRunWorkerCompleted shows a parsed list.
            m_FileSystem = new SimpleTcmdParser(Encoding.Default).CreateTree(Support.Data("tcmd.txt"));
            m_FileSystem.SortByName(true);
            m_FastSearch.FileSystem = m_FileSystem;
            // No focused folder, so the list starts at the top level and shows only "C:".
            m_FileSystem.FocusedFolder = null;
            m_List.CreateList(m_FileSystem, ref m_Icon);
            m_Tree.CreateTree(m_FileSystem, ref m_Icon);
        }

        public void Dispose()
        {
            m_Form.Dispose();
            if (m_Application.RememberListForm != null)
                m_Application.RememberListForm.Dispose();
        }

        private static TreeView TreeView(TreeControl tree)
        {
            return Support.Find<TreeView>(tree, "treeView1");
        }

        private static ListView ListView(ListControl list)
        {
            return Support.Find<ListView>(list, "listView1");
        }

        private static string Rows(ListControl list)
        {
            // Row texts joined by spaces, with "*" after selected rows, for example "Docs* Empty
            // Music".
            return string.Join(" ", ListView(list).Items.Cast<ListViewItem>().Select(i => i.Text + (i.Selected ? "*" : "")).ToArray());
        }

        private static string Nodes(TreeNodeCollection nodes)
        {
            // Children are nested in parentheses, for example "C:(Data(Docs Empty Music))".
            return string.Join(" ", nodes.Cast<TreeNode>().Select(n => n.Nodes.Count == 0 ? n.Text : n.Text + "(" + Nodes(n.Nodes) + ")").ToArray());
        }

        private TreeNode Node(string fullName)
        {
            // Finds the node whose Tag has the given FullText anywhere in the tree; First throws
            // when none matches.
            return TreeView(m_Tree).Nodes.Find("", true).Concat(All(TreeView(m_Tree).Nodes)).First(n => ((IStructObject)n.Tag).FullText == fullName);
        }

        private static IEnumerable<TreeNode> All(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(All(n.Nodes)));
        }

        private static void Invoke(object target, string method, params object[] args)
        {
            // Calls a private instance method by name, which is how the handlers below are reached
            // without real input.
            target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
        }

        [Fact]
        public void AParsedListShowsInTheTreeAndTheList()
        {
            // Empty folders are hidden in the tree by default; files are shown.
            Assert.Equal(@"C:(Data(Docs(a.txt report.doc) Music(song.mp3)))", Nodes(TreeView(m_Tree).Nodes));
            Assert.Equal("C:", Rows(m_List));
            Assert.Equal("FileName", ListView(m_List).Columns[0].Text);
            // The counts are for the shown level: one folder and no files.
            Assert.Equal("Folders: 1, files: 0", Support.Find<Label>(m_List, "lblInfo").Text);
        }

        [Fact]
        public void SelectingAFolderInTheTreeShowsItInTheList()
        {
            // Selecting a node focuses its folder in the FileSystem, and the list then shows Empty
            // too, which the tree hides.
            TreeView(m_Tree).SelectedNode = Node(@"C:\Data\");
            Assert.Same(Node(@"C:\Data\").Tag, m_FileSystem.FocusedFolder);
            Assert.Equal("Docs Empty Music", Rows(m_List));

            // Opening a folder row focuses it, and the tree follows.
            ListView(m_List).Items[0].Selected = true;
            // The handler is called with a null sender and acts on the selected row.
            Invoke(m_List, "ListView1ItemActivate", null, EventArgs.Empty);
            Assert.Equal("a.txt report.doc", Rows(m_List));
            Assert.Equal(@"C:\Data\Docs\", ((Folder)TreeView(m_Tree).SelectedNode.Tag).FullName);
        }

        [Fact]
        public void QuickSearchFollowsItsOptions()
        {
            // "song" first matches the file song.mp3, so its folder gets focus, the row is
            // selected and the tree selects the folder.
            m_FastSearch.TextChanged("song");
            Assert.Equal(@"C:\Data\Music\", m_FileSystem.FocusedFolder.FullName);
            Assert.Equal("song.mp3*", Rows(m_List));
            Assert.Equal(@"C:\Data\Music\", ((Folder)TreeView(m_Tree).SelectedNode.Tag).FullName);

            // With file names left out of the search, only the folder name "Docs" matches "do".
            m_FastSearch.OptionsForm.InFileNames = false;
            m_FastSearch.TextChanged("do");
            Assert.Equal(@"C:\Data\Docs\", m_FileSystem.FocusedFolder.FullName);
            string message = null;
            Support.AnswerModal(box => { message = string.Join(" ", Support.Texts(box)); box.Close(); });
            // "report" now matches only a file name, so a message beginning "Search" is shown and
            // focus stays on Docs.
            m_FastSearch.TextChanged("report");
            Assert.StartsWith("Search", message);
            Assert.Equal(@"C:\Data\Docs\", m_FileSystem.FocusedFolder.FullName);
            // The hint lists the scopes still searched.
            Assert.Equal("Search in: folder names, attributes", m_FastSearch.OptionsForm.SettingsHint());

            // The search control steps with Enter onto the very next row, and says so when it
            // comes back to where the typing began.
            var control = new FastSearchControl { FileSystem = m_FileSystem };
            m_FileSystem.FocusedFolder = Node(@"C:\Data\").Tag as Folder;
            Support.Find<TextBox>(control, "txtSearch").Text = "t";
            // Data's own name holds "t", so focus stays where the typing began.
            Assert.Equal(@"C:\Data\", m_FileSystem.FocusedFolder.FullName);
            Invoke(control, "txtSearch_KeyDown", null, new KeyEventArgs(Keys.Return));
            // Matches follow in order: Data, a.txt, report.doc, Empty; Music and song.mp3 hold no
            // "t".
            Assert.Equal("a.txt", m_FileSystem.FocusedFile.Text);
            message = null;
            Support.AnswerModal(box => { message = string.Join(" ", Support.Texts(box)); box.Close(); });
            Invoke(control, "txtSearch_KeyDown", null, new KeyEventArgs(Keys.Return));
            Assert.Equal("report.doc", m_FileSystem.FocusedFile.Text);
            // No message is shown while matches remain ahead.
            Assert.Null(message);
            Invoke(control, "txtSearch_KeyDown", null, new KeyEventArgs(Keys.Return));
            Assert.Equal(@"C:\Data\Empty\", m_FileSystem.FocusedFolder.FullName);
            Invoke(control, "txtSearch_KeyDown", null, new KeyEventArgs(Keys.Return));
            Assert.StartsWith("Search", message);
            Assert.Equal(@"C:\Data\Empty\", m_FileSystem.FocusedFolder.FullName);
        }

        [Fact]
        public void ColumnClicksSortTheList()
        {
            TreeView(m_Tree).SelectedNode = Node(@"C:\Data\");
            // The rows are already ascending, so the first click on column 0 keeps that order and
            // the second reverses it.
            Invoke(m_List, "ListView1ColumnClick", null, new ColumnClickEventArgs(0));
            Assert.Equal("Docs Empty Music", Rows(m_List));
            Invoke(m_List, "ListView1ColumnClick", null, new ColumnClickEventArgs(0));
            Assert.Equal("Music Empty Docs", Rows(m_List));
        }

        [Fact]
        public void AllFilesListsEveryFileBelowTheFolder()
        {
            TreeView(m_Tree).SelectedNode = Node(@"C:\Data\");
            // Lists the files of every folder below Data, flattened into one level, so the counts
            // read 0 folders and 3 files.
            Support.Find<Button>(m_List, "btnAllFiles").PerformClick();
            Assert.Equal("a.txt report.doc song.mp3", Rows(m_List));
            Assert.Equal("Folders: 0, files: 3", Support.Find<Label>(m_List, "lblInfo").Text);
        }

        [Fact]
        public void TheListsSearchBarStepsThroughTheMatches()
        {
            TreeView(m_Tree).SelectedNode = Node(@"C:\Data\");
            var searchBar = Support.Find<Controls.FastSearchListViewControl>(m_List, "fastSearchListViewControl1");
            // The first row holding "s" is selected; Music is the only other one, and Empty has
            // none.
            Support.Find<TextBox>(searchBar, "txtSearch").Text = "s";
            Assert.Equal("Docs* Empty Music", Rows(m_List));
            Invoke(searchBar, "txtSearch_KeyDown", null, new KeyEventArgs(Keys.Return));
            Assert.Equal("Docs Empty Music*", Rows(m_List));
            // After Music the search wraps back to Docs.
            Invoke(searchBar, "txtSearch_KeyDown", null, new KeyEventArgs(Keys.Return));
            Assert.Equal("Docs* Empty Music", Rows(m_List));
            // New text searches again from the top, selecting Empty.
            Support.Find<TextBox>(searchBar, "txtSearch").Text = "em";
            Assert.Equal("Docs Empty* Music", Rows(m_List));
        }

        [Fact]
        public void MemorizeListTakesSelectedRowsAndDeletesThem()
        {
            TreeView(m_Tree).SelectedNode = Node(@"C:\Data\Docs\");
            foreach (ListViewItem item in ListView(m_List).Items)
                item.Selected = true;
            // The add action leaves a RememberListForm on the shared application; it holds the
            // selected rows and the same FileSystem.
            Invoke(m_List, "TsmiAddToRememberListClick", null, EventArgs.Empty);

            ListControl remembered = m_Application.RememberListForm.listControl1;
            m_Application.RememberListForm.Show();
            Assert.Same(m_FileSystem, m_Application.RememberListForm.FileSystem);
            // Selection marks are removed, since only the row names matter here.
            Assert.Equal("a.txt report.doc", Rows(remembered).Replace("*", ""));
            ListView(remembered).Items[0].Selected = true;
            // Deleting removes the selected first row from the remembered list.
            Invoke(remembered, "TsmiDeleteClick", null, EventArgs.Empty);
            Assert.Equal("report.doc", Rows(remembered).Replace("*", ""));

            // The user's close only hides the window; the owner's close closes it.
            var closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
            // OnFormClosing is called directly with made-up arguments, so the close reason decides
            // Cancel.
            Invoke(m_Application.RememberListForm, "OnFormClosing", closing);
            Assert.True(closing.Cancel);
            closing = new FormClosingEventArgs(CloseReason.FormOwnerClosing, false);
            Invoke(m_Application.RememberListForm, "OnFormClosing", closing);
            Assert.False(closing.Cancel);
        }

        [Fact]
        public void TreeOptionsComeBackFromOptionsXml()
        {
            Support.Find<CheckBox>(m_Tree, "chkHideEmptyFolders").Checked = false;
            Support.Find<CheckBox>(m_Tree, "chkShowFiles").Checked = false;
            // Unchecking the boxes redraws the tree at once: Empty appears and files are gone.
            Assert.Equal(@"C:(Data(Docs Empty Music))", Nodes(TreeView(m_Tree).Nodes));
            Support.Find<Button>(m_Tree, "btnSettings").PerformClick();
            // A fresh Options reads back what SaveOptions wrote, as the asserts below show.
            m_Tree.SaveOptions(new Options());

            var options = new Options();
            Assert.False(options.TreeShowFiles);
            Assert.False(options.TreeHideEmptyFolders);
            Assert.True(options.TreeSingleClickSelection);
            Assert.False(options.TreeShowSettings);
            var tree = new TreeControl();
            tree.LoadOptions(options);
            Assert.False(Support.Find<CheckBox>(tree, "chkShowFiles").Checked);
        }

        [Fact]
        public void AdvancedSearchListsMatchesAndKeepsItsOptions()
        {
            using (var form = new AdvancedSearchForm())
            {
                AdvancedSearchControl search = form.advancedSearchControl1;
                search.listControl1.Application = m_Application;
                search.advancedFastSearchControl1.LoadOptions(new Options());
                search.Icon = m_Icon;
                search.FileSystem = m_FileSystem;
                form.Show();

                Func<string, string> find = text =>
                {
                    bool ended = false;
                    // A new handler is added on every call, each one setting its own flag.
                    search.advancedFastSearchControl1.SearchEnded += (s, e) => ended = true;
                    Invoke(search.advancedFastSearchControl1, "StartSearch", text);
                    var watch = Stopwatch.StartNew();
                    // Pumps the message loop until SearchEnded is raised or 10 seconds pass, then
                    // reads the result list.
                    while (!ended && watch.ElapsedMilliseconds < 10000)
                        Application.DoEvents();
                    return Rows(search.listControl1);
                };
                // Options.xml holds no search options yet, so every scope starts off.
                foreach (string scope in new[] { "chkFolderNames", "chkFileNames", "chkAttributes" })
                    Support.Find<CheckBox>(search, scope).Checked = true;
                Support.Find<CheckBox>(search, "chUseWildCards").Checked = true;
                // With wildcards, "re*rt" matches report.doc alone.
                Assert.Equal("report.doc", find("re*rt"));
                Support.Find<CheckBox>(search, "chUseWildCards").Checked = false;
                Support.Find<CheckBox>(search, "chkFindAllWords").Checked = true;
                // All words must match: song.mp3's full path holds both "Data" and "song".
                Assert.Equal("song.mp3", find("Data song"));
                Assert.Equal("Folders: 0, files: 1", Support.Find<Label>(search.listControl1, "lblInfo").Text);

                search.advancedFastSearchControl1.Options.SaveOptions(new Options());
                var again = new AdvancedFastSearchControl();
                // A fresh control loads the saved options, so FindAllWords comes back on.
                again.LoadOptions(new Options());
                Assert.True(again.FindAllWords);

                // Extra spaces add no empty word, and a whole word may begin and end the text.
                Support.Find<CheckBox>(search, "chkFindAnyWords").Checked = true;
                Assert.Equal("song.mp3", find("song  "));
                Support.Find<CheckBox>(search, "chkWholeWordsOnly").Checked = true;
                // With whole words only, the full path matches only as a whole word bounded by the
                // ends of the text.
                Assert.Equal("a.txt", find(@"C:\Data\Docs\a.txt"));
            }
        }

        [Fact]
        public void MergeListsTakesThePathsOfMultiOpenForm()
        {
            var multiOpenForm = new MultiOpenForm();
            ListBox paths = Support.Find<ListBox>(multiOpenForm, "lstbxPaths");
            paths.Items.AddRange(new object[] { Support.Data("tcmd.txt"), Support.Data("dir.txt"), Support.Data("treeinfo.txt") });
            multiOpenForm.Show();
            paths.SelectedIndex = 1;
            // Removes dir.txt, the selected entry, leaving tcmd.txt and treeinfo.txt.
            Support.Find<Button>(multiOpenForm, "btnRemove").PerformClick();
            Assert.Equal(2, multiOpenForm.Paths.Count);

            FileSystem fs = new MergeParser(Encoding.Default).CreateTree(multiOpenForm.Paths, Encoding.Default);
            // Old comes only from treeinfo.txt and song.mp3 only from tcmd.txt, so both lists were
            // merged.
            Assert.Contains(@"C:\Data\Docs\Old\", ParserTests.Items(fs));
            Assert.Contains(@"C:\Data\Music\song.mp3", ParserTests.Items(fs));

            // Dropped files merge too, and no other drop is taken while they are parsed.
            using (var mainForm = new MainForm(new string[0]))
            {
                var data = new DataObject(DataFormats.FileDrop, multiOpenForm.Paths.ToArray());
                // A file drop starts the merge and turns AllowDrop off until the parse ends.
                Invoke(mainForm, "MainFormDragDrop", null, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                Assert.False(mainForm.AllowDrop);
                var watch = Stopwatch.StartNew();
                // The loop pumps messages for up to 10 seconds while the parse finishes.
                while (!mainForm.AllowDrop && watch.ElapsedMilliseconds < 10000)
                    Application.DoEvents();
                Assert.True(mainForm.AllowDrop);
                // The title shows that a merged list is open.
                Assert.EndsWith("multilist", mainForm.Text);
            }
        }

        [Fact]
        public void ExportWritesAListThatOpensAgain()
        {
            string file = Path.Combine(Support.NewFolder(), "export.csv");
            Support.AnswerModal(dialog =>
            {
                // The save dialog gets the path in its editable combo box and Save is clicked; the
                // button reads "Save" or "_Save".
                Support.Controls(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                Support.Controls(dialog).OfType<Button>().First(b => b.Text == "Save" || b.Text == "_Save").PerformClick();
            });
            new FileListsCreator().Export(m_FileSystem);

            FileSystem again = new CsvParser(Encoding.Default).CreateTree(file);
            // The exported CSV, opened again by CsvParser, gives the same items and columns, so
            // export and parse round-trip.
            Assert.Equal(ParserTests.Items(m_FileSystem), ParserTests.Items(again));
            Assert.Equal(m_FileSystem.GlobalAttributes, again.GlobalAttributes);
        }
    }
}
