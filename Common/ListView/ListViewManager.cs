/*
 * Adds sorting on column click and a Ctrl+A select-all shortcut to a ListView. The sort manager
 * created in the constructor installs itself as the list's sorter and hooks column clicks itself;
 * the field only keeps a reference to it.
 */
using System.Windows.Forms;

namespace Common.ListView
{
    public class ListViewManager
    {
        private readonly System.Windows.Forms.ListView m_ListView;
        private ListViewSortManager m_ListViewSortManager;
        /// <summary>
        /// Defaults to true, so Ctrl+A works until it is turned off.
        /// </summary>
        private bool m_AllItemsSelectEnabled = true;

        public ListViewManager(System.Windows.Forms.ListView listView)
        {
            m_ListView = listView;
            m_ListViewSortManager = new ListViewSortManager(listView);
            // Only KeyDown is hooked here; sorting is wired inside ListViewSortManager.
            m_ListView.KeyDown += MListViewKeyDown;
        }

        public bool AllItemsSelectEnabled
        {
            get {
                return m_AllItemsSelectEnabled;
            }
            set {
                m_AllItemsSelectEnabled = value;
            }
        }

        private void MListViewKeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+A selects every row only when it is enabled and the list allows multiple
            // selection.
            if (m_AllItemsSelectEnabled && m_ListView.MultiSelect && e.Control & (e.KeyCode == Keys.A))
            {
                foreach (ListViewItem item in m_ListView.Items)
                    item.Selected = true;
            }
        }
    }
}
