/*
 * Parses a text file saved from the Windows tree command into a FileSystem whose only attribute is
 * the file name. IsYourFile detects the encoding and accepts a file whose first line starts with
 * the Russian or English folder-listing header. CreateStruct skips header lines up to the drive or
 * UNC root line. It then measures each line's indent with GetPath, tracking the current folder
 * path and its indent level, and climbs or descends as folder lines appear. Files are added under
 * the current folder, and a folder is added when a folder at the same or a shallower level follows
 * it.
 */
using System;
using System.IO;
using System.Text;
using Common;
using Interfaces;
using Interfaces.Structure;

namespace FileListViewer.Parsers
{
    public class WinTreeParser : BaseParser, IParser
    {
        #region IParser Members
        private FileSystem m_FileSystem;
        private bool m_EncodingChecked;

        public WinTreeParser(Encoding encoding)
            : base(encoding) { }

        /// <summary>
        /// Unlike WinDirParser, this method does not set m_EncodingChecked, so CreateStruct detects
        /// the encoding again.
        /// </summary>
        public bool IsYourFile(string filePath)
        {
            m_Encoding = Interfaces.Functions.GetEncoding(filePath, 'С', 'F');

            string[] ss = Interfaces.Functions.GetCheckStrings(filePath, 1, m_Encoding);
            if (ss == null || ss[0] == null) return false;
            if (ss[0].Trim().StartsWith("Структура папок") || ss[0].Trim().StartsWith("Folder PATH listing"))
                return true;
            return false;
        }


        public override ListType ListType
        {
            get { return ListType.TreeCommandResult; }
        }

        public override FileSystem CreateTree(string filePath)
        {
            m_FileSystem = new FileSystem();
            try
            {
                CreateStruct(filePath);
            }
            catch (Exception e)
            {
                throw new Exception(GetCanNotParsedText(filePath, e), e);
            }
            return m_FileSystem;
        }

        private void CreateStruct(string filePath)
        {
            m_FileSystem.GlobalAttributes = new[] { "FileName" };

            if (!m_EncodingChecked)
            {
                m_Encoding = Interfaces.Functions.GetEncoding(filePath, 'С', 'F');
                m_EncodingChecked = true;
            }
            using (var reader = new StreamReader(filePath, m_Encoding))
            {
                var headFinished = false;
                var s = "";
                // Indent column of the folder in curPath. The value 1 stands for the root, and
                // each deeper level adds 4 columns: "├───Docs" gives 4 and "│   ├───Docs" gives 8.
                int curLevel = 1;
                string curPath = "";
                string driveName = "";

                while (((s = reader.ReadLine()) != null) && !ParsingStopped)
                {
                    if (string.IsNullOrEmpty(s)) continue;
                    if (!headFinished)
                    {
                        // The header ends at the first line that starts as a UNC path or has ':'
                        // as its second character. A line ending in ":." such as "C:." leaves
                        // driveName empty; any other such line becomes the prefix of every path.
                        // That line then falls through and is parsed like the rest.
                        if (s.StartsWith(@"\\") || s[1] == ':')
                        {
                            if (!s.EndsWith(":."))
                                driveName = s;
                            headFinished = true;
                        }
                    }

                    if (!headFinished) continue;

                    int lev;
                    var path = GetPath(s, out lev);

                    if (path.Trim() == "") continue;

                    // A folder name follows its "├───" or "└───" branch directly, while a file
                    // name follows a run of spaces.
                    if (path.StartsWith(" "))
                    {
                        // добавление файла в текущий путь
                        m_FileSystem.NewAddFile(new XFile(Functions.PathCombine(driveName, Functions.PathCombine(curPath, path.Trim())), new string[] { }));
                    }
                    else
                    {
                        // переход на более низкий уровень структуры
                        if (curLevel >= lev)
                        {
                            // The folder being left is recorded before curPath moves up. Each pass
                            // moves curPath to its directory name and lowers curLevel by 4 until
                            // it equals lev, then takes one final step. For example, going from
                            // level 8 to a new folder at level 4 takes two passes.
                            m_FileSystem.NewAddFolder(new Folder(Functions.PathCombine(driveName, curPath), new string[] { }));
                            bool climbing = true;
                            while (climbing && curLevel >= lev && curPath != "")
                            {
                                curPath = Functions.PathGetDirectoryName(curPath);
                                if (curLevel == lev) climbing = false;
                                else curLevel -= 4;
                            }
                        }
                        // переход на более высокий уровень структуры
                        if (lev != 1 && lev != 0)
                        {
                            // Only folder lines at level 2 or deeper extend the path; the root
                            // line at level 0 leaves curPath unchanged.
                            curPath = Functions.PathCombine(curPath, path);
                            curLevel = lev;
                        }
                    }
                }
            }
        }

        #region String

        /// <summary>
        /// The depth is the index just past the last prefix character, checking the Unicode
        /// branches first and then the ASCII fallbacks. Only the leading run of branch characters
        /// and spaces is the prefix, so a name may hold '-'. For example, "│   ├───Docs" gives a
        /// depth of 8, and the name is everything after that.
        /// </summary>
        private static string GetPath(string fileStr, out int curLevel)
        {
            string prefix = fileStr.Substring(0, fileStr.Length - fileStr.TrimStart(' ', '│', '├', '└', '─', '|', '+', '\\', '-').Length);
            curLevel = prefix.LastIndexOf('─') + 1;
            if (curLevel == 0)
                curLevel = prefix.LastIndexOf('│') + 1;
            if (curLevel == 0)
                curLevel = prefix.LastIndexOf('-') + 1;
            if (curLevel == 0)
                curLevel = prefix.LastIndexOf('|') + 1;

            // For a file line such as "│       a.txt" the depth is 1, so the returned name keeps
            // its leading spaces, which CreateStruct uses to tell files from folders.
            string path = fileStr.Substring(curLevel, fileStr.Length - curLevel);

            return path;
        }

        #endregion

        #endregion
    }
}
