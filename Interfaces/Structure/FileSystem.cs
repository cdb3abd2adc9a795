/*
 * Root of the folder tree. It also tracks the focused folder and file and raises events when focus
 * changes or the tree is sorted. A table maps lower-cased folder full names to their Folder
 * objects. Adding a folder whose name differs only in case therefore returns the existing node,
 * and a file whose parent folder is known goes straight to it. GlobalAttributes also becomes the
 * root's own Attributes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Common.Files;

namespace Interfaces.Structure
{
	public class FileSystem : Folder, ICloneable
	{
		#region Events

		public event EventHandler FocusedFolderChanged;
		public event EventHandler FocusedFileChanged;
		public event EventHandler Sorted;

		#endregion

		#region Constructor

		public FileSystem()
		{
			// A new tree starts focused on itself.
			m_FocusedFolder = this;
			FullSystemFoldersHashCodes = new Hashtable();
		}

		public object Clone()
		{
			// The clone shares the same child folder and file objects, and adding them to it
			// re-points their parent links to the clone. The clone starts with an empty
			// folder-name table.
			var res = new FileSystem();
			foreach (var folder in Folders)
				res.SimpleAddFolder(folder);
			foreach (var file in Files)
				res.SimpleAddFile(file);
			return res;
		}

		#endregion

		public ICollection<String> GlobalAttributes
		{
			get { return m_GlobalAttributes; }
			set
			{
				m_GlobalAttributes = value;
				Attributes = m_GlobalAttributes;
			}
		}
		private ICollection<string> m_GlobalAttributes = new string[] { };


		private Folder m_FocusedFolder;

		public Folder FocusedFolder
		{
			get { return m_FocusedFolder; }
			set
			{
				// Assigning the already focused folder raises no event. FocusedFile, by contrast,
				// raises its event on every assignment. It accepts only XFile values or null.
				if (value == m_FocusedFolder) return;
				m_FocusedFolder = value;
				if (FocusedFolderChanged != null) FocusedFolderChanged(this, EventArgs.Empty);
			}
		}

		private XFile m_FocusedFile;

		public IStructObject FocusedFile
		{
			get { return m_FocusedFile; }
			set
			{
				m_FocusedFile = (XFile)value;
				if (FocusedFileChanged != null) FocusedFileChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Because this method hides the base one with new, a call made through a Folder reference
		/// runs Folder.SortByName and raises no Sorted event.
		/// </summary>
		public new void SortByName(Boolean asc)
		{
			Int32 sortOrder = 1;
			if (!asc) sortOrder = -1;
			m_Folders.Sort((f1, f2) => sortOrder * String.Compare(f1.FullName, f2.FullName));
			foreach (var folder in Folders)
			{
				folder.SortByName(asc);
			}
			SortFilesByName(asc);
			// Sorted fires once, after the whole tree has been reordered.
			if (Sorted != null) Sorted(this, EventArgs.Empty);
		}

		public new void SortByAttr(Int32 attrIndex, Boolean asc)
		{
			foreach (var folder in Folders)
			{
				folder.SortByAttr(attrIndex, asc);
			}
			SortFilesByAttr(attrIndex, asc);
			if (Sorted != null) Sorted(this, EventArgs.Empty);
		}

		#region AddMethods

		private Hashtable FullSystemFoldersHashCodes
		{
			get;
			set;
		}

		public override Folder NewAddFolder(Folder f)
		{
			// A hit returns the stored folder unchanged, so the attributes of f are ignored for
			// folders already added.
			var key = f.FullName.ToLower();
			if (FullSystemFoldersHashCodes.ContainsKey(key))
				return (Folder)FullSystemFoldersHashCodes[key];

			var folder = base.NewAddFolder(f);
			FullSystemFoldersHashCodes.Add(key, folder);
			return folder;
		}

		public override void NewAddFile(XFile file)
		{
			var folderPath = FileUtils.GetDirectoryName(file.FullName);
			var key = folderPath.ToLower();
			if (FullSystemFoldersHashCodes.ContainsKey(key))
			{
				var parentFolder = (Folder)FullSystemFoldersHashCodes[key];
				// When the parent is the root itself or is not in the table, the base method
				// resolves the folder by walking down from the root.
				if (parentFolder != this)
				{
					parentFolder.NewAddFile(file);
					return;
				}
			}
			base.NewAddFile(file);
		}


		#endregion
	}
}
