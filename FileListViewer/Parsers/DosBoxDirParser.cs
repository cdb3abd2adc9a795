/*
 * Parses text saved from a DOSBox DIR command into a FileSystem. IsYourFile accepts a file whose
 * first line, trimmed, starts with "Directory of". CreateStruct takes the listed folder from that
 * first line, then splits each following line into Name, Type, Size and DateTime with a
 * fixed-width regex. "." and ".." are added as the listed folder and its parent, <DIR> entries as
 * folders, and the rest as files. Reading stops at end of file, at a line that starts with a
 * space, or when ParsingStopped is set.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

using Interfaces;
using Interfaces.Structure;

namespace FileListViewer.Parsers
{
    public class DosBoxDirParser:BaseParser, IParser
    {
        private const string CHECK_STR = "Directory of";
        /// <summary>
        /// Four capture groups of at most 8, 5, 16 and 16 characters, separated by single spaces;
        /// GetAttrs trims each value.
        /// </summary>
        private const string PARSING_STR = @"(?<Name>.{1,8}) {1}(?<Type>.{1,5}) {1}(?<Size>.{1,16}) {1}(?<DateTime>.{1,16})";

        private FileSystem m_FileSystem;
        private string m_GlobalPath = "";

        public DosBoxDirParser(Encoding encoding)
            : base(encoding){}

        public override ListType ListType
        {
            get { return ListType.DosBoxDirCommand; }
        }

        public override FileSystem CreateTree(string filePath)
        {
            m_FileSystem = new FileSystem();
            try
            {
                CreateStruct(filePath);
            }
            catch (Exception ex)
            {
                throw new Exception(GetCanNotParsedText(filePath, ex), ex);
            }
            return m_FileSystem;
        }

        public bool IsYourFile(string filePath)
        {
            try
            {
                // Resetting here clears a stop left from an earlier parse before this file is
                // read.
                ParsingStopped = false;

                string[] chkStrings = Functions.GetCheckStrings(filePath, 1, m_Encoding);
                if (chkStrings[0] == null)
                    return false;
             
                if (!chkStrings[0].Trim().StartsWith(CHECK_STR))
                    return false;

                return true;
            }
            catch { }

            return false;
        }

        private void CreateStruct(string filePath)
        {
            m_FileSystem.GlobalAttributes = new[] { "Name", "Type", "Size", "DateTime" };


            using (TextReader reader = new StreamReader(filePath, m_Encoding))
            {
                string curLine = reader.ReadLine();

                // For "Directory of C:\GAMES\." the replace and the trims give "C:\GAMES\".
                m_GlobalPath = curLine.Replace(CHECK_STR, "").Trim().Trim('.');

                while (ParsingStopped == false)
                {
                    curLine = reader.ReadLine();
                    // A line starting with a space, or the end of the file, ends the listing.
                    if (curLine == null || curLine.StartsWith(" "))
                        return;

                    string[] attrs = GetAttrs(curLine);
                    string name = attrs[0];
                    if (name.Trim() == "." || name.Trim() == "..")
                    {
                        this.AddPointDirs(attrs);
                    }
                    else
                    {
                        // The copy drops the name, leaving Type, Size and DateTime as the entry's
                        // attributes.
                        string[] newAttrs = new string[attrs.Length - 1];
                        Array.Copy(attrs, 1, newAttrs, 0, newAttrs.Length);

                        // The Size column holds <DIR> for folders; ToLower makes the comparison
                        // case-insensitive.
                        if (attrs[2].ToLower() == "<dir>")
                            m_FileSystem.NewAddFolder(new Folder(Functions.PathCombine(m_GlobalPath, name.Trim()), newAttrs));
                        else
                            m_FileSystem.NewAddFile(new XFile(Functions.PathCombine(m_GlobalPath, attrs[1] == "" ? name : name + "." + attrs[1]), newAttrs));
                    }
                }
            }
        }

        private void AddPointDirs(string[] attrs)
        {
            string name = attrs[0].Trim();

            string[] newAttrs = new string[attrs.Length - 1];
            Array.Copy(attrs, 1, newAttrs, 0, newAttrs.Length);


            if (name == ".")
            {
                m_FileSystem.NewAddFolder(new Folder(m_GlobalPath.TrimEnd(Functions.PathCombineChars), newAttrs));
            }
            else if (name == "..")
            {
                string parentFolder = Functions.PathGetDirectoryName(m_GlobalPath, 1);
                m_FileSystem.NewAddFolder(new Folder(parentFolder, newAttrs)).Attributes = newAttrs;
            }
        }

        private static string[] GetAttrs(string fileLine)
        {
            var match = Regex.Match(fileLine, PARSING_STR, RegexOptions.Compiled);
            // Group 0 is the whole match, so the values start at group 1 and follow the order
            // Name, Type, Size, DateTime.
            string[] values = new string[match.Groups.Count - 1];
            for (int i = 1; i < match.Groups.Count; i++)
            {
                values[i - 1] = match.Groups[i].Value.Trim();
            }
            return (values.Length == 0) ? new[] { fileLine } : values;
        }
    }
}
