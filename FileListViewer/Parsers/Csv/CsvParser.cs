/*
 * Reads a delimited text listing into a FileSystem tree, one row per folder or file. CreateTree
 * makes a fresh FileSystem in m_FileSystem, and CreateStruct then fills it row by row, using the
 * shared CsvParserSettings from Options for the splitter, the path and file columns and the header
 * flag. An optional header row supplies the attribute captions. Every other row becomes a folder
 * if its combined path ends in a backslash, or a file otherwise. Its remaining columns are kept as
 * that entry's attributes.
 */
using System;
using System.Text;
using System.IO;

using Interfaces;
using Interfaces.Structure;

namespace FileListViewer.Parsers.Csv
{
	public class CsvParser : BaseParser, IParser
	{
		private FileSystem m_FileSystem;

		public CsvParser(Encoding encoding) : base(encoding)
		{
		}

		public bool IsYourFile(string filePath)
		{
			// Rejects every path whatever its content.
			return false;
		}

		public override ListType ListType
		{
			get
			{
				return ListType.Csv;
			}
		}

		public override FileSystem CreateTree(string filePath)
		{
			m_FileSystem = new FileSystem();
			try
			{
				CreateStruct(filePath);
			}
			catch (Exception err)
			{
				// Wraps any failure in an Exception that keeps the original as inner exception.
				throw new Exception(GetCanNotParsedText(filePath, err), err);
			}
			return m_FileSystem;
		}
		
		private static CsvParserSettings Settings
		{
			get { return Options.CsvParserSettings;  }
		}

		private void CreateStruct(string csvPath)
		{
			bool gotProperties = false;
			using (TextReader reader = new StreamReader(csvPath, m_Encoding))
			{
				string tempStr = reader.ReadLine();
				while (tempStr != null && !ParsingStopped)
				{
					try
					{
						string[] allColumns = tempStr.Split(new String[] { Settings.Splitter }, StringSplitOptions.None);
						int columnsCount = allColumns.Length;
						// When path and file are separate columns, both are taken out of the
						// attribute array. Five columns with path 0 and file 1 leave three
						// attributes; with no file column (-1) only the path is taken out.
						if (Settings.FileColumn != Settings.PathColumn && Settings.PathColumn > -1 && Settings.FileColumn > -1)
							columnsCount--;
						string[] otherColumns = new string[columnsCount - 1];
						int curAttr = 0;
						for (int i = 0; i < allColumns.Length; i++)
						{
							if (Settings.FileColumn != i && Settings.PathColumn != i)
								otherColumns[curAttr++] = allColumns[i];
						}

						if (!gotProperties && Settings.FirstIsHeader)
						{
							gotProperties = true;
							m_FileSystem.GlobalAttributes = new String[otherColumns.Length + 1];
							((string[])m_FileSystem.GlobalAttributes)[0] = allColumns[Settings.FileColumn != -1 ? Settings.FileColumn : Settings.PathColumn];
							int indexCount = 1;
							foreach (string curOtherCol in otherColumns)
								((string[])m_FileSystem.GlobalAttributes)[indexCount++] = curOtherCol;
							// The finally block still runs on this continue, so the next line is
							// read before the loop test.
							continue ;
						}

						// No separator is inserted, so a path column "C:\dir\" and a file column
						// "a.txt" give "C:\dir\a.txt".
						string fullPath = (Settings.PathColumn > -1 ? allColumns[Settings.PathColumn] : String.Empty) + (Settings.FileColumn > -1 ? allColumns[Settings.FileColumn] : String.Empty);
						// With both settings on one column, that column already holds the whole
						// path and would otherwise be doubled.
						if (Settings.PathColumn == Settings.FileColumn)
							fullPath = allColumns[Settings.PathColumn];
						if (IsFolder(fullPath))
						{
							m_FileSystem.NewAddFolder(new Folder(fullPath, otherColumns));
							continue ;
						}
						m_FileSystem.NewAddFile(new XFile(fullPath, otherColumns));
					}
					finally
					{
						// Reading here covers the normal path and both continue statements, so no
						// row is processed twice.
						tempStr = reader.ReadLine();
					}
				}
			}
		}

		private static bool IsFolder(string fileLine)
		{
			return fileLine.EndsWith("\\");
		}
	}

	public class CsvParserSettings
	{
		public int PathColumn { get; set; }
		public int FileColumn { get; set; }
		public string Splitter { get { return m_Splitter; } set { m_Splitter = value; } }
		public bool FirstIsHeader { get { return m_FirstIsHeader; } set { m_FirstIsHeader = value; } }

		/// <summary>
		/// PathColumn and FileColumn default to 0, so by default one column holds the full path.
		/// </summary>
		private string m_Splitter = ";";
		private bool m_FirstIsHeader = true;
	}

}
