/*
 * Sorts a ListView by the text of one column, comparing cells as strings, numbers or dates. When
 * it is built, the manager becomes the list's ListViewItemSorter and hooks column clicks. Sort
 * records the column and the direction, then calls ListView.Sort, which calls Compare for pairs of
 * rows. Column types are looked up by column index in the optional array; columns past its end, or
 * every column when there is no array, compare as strings.
 */
using System;
using System.Windows.Forms;
using System.Collections;

namespace Common.ListView
{
    /// <summary>
    /// Функции сортировки для класса ListView
    /// </summary>
    public class ListViewSortManager: IComparer
    {
        /// <summary>
        /// Типы данных в столбцах
        /// </summary>
        public enum ColumnType
        {
            Number,
            String,
            DateTime
        }

        private readonly System.Windows.Forms.ListView m_ListView;        
        private readonly ColumnType[] m_ColumnTypes;
        /// <summary>
        /// -1 means no column has been chosen yet, and Compare returns 0 for every pair until Sort
        /// is called.
        /// </summary>
        private int m_CurrentColumnIndex = -1;
        /// <summary>
        /// 1 means ascending and -1 descending; it is multiplied into each comparison result.
        /// </summary>
        private int m_SortMode = 1;

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="listView">Класс ListView, в котором производится сортировка</param>
        public ListViewSortManager(System.Windows.Forms.ListView listView)
        {
            m_ListView = listView;
            m_ListView.ColumnClick += MListViewColumnClick;
            m_ListView.ListViewItemSorter = this;
        }

        public ListViewSortManager(System.Windows.Forms.ListView listView, ColumnType[] columnTypes)
            : this(listView)
        {
            m_ColumnTypes = columnTypes;
        }

        private void MListViewColumnClick(object sender, ColumnClickEventArgs e)
        {
            // A click goes through the toggling overload, so clicking the same header again
            // reverses the order.
            Sort(e.Column);
        }

        public void Sort(int columnIndex, bool desc)
        {
            // This overload sets the direction outright and does not toggle.
            m_SortMode = desc? -1: 1;
            m_CurrentColumnIndex = columnIndex;
            m_ListView.Sort();
        }

        public void Sort(int columnIndex)
        {            
            // Clicking the same column flips the direction; a different column starts ascending.
            // For example, three clicks on column 2 give ascending, then descending, then
            // ascending.
            m_SortMode = (m_CurrentColumnIndex == columnIndex) ? -1 * m_SortMode : 1;
            m_CurrentColumnIndex = columnIndex;
            m_ListView.Sort();
        }
        
        public int Compare(Object x, Object y)
        {
            if (m_CurrentColumnIndex == -1)
                return 0;
            // The casts assume that the list passes only ListViewItem objects.
            var listViewItem1 = (ListViewItem)x;
            var listViewItem2 = (ListViewItem)y;
            // A row with fewer cells than the column has no sub-item there, and compares as equal.
            ListViewItem.ListViewSubItem item1 = m_CurrentColumnIndex < listViewItem1.SubItems.Count ? listViewItem1.SubItems[m_CurrentColumnIndex] : null;
            ListViewItem.ListViewSubItem item2 = m_CurrentColumnIndex < listViewItem2.SubItems.Count ? listViewItem2.SubItems[m_CurrentColumnIndex] : null;
            if (null == item1 || null == item2)
                return 0;
            // Multiplying by -1 reverses the result for descending order.
            return CompareByType(item1.Text, item2.Text) * m_SortMode;
        }

        private int CompareByType(string text1, string text2)
        {
            // For example, with a two-entry array and column 3, the column compares as String.
            ColumnType columnType = (null != m_ColumnTypes && m_ColumnTypes.Length > m_CurrentColumnIndex)
                                        ? m_ColumnTypes[m_CurrentColumnIndex]
                                        : ColumnType.String;
            switch (columnType)
            {
                case ColumnType.String:
                    // The default string.Compare is culture-sensitive and case-sensitive.
                    return string.Compare(text1, text2);
                case ColumnType.Number:
                    return DoubleCompare(text1, text2);
                case ColumnType.DateTime:
                    return DateTimeCompare(text1, text2);
                default:
                    throw new ArgumentException("не задан метод Compare для типа " + columnType);
            }
        }

        private static int DoubleCompare(string text1, string text2)
        {
            double value1;
            double value2;

            // Empty cells sort before filled ones when ascending, and two empty cells are equal.
            if (string.IsNullOrEmpty(text1))
                return string.IsNullOrEmpty(text2) ? 0 : -1;
            if (string.IsNullOrEmpty(text2))
                return 1;

            // Text that does not parse as a number in the current culture throws out of the sort,
            // so every filled cell in a Number column must be numeric.
            if (!double.TryParse(text1, out value1))
                throw new ArgumentException(string.Format("значение {0} не является числом!", text1));
            if (!double.TryParse(text2, out value2))
                throw new ArgumentException(string.Format("значение {0} не является числом!", text2));

            if (value1 == value2)
                return 0;

            // Numeric order differs from string order: "2" against "10" gives -1 here, while a
            // string compare would put "10" first.
            return (value1 > value2) ? 1 : -1; 
        }

        private static int DateTimeCompare(string text1, string text2)
        {
            DateTime value1;
            DateTime value2;

            // Empty cells are handled as in the numeric comparison: they come before filled ones,
            // and two empty cells are equal.
            if (string.IsNullOrEmpty(text1))
                return string.IsNullOrEmpty(text2) ? 0 : -1;
            if (string.IsNullOrEmpty(text2))
                return 1;

            // Dates are parsed with the current culture's formats, so text that cannot be parsed
            // throws out of the sort.
            if (!DateTime.TryParse(text1, out value1))
                throw new ArgumentException(string.Format("значение {0} не является датой!", text1));
            if (!DateTime.TryParse(text2, out value2))
                throw new ArgumentException(string.Format("значение {0} не является датой!", text2));

            if (value1 == value2)
                return 0;

            return (value1 > value2) ? 1 : -1;
        }
    }
}
