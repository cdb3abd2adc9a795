/*
 * Runs each list parser of FileListViewer over sample lists and compares the resulting tree,
 * flattened to text by Items, with the expected text. It also checks that the parser is picked
 * from content, that text no parser accepts is refused, that CSV column settings and merged lists
 * work, that a parse can be stopped, and that the CSV settings dialog behaves. Parsers are created
 * by type name through reflection on the MainForm assembly, so one theory covers them all. Tests
 * whose column captions come from Formats.xml first place that file beside the program.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using FileListViewer;
using FileListViewer.Parsers;
using FileListViewer.Parsers.Csv;
using Interfaces;
using Interfaces.Structure;
using Xunit;

namespace Tests
{
    public class ParserTests
    {
        /// <summary>Every folder and file of the tree, depth first, as "path" or "path|attributes".</summary>
        public static string Items(Folder folder)
        {
            var items = new List<string>();
            foreach (Folder subFolder in folder.Folders)
            {
                items.Add(subFolder.FullName + Attributes(subFolder.DisplayAttributes));
                // A folder with no children gives "", which the filter below drops so no double
                // spaces appear.
                items.Add(Items(subFolder));
            }
            foreach (XFile file in folder.Files)
                items.Add(file.FullName + Attributes(file.DisplayAttributes));
            return string.Join(" ", items.Where(s => s != "").ToArray());
        }

        private static string Attributes(ICollection<string> attributes)
        {
            // Returns "" when there are no attributes or all are empty, so plain lists show bare
            // paths; otherwise it returns "|" and the values joined by commas, for example
            // "|10,2020.01.03".
            return attributes.Count == 0 || attributes.All(a => a == "") ? "" : "|" + string.Join(",", attributes);
        }

        [Theory]
        [InlineData("SimpleTcmdParser", "tcmd.txt", "FileName", @"C:\ C:\Data\ C:\Data\Docs\ C:\Data\Docs\a.txt C:\Data\Docs\report.doc C:\Data\Music\ C:\Data\Music\song.mp3 C:\Data\Empty\")]
        [InlineData("TreeInfoWcParser", "treeinfo.txt", "FileName", @"C:\ C:\Data\ C:\Data\Docs\ C:\Data\Docs\Old\ C:\Data\Music\")]
        [InlineData("CatalogMakerParser", "catalog.txt", "Name,Size,Date", @"C:\ C:\Data\|0,2020.01.02 C:\Data\Docs\|0,2020.01.02 C:\Data\Docs\b.txt|20,2020.01.04 C:\Data\a.txt|10,2020.01.03")]
        [InlineData("CatalogMakerParser", "catalog-relative.txt", "Name,Size,Date", @"C:\ C:\Data\ C:\Data\Docs\|0,2020.01.02 C:\Data\Docs\b.txt|20,2020.01.04 C:\Data\Docs\c.txt|30,2020.01.05")]
        [InlineData("DiskDirExtendedParser", "diskdir.txt", "FileName,Size,Date,Time", @"C:\ C:\Data\|0 B,2020.01.02,10:11:12 C:\Data\Docs\|0 B,2020.01.02,10:11:12 C:\Data\Docs\b.txt|10 B,2021.05.06,08:09:10 C:\Data\a.txt|2.00 KB (2,048 B),2020.01.03,11:12:13")]
        [InlineData("WinDirParser", "dir.txt", "FileName,DateTime,Size", @"C:\|01.02.2020  10:11,<DIR> C:\Data\|01.02.2020  10:11,<DIR> C:\Data\Docs\|01.02.2020  10:11,<DIR> C:\Data\Docs\b.txt|05.06.2022  14:15,10 C:\Data\a.txt|03.04.2021  12:13,1 234")]
        [InlineData("WinTreeParser", "tree.txt", "FileName", @"Docs\ Docs\Old\ Docs\Old\b.txt Docs\a-b.txt Music\ Music\song-01.mp3 Music\song_02.mp3 root-1.txt")]
        [InlineData("WinTreeParser", "tree-a.txt", "FileName", @"Docs\ Docs\a-b.txt Music\ Music\song-01.mp3 Music\song_02.mp3 root-1.txt")]
        [InlineData("DosBoxDirParser", "dosbox.txt", "Name,Type,Size,DateTime", @"C:\ C:\GAMES\ C:\GAMES\DATA\|,<DIR>,02-03-1995 11:12 C:\GAMES\GAME.EXE|EXE,12345,01-02-1995 10:11 C:\GAMES\README.TXT|TXT,321,03-04-1995 12:13")]
        [InlineData("Csv.CsvParser", "list.csv", "Name,Size", @"C:\ C:\Data\ C:\Data\Docs\ C:\Data\Docs\b.txt|20 C:\Data\a.txt|10")]
        [InlineData("DcmfParser", "dcmf.txt", "Name,Size,Date", @"Disk\ Disk\Docs\|,2020-01-02 Disk\Docs\a.txt|10,2020-01-03 Disk\b.txt|20,2020-01-04")]
        public void EachListTypeBuildsItsTree(string parserName, string file, string columns, string items)
        {
            Support.PutBesideProgram("Formats.xml");
            // The name is appended to "FileListViewer.Parsers.", so "Csv.CsvParser" reaches the
            // Csv namespace; every parser constructor takes an Encoding.
            var parser = (IParser)Activator.CreateInstance(typeof(MainForm).Assembly.GetType("FileListViewer.Parsers." + parserName), Encoding.Default);
            FileSystem fs = parser.CreateTree(Support.Data(file));
            Assert.Equal(columns, string.Join(",", fs.GlobalAttributes));
            // Culture-dependent non-breaking spaces in sizes such as "2,048 B" become commas
            // before comparing.
            Assert.Equal(items, Items(fs).Replace('\u00a0', ','));
        }

        [Theory]
        [InlineData("tcmd.txt", ListType.TotalCommander)]
        [InlineData("treeinfo.txt", ListType.TreeInfoWc)]
        [InlineData("catalog.txt", ListType.CatalogMaker)]
        [InlineData("diskdir.txt", ListType.DiskDirExtended)]
        [InlineData("dir.txt", ListType.DirCommandResult)]
        [InlineData("tree.txt", ListType.TreeCommandResult)]
        [InlineData("dosbox.txt", ListType.DosBoxDirCommand)]
        public void AutoDefinitionPicksTheParserByContent(string file, ListType listType)
        {
            // The detected parser is cast to BaseParser to read the ListType that was chosen.
            var parser = (BaseParser)MergeParser.TryAutoDefiniteParser(Support.Data(file), Encoding.Default);
            Assert.Equal(listType, parser.ListType);
        }

        [Fact]
        public void AFileNoParserAcceptsIsRefused()
        {
            string file = Path.Combine(Support.NewFolder(), "text.txt");
            File.WriteAllText(file, "just some\ntext\n");
            // Plain text is refused by detection, by a parser used directly, and by a merge even
            // when another list in it is valid.
            Assert.Throws<NotFoundParserException>(() => MergeParser.TryAutoDefiniteParser(file, Encoding.Default));
            Assert.ThrowsAny<Exception>(() => new CatalogMakerParser(Encoding.Default).CreateTree(file));
            Assert.Throws<NotFoundParserException>(() => new MergeParser(Encoding.Default).CreateTree(new List<string> { Support.Data("tcmd.txt"), file }, Encoding.Default));
        }

        [Fact]
        public void DiskDirExtendedParserCaptionsEveryColumnAndKeepsArchives()
        {
            Support.PutBesideProgram("Formats.xml");
            string file = Path.Combine(Support.NewFolder(), "archive.txt");
            // The arc.zip line ends in a backslash like a folder but carries a size, and x.txt
            // follows it.
            File.WriteAllText(file, "C:\\\nData\\arc.zip\\\t100\nx.txt\t5\n");
            FileSystem fs = new DiskDirExtendedParser(Encoding.Default).CreateTree(file);
            Assert.Equal(new[] { "FileName", "Size" }, fs.GlobalAttributes);
            // The archive, holding x.txt, counts as a file.
            Assert.Equal(2, fs.AllFilesCount);
        }

        [Fact]
        public void CsvParserTakesThePathColumnWithoutAFileColumn()
        {
            // Options.CsvParserSettings is static and shared by every test, so the old value is
            // restored in finally.
            CsvParserSettings settings = Options.CsvParserSettings;
            // FileColumn -1 means there is no file column; the expected tree matches the one from
            // the default settings in the theory.
            Options.CsvParserSettings = new CsvParserSettings { PathColumn = 0, FileColumn = -1 };
            try
            {
                FileSystem fs = new CsvParser(Encoding.Default).CreateTree(Support.Data("list.csv"));
                Assert.Equal(@"C:\ C:\Data\ C:\Data\Docs\ C:\Data\Docs\b.txt|20 C:\Data\a.txt|10", Items(fs));
            }
            finally
            {
                Options.CsvParserSettings = settings;
            }
        }

        [Fact]
        public void MergeParserJoinsListsIntoOneTree()
        {
            // The result is the union of both lists: Old comes from treeinfo.txt and the files
            // from tcmd.txt, with only the FileName column.
            FileSystem fs = new MergeParser(Encoding.Default).CreateTree(new List<string> { Support.Data("tcmd.txt"), Support.Data("treeinfo.txt") }, Encoding.Default);
            Assert.Equal(new[] { "FileName" }, fs.GlobalAttributes);
            Assert.Equal(@"C:\ C:\Data\ C:\Data\Docs\ C:\Data\Docs\Old\ C:\Data\Docs\a.txt C:\Data\Docs\report.doc C:\Data\Music\ C:\Data\Music\song.mp3 C:\Data\Empty\", Items(fs));
        }

        [Fact]
        public void StopParsingEndsTheParse()
        {
            var parser = new SimpleTcmdParser(Encoding.Default);
            // A stop requested before CreateTree still ends that parse, leaving no folders.
            parser.StopParsing();
            Assert.Empty(parser.CreateTree(Support.Data("tcmd.txt")).Folders);
        }

        [Fact]
        public void CsvSettingsFormKeepsTheSettingsOnCancel()
        {
            var settings = new CsvParserSettings { PathColumn = 1, FileColumn = 2, Splitter = ",", FirstIsHeader = false };
            var form = new CsvParserSettingsForm { CsvParserSettings = settings };
            // AnswerModal is set up before ShowDialog because ShowDialog blocks until the dialog
            // closes.
            Support.AnswerModal(dialog =>
            {
                Support.Find<TextBox>(dialog, "txtSplitter").Text = "|";
                Support.Find<Button>(dialog, "btnCancel").PerformClick();
            });
            Assert.Equal(DialogResult.Cancel, form.ShowDialog());
            // Cancel leaves the given settings untouched although the text box was edited.
            Assert.Equal(",", settings.Splitter);
            Support.AnswerModal(dialog => Support.Find<Button>(dialog, "btnOK").PerformClick());
            // The same form is shown again, and its text box still holds "|", so OK stores "|"
            // while FileColumn stays 2.
            Assert.Equal(DialogResult.OK, form.ShowDialog());
            Assert.Equal("|", form.CsvParserSettings.Splitter);
            Assert.Equal(2, form.CsvParserSettings.FileColumn);
        }
    }
}
