/*
 * Reads a list in which each non-blank line is a folder path in square brackets, and adds every
 * path to a FileSystem as a folder with no attributes. IsYourFile checks up to the first three
 * lines for the brackets. CreateTree builds the tree and wraps any failure in an exception that
 * names the file.
 */
using System;
using System.IO;
using System.Text;

using Interfaces;
using Interfaces.Structure;
using Common.Files;

namespace FileListViewer.Parsers
{
    public class TreeInfoWcParser : BaseParser, IParser
    {
        FileSystem m_FileSystem;

        public TreeInfoWcParser(Encoding encoding)
            : base(encoding)
        { }


        #region IParser Members

        public bool IsYourFile(string filePath)
        {
            // A file shorter than three lines passes as long as its lines are bracketed. A blank
            // second or third line fails, since an empty string does not start with "[".
            string[] chkStrings = Functions.GetCheckStrings(filePath, 3, m_Encoding);

            if (chkStrings[0] == null)
                return false;

            if (!chkStrings[0].StartsWith("[") || !chkStrings[0].EndsWith("]"))
                return false;

            if (chkStrings[1] == null)
                return true;

            if (!chkStrings[1].StartsWith("[") || !chkStrings[1].EndsWith("]"))
                return false;

            if (chkStrings[2] == null)
                return true;

            if (!chkStrings[2].StartsWith("[") || !chkStrings[2].EndsWith("]"))
                return false;

            return true;
        }

        public override ListType ListType
        {
            get { return ListType.TreeInfoWc; }
        }

        public override FileSystem CreateTree(string filePath)
        {
            m_FileSystem = new FileSystem();
            m_FileSystem.GlobalAttributes = new[] { "FileName" };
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

        private void CreateStruct(string filePath)
        {
            using (TextReader reader = new StreamReader(filePath, m_Encoding))
            {
                string curLine = "";
                while (ParsingStopped == false)
                {
                    if (curLine == null)
                        return;

                    curLine = reader.ReadLine();
                    if (curLine == null)
                        return;

                    // Blank lines between entries are skipped.
                    if (curLine.Trim() == "")
                        continue;

                    // For "[C:\Dir]", removing the first and last characters leaves C:\Dir. A lone
                    // "[" is skipped here before the second Remove, which would throw on an empty
                    // string.
                    curLine = curLine.Trim().Remove(0, 1); //убираем "["
                    if (curLine.Trim() == "")
                        continue;
                    //убираем "]"
                    curLine = curLine.Remove(curLine.Length - 1, 1);
                    
                    curLine = curLine.Trim();
                    if (curLine == "")
                        continue;

                    m_FileSystem.NewAddFolder(new Folder(curLine, new string[0]));
                }
            }
        }
        #endregion
    }
}
