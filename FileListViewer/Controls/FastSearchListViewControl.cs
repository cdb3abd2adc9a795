/*
 * Finds and selects the first item of an assigned ListView whose text in any column matches a
 * wildcard pattern typed into the box. Each change to the text searches again from the top. Enter
 * resumes one past the current selection, so repeated presses step through the matches. The search
 * wraps past the end and beeps when nothing matches. The ListView must be assigned before the box
 * is used.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Interfaces.Structure;
using Common;
using System.Media;

namespace Controls
{
	public partial class FastSearchListViewControl : UserControl
	{
		ListView m_ListView;
        /// <summary>
        /// Start index for Enter searches, recomputed from the selection on every Enter press.
        /// </summary>
        int m_CurrentItemIndex = 0;

		public FastSearchListViewControl()
		{
			InitializeComponent();
		}

		public string ToolTip
		{
			set
			{
                // The assigned value is not read; each assignment sets the shared search help as
                // the tip on the box, label and control.
                toolTip1.SetToolTip(txtSearch, Interfaces.Functions.GetSearchHelp());
                toolTip1.SetToolTip(lblFastSearch, Interfaces.Functions.GetSearchHelp());
                toolTip1.SetToolTip(this, Interfaces.Functions.GetSearchHelp());
			}
		}

		public ListView ListView
		{
			set
			{
				m_ListView = value;
			}
			get { return m_ListView; }
		}

		/// <summary>
		/// Search from curent index
		/// </summary>
		/// <remarks>true -find, false- not find</remarks>
		bool Search(int startIndex, string searchText)
		{
			try
			{
                // Empty text returns before the beep, so clearing the box stays silent.
                if (searchText == "")
                    return false;

				// transform wildcard chars to .NET regex chars, add begin / end of string chars and other
				searchText = Interfaces.Functions.GetWildCardSearchString(searchText);

				// Number of items
				int cnt = m_ListView.Items.Count;

				// Two times
				for (int i = startIndex; i < cnt * 2; ++i)
				{
					// The loop runs i up to twice the count and folds it with the modulus, so the
					// scan wraps once. Example: with 5 items and start 4 it tests 4, 0, 1, 2, 3,
					// 4. With no items the loop never runs, so there is no division by zero.
					int indexer = i % cnt;

					if (IsTrueItem(m_ListView.Items[indexer], searchText))
					{
						// The match becomes the only selected item.
						m_ListView.SelectedItems.Clear();
						m_ListView.Items[indexer].Selected = true;
                        m_ListView.Items[indexer].Focused = true;
						m_ListView.EnsureVisible(indexer);

						return true;

					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, "search error", "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				Log.Exception(ex, false);
			}

            // alert
			SystemSounds.Beep.Play();


			return false;
		}

		/// <summary>
		/// Check workeble item is true
		/// </summary>
        private bool IsTrueItem(ListViewItem item, string searchText)
        {
            foreach (ColumnHeader header in m_ListView.Columns)
            {
                // Columns beyond the item's own subitems are skipped, so short rows are not
                // indexed past their end.
                if (item.SubItems.Count <= header.Index)
                    continue;
                string text = item.SubItems[header.Index].Text.ToLower().Trim();
                if (Interfaces.Functions.IsTextInPattern(text, searchText, RegexOptions.IgnoreCase) == false)
                    continue;
                return true;
            }
            return false;
		}

		private void txtSearch_TextChanged(object sender, EventArgs e)
		{
			Search(0, txtSearch.Text);
		}

		private void txtSearch_KeyDown(object sender, KeyEventArgs e)
		{
 			if (e.KeyData == Keys.Return)
			{
                m_CurrentItemIndex = 0;
                // With nothing selected the search starts at 0. Otherwise it starts one past the
                // first selected item, which may equal the item count and is folded by the modulus
                // in Search.
                if (m_ListView.SelectedItems.Count > 0)
                {
                    m_CurrentItemIndex = m_ListView.SelectedItems[0].Index;
                    m_CurrentItemIndex++;
                }
                Search(m_CurrentItemIndex, txtSearch.Text);
                e.Handled = true;
			}
		}


	}
}
