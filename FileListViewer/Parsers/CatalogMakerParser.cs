/*
 * Reads a fixed-width text catalog listing into a FileSystem of folders and files. The second
 * header line, made of dash runs separated by spaces, gives the column widths. From it ReadHeader
 * builds a shared regex pattern, and the first line gives the column names, with an optional "ext"
 * column kept apart. CreateTree first scans the rows in SetGlobalPath to find a path prefix, then
 * reads the header again and turns each row into a Folder or XFile through GetAttrs and
 * CreateNode.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using Interfaces;
using Interfaces.Structure;
using System.Text.RegularExpressions;

namespace FileListViewer.Parsers
{
    public class CatalogMakerParser : BaseParser, IParser
    {
        /// <summary>
        /// Receives the column names in ReadHeader and every node in CreateNode; IsYourFile and
        /// CreateTree each replace it with a new instance.
        /// </summary>
        private FileSystem m_FileSystem;

        public CatalogMakerParser(Encoding encoding)
            : base(encoding)
        { }

        public override ListType ListType
        {
            get
            {
                return ListType.CatalogMaker;
            }
        }


        /// <summary>
        /// Set by ReadHeader when a column is named "ext" in any case; GetAttrs then moves that
        /// column out of the values into extValue.
        /// </summary>
        private bool m_ExtensionSeparately = false;
        /// <summary>
        /// Position of the ext column among all header columns, counted from zero before it is
        /// removed.
        /// </summary>
        private int m_ExtensionColumnIndex;

        public bool IsYourFile(string filePath)
        {
            // A fresh FileSystem is needed because ReadHeader writes the column names into it.
            m_FileSystem = new FileSystem();
            return ReadHeader(Interfaces.Functions.GetCheckStrings(filePath, 3, m_Encoding));
        }

        #region Работа с файлом

        /// <summary>
        /// Разбор файла каталога и создание структуры каталогов для её последующей записи в БД
        /// </summary>
        /// <param name="filePath">Путь к файлу каталога</param>
        /// <returns></returns>
        public override FileSystem CreateTree(string filePath)
        {
            m_FileSystem = new FileSystem();

            try
            {
                CreateTrees(filePath);
            }
            catch (Exception ex)
            {
                // Any failure is rethrown with a message built from the path, keeping the cause as
                // the inner exception.
                throw new Exception(GetCanNotParsedText(filePath, ex), ex);
            }

            return m_FileSystem;
        }

        /// <summary>
        /// Most recent folder row, untrimmed; file rows without their own directory are placed
        /// under it.
        /// </summary>
        private string m_LastFolderName = "";
        /// <summary>
        /// Prefix joined in front of folder paths; it stays empty when a folder row is absolute.
        /// </summary>
        private string m_GlobalPath = "";

        private void CreateTrees(string filePath)
        {
            // SetGlobalPath runs before this file's header is read, so it splits rows with the
            // pattern and ext setting left by the last ReadHeader call, such as the one in
            // IsYourFile.
            SetGlobalPath(filePath);

            using (TextReader sr = new StreamReader(filePath, m_Encoding))
            {
                // The two header lines are read again so the column pattern and extension settings
                // are rebuilt for this file before the rows are parsed; without them the file
                // can't be parsed.
                if (!ReadHeader(new string[] { sr.ReadLine(), sr.ReadLine() })) // пропускаем 2 первых строки заголовка
                    throw new Exception("The header lines give no columns.");
                string row;
                // ParsingStopped lets the base class halt the loop; reaching end of file returns.
                while (!ParsingStopped)
                {
                    row = sr.ReadLine();

                    if (row == null) return;
                    if (row == "") continue; //empty row
                    // Summary rows starting with "total files" are not entries.
                    if (row.StartsWith("total files")) continue;

                    CreateNode(row);
                }
            }
        }

        /// <summary>
        /// Derives m_GlobalPath from folder rows and later file rows: after the folder row "Docs\"
        /// a file row "D:\Data\Docs\a.txt" gives the directory "D:\Data\Docs\", where the last
        /// "Docs\" starts at index 8, so the prefix is "D:\Data\".
        /// </summary>
        private void SetGlobalPath(string filePath)
        {
            using (TextReader sr = new StreamReader(filePath, m_Encoding))
            {
                sr.ReadLine();
                sr.ReadLine();
                string longestFolder = "";

                while (true)
                {
                    string row = sr.ReadLine();

                    if (row == null) return;

                    string extValue;
                    string[] attrs = GetAttrs(row, out extValue);
                    if (IsFolder(attrs[0]))                    
                    {   // only directories
                        // A folder with a drive colon or a UNC prefix is already absolute, so no
                        // prefix is used and the scan ends.
                        if (attrs[0].Contains(":") || attrs[0].StartsWith("\\\\"))
                        {
                            m_GlobalPath = "";
                            return;
                        }
                        else longestFolder = attrs[0];
                        // longestFolder now holds the latest folder row; later folder rows replace
                        // it whatever their length.
                        continue;
                    }
                                        
                    // File rows before the first folder row are ignored.
                    if (longestFolder == "") continue;
                    string path = Functions.PathGetDirectoryName(attrs[0]).TrimEnd(Functions.PathCombineChars) + '\\';
                    if (!string.IsNullOrEmpty(extValue)) path += '.' + extValue;
                    var ind = path.LastIndexOf(longestFolder);
                    if (ind != -1)
                    {
                        // The scan goes on to the end, so the last matching file row sets the
                        // prefix.
                        m_GlobalPath = path.Substring(0, ind);
                    }
                }
            }
        }

        private void CreateNode(string fileLine)
        {
            string extValue;
            string[] attrs = GetAttrs(fileLine, out extValue);

            // The first column is the name; the remaining columns become the node's attributes.
            string name = attrs[0];
            string[] otherAttributes = new string[attrs.Length - 1];
            Array.Copy(attrs, 1, otherAttributes, 0, otherAttributes.Length);

            if (IsFolder(name))
            {
                m_LastFolderName = name;

                string absolutePath = Functions.PathCombine(m_GlobalPath, name.Trim());

                m_FileSystem.NewAddFolder(new Folder(absolutePath, otherAttributes));
            }
            else
            {
                // The separate extension is joined back onto the file name.
                if (!string.IsNullOrEmpty(extValue)) name = name + '.' + extValue;
                // A file with no directory part of its own is placed under the folder row that
                // came before it, stored with the same prefix as that folder.
                if (Functions.PathGetDirectoryName(name) == "")
                    name = Functions.PathCombine(Functions.PathCombine(m_GlobalPath, m_LastFolderName.Trim()), name);
                m_FileSystem.NewAddFile(new XFile(name, otherAttributes));
            }
        }

        /// <summary>
        /// Static, so every instance shares the pattern from the last ReadHeader call; while it is
        /// empty, GetAttrs returns the whole line.
        /// </summary>
        static string s_AttrsRegexp = "";
        /// <summary>
        /// With columns Name, Ext, Size the match has four groups, so values gets 4 - 1 - 1 = 2
        /// slots: group 1 goes to values[0], group 2 to extValue, and group 3 shifts back to
        /// values[1].
        /// </summary>
        string[] GetAttrs(string fileLine, out string extValue)
        {
            extValue = null;
            Match m = Regex.Match(fileLine, s_AttrsRegexp, RegexOptions.Compiled);
            int otherColumn = m_ExtensionSeparately ? 1 : 0;
            string[] values = new string[m.Groups.Count - 1 - otherColumn];
            // otherColumn is reused as the shift applied once the ext group has been passed.
            otherColumn = 0;
            for (int i = 1; i < m.Groups.Count; ++i)
            {
                if (m_ExtensionSeparately && (i - 1 == m_ExtensionColumnIndex))
                {
                    extValue = m.Groups[i].Value.Trim();
                    otherColumn = 1;
                }
                else
                    values[i - 1 - otherColumn] = m.Groups[i].Value.Trim();
            }
            // With no capture groups, as with an empty pattern, the whole line is the only value.
            if (values.Length == 0) return new string[] { fileLine };
            return values;
        }

        #endregion

        /// <summary>
        /// Folder rows are recognised only by a trailing backslash.
        /// </summary>
        private static bool IsFolder(string fileLine)
        {
            return fileLine.EndsWith("\\");
        }     

        /// <summary>
        /// For the dash line "------ ---  -----" the widths are 6, 3 and 5 and the gaps 1 and 2,
        /// giving "(?&lt;Group0&gt;.{1,6}) {1}(?&lt;Group1&gt;.{1,3}) {2}(?&lt;Group2&gt;.{1,5})
        /// {0}".
        /// </summary>
        private bool ReadHeader(string[] fileLines)
        {
            // Reset first so the column-name line is split into all its columns, ext included.
            m_ExtensionSeparately = false;
            if (ParsingStopped) return false;
            if (fileLines == null || fileLines[0] == null || fileLines[1] == null) return false;
            string[] headerParams = fileLines[1].Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
            string[] headerGlobalParams = fileLines[1].Split(new string[] { "-" }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var s in headerParams)
            {
                if (ParsingStopped) return false;
                // Every space-separated token must consist of dashes only.
                if (s.Replace("-", "") != "") return false;
            }
            foreach (var s in headerGlobalParams)
            {
                if (ParsingStopped) return false;
                // Every dash-separated token must consist of spaces only.
                if (s.Replace(" ", "") != "") return false;
            }
            // Without any run of spaces, or without a dash, the line is not a header.
            if ((headerGlobalParams.Length == 0) || !fileLines[1].Contains("-"))
                return false;
            s_AttrsRegexp = "";
            for (var i = 0; i < headerParams.Length; ++i)
            {
                if (ParsingStopped) return false;
                //переходим в следующий столбец, пропуская разделительный
                var delim = ((i == (headerParams.Length - 1)) ? 0 : headerGlobalParams[i].Length);
                var len = headerParams[i].Length;
                s_AttrsRegexp += "(?<Group" + i + ">.{1," + len + "}) {" + delim + "}";
            }
            if (ParsingStopped) return false;
            string tmp;
            // The first header line, split with the new pattern, supplies the column names.
            m_FileSystem.GlobalAttributes = GetAttrs(fileLines[0], out tmp);

            var l = new List<string>();

            for (var i = 0; i < m_FileSystem.GlobalAttributes.Count; ++i)
            {
                // The cast holds because GlobalAttributes was just given the string array from
                // GetAttrs.
                var value = ((string[])m_FileSystem.GlobalAttributes)[i];
                if (!m_ExtensionSeparately && value.ToLower() == "ext")
                {
                    m_ExtensionSeparately = true;
                    m_ExtensionColumnIndex = i;
                }
                else l.Add(value);
            }
            // The names are replaced by the list without ext, so they line up with the values
            // GetAttrs returns.
            if (m_ExtensionSeparately) m_FileSystem.GlobalAttributes = l;
            return true;
        }
    }
}
