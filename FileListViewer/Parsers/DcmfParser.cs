using System;
using System.IO;
using System.Text;

using Interfaces;
using Interfaces.Structure;

namespace FileListViewer.Parsers
{
	/// <summary>
	/// Reads the tab-separated text export of DiskCatalogMaker for Mac: a line of column titles,
	/// then one item a line with its '/'-separated path first and its attributes after it; a path
	/// ending in '/' is a folder.
	/// </summary>
	public class DcmfParser : BaseParser, IParser
	{
		private FileSystem m_FileSystem;

		public DcmfParser(Encoding encoding)
			: base(encoding)
		{ }

		public override ListType ListType
		{
			get { return ListType.Dcmf; }
		}

		public bool IsYourFile(string filePath)
		{
			return false;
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

		private void CreateStruct(string filePath)
		{
			using (TextReader reader = new StreamReader(filePath, m_Encoding))
			{
				string curLine = reader.ReadLine();
				if (curLine == null)
					return;
				// The first title captions the name column, the others the attributes.
				m_FileSystem.GlobalAttributes = curLine.Split('\t');
				while ((curLine = reader.ReadLine()) != null && !ParsingStopped)
				{
					if (curLine.Trim() == "")
						continue;
					string[] columns = curLine.Split('\t');
					string path = columns[0].Replace('/', '\\');
					string[] attrs = new string[columns.Length - 1];
					Array.Copy(columns, 1, attrs, 0, attrs.Length);
					if (path.EndsWith("\\"))
						m_FileSystem.NewAddFolder(new Folder(path, attrs));
					else
						m_FileSystem.NewAddFile(new XFile(path, attrs));
				}
			}
		}
	}
}
