/*
 * Exercises the Interfaces library directly, without any parser or window. It covers FileSystem
 * building one folder tree from full paths, sorting it and raising events, and AttrsConverter
 * reading and writing sizes. It also covers AttrOptions formatting values by type, ParserOptions
 * loading column definitions from XML, and the Functions helpers for wildcards, paths and
 * encodings. Each test builds its own objects, and only the file-based tests write to disk, under
 * the folder returned by Support.NewFolder.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Interfaces;
using Interfaces.Structure;
using Xunit;

namespace Tests
{
    public class InterfacesTests
    {
        [Fact]
        public void FileSystemBuildsOneTreeFromPaths()
        {
            var fs = new FileSystem();
            fs.NewAddFile(new XFile(@"C:\Data\Docs\a.txt", new[] { "1" }));
            // The same file is added twice, yet AllFilesCount is 2 below, so a repeated path
            // merges into the existing entry instead of adding one.
            fs.NewAddFile(new XFile(@"C:\Data\Docs\a.txt", new[] { "1" }));
            // The lower-case path finds the existing Docs folder, and FullName below keeps the
            // casing of the first add, "C:\Data\Docs\".
            fs.NewAddFolder(new Folder(@"c:\data\docs\", new[] { "x" }));
            fs.NewAddFolder(new Folder(@"C:\Data\Empty\", new string[0]));
            fs.NewAddFile(new XFile(@"C:\Data\b.txt", new[] { "2" }));

            // The tree starts at one drive folder, C:, whose only child is Data.
            Folder data = fs.Folders.Single().Folders.Single();
            Assert.Equal(@"C:\Data\", data.FullName);
            Assert.Equal(new[] { @"C:\Data\Docs\", @"C:\Data\Empty\" }, data.Folders.Select(f => f.FullName));
            Assert.Equal(new[] { "a.txt", "b.txt" }, fs.AllFiles.Select(f => f.Text).OrderBy(s => s));
            Assert.Equal(2, fs.AllFilesCount);
            // Four folders in total: C:, Data, Docs and Empty.
            Assert.Equal(4, fs.AllFoldersCount);
            Assert.True(data.Folders[1].IsEmpty);
            Assert.False(data.IsEmpty);
            // One length per attribute: "1" gives 1 and "2 KB" gives 4.
            Assert.Equal(new[] { 1, 4 }, new XFile(@"C:\a", new[] { "1", "2 KB" }).GetMaxAttrsLengths());
        }

        [Fact]
        public void FileSystemSortsAndTellsItsListeners()
        {
            var fs = new FileSystem();
            fs.NewAddFile(new XFile(@"D:\b.txt", new[] { "1" }));
            fs.NewAddFile(new XFile(@"D:\a.txt", new[] { "3" }));
            fs.NewAddFile(new XFile(@"D:\c.txt", new[] { "2" }));
            int sorted = 0, focused = 0;
            fs.Sorted += (s, e) => sorted++;
            fs.FocusedFolderChanged += (s, e) => focused++;
            Folder d = fs.Folders[0];

            // SortByName(false) sorts descending, giving c, b, a.
            fs.SortByName(false);
            Assert.Equal(new[] { "c.txt", "b.txt", "a.txt" }, d.Files.Select(f => f.Text));
            // Ascending by attribute 0, using values b=1, c=2, a=3, so b, c, a.
            fs.SortByAttr(0, true);
            Assert.Equal(new[] { "b.txt", "c.txt", "a.txt" }, d.Files.Select(f => f.Text));
            fs.FocusedFolder = d;
            // Setting the same folder again raises FocusedFolderChanged only once, while each of
            // the two sort calls raised Sorted.
            fs.FocusedFolder = d;
            Assert.Equal(2, sorted);
            Assert.Equal(1, focused);
        }

        [Fact]
        public void AttrsConverterReadsSizesInUnits()
        {
            // 1.5 × 1024 = 1536.
            Assert.Equal(1536, AttrsConverter.GetSizeByAttr("1.5 KB"));
            Assert.Equal(3L * 1048576, AttrsConverter.GetSizeByAttr("3 MB"));
            // Group separators are dropped; text without a number gives 0 on the next line.
            Assert.Equal(1234567, AttrsConverter.GetSizeByAttr("1,234,567"));
            Assert.Equal(0, AttrsConverter.GetSizeByAttr("none"));
            Assert.Equal("500 B", AttrsConverter.GetSizeMessage(500));
            // The decimal separator depends on the culture, so commas are turned into points
            // before comparing.
            Assert.StartsWith("2.00 KB", AttrsConverter.GetSizeMessage(2048).Replace(',', '.'));

            var folder = new Folder(@"C:\x\", new string[0]);
            folder.SimpleAddFile(new XFile(@"C:\x\a", new[] { "10" }));
            folder.SimpleAddFile(new XFile(@"C:\x\b", new[] { "5" }));
            // CalcSize adds attribute 0 over the folder's files: 10 + 5 = 15.
            Assert.Equal(15, AttrsConverter.CalcSize(folder, 0));
        }

        [Fact]
        public void AttrOptionsFormatDatesAndSizes()
        {
            var date = new AttrOptions { InputFormat = "yyyy.MM.dd", OutputFormat = "dd/MM/yyyy" };
            // The type name is read despite the surrounding spaces and the capital letter.
            date.ParseType(" Date ");
            Assert.Equal(AttrType.Date, date.Type);
            // The value is parsed with InputFormat and written with OutputFormat; text that fails
            // to parse throws.
            Assert.Equal(new System.DateTime(2020, 1, 2).ToString("dd/MM/yyyy"), date.ParseValue("2020.01.02"));
            Assert.ThrowsAny<System.Exception>(() => date.ParseValue("bad"));

            // With the number type and this output format, 2048 is written as "2.00 KB".
            var size = new AttrOptions { OutputFormat = "34" };
            size.ParseType("number");
            Assert.Equal("2.00 KB", size.ParseValue("2048").Replace(',', '.'));
            // An unknown type name leaves the value as given.
            size.ParseType("unknown");
            Assert.Equal("2048", size.ParseValue("2048"));
        }

        [Fact]
        public void ParserOptionsLoadColumnsOfOneParser()
        {
            string file = Path.Combine(Support.NewFolder(), "Formats.xml");
            // Two attrs share index 0; only the first, "Size", is kept, as Single and Caption
            // below show.
            File.WriteAllText(file, "<Formats><DiskDir><attrs>" +
                "<attr index=\"0\" caption=\"Size\" type=\"number\" input=\"\" output=\"16\" />" +
                "<attr index=\"0\" caption=\"Twice\" type=\"string\" input=\"\" output=\"\" />" +
                "</attrs></DiskDir></Formats>");
            var options = new ParserOptions();
            options.Load(file, "DiskDir");
            Assert.Equal("Size", options.GetAttrOption(0).Caption);
            Assert.Single(options.AttrOptions);
            // An index with no definition gives null.
            Assert.Null(options.GetAttrOption(1));

            var fs = new FileSystem { ParserOptions = options };
            fs.NewAddFile(new XFile(@"C:\a.txt", new[] { "2048" }));
            // Separators are normalized because the group separator, possibly a non-breaking
            // space, depends on the culture.
            Assert.Equal("2,048 B", fs.AllFiles[0].DisplayAttributes.Single().Replace('.', ',').Replace('\u00a0', ','));
            // Loading a parser name that the file lacks leaves no attribute options from the
            // earlier load.
            options.Load(file, "Other");
            Assert.Empty(options.AttrOptions);
        }

        [Fact]
        public void FunctionsMatchWildcardsAndJoinPaths()
        {
            // The match is found anywhere in the text, so "my " may come before it; "#" accepts
            // "1" but not "x".
            string pattern = Functions.GetWildCardSearchString("re?ort*.#");
            Assert.True(Functions.IsTextInPattern("my report-final.1", pattern, RegexOptions.IgnoreCase));
            Assert.False(Functions.IsTextInPattern("report.x", pattern, RegexOptions.IgnoreCase));
            // No doubled separator appears, and a leading backslash on the second part is dropped
            // on the next line.
            Assert.Equal(@"C:\a\b", Functions.PathCombine(@"C:\a\", "b"));
            Assert.Equal(@"C:\a\b", Functions.PathCombine(@"C:\a\", @"\b"));
            // An empty first part gives the second part alone.
            Assert.Equal("b", Functions.PathCombine("", "b"));
            Assert.Equal(@"C:\a", Functions.PathGetDirectoryName(@"C:\a\b"));
            // The second argument counts levels: two steps up from "C:\a\b\" gives "C:".
            Assert.Equal(@"C:", Functions.PathGetDirectoryName(@"C:\a\b\", 2));
            Assert.Equal("a", Functions.PathGetParentFolderName(@"\a\b\"));
        }

        [Fact]
        public void FunctionsDetectCodePage866ByTheFirstSymbol()
        {
            string folder = Support.NewFolder();
            string dos = Path.Combine(folder, "dos.txt"), other = Path.Combine(folder, "other.txt");
            // In code page 866, with a newline and a space before the first letter.
            File.WriteAllText(dos, "\n Том в устройстве C\n", Encoding.GetEncoding(866));
            File.WriteAllText(other, "Hello\n");
            Assert.Equal(866, Functions.GetEncoding(dos, 'Т', 'V').CodePage);
            // A file whose first symbol is neither given character gets Encoding.Default.
            Assert.Equal(Encoding.Default, Functions.GetEncoding(other, 'Т', 'V'));
            // Two lines are asked for and the file has one, so the missing line comes back null.
            Assert.Equal(new[] { "Hello", null }, Functions.GetCheckStrings(other, 2, Encoding.UTF8));
        }
    }
}
