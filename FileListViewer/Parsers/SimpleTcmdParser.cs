using System;
using System.IO;
using System.Text;

using Interfaces;
using Interfaces.Structure;

namespace FileListViewer.Parsers
{
	/// <summary>
	/// Reads a Total Commander file list: one absolute path a line, such as "C:\Data\a.txt"; a path
	/// ending in a backslash is a folder.
	/// </summary>
	public class SimpleTcmdParser : BaseParser, IParser
	{
		private FileSystem m_FileSystem;

		public SimpleTcmdParser(Encoding encoding)
			: base(encoding)
		{ }

		public override ListType ListType
		{
			get { return ListType.TotalCommander; }
		}

		/// <summary>
		/// The first non-blank lines must all be absolute paths, on a drive or a network share.
		/// </summary>
		public bool IsYourFile(string filePath)
		{
			string[] chkStrings = Functions.GetCheckStrings(filePath, 3, m_Encoding);
			if (chkStrings[0] == null)
				return false;
			foreach (string s in chkStrings)
			{
				if (s == null)
					break;
				string path = s.Trim();
				if (!path.StartsWith(@"\\") && (path.Length < 3 || path[1] != ':' || path[2] != '\\'))
					return false;
			}
			return true;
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
				string curLine;
				while ((curLine = reader.ReadLine()) != null && !ParsingStopped)
				{
					curLine = curLine.Trim();
					if (curLine == "")
						continue;
					if (curLine.EndsWith("\\"))
						m_FileSystem.NewAddFolder(new Folder(curLine, new string[0]));
					else
						m_FileSystem.NewAddFile(new XFile(curLine, new string[0]));
				}
			}
		}
	}
}
