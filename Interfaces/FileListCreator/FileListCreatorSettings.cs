/*
 * Public boolean switches with no logic of their own: one pair for entry kinds, then separate
 * groups for file details and directory details.
 */
using System;

namespace FileListCreator
{
	public class FileListCreatorSettings
	{
		public Boolean Directories;
		public Boolean Files;

		public Boolean FileExt;
		public Boolean FileSize;
		public Boolean FileFullName;
		public Boolean FileDate;
		public Boolean FileTime;
		public Boolean FileAttributes;

		public Boolean DirFullName;
		public Boolean DirDate;
		public Boolean DirTime;
		public Boolean DirAttributes;
	}
}
