/*
 * Holds three search-scope flags behind a small dialog. Each setter writes both the stored flag
 * and its check box. On closing, OK copies the boxes into the flags, and any other result resets
 * the boxes from the flags, so a cancelled edit is gone the next time the dialog is shown.
 * SettingsHint reads only the stored flags.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace FileListViewer
{
	/// <summary>
	/// Where the quick search looks. The flags change only when the dialog is closed with OK.
	/// </summary>
	public partial class SearchOptionsForm : Form
	{
		private bool m_InFolderNames = true;
		private bool m_InFileNames = true;
		private bool m_InAttributes = true;

		public SearchOptionsForm()
		{
			InitializeComponent();
		}

		public bool InFolderNames
		{
			get { return m_InFolderNames; }
			// The chained assignment sets the check box and stores the same value, so flag and box
			// agree after any set.
			set { m_InFolderNames = chkFolderNames.Checked = value; }
		}

		public bool InFileNames
		{
			get { return m_InFileNames; }
			set { m_InFileNames = chkFileNames.Checked = value; }
		}

		public bool InAttributes
		{
			get { return m_InAttributes; }
			set { m_InAttributes = chkAttributes.Checked = value; }
		}

		/// <summary>
		/// A short text naming the scopes that are on.
		/// </summary>
		public string SettingsHint()
		{
			var scopes = new List<string>();
			if (InFolderNames) scopes.Add("folder names");
			if (InFileNames) scopes.Add("file names");
			if (InAttributes) scopes.Add("attributes");
			// With all three off this gives "Search in: nothing"; with only folders and attributes
			// on it gives "Search in: folder names, attributes".
			return "Search in: " + (scopes.Count == 0 ? "nothing" : string.Join(", ", scopes.ToArray()));
		}

		private void SearchOptionsFormFormClosing(object sender, FormClosingEventArgs e)
		{
			// Any close other than OK, such as the Cancel button or the window's close box, counts
			// as a cancel here.
			if (DialogResult == DialogResult.OK)
			{
				m_InFolderNames = chkFolderNames.Checked;
				m_InFileNames = chkFileNames.Checked;
				m_InAttributes = chkAttributes.Checked;
			}
			else
			{
				chkFolderNames.Checked = m_InFolderNames;
				chkFileNames.Checked = m_InFileNames;
				chkAttributes.Checked = m_InAttributes;
			}
		}
	}
}
