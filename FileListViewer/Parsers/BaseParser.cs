/*
 * Abstract base for list parsers: each subclass names its ListType and builds a FileSystem tree
 * from a file path with the encoding given at construction, while this class supplies error text
 * and a stop flag.
 */
using System;
using System.Text;

using Interfaces;
using Interfaces.Structure;

namespace FileListViewer.Parsers
{
	public abstract class BaseParser
	{
		protected Encoding m_Encoding;
		
		public abstract ListType ListType { get;}
		
		public abstract FileSystem CreateTree(string filePath);
		
		protected BaseParser(Encoding encoding)
		{			
			m_Encoding = encoding;
		}
		
		#region Properties
		
		private string _name;
		protected string Name
		{
			get { return _name; }
			set { _name = value; }
		}
		
		
		protected string FullName
		{
			get { return ListTypeClass.GetListTypeCaption(this.ListType); }
		}
		
		private bool _parsingStopped;
		protected bool ParsingStopped
		{
			get { return _parsingStopped; }
			set { _parsingStopped = value; }
		}
		private ParserOptions options;
		protected ParserOptions ParserOptions
		{
			get { return options; }
			set { options = value; }
		}
				
		#endregion
		
		protected string GetCanNotParsedText(string file, Exception ex)
		{
			string msgFormat =
				"The file {0} can not be parsed with current type {1}. \r\nPlease select another type for parsing.{2}{3}";
			// The exception message goes on its own line after the hint to choose another type.
			return string.Format(msgFormat, file, FullName, System.Environment.NewLine, ex.Message);
		}
		
		protected string GetCanNotParsedText(string[] files, Exception ex)
		{
			// With two or more files, the text names no file and drops the exception message. A
			// single file uses the one-file text.
			if (files.Length > 1)
				return string.Format("The files can not be parsed with current type {0}. \r\nPlease select another type for parsing.", FullName);
			return GetCanNotParsedText(files[0], ex);
		}
		
		public void StopParsing()
		{
			// Only sets the flag. Nothing in this class reads it.
			ParsingStopped = true;
		}
	}
}
