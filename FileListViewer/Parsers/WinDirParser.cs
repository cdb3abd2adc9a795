/*
 * Parses a text file saved from the Windows dir command, in any of several languages, into a
 * FileSystem of folders and files with date-time and size attributes. IsYourFile detects the
 * encoding and checks the first line for a volume header. CreateTree then reads line by line: each
 * directory header sets the current directory, and each fixed-column row after it becomes an entry
 * under that directory. The encoding found by IsYourFile is kept through m_EncodingChecked, so
 * CreateStruct can reuse it. m_FileSystem and m_GlobalDir are instance state shared by the private
 * methods during one parse.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Common;
using Common.Files;
using Interfaces;
using Interfaces.Structure;

namespace FileListViewer.Parsers
{
    public class WinDirParser : BaseParser, IParser
    {
        #region IParser Members
        private FileSystem m_FileSystem;
        private bool m_EncodingChecked;
        /// <summary>
        /// Prefixes of the volume line that opens a dir listing; IsYourFile accepts a file whose
        /// trimmed first line starts with any of them.
        /// </summary>
        private readonly string[] m_CheckString = new[] { 
            "Том в устройстве"
            , "Volume in drive"
            , "Datenträger in Laufwerk"
            , "Datenträger in Laufwerk"
            , "在驅動器體積"
            , "Volumen en la unidad"
            , "Volume dans le lecteur"
        };
        /// <summary>
        /// Prefixes of the per-directory header line; one of these starts each block of entries,
        /// and the rest of that line is the directory path.
        /// </summary>
        private readonly string[] m_StartDataString = new[] { 
            "Содержимое папки"
            , "Directory of"
            , "Verzeichnis der"
            , "Verzeichnis von"
            , "目錄"
            , "Directorio de"
            , "Répertoire des"
        };

        /// <summary>
        /// Directory of the block being read, set by SetGlobalPath from each header and used as the
        /// base for every entry name.
        /// </summary>
        private string m_GlobalDir = "";

        public WinDirParser(Encoding encoding)
            : base(encoding) { }

        public bool IsYourFile(string filePath)
        {
            // Setting the flag below lets CreateStruct skip a second detection when this method
            // ran first.
            m_Encoding = Interfaces.Functions.GetEncoding(filePath, 'Т', 'V');
            m_EncodingChecked = true;

            string[] ss = Interfaces.Functions.GetCheckStrings(filePath, 1, m_Encoding);
            if (ss == null || ss[0] == null) return false;

            string s = ss[0].Trim();

            foreach (var s1 in m_CheckString)
                if (s.StartsWith(s1))
                    return true;
            return false;
        }

        public override ListType ListType
        {
            get { return ListType.DirCommandResult; }
        }

        /// <summary>
        /// Builds a fresh tree on each call. Any exception that escapes the per-line handler is
        /// rethrown with a message naming the file and with the original as the inner exception.
        /// </summary>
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
            // GetPath sizes each entry's attribute array as this count minus one, which gives two
            // slots, for date-time and size; the name is carried by the path.
            m_FileSystem.GlobalAttributes = new[] { "FileName", "DateTime", "Size" };

            if (!m_EncodingChecked)
            {
                m_Encoding = Interfaces.Functions.GetEncoding(filePath, 'Т', 'V');
            }
            using (var reader = new StreamReader(filePath, m_Encoding))
            {
                bool dirFinded = false;
                string s = "";

                while (((s = reader.ReadLine()) != null) && !ParsingStopped)
                    try
                    {
                        if (string.IsNullOrEmpty(s)) continue;

                        // Until a directory header is seen, lines are skipped. The header line
                        // itself only sets the base directory and is not parsed as an entry.
                        if (!dirFinded)
                        {
                            foreach (var s1 in m_StartDataString)
                                if (s.Trim().StartsWith(s1))
                                {
                                    SetGlobalPath(s);
                                    dirFinded = true;
                                    break;
                                }
                            if (dirFinded) continue;
                        }

                        if (!dirFinded) continue;

                        string[] ss;

                        var path = GetPath(s, out ss).Trim();

                        // A row with no attributes, or with a trimmed date-time shorter than 17
                        // characters, ends the block. An example is a line of 36 characters or
                        // fewer, which GetPath leaves without attributes. Entries are then ignored
                        // until the next header.
                        if (ss[0] == null || ss[1] == null || ss[0] == "" || ss[0].Length < 17)
                        {
                            dirFinded = false;
                            continue;
                        }

                        // The "." and ".." rows carry attributes for the current and the parent
                        // directory rather than naming a new entry; an empty name reaches
                        // AddPointDirs but adds nothing.
                        if (path == "." || path == ".." || path == "")
                        {
                            AddPointDirs(path, ss);
                            continue;
                        }

                        // Names are relative to the header's directory. A size column reading
                        // "<DIR>" marks a folder, and anything else a file.
                        path = FileUtils.Combine(m_GlobalDir, path);
                        if (ss[1] == "<DIR>")
                            m_FileSystem.NewAddFolder(new Folder(path, ss));
                        else
                            m_FileSystem.NewAddFile(new XFile(path, ss));
                    }
                    catch (Exception ex)
                    {
                        // A failing line is logged and skipped, so the rest of the listing is
                        // still parsed.
                        Common.Log.Exception(ex, false);
                    }
            }
        }

        private void AddPointDirs(string path, ICollection<string> attrs)
        {
            if (path == ".")
            {
                // Trailing path separators are trimmed from the header directory before it is
                // added as a folder with the "." row's attributes.
                m_FileSystem.NewAddFolder(new Folder(m_GlobalDir.TrimEnd(Functions.PathCombineChars),
                                                    attrs));
            }
            else if (path == "..")
            {
                // The ".." row's attributes go to the directory that PathGetDirectoryName derives
                // from m_GlobalDir. They are also assigned again on the folder that NewAddFolder
                // returns.
                string parentFolder = Interfaces.Functions.PathGetDirectoryName(m_GlobalDir, 1);
                m_FileSystem.NewAddFolder(new Folder(parentFolder, attrs)).Attributes = attrs;
            }
        }

        #region String

        /// <summary>
        /// Splits a row by fixed columns: characters 0–16 hold the date-time, 18–34 the size or
        /// "&lt;DIR&gt;", and the name starts at column 36. A row shorter than 37 characters
        /// returns an empty name with both attribute slots left null.
        /// </summary>
        private string GetPath(string fileStr, out string[] attrs)
        {
            attrs = new string[m_FileSystem.GlobalAttributes.Count - 1];

            if (fileStr.Length < 37) return "";
            string path = fileStr.Substring(36, fileStr.Length - 36);

            attrs[0] = fileStr.Substring(0, 17).Trim();
            attrs[1] = fileStr.Substring(18, 17).Trim();
            return path;
        }

        /// <summary>
        /// Strips the matching header prefix from the trimmed line, trying Russian and English
        /// before the whole list. For example, "Directory of C:\Temp" sets C:\Temp. If no prefix
        /// stands at the start, m_GlobalDir keeps its previous value.
        /// </summary>
        private void SetGlobalPath(string fileStr)
        {
            fileStr = fileStr.Trim();
            int i = fileStr.IndexOf("Содержимое папки");
            if (i == 0)
            {
                m_GlobalDir = fileStr.Remove(0, "Содержимое папки".Length).Trim();
                return;
            }
            i = fileStr.IndexOf("Directory of");
            if (i == 0)
            {
                m_GlobalDir = fileStr.Remove(0, "Directory of".Length).Trim();
                return;
            }
            foreach (var start in m_StartDataString)
            {
                if (fileStr.IndexOf(start) != 0) continue;
                m_GlobalDir = fileStr.Remove(0, start.Length).Trim();
                return;
            }
        }

        #endregion

        #endregion
    }
}
