/*
 * xUnit checks for the Common helpers: XML option storage, INI reading, a parallel worker, path
 * and size helpers, file-type matching, language files, path history, a UInt32 converter and
 * list-view sorting, selection and drawing. Tests that touch the disk write into folders from
 * Support.NewFolder or next to Application.StartupPath. The list-view tests call protected
 * WinForms handlers through reflection to stand in for key presses and owner drawing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Common;
using Common.Files;
using Common.ListView;
using Xunit;

namespace Tests
{
    public class CommonTests
    {
        [Fact]
        public void XmlFunctionsKeepTypedValuesUnderPaths()
        {
            var document = XmlFunctions.CreateDocument("Options");
            // The value holds XML special characters, so the round trip checks that they come back
            // unchanged.
            XmlFunctions.SetParam(document, "A/B/Text", "<a&b>");
            XmlFunctions.SetInt32(document, "A/B/Number", 42);
            XmlFunctions.SetBoolean(document, "A/Flag", true);
            XmlFunctions.SetParam(document, "A/Empty", "");

            Assert.Equal("<a&b>", XmlFunctions.GetParam(document, "A/B/Text"));
            Assert.Equal(42, XmlFunctions.GetInt32(document, "A/B/Number", 0));
            Assert.True(XmlFunctions.GetBoolean(document, "A/Flag", false));
            Assert.Equal(7, XmlFunctions.GetInt32(document, "A/Missing", 7));
            // A written empty value wins over the default.
            Assert.Equal("", XmlFunctions.GetParam(document, "A/Empty", "default"));
            // Text, Number and Flag all sit under one A element, so writing under an existing path
            // reuses its nodes instead of adding a second A.
            Assert.Single(document.DocumentElement.SelectNodes("A"));
        }

        [Fact]
        public void SimpleIniReaderReadsSectionsIgnoringCase()
        {
            string file = Path.Combine(Support.NewFolder(), "a.ini");
            // The line before any section must belong to no section. "a=b=c" is expected to give
            // key "a=b" and value "c", so the split happens at the last '='.
            File.WriteAllLines(file, new[] { "x=ignored", "[Main]", "Name=Value", "a=b=c", "n=12", "[Other]", "Name=2" });
            var reader = new SimpleIniReader(file, Encoding.UTF8);

            Assert.Equal(new[] { "Main", "Other" }, reader.GetSectionNames());
            // Section and key are given in another case than in the file, to show that lookups
            // ignore case.
            Assert.Equal("Value", reader.ReadString("MAIN", "name"));
            Assert.Equal("c", reader.ReadString("Main", "a=b"));
            Assert.Equal(12, reader.ReadInteger("Main", "n"));
            // A missing key reads as 0 and a missing section as an empty string, with no
            // exception.
            Assert.Equal(0, reader.ReadInteger("Main", "missing"));
            Assert.Equal("", reader.ReadString("None", "Name"));
        }

        [Fact]
        public void ParallelWorkerHandlesEveryItemOnce()
        {
            // The source returns null once the queue is empty, which ends the run.
            var queue = new Queue<object>(Enumerable.Range(1, 100).Cast<object>());
            var done = new List<int>();
            var worker = new ParallelWorker(item => { lock (done) done.Add((int)item); },
                () => queue.Count > 0 ? queue.Dequeue() : null);
            worker.Run();
            // Items may finish in any order, so the list is sorted before comparing. Matching 1 to
            // 100 exactly shows that no item was lost or handled twice.
            Assert.Equal(Enumerable.Range(1, 100), done.OrderBy(i => i));
        }

        [Fact]
        public void FileUtilsNamesAndJoinsPaths()
        {
            string folder = Support.NewFolder();
            string file = Path.Combine(folder, "a.txt");
            // The suffix starts at (0) even though a.txt itself never exists; once a(0).txt is on
            // disk, the next call gives a(1).txt.
            Assert.Equal(Path.Combine(folder, "a(0).txt"), FileUtils.GenerateUniqueName(file));
            File.WriteAllText(Path.Combine(folder, "a(0).txt"), "");
            Assert.Equal(Path.Combine(folder, "a(1).txt"), FileUtils.GenerateUniqueName(file));

            // Combine drops the doubled separator between "C:\a\" and "\b.txt".
            Assert.Equal(@"C:\a\b.txt", FileUtils.Combine(@"C:\a\", @"\b.txt"));
            Assert.Equal("b.txt", FileUtils.GetFileName(@"C:\a\b.txt"));
            Assert.Equal(@"C:\a", FileUtils.GetDirectoryName(@"C:\a\b.txt"));
            Assert.Equal(".txt", FileUtils.GetExtension(@"C:\a\b.txt"));
            // The dot in the folder name "a.d" must not be read as an extension of "b".
            Assert.Equal("", FileUtils.GetExtension(@"C:\a.d\b"));
            Assert.Equal(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "b.txt"), FileUtils.ReplaceSpecialFolders("%personal%" + Path.DirectorySeparatorChar + "b.txt"));
            // 1024 bytes still shows in B, and 1536 / 1024 = 1.5 shows as 1.50 KB. The comma is
            // replaced so the check holds under cultures with a decimal comma.
            Assert.Equal("1024 B", FileUtils.GetFileLengthText(1024));
            Assert.Equal("1.50 KB", FileUtils.GetFileLengthText(1536).Replace(',', '.'));

            string copy = Path.Combine(Support.NewFolder(), "copy");
            Directory.CreateDirectory(Path.Combine(folder, "sub"));
            File.WriteAllText(Path.Combine(folder, "sub", "c.txt"), "c");
            FileUtils.CopyDirectory(folder, copy);
            // The source holds a(0).txt, written above, and sub\c.txt, so 2 files means the copy
            // went into the subfolder and GetFiles counts files there too.
            Assert.Equal(2, FileUtils.GetFiles(new[] { copy }).Length);
        }

        [Fact]
        public void FileTypesUtilsMatchWholeExtensions()
        {
            // Upper-case "MP3" checks that matching ignores case.
            Assert.Equal(FileType.Audio, FileTypesUtils.GetFileType("song.MP3"));
            Assert.Equal(FileType.Video, FileTypesUtils.GetFileType("film.mkv"));
            // "mp" is the start of "mp3" but not a listed extension, so matching takes whole
            // extensions only. "noext" has no dot at all.
            Assert.Equal(FileType.Others, FileTypesUtils.GetFileType("sound.mp"));
            Assert.Equal(FileType.Others, FileTypesUtils.GetFileType("noext"));
            // Each type's own list of extensions is classified as that type.
            foreach (FileType type in Enum.GetValues(typeof(FileType)))
                foreach (string ext in FileTypesUtils.GetTypesString(type).Split(';'))
                    Assert.Equal(type, FileTypesUtils.GetFileType("a." + ext));
        }

        [Fact]
        public void LanguageManagerReadsLngFiles()
        {
            string folder = Path.Combine(Application.StartupPath, "Language");
            Directory.CreateDirectory(folder);
            // Donate appears twice in the file, and the expected "Spenden" shows that the first
            // entry wins.
            File.WriteAllText(Path.Combine(folder, "Test.lng"), "Donate=\"Spenden\"\nFound=\"Found %s files\"\nDonate=\"second\"\n", Encoding.Default);
            try
            {
                Assert.Contains("Test", LanguageManager.GetLanguages());
                Assert.Equal("Spenden", LanguageManager.GetLanguageValue("Test", "Donate", "x"));
                LanguageManager.SetCurrentLanguageByName("Test");
                Assert.Equal("Spenden", Lng.Donate);
                // The key "found" is asked for in another case than the file's "Found", and the
                // file's %s is expected back as {0}.
                Assert.Equal("Found {0} files", LanguageManager.GetValue("found", ""));
                // About is not in Test.lng, so Lng.About is expected to keep the text "About".
                Assert.Equal("About", Lng.About);
            }
            finally
            {
                // Resetting CurrentLanguage in finally keeps the test language from leaking into
                // later tests that read Lng.
                LanguageManager.CurrentLanguage = null;
                File.Delete(Path.Combine(folder, "Test.lng"));
            }
        }

        [Fact]
        public void PathsHistoryKeepsNewestFirstWithinItsLimit()
        {
            string name = "history-" + Guid.NewGuid().ToString("N") + ".txt";
            var history = new PathsHistory(name, 2);
            history.AddPath("a");
            history.AddPath("b");
            // Adding "a" again moves it to the front instead of duplicating it: a, b, a gives a,
            // b, then c gives c, a, b, and the limit of 2 drops b. A second PathsHistory with the
            // same name reads this back, so the list was saved to the file.
            history.AddPath("a");
            history.AddPath("c");
            Assert.Equal(new[] { "c", "a" }, new PathsHistory(name, 2).Paths);

            // A longer file loads only the limit.
            File.WriteAllLines(Path.Combine(Application.StartupPath, name), new[] { "1", "2", "3", "4", "5" });
            history = new PathsHistory(name, 3);
            Assert.Equal(new[] { "1", "2", "3" }, history.Paths);
            // With limit 3 the loaded list is 1, 2, 3. Adding 6 gives 6, 1, 2, 3, and the limit
            // cuts it to 6, 1, 2, which is also what gets saved.
            history.AddPath("6");
            Assert.Equal(new[] { "6", "1", "2" }, new PathsHistory(name, 3).Paths);
            File.Delete(Path.Combine(Application.StartupPath, name));
        }

        [Fact]
        public void UInt32TypeConverterTakesWholeNumbersAboveZero()
        {
            var converter = new Common.PropertyGridClasses.UInt32TypeConverter();
            Assert.Equal(70000u, converter.ConvertFrom(null, null, "70000"));
            // 4294967296 is one above UInt32.MaxValue. Assert.Throws<Exception> passes only for
            // exactly System.Exception, not for a subclass.
            foreach (string text in new[] { "0", "x", "4294967296" })
                Assert.Throws<Exception>(() => converter.ConvertFrom(null, null, text));
        }

        [Fact]
        public void ListViewSortManagerSortsByColumnType()
        {
            var listView = new System.Windows.Forms.ListView();
            listView.CreateControl();
            var sorter = new ListViewSortManager(listView, new[] { ListViewSortManager.ColumnType.String, ListViewSortManager.ColumnType.Number });
            foreach (var row in new[] { new[] { "b", "10" }, new[] { "a", "9" }, new[] { "c", "100" } })
                listView.Items.Add(new ListViewItem(row));

            // Column 1 is typed Number, so 9 < 10 < 100 gives a, b, c. Compared as strings, "10" <
            // "100" < "9" would give b, c, a. A second Sort on the same column reverses the order.
            sorter.Sort(1);
            Assert.Equal(new[] { "a", "b", "c" }, listView.Items.Cast<ListViewItem>().Select(i => i.Text));
            sorter.Sort(1);
            Assert.Equal(new[] { "c", "b", "a" }, listView.Items.Cast<ListViewItem>().Select(i => i.Text));

            // A row with no cell in the sorted column sorts too.
            listView.Items.Add(new ListViewItem("d"));
            sorter.Sort(1);
            // Only the count is checked: the row without a cell must survive the sort, in whatever
            // place it ends up.
            Assert.Equal(4, listView.Items.Count);
        }

        [Fact]
        public void ListViewManagerAndItemDrawerFollowTheirCallers()
        {
            var listView = new System.Windows.Forms.ListView { MultiSelect = true, OwnerDraw = true, View = View.Details };
            listView.Items.Add(new ListViewItem(new[] { "a", "1" }));
            var manager = new ListViewManager(listView) { AllItemsSelectEnabled = false };
            var keyDown = typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            // OnKeyDown is protected, so reflection calls it to stand in for Ctrl+A. While
            // AllItemsSelectEnabled is off, the item stays unselected.
            keyDown.Invoke(listView, new object[] { new KeyEventArgs(Keys.Control | Keys.A) });
            Assert.False(listView.Items[0].Selected);
            manager.AllItemsSelectEnabled = true;
            keyDown.Invoke(listView, new object[] { new KeyEventArgs(Keys.Control | Keys.A) });
            Assert.True(listView.Items[0].Selected);

            // A DrawSubItem handler recolours the cell, which is then drawn.
            var drawer = new ListViewItemDrawer(listView);
            drawer.DrawSubItem += (sender, e) => e.Appearance.ForeColor = System.Drawing.Color.Red;
            ListViewItem item = listView.Items[0];
            using (var bitmap = new System.Drawing.Bitmap(10, 10))
            using (var graphics = System.Drawing.Graphics.FromImage(bitmap))
            {
                // The event args are built by hand and passed to the protected OnDrawSubItem.
                // Afterwards, DrawDefault being true and the red fore colour show that the drawer
                // ran the handler and still asked for default drawing.
                var args = new DrawListViewSubItemEventArgs(graphics, System.Drawing.Rectangle.Empty, item, item.SubItems[1], 0, 1, null, 0);
                typeof(System.Windows.Forms.ListView).GetMethod("OnDrawSubItem", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(listView, new object[] { args });
                Assert.True(args.DrawDefault);
                Assert.Equal(System.Drawing.Color.Red, item.SubItems[1].ForeColor);
            }
        }
    }
}
