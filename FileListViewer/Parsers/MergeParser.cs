using System.Collections.Generic;
using System.Text;

using FileListViewer.Parsers.Csv;
using Interfaces;
using Interfaces.Structure;

namespace FileListViewer.Parsers
{
	/// <summary>
	/// Picks the parser for a file from its content, and merges several lists into one tree.
	/// </summary>
	public class MergeParser : BaseParser, IParser
	{
		private IParser m_CurrentParser;

		public MergeParser(Encoding encoding)
			: base(encoding)
		{ }

		public override ListType ListType
		{
			get { return ListType.AutoDefinition; }
		}

		public bool IsYourFile(string filePath)
		{
			return false;
		}

		/// <summary>
		/// Returns a new parser of the first type that accepts the file. The specific formats are
		/// asked first; bare Total Commander paths come last, since they are the loosest.
		/// </summary>
		public static IParser TryAutoDefiniteParser(string filePath, Encoding encoding)
		{
			IParser[] parsers =
				{
					new TreeInfoWcParser(encoding),
					new CatalogMakerParser(encoding),
					new DiskDirExtendedParser(encoding),
					new WinDirParser(encoding),
					new WinTreeParser(encoding),
					new DosBoxDirParser(encoding),
					new CsvParser(encoding),
					new DcmfParser(encoding),
					new SimpleTcmdParser(encoding),
				};
			foreach (IParser parser in parsers)
			{
				if (parser.IsYourFile(filePath))
					return parser;
			}
			throw new NotFoundParserException();
		}

		public override FileSystem CreateTree(string filePath)
		{
			m_CurrentParser = TryAutoDefiniteParser(filePath, m_Encoding);
			return m_CurrentParser.CreateTree(filePath);
		}

		/// <summary>
		/// Parses each file with its own parser and adds all items into one tree, where a path
		/// found in several lists stands once. The columns are those of the first list.
		/// </summary>
		public FileSystem CreateTree(List<string> files, Encoding encoding)
		{
			var result = new FileSystem();
			for (int i = 0; i < files.Count && !ParsingStopped; i++)
			{
				m_CurrentParser = TryAutoDefiniteParser(files[i], encoding);
				FileSystem fileSystem = m_CurrentParser.CreateTree(files[i]);
				if (i == 0)
					result.GlobalAttributes = fileSystem.GlobalAttributes;
				AddFolder(result, fileSystem);
			}
			return result;
		}

		private static void AddFolder(FileSystem result, Folder folder)
		{
			foreach (Folder subFolder in folder.Folders)
			{
				result.NewAddFolder(new Folder(subFolder.FullName, subFolder.Attributes));
				AddFolder(result, subFolder);
			}
			foreach (XFile file in folder.Files)
				result.NewAddFile(new XFile(file.FullName, file.Attributes));
		}

		public new void StopParsing()
		{
			base.StopParsing();
			if (m_CurrentParser != null)
				m_CurrentParser.StopParsing();
		}
	}
}
