/*
 * Parses a tab-separated disk listing whose first line is a root path. Each later line holds a
 * folder relative to that root, ending in a backslash, or a file name relative to the last folder
 * line, optionally followed by tab-separated attributes. IsYourFile checks the first lines for
 * this shape. CreateTree loads attribute captions for this format from Formats.xml beside the
 * application and seeds the caption list with FileName. CreateStruct then adds folders and files,
 * widening the caption list whenever a line carries more attributes than seen so far. Folders are
 * marked as archives by extension.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;

using Common.Files;
using Interfaces.Structure;
using Interfaces;


namespace FileListViewer.Parsers
{
	public class DiskDirExtendedParser : BaseParser, IParser
	{
		private const string ARCH_TYPES = ",.7-ZIP,.7ZIP,.7Z,.ACE,.ARJ,.BIN,.CAB,.IMG,.ISO,.JAR,.NRG,.RAR,.TAR,.TAR.BZ,.TAR.BZ2,.TAR.GZ,.TBZ,.TBZ2,.TGZ,.ZIP,.LZH,.GZIP,.UUE,.BZ2,.Z,";
		private FileSystem m_FileSystem;
		private string m_GlobalPath = "";


		public DiskDirExtendedParser(Encoding encoding) : base(encoding)
		{
			Name = "DiskDir";
		}

		public bool IsYourFile(string filePath)
		{
			try
			{
				string[] headers = Interfaces.Functions.GetCheckStrings(filePath, 3, m_Encoding);
				if (headers[1] == null)
					return false;

				string attrs;
				string file = CutPath(headers[0], out attrs);
				// The first line must be a bare root folder that contains a colon or starts with
				// two backslashes; the second must contain a tab.
				if (!file.EndsWith("\\") || attrs != "" || (!file.Contains(":") && !file.StartsWith("\\\\")))
					return false;

				if (headers[1].IndexOf('\t') == -1)
					return false;

				return true;
			}
			catch
			{
				// Any failure while reading or checking means the file is not claimed.
				return false;
			}
		}
		
		/// <summary>
		/// attrIndex counts from 1 because slot 0 is FileName, so index 2 reads option 1 and falls
		/// back to "Attr2".
		/// </summary>
		public string GetAttrCaption(int attrIndex)
		{
			if (ParserOptions == null || ParserOptions.AttrOptions == null)
				return "Attr" + attrIndex.ToString();
			AttrOptions attrOption = ParserOptions.GetAttrOption(attrIndex - 1);
			if (attrOption == null)
				return "Attr" + attrIndex.ToString();
			return attrOption.Caption;
		}
		

		public override ListType ListType
		{
			get
			{
				return ListType.DiskDirExtended;
			}
		}

		public override FileSystem CreateTree(string filePath)
		{
			// Options are reloaded on every call, so edits to Formats.xml apply on the next parse.
			ParserOptions = new ParserOptions();
			ParserOptions.Load(System.IO.Path.Combine(Application.StartupPath, "Formats.xml"), Name);
			m_FileSystem = new FileSystem {ParserOptions = ParserOptions};
			try
			{
				m_FileSystem.GlobalAttributes = new String[1];
				((string[])m_FileSystem.GlobalAttributes)[0] = "FileName";
				CreateStruct(filePath);
			}
			catch (Exception err)
			{
				throw new Exception(GetCanNotParsedText(filePath, err), err);
			}
			return m_FileSystem;
		}

		private void CreateStruct(string filePath)
		{
			string lastFolder = "";
			using (TextReader reader = new StreamReader(filePath, m_Encoding))
			{
				string firstLine = reader.ReadLine();
				// Leading characters from PathCombineChars are trimmed so the root joins cleanly
				// with relative paths.
				m_GlobalPath = firstLine.TrimStart(Interfaces.Functions.PathCombineChars);

				// Ends at end of file or when parsing is stopped; the tree built so far is kept.
				while (!ParsingStopped)
				{
					string fileLine = reader.ReadLine();
					if (fileLine == null)
						return ;

					string attrs;
					string filePathOrDirectory = CutPath(fileLine, out attrs);
					//FIX for old parser
					filePathOrDirectory = filePathOrDirectory.Replace('>', '_');

					bool isFolder = false;
					if (filePathOrDirectory.EndsWith("\\"))
					{
						isFolder = true;
						// Keeps the relative folder text that later file lines are joined to.
						lastFolder = filePathOrDirectory;
					}

					// Any line with an attribute that has no caption causes the caption array to
					// be rebuilt. That array keeps FileName at slot 0, so three attributes give
					// four captions.
					string[] attributes = attrs == "" ? new String[0] : attrs.Split(new String[] { "\t" }, StringSplitOptions.None);
					if (attributes.Length + 1 > m_FileSystem.GlobalAttributes.Count)
					{
						m_FileSystem.GlobalAttributes = new String[attributes.Length + 1];
						((string[])m_FileSystem.GlobalAttributes)[0] = "FileName";
						for (int attrNum = 1; attrNum < m_FileSystem.GlobalAttributes.Count; attrNum++)
							((string[])m_FileSystem.GlobalAttributes)[attrNum] = GetAttrCaption(attrNum);
					}

					if (isFolder)
					{
						string newFolderName = Interfaces.Functions.PathCombine(m_GlobalPath, filePathOrDirectory);
						Folder newFolder = m_FileSystem.NewAddFolder(new Folder(newFolderName, attributes));
						newFolder.IsArchive = IsFolderArchive(filePathOrDirectory, attributes);
						continue;
					}

					// A file line holds only a name relative to the most recent folder line, so
					// lines must come in listing order. The parent folder is added again here,
					// presumably to fetch the existing instance, so the file can be attached to it
					// directly; an archive flag that its folder line set stays.
					filePathOrDirectory = Interfaces.Functions.PathCombine(Interfaces.Functions.PathCombine(m_GlobalPath, lastFolder), filePathOrDirectory);
					Folder lastFolderObj = m_FileSystem.NewAddFolder(new Folder(Interfaces.Functions.PathGetDirectoryName(filePathOrDirectory), new string[0]));
					lastFolderObj.IsArchive |= IsFolderArchive(Interfaces.Functions.PathGetDirectoryName(filePathOrDirectory), new string[0]);
					lastFolderObj.SimpleAddFile(new XFile(filePathOrDirectory, attributes));
				}
			}
		}

		private static bool IsFolderArchive(string folderName, string[] attrs)
		{
			// A missing first attribute or a first attribute of "0" means not an archive.
			if (attrs == null || attrs.Length < 1 || attrs[0] == "0")
				return false;
			// Trailing separators are removed so a folder line "C:\x.zip\" yields the extension of
			// x.zip.
			folderName = folderName.TrimEnd(Interfaces.Functions.PathCombineChars);
			string ext = FileUtils.GetExtension(folderName).ToUpper();
			if (ext == "")
				return false;
			// The commas around each entry make only whole entries match, so .Z does not match
			// inside .ZIP.
			return ARCH_TYPES.Contains("," + ext + ",");
		}

		private static string CutPath(string fullFileInfo, out string attrs)
		{
			attrs = "";
			// Only the first tab splits; "a.txt\t10\t20" gives "a.txt" and attrs "10\t20", and a
			// line without a tab gives empty attrs.
			int tabIndex = fullFileInfo.IndexOf("\t");
			if (tabIndex != -1)
			{
				attrs = fullFileInfo.Substring(tabIndex + 1, fullFileInfo.Length - 1 - tabIndex);
				return fullFileInfo.Substring(0, tabIndex);
			}
			return fullFileInfo;
		}

	}
}
