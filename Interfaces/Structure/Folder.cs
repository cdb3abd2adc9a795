/*
 * Node of an in-memory tree of folders and files built from path strings. A folder keeps its full
 * name split into path and name, its child lists, and a dictionary of its files keyed by
 * UniqueString so that duplicates are skipped. NewAddFile and NewAddFolder walk down from this
 * node, matching the first segment of the remaining path against child names. They then create the
 * missing tail of the path. Folders marked IsArchive are counted as files rather than folders.
 * Counting, sorting and measuring queries recurse through the whole subtree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Files;

namespace Interfaces.Structure
{
	public class Folder : StructObjectBase
	{
		/// <summary>
		/// The Folders setter replaces this list, and SimpleAddFolder appends to it.
		/// </summary>
		public List<Folder> m_Folders;
		private readonly List<XFile> m_Files;
		/// <summary>
		/// Created on the first file added. It is keyed by each file's UniqueString and must stay
		/// in step with m_Files.
		/// </summary>
		private Dictionary<string, XFile> m_FullFileNameHashCodes;

		private String m_Name = "";
		private String m_Path = "";

		private ParserOptions m_ParserOptions;

		public Boolean IsArchive = false;

		public Folder ParentFolder;

		public Folder()
		{
			m_Folders = new List<Folder>();
			m_Files = new List<XFile>();
		}

		public Folder(string fullName, ICollection<String> attrs)
			: this()
		{
			FullName = fullName;
			Attributes = attrs;
		}


		public string UniqueString
		{
			// Requires Attributes to be a string array because of the cast.
			get { return FullName + ";" + String.Join(";", (String[])Attributes); }
		}

		public override String Text
		{
			get { return FolderName; }
		}

		public override String FullText
		{
			get { return FullName; }
		}

		public override Folder ThisFolder
		{
			get { return this; }
		}

		public override ParserOptions ParserOptions
		{
			get
			{
				// A folder with a parent always returns its ancestors' options, so a value set on
				// a child is read back only once it has no parent.
				if (ParentFolder != null) return ParentFolder.ParserOptions;
				else return m_ParserOptions;
			}
			set
			{
				m_ParserOptions = value;
			}
		}

		public override Boolean IsFolder
		{
			get { return true; }
		}

		public String FolderPath
		{
			get { return m_Path; }
		}

		public String FolderName
		{
			get { return m_Name; }
		}

		private String m_FullName;
		public override String FullName
		{
			get
			{
				// The combined name is built on the first read and then cached. A non-empty result
				// ends with a backslash, so path "C:\a\" and name "b" give "C:\a\b\".
				if (m_FullName == null)
				{
					m_FullName = Functions.PathCombine(m_Path, m_Name);
					if (m_FullName != string.Empty)
					{
						m_FullName += @"\";
					}
				}
				return m_FullName;
			}
			set
			{
				// For example, "C:\a\b\" is trimmed to "C:\a\b" and splits into path "C:\a\" and
				// name "b". A value with no backslash becomes the name, with an empty path.
				value = value.TrimEnd(Functions.PathCombineChars);
				int index = value.LastIndexOf('\\');
				if (index == -1)
				{
					m_Path = "";
					m_Name = value;
				}
				else
				{
					m_Path = value.Substring(0, index + 1);
					m_Name = value.Substring(index + 1, value.Length - 1 - index);
				}
			}
		}

		public ICollection<String> DisplayAttributes
		{
			get
			{
				// Without attribute options the raw collection is returned. Otherwise each value
				// goes through the option for its index, or is kept as is when that index has no
				// option.
				if (ParserOptions == null || ParserOptions.AttrOptions == null) return Attributes;
				var res = new List<String>(Attributes);
				var resArray = new String[res.Count];
				for (var i = 0; i < res.Count; i++)
				{
					var attr = res[i];
					var attrOption = ParserOptions.GetAttrOption(i);
					
					var displayString = attr;
					if(attrOption != null)
					{
						displayString = attrOption.ParseValue(displayString);
					}

					resArray[i] = displayString;
				}
				return resArray;
			}
		}

		public Folder[] Folders
		{
			get
			{
				if (m_Folders == null) return null;
				// Returns a copy, so changing the array does not change the tree. The setter does
				// not set ParentFolder on the new children.
				return m_Folders.ToArray();
			}
			set
			{
				m_Folders = new List<Folder>();
				m_Folders.AddRange(value); 
			}
		}

		public XFile[] Files
		{
			get
			{
				if (m_Files == null) return null;
				return m_Files.ToArray();
			}
		}

		public Boolean IsEmpty
		{
			get
			{
				if (m_Files.Count > 0) return false;
				// Only files count, so a subtree holding nothing but empty folders is empty.
				foreach (var folder in m_Folders) if (!folder.IsEmpty) return false;
				return true;
			}
		}

		public int AllFoldersCount
		{
			get
			{
				int res = 0;
				foreach (var folder in m_Folders)
				{
					// An archive folder is not counted itself, but its own subfolders are. A
					// single archive folder holding two files gives AllFoldersCount 0 and
					// AllFilesCount 3.
					if (!folder.IsArchive)
						res += 1;
					res += folder.AllFoldersCount;
				}
				return res;
			}
		}

		public int AllFilesCount
		{
			get
			{
				int res = m_Files.Count;
				foreach (var folder in m_Folders)
				{
					if (folder.IsArchive)
						res += 1;
					res += folder.AllFilesCount;
				}
				return res;
			}
		}

		public XFile[] AllFiles
		{
			get
			{
				var files = new List<XFile>();
				files.AddRange(m_Files);
				foreach (var folder in m_Folders)
				{
					files.AddRange(folder.AllFiles);
				}
				return files.ToArray();
			}
		}

		public int FoldersCount
		{
			get
			{
				int res = 0;
				foreach (var folder in m_Folders)
				{
					if (!folder.IsArchive)
						res++;
				}
				return res;
			}
		}

		public int FilesCount
		{
			get
			{
				int res = m_Files.Count;
				foreach (var folder in m_Folders)
				{
					if (folder.IsArchive)
						res++;
				}
				return res;
			}
		}

		/// <summary>
		/// Indicates that this folder branches into several folders, holds an archive or contains files
		/// </summary>
		public Boolean IsZnach
		{
			get
			{
				if (m_Folders.Count > 1) return true;
				else if (m_Folders.Count == 1 && m_Folders[0].IsArchive) return true;
				else if (m_Files.Count > 0) return true;
				return false;
			}
		}

		public Folder GetFirstZnachFolder()
		{
			if (IsZnach) return this;

			Folder res = null;
			// A non-qualifying folder has at most one child, which is not an archive. The search
			// therefore follows a single-child chain down, and returns null if the chain ends
			// without a qualifying folder.
			foreach (var folder in m_Folders)
			{
				res = folder.GetFirstZnachFolder();
			}
			return res;
		}

		public int GetMaxPathLength()
		{
			// A folder with no children or files measures its own full name. Otherwise only its
			// descendants' names are measured.
			if (m_Folders.Count == 0 && m_Files.Count == 0) return FullName.Length;
			int res = 0;
			foreach (var folder in m_Folders)
			{
				res = Math.Max(folder.GetMaxPathLength(), res);
			}

			foreach (var xFile in m_Files)
			{
				res = Math.Max(xFile.FullName.Length, res);
			}
			return res;
		}

		/// <summary>
		/// </summary>
		/// <returns>Длинны атрибутов</returns>
		public int[] GetMaxAttrsLengths()
		{
			try
			{
				var res = new int[Attributes.Count];
				int i = 0;
				for (; i < res.Length; i++)
				{
					res[i] = ((String[])Attributes)[i].Length;
				}
				// Each slot starts at the width of this folder's own attribute text. A failure
				// anywhere below yields an empty array.
				if (m_Folders.Count == 0 && m_Files.Count == 0) return res;

				foreach (var folder in m_Folders)
				{
					var buf = folder.GetMaxAttrsLengths();
					i = 0;
					for (; i < res.Length; i++)
					{
						// A child with fewer attributes contributes only to the slots it has.
						if (i == buf.Length)
							break;
						res[i] = Math.Max(res[i], buf[i]);
					}
				}

				foreach (var xFile in m_Files)
				{
					var buf = xFile.GetMaxAttrsLengths();
					i = 0;
					for (; i < res.Length; i++)
					{
						if (i == buf.Length)
							break;
						res[i] = Math.Max(res[i], buf[i]);
					}
				}
				return res;
			}
			catch
			{
				return new int[0];
			}
		}

		public void SimpleAddFile(XFile file)
		{
			file.Parent = this;
			m_Files.Add(file);
			// Dictionary.Add throws on a duplicate UniqueString, which is why NewAddFile checks
			// FindFile first.
			AddFileHash(file);
		}

		public void SortByName(bool asc)
		{
			try
			{
				foreach (Folder folder in m_Folders)
				{
					// Children are sorted first. Any exception is logged and ends the sort at that
					// point.
					folder.SortByName(asc);
				}

				int sortOrder = 1;
				if (!asc)
					sortOrder = -1;
				// String.Compare is culture-sensitive, and multiplying by -1 reverses the order
				// for descending sorts.
				m_Folders.Sort((f1, f2) => sortOrder*String.Compare(f1.FullName, f2.FullName));
				SortFilesByName(asc);
			}
			catch (Exception ex)
			{
				Common.Log.Exception(ex);
			}
		}

		public void SortFilesByName(bool asc)
		{
			int sortOrder = 1;
			if (!asc)
				sortOrder = -1;
			m_Files.Sort((f1, f2) => sortOrder * String.Compare(f1.FullName, f2.FullName));
		}

		public void SortByAttr(Int32 attrIndex, bool asc)
		{
			try
			{
				foreach (Folder folder in m_Folders)
				{
					folder.SortByAttr(attrIndex, asc);
				}
				int sortOrder = 1;
				if (!asc)
					sortOrder = -1;

				m_Folders.Sort(delegate(Folder f1, Folder f2)
				               	{
				               		var res1 = true;
				               		var res2 = true;
				               		if (f1.Attributes == null || f1.Attributes.Count <= attrIndex) res1 = false;
				               		if (f2.Attributes == null || f2.Attributes.Count <= attrIndex) res2 = false;
				               		// In ascending order, items that lack the attribute at
				               		// attrIndex come first; in descending order they come last.
				               		// Values compare as raw strings, so "10" sorts before "9".
				               		if (!res1 && !res2) return 0;
				               		if (!res1) return sortOrder*-1;
				               		if (!res2) return sortOrder*1;

				               		return sortOrder*String.Compare(((String[])f1.Attributes)[attrIndex], ((String[])f2.Attributes)[attrIndex]);
				               	});
				SortFilesByAttr(attrIndex, asc);
			}
			catch (Exception ex)
			{
				Common.Log.Exception(ex);
			}
		}

		public void SortFilesByAttr(Int32 attrIndex, bool asc)
		{
			int sortOrder = 1;
			if (!asc)
				sortOrder = -1;
			m_Files.Sort(delegate(XFile f1, XFile f2)
			               	{
			               		var res1 = true;
			               		var res2 = true;
			               		if (f1.Attributes == null || f1.Attributes.Count <= attrIndex) res1 = false;
			               		if (f2.Attributes == null || f2.Attributes.Count <= attrIndex) res2 = false;
			               		if (!res1 && !res2) return 0;
			               		if (!res1) return sortOrder * -1;
			               		if (!res2) return sortOrder * 1;

			               		return sortOrder * String.Compare(((String[])f1.Attributes)[attrIndex], ((String[])f2.Attributes)[attrIndex]);
			               	});
		}

		public void SimpleAddFolder(Folder folder)
		{
			// Appends with no duplicate check.
			folder.ParentFolder = this;
			m_Folders.Add(folder);
		}

		public virtual void NewAddFile(XFile file)
		{
			// Finds or creates the folder for the file's directory, creating any missing folders
			// with empty attributes. The file is added only if no file with the same UniqueString
			// is already there. If NewAddFolder fails and returns null, the file is dropped.
			var folder = NewAddFolder(new Folder(Functions.PathGetDirectoryName(file.FullName), new String[0]));
			if (folder == null) return;
			var foundFile = folder.FindFile(file);
			if (foundFile == null)
				folder.SimpleAddFile(file);
		}

		private void AddFileHash(XFile file)
		{
			if (m_FullFileNameHashCodes == null) m_FullFileNameHashCodes = new Dictionary<String, XFile>();
			m_FullFileNameHashCodes.Add(file.UniqueString, file);
		}

		public virtual Folder NewAddFolder(Folder f)
		{
			try
			{
				// Finds the deepest existing folder along f's path. For example, from this folder
				// "C:\a\" and f "C:\a\b\c\", the path "b\c" is created. Only the last new folder
				// gets f's attributes; the folders in between get empty arrays. Exceptions are
				// logged, and null is returned.
				Folder parent = GetLastChildByPath(f.FullName);
				Folder res;
				if (parent == null)
				{
					res = CreateFolderByOtnPath(f.FullName);
					res.Attributes = f.Attributes;
					return res;
				}

				// An exact match is returned as it is, keeping its existing attributes.
				if (parent.FullName == f.FullName)
					return parent;

				// Under an empty-named root, the whole name is created, so "C:\a\" makes "C:" and
				// then "a".
				var path = parent.FullName != "" ? f.FullName.Remove(0, parent.FullName.Length).Trim(Functions.PathCombineChars) : f.FullName;

				if (String.IsNullOrEmpty(path))
				{
					return parent;
				}
				res = parent.CreateFolderByOtnPath(path);
				res.Attributes = f.Attributes;
				return res;
			}
			catch (Exception ex)
			{
				Common.Log.Exception(ex, false);
				return null;
			}
		}

		public Folder GetLastChildByPath(string path)
		{
			// The path must start with this folder's FullName, because that many characters are
			// cut off without comparing them. Only the first remaining segment is matched, by
			// exact case-sensitive name, and the search descends recursively. With no match, this
			// folder is the deepest one found.
			var otnPath = FullName != "" ? path.Remove(0, FullName.Length).Trim(Functions.PathCombineChars) : path;
			var nestedFolderName = Functions.PathGetParentFolderName(otnPath);
			foreach (var folder in m_Folders)
			{
				if (folder.FolderName != nestedFolderName) continue;
				return folder.GetLastChildByPath(path);
			}
			return this;
		}

		public Folder CreateFolderByOtnPath(string path)
		{
			var arrayPath = path.Split(new string[] { @"\" }, StringSplitOptions.RemoveEmptyEntries);
			// A path starting with "\\" keeps one leading backslash on its first segment.
			if (path.StartsWith(@"\\") && arrayPath.Length > 0)
				arrayPath[0] = @"\" + arrayPath[0];
			var lastFolder = this;
			Folder resFolder = null;
			// Always creates new folders, even if some already exist. Returns the deepest new
			// folder, or null when the path has no segments.
			foreach (var s in arrayPath)
			{
				var fullName = Functions.PathCombine(lastFolder.FullName, s);
				var f = new Folder(fullName, new String[] { }) { ParentFolder = lastFolder };

				lastFolder.SimpleAddFolder(f);
				lastFolder = f;
				resFolder = f;
			}
			return resFolder;
		}

		public XFile FindFile(XFile xFile)
		{
			if (m_FullFileNameHashCodes == null)
				return null;

			var uniqueString = xFile.UniqueString;
			// Only a file with an equal UniqueString counts as found.
			if (m_FullFileNameHashCodes.ContainsKey(uniqueString))
				return m_FullFileNameHashCodes[uniqueString];
			
			return null;
		}
	}
}
