/*
 * Keeps the viewer's settings in Options.xml next to the executable, loaded once by the
 * constructor into an XmlDocument that every member shares. Each getter returns a fixed default
 * when no document is loaded; otherwise it reads its value by a "section/name" path. Each setter
 * first makes sure a document exists, then writes the value and saves the whole file at once.
 * SetParam/GetParam and SetAdvSearch/GetAdvSearch address elements directly under the root for
 * callers that pick names at run time. SaveFormOptions and LoadFormOptions store and restore the
 * main window's bounds under MainForm.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.IO;

using Interfaces;
using Common;
using Common.UI;

using FilePathesListTreeViewer;
using FileListViewer.Parsers.Csv;


namespace FileListViewer
{
	public class Options
	{
		/// <summary>
		/// These names match the first segments of the paths used by the properties below, and can
		/// be passed as the section to SetParam and GetParam.
		/// </summary>
		public class SectionNames
		{
			public const string TREE_OPTIONS = "TREE_OPTIONS";
			public const string OTHER_OPTIONS = "OTHER_OPTIONS";
			public const string SEARCH_OPTIONS = "SEARCH_OPTIONS";
		}
		
		/// <summary>
		/// Static, so all Options instances share one parser settings object; nothing in this class
		/// reads it from the file or writes it there.
		/// </summary>
		public static CsvParserSettings CsvParserSettings = new CsvParserSettings();

		private readonly string m_FilePath;
		/// <summary>
		/// Null when the file is missing or failed to load; every member checks for null before
		/// touching it.
		/// </summary>
		private XmlDocument m_XmlDocument;

		#region Constructor
		public Options()
		{
			// Application.StartupPath is the folder of the running executable, so the file sits
			// beside it.
			m_FilePath = Functions.PathCombine(Application.StartupPath, "Options.xml");
			
			// With no file the document stays null, so getters give their defaults until the first
			// setter creates one and saves it.
			if (!File.Exists(m_FilePath))
				 return;
			
			m_XmlDocument = new XmlDocument();
			// With no resolver, loading does not fetch external DTDs or entities that the file
			// refers to.
			m_XmlDocument.XmlResolver = null;
			
			try
			{
				// A failed load reports the error and drops the document, so getters give their
				// defaults and setters start a new one.
				m_XmlDocument.Load(m_FilePath);
			}
			catch (Exception x)
			{
				m_XmlDocument = null;
				MessageBox.Show("error load Options.xml", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				Log.Exception(x, false);
			}
		}
		
		private static XmlDocument CreateXmlDocument()
		{
			XmlDocument ret = new XmlDocument();
			string text = "<Options></Options>";
			// The root is named Options, the same root name the setters pass to
			// LoadOrCreateDocument.
			ret.LoadXml(text);
			return ret;
		}
		#endregion
		
		#region ListFilePath
		public string ListFilePath
		{
			get
			{
				if (m_XmlDocument == null)
					return string.Empty;
				
				return XmlFunctions.GetParam(m_XmlDocument, "OTHER_OPTIONS/ListFilePath");
			}
			set
			{
				if (m_XmlDocument == null)
					m_XmlDocument = XmlFunctions.LoadOrCreateDocument(m_FilePath, "Options");
				
				XmlFunctions.SetParam(m_XmlDocument, "OTHER_OPTIONS/ListFilePath", value);
				// Every setter saves at once, so setting several properties rewrites the file once
				// per assignment.
				m_XmlDocument.Save(m_FilePath);
			}
		}
		#endregion

		#region AutoDefinition
		public bool AutoDefinition
		{
			get
			{
				if (m_XmlDocument == null)
					return true;
				
				// The default of true matches what the null-document branch returns.
				return XmlFunctions.GetBoolean(m_XmlDocument, "OTHER_OPTIONS/AutoDefinition", true);
			}
			set
			{
				if (m_XmlDocument == null)
					m_XmlDocument = XmlFunctions.LoadOrCreateDocument(m_FilePath, "Options");
				
				XmlFunctions.SetBoolean(m_XmlDocument, "OTHER_OPTIONS/AutoDefinition", value);
				m_XmlDocument.Save(m_FilePath);
			}
		}
		#endregion
		
		
		#region LastStartedVersion
		public string LastStartedVersion
		{
			get
			{
				if (m_XmlDocument == null)
					return string.Empty;
				
				return XmlFunctions.GetParam(m_XmlDocument, "OTHER_OPTIONS/LastStartedVersion", string.Empty);
			}
			set
			{
				if (m_XmlDocument == null)
					m_XmlDocument = XmlFunctions.LoadOrCreateDocument(m_FilePath, "Options");
				
				XmlFunctions.SetParam(m_XmlDocument, "OTHER_OPTIONS/LastStartedVersion", value);
				m_XmlDocument.Save(m_FilePath);
			}
		}
		#endregion
		
		#region SelectedType
		public Int32 SelectedType
		{
			get
			{
				if (m_XmlDocument == null)
					return 0;
				
				return XmlFunctions.GetInt32(m_XmlDocument, "OTHER_OPTIONS/SelectedType", 0);
			}
			set
			{
				if (m_XmlDocument == null)
					m_XmlDocument = XmlFunctions.LoadOrCreateDocument(m_FilePath, "Options");
				
				XmlFunctions.SetInt32(m_XmlDocument, "OTHER_OPTIONS/SelectedType", value);
				m_XmlDocument.Save(m_FilePath);
			}
		}
		#endregion
		
		#region TreeShow

		public bool TreeShow
		{
			get
			{
				if (m_XmlDocument == null)
					return true;
				
				return XmlFunctions.GetBoolean(m_XmlDocument, "TREE_OPTIONS/TreeShow", true);
			}
			set
			{
				if (m_XmlDocument == null)
					m_XmlDocument = XmlFunctions.LoadOrCreateDocument(m_FilePath, "Options");
				
				XmlFunctions.SetBoolean(m_XmlDocument, "TREE_OPTIONS/TreeShow", value);
				m_XmlDocument.Save(m_FilePath);
			}
		}
		#endregion
		
		#region TreeShowFiles
		public bool TreeShowFiles
		{
			get
			{
				if (m_XmlDocument == null)
					return true;

				// Stored under ShowFiles rather than the property's name; saved files use this
				// key.
				return XmlFunctions.GetBoolean(m_XmlDocument, "TREE_OPTIONS/ShowFiles", true);
			}
			set
			{
				if (m_XmlDocument == null)
					m_XmlDocument = XmlFunctions.LoadOrCreateDocument(m_FilePath, "Options");

				XmlFunctions.SetBoolean(m_XmlDocument, "TREE_OPTIONS/ShowFiles", value);
				m_XmlDocument.Save(m_FilePath);
			}
		}
		#endregion
		
		#region TreeHideEmptyFolders
		public bool TreeHideEmptyFolders
		{
			get
			{
				if (m_XmlDocument == null)
					return true;
				
				return XmlFunctions.GetBoolean(m_XmlDocument, "TREE_OPTIONS/TreeHideEmptyFolders", true);
			}
			set
			{
				if (m_XmlDocument == null)
					m_XmlDocument = XmlFunctions.LoadOrCreateDocument(m_FilePath, "Options");
				
				XmlFunctions.SetBoolean(m_XmlDocument, "TREE_OPTIONS/TreeHideEmptyFolders", value);
				m_XmlDocument.Save(m_FilePath);
			}
		}
		#endregion

		#region TreeShowSettings
		public bool TreeShowSettings
		{
			get
			{
				if (m_XmlDocument == null)
					return true;
				
				return XmlFunctions.GetBoolean(m_XmlDocument, "TREE_OPTIONS/TreeShowSettings", true);
			}
			set
			{
				if (m_XmlDocument == null)
					m_XmlDocument = XmlFunctions.LoadOrCreateDocument(m_FilePath, "Options");
				
				XmlFunctions.SetBoolean(m_XmlDocument, "TREE_OPTIONS/TreeShowSettings", value);
				m_XmlDocument.Save(m_FilePath);
			}
		}
		#endregion

		#region TreeWidth
		public Int32 TreeWidth
		{
			get
			{
				if (m_XmlDocument == null)
					return 250;
				
				// 250 is the width given when no document is loaded, and it is also the default
				// passed to GetInt32.
				return XmlFunctions.GetInt32(m_XmlDocument, "TREE_OPTIONS/TreeWidth", 250);
			}
			set
			{
				if (m_XmlDocument == null)
					m_XmlDocument = XmlFunctions.LoadOrCreateDocument(m_FilePath, "Options");
				
				XmlFunctions.SetInt32(m_XmlDocument, "TREE_OPTIONS/TreeWidth", value);
				m_XmlDocument.Save(m_FilePath);
			}
		}
		#endregion
		
		
		#region TreeSingleClickSelection
		public bool TreeSingleClickSelection
		{
			get
			{
				if (m_XmlDocument == null)
					return true;
				
				return XmlFunctions.GetBoolean(m_XmlDocument, "TREE_OPTIONS/TreeSingleClickSelection", true);
			}
			set
			{
				if (m_XmlDocument == null)
					m_XmlDocument = XmlFunctions.LoadOrCreateDocument(m_FilePath, "Options");
				
				XmlFunctions.SetBoolean(m_XmlDocument, "TREE_OPTIONS/TreeSingleClickSelection", value);
				m_XmlDocument.Save(m_FilePath);
			}
		}
		#endregion
		
		
		#region SearchFolderNames
		public bool SearchFolderNames
		{
			get
			{
				if (m_XmlDocument == null)
					return true;
				
				return XmlFunctions.GetBoolean(m_XmlDocument, "SEARCH_OPTIONS/SearchFolderNames", true);
			}
			set
			{
				if (m_XmlDocument == null)
					m_XmlDocument = XmlFunctions.LoadOrCreateDocument(m_FilePath, "Options");
				
				XmlFunctions.SetBoolean(m_XmlDocument, "SEARCH_OPTIONS/SearchFolderNames", value);
				m_XmlDocument.Save(m_FilePath);
			}
		}
		#endregion
		
		#region SearchFileNames
		public bool SearchFileNames
		{
			get
			{
				if (m_XmlDocument == null)
					return true;
				
				return XmlFunctions.GetBoolean(m_XmlDocument, "SEARCH_OPTIONS/SearchFileNames", true);
			}
			set
			{
				if (m_XmlDocument == null)
					m_XmlDocument = XmlFunctions.LoadOrCreateDocument(m_FilePath, "Options");
				
				XmlFunctions.SetBoolean(m_XmlDocument, "SEARCH_OPTIONS/SearchFileNames", value);
				m_XmlDocument.Save(m_FilePath);
			}
		}
		#endregion
		
		#region SearchAttributes
		public bool SearchAttributes
		{
			get
			{
				if (m_XmlDocument == null)
					return true;
				
				return XmlFunctions.GetBoolean(m_XmlDocument, "SEARCH_OPTIONS/SearchAttributes", true);
			}
			set
			{
				if (m_XmlDocument == null)
					m_XmlDocument = XmlFunctions.LoadOrCreateDocument(m_FilePath, "Options");
				
				XmlFunctions.SetBoolean(m_XmlDocument, "SEARCH_OPTIONS/SearchAttributes", value);
				m_XmlDocument.Save(m_FilePath);
			}
		}
		#endregion


		#region CheckVersionAfterStart
		public bool CheckVersionAfterStart
		{
			get
			{
				if (m_XmlDocument == null)
					return true;
				
				return XmlFunctions.GetBoolean(m_XmlDocument, "OTHER_OPTIONS/CheckVersionAfterStart", true);
			}
			set
			{
				if (m_XmlDocument == null)
					m_XmlDocument = XmlFunctions.LoadOrCreateDocument(m_FilePath, "Options");
				
				XmlFunctions.SetBoolean(m_XmlDocument, "OTHER_OPTIONS/CheckVersionAfterStart", value);
				m_XmlDocument.Save(m_FilePath);
			}
		}
		#endregion

		#region General
		/// <summary>
		/// The section is found by element name among the root's children and created if absent.
		/// paramName is then run as an XPath query relative to the section; if nothing matches, it
		/// becomes the new element's name. The value is written as "True" or "False" by
		/// bool.ToString. A null document is replaced by an empty Options root before the save.
		/// </summary>
		public void SetParam(string sectionName, string paramName, bool paramValue)
		{
			if (m_XmlDocument == null)
				m_XmlDocument = CreateXmlDocument();
						
			XmlNode xmlNode = m_XmlDocument.DocumentElement[sectionName];
			if (xmlNode == null)
			{
				xmlNode = m_XmlDocument.CreateElement(sectionName);
				m_XmlDocument.DocumentElement.AppendChild(xmlNode);
			}
			
			XmlNode param = xmlNode.SelectSingleNode(paramName);
			if (param == null)
			{
				param = m_XmlDocument.CreateNode(XmlNodeType.Element, paramName, "");
				xmlNode.AppendChild(param);
			}
			
			param.InnerText = paramValue.ToString();
			m_XmlDocument.Save(m_FilePath);
		}
		
		public bool GetParam(string sectionName, string paramName, bool defaultValue)
		{
			try
			{
				if (m_XmlDocument == null)
					return defaultValue;
				
				XmlNode xmlNode = m_XmlDocument.DocumentElement[sectionName];
				if (xmlNode == null)
					return defaultValue;
				
				XmlNode param = xmlNode.SelectSingleNode(paramName);
				if (param == null)
					return defaultValue;

				// bool.TryParse assigns false to ret when it cannot parse the text, so such text
				// reads as false rather than as defaultValue.
				bool ret = defaultValue;
			    bool.TryParse(param.InnerText, out ret);
			    return ret;
			}
			catch
			{
				// Any exception, such as a paramName that is not a valid XPath expression, yields
				// the default.
				return defaultValue;
			}
		}
		
		public void SetAdvSearch(string paramName, bool paramValue)
		{
			// Same steps as SetParam, with the section fixed to AdvSearchOptions.
			if (m_XmlDocument == null)
				m_XmlDocument = CreateXmlDocument();
			
			XmlNode xmlNode = m_XmlDocument.DocumentElement["AdvSearchOptions"];
			if (xmlNode == null)
			{
				xmlNode = m_XmlDocument.CreateElement("AdvSearchOptions");
				m_XmlDocument.DocumentElement.AppendChild(xmlNode);
			}

			XmlNode param = xmlNode.SelectSingleNode(paramName);
			if (param == null)
			{
				param = m_XmlDocument.CreateNode(XmlNodeType.Element, paramName, "");
				xmlNode.AppendChild(param);
			}
			
			param.InnerText = paramValue.ToString();
			m_XmlDocument.Save(m_FilePath);
		}
		
		/// <summary>
		/// Returns false when the document, the section or the element is missing. Unlike GetParam
		/// it has no catch, so an exception from the query reaches the caller.
		/// </summary>
		public bool GetAdvSearch(string paramName)
		{
			if (m_XmlDocument == null)
				return false;

			XmlNode xmlNode = m_XmlDocument.DocumentElement["AdvSearchOptions"];
			if (xmlNode == null)
				return false;

			XmlNode param = xmlNode.SelectSingleNode(paramName);
			if (param == null)
				return false;

			bool ret = false;
		    bool.TryParse(param.InnerText, out ret);
		    return ret;
		}
		#endregion

		#region FORM
		public void SaveFormOptions(Form form)
		{
			if (m_XmlDocument == null)
				m_XmlDocument = XmlFunctions.LoadOrCreateDocument(m_FilePath, "Options");
			
			// Size and location are saved in any window state; LoadFormOptions skips them when
			// Maximized is true.
			XmlFunctions.SetInt32(m_XmlDocument, "MainForm/Height", form.Height);
			XmlFunctions.SetInt32(m_XmlDocument, "MainForm/Width", form.Width);
			
			XmlFunctions.SetInt32(m_XmlDocument, "MainForm/X", form.Location.X);
			XmlFunctions.SetInt32(m_XmlDocument, "MainForm/Y", form.Location.Y);
			
			// Only the Maximized state is recorded as true, so a minimized or normal window saves
			// false.
			XmlFunctions.SetBoolean(m_XmlDocument, "MainForm/Maximized", form.WindowState == FormWindowState.Maximized);
			
			m_XmlDocument.Save(m_FilePath);
		}

		public void LoadFormOptions(Form form)
		{
			try
			{
				if (m_XmlDocument == null)
					return;
				
				// A maximized window only gets its state back; the stored size and location are
				// not applied.
				if (XmlFunctions.GetBoolean(m_XmlDocument, "MainForm/Maximized", false))
				{
					form.WindowState = FormWindowState.Maximized;
					return;
				}

				// The form's current size and location serve as defaults, so a missing value
				// leaves that dimension as it is.
				form.Size = new Size(
					XmlFunctions.GetInt32(m_XmlDocument, "MainForm/Width", form.Width), 
					XmlFunctions.GetInt32(m_XmlDocument, "MainForm/Height", form.Height));

				form.Location = new Point(XmlFunctions.GetInt32(m_XmlDocument, "MainForm/X", form.Location.X),
					XmlFunctions.GetInt32(m_XmlDocument, "MainForm/Y", form.Location.Y));
			}
			catch (Exception x)
			{
				Log.Exception(x, true);
			}
		}
		#endregion
	}
}
