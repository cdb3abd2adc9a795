/*
 * Base implementation of IStructObject that stores a full name, attributes, parser options and an
 * optional real path. Text, FullText, IsFolder and ThisFolder throw NotSupportedException unless a
 * subclass overrides them, as Folder does. The two shell actions start the real path through the
 * operating system.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System;

namespace Interfaces.Structure
{
	public class StructObjectBase : IStructObject
	{
		#region Implementation of IStructObject

		private String m_RealPath;
		public String RealPath
		{
			get
			{
				// An unset or empty real path falls back to FullName.
				if (!String.IsNullOrEmpty(m_RealPath)) return m_RealPath;
				return FullName;
			}
			set { m_RealPath = value; }
		}


		private string m_FullName;
		public virtual string FullName
		{
			get { return m_FullName; }
			set { m_FullName = value; }
		}

		public virtual string Text
		{
			get { throw new NotSupportedException(); }
		}

		public virtual string FullText
		{
			get { throw new NotSupportedException(); }
		}


		public virtual bool IsFolder
		{
			get { throw new NotSupportedException(); }
		}

		private ICollection<string> m_Attributes;
		public virtual ICollection<string> Attributes
		{
			get { return m_Attributes; }
			set { m_Attributes = value; }
		}

		public virtual Folder ThisFolder
		{
			get { throw new NotSupportedException(); }
		}

		private ParserOptions m_ParserOptions;
		public virtual ParserOptions ParserOptions
		{
			get { return m_ParserOptions; }
			set { m_ParserOptions = value; }
		}

		#endregion

		#region Implementation of IStructObject

		public void TryToOpen()
		{
			// Throws when both the real path and FullName are empty.
			if (String.IsNullOrEmpty(RealPath)) throw new Exception("path is empty");
			// Starting a path opens it with the program the system associates with it.
			Process.Start(RealPath);
		}

		public void TryToShowInTheFolder()
		{
			if (String.IsNullOrEmpty(RealPath)) throw new Exception("path is empty");
			// Explorer's /select switch opens the containing folder with this item highlighted.
			// The quotes keep paths with spaces intact.
			Process.Start("explorer", "/select, \"" + RealPath + "\"");
		}

		#endregion
	}
}
