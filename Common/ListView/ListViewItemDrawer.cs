/*
 * Lets subscribers restyle ListView rows and cells as they are drawn, and redraws a row when the
 * mouse moves onto it. WinForms raises DrawItem and DrawSubItem only when the list's OwnerDraw is
 * on. Each handler gets an Appearance built from the list; its colours and font are copied onto
 * the item, and then default drawing runs. Each item's Tag is used as a marker: MouseMove sets it
 * after invalidating a row once, and any invalidation of the list clears every marker.
 */
using System;
using System.Windows.Forms;

namespace Common.ListView
{
    public class ListViewItemDrawer
    {
        private readonly System.Windows.Forms.ListView m_ListView;

        public event EventHandler<ListViewItemEventArgs> DrawItem;
        public event EventHandler<ListViewSubItemEventArgs> DrawSubItem;

        public ListViewItemDrawer(System.Windows.Forms.ListView listView)
        {
            m_ListView = listView;
            // The handlers are attached for the life of the list; nothing here detaches them.
            m_ListView.DrawItem += m_ListView_DrawItem;
            m_ListView.DrawSubItem += m_ListView_DrawSubItem;
            m_ListView.MouseMove += m_ListView_MouseMove;
            m_ListView.MouseUp += m_ListView_MouseUp;
            m_ListView.Invalidated += m_ListView_Invalidated;
        }

        private void m_ListView_Invalidated(object sender, InvalidateEventArgs e)
        {
            // Clearing the markers lets MouseMove invalidate any row again after the list has been
            // redrawn.
            foreach (ListViewItem item in m_ListView.Items)
            {
                if (item == null)
                    return;
                item.Tag = null;
            }
        }

        private void m_ListView_MouseUp(object sender, MouseEventArgs e)
        {
            // The hit test uses x = 5, near the left edge, so only the vertical position of the
            // click picks the row.
            ListViewItem hitItem = m_ListView.GetItemAt(5, e.Y);
            if (hitItem != null)
            {
                // The hit row is selected and focused; the selection of other rows is not changed
                // here.
                hitItem.Selected = true;
                hitItem.Focused = true;
            }
        }

        private void m_ListView_MouseMove(object sender, MouseEventArgs e)
        {
            ListViewItem hitItem = m_ListView.GetItemAt(e.X, e.Y);
            // The Tag check limits the redraw to once per row until the next invalidation, instead
            // of one on every mouse move.
            if (hitItem != null && hitItem.Tag == null)
            {
                m_ListView.Invalidate(hitItem.Bounds);
                // The marker is set after Invalidate because that call raises Invalidated, which
                // clears every Tag; in this order, only this row ends up marked.
                hitItem.Tag = "tagged";
            }
        }

        private void m_ListView_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            if (DrawSubItem == null)
            {
                e.DrawDefault = true;
            }
            else
            {
                // As for rows: the handlers' colours and font go onto the sub-item before the
                // default drawing runs.
                var appearance = new Appearance(m_ListView);
                // Handlers run synchronously and change the shared Appearance, so the values
                // copied below come from the last handler that set them.
                DrawSubItem(this, new ListViewSubItemEventArgs(e.SubItem, appearance));
                e.SubItem.ForeColor = appearance.ForeColor;
                e.SubItem.BackColor = appearance.BackColor;
                e.SubItem.Font = appearance.Font;
                // Default drawing is turned on so that WinForms paints the cell with the colours
                // and font just assigned.
                e.DrawDefault = true;
            }
        }

        private void m_ListView_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            if (DrawItem == null)
            {
                e.DrawDefault = true;
            }
            else
            {
                // A new Appearance is built for each draw, so one row's changes do not carry over
                // to the next.
                var appearance = new Appearance(m_ListView);
                DrawItem(this, new ListViewItemEventArgs(e.Item, appearance));
                e.Item.ForeColor = appearance.ForeColor;
                e.Item.BackColor = appearance.BackColor;
                e.Item.Font = appearance.Font;
                e.DrawDefault = true;
            }
        }
    }

    /// <summary>
    /// Carries the row being drawn and the Appearance that handlers change to restyle it.
    /// </summary>
    public class ListViewItemEventArgs: System.EventArgs
    {
        private ListViewItem m_Item;
        private Appearance m_Appearance;
        
        public ListViewItem Item
        {
            get { return m_Item; }
            set { m_Item = value; }
        }

        public Appearance Appearance
        {
            get { return m_Appearance; }
            set { m_Appearance = value; }
        }

        public ListViewItemEventArgs(ListViewItem listViewItem, Appearance appearance)
        {
            Item = listViewItem;
            Appearance = appearance;
        }
    }

    /// <summary>
    /// Carries the cell being drawn and the Appearance that handlers change to restyle it.
    /// </summary>
    public class ListViewSubItemEventArgs : System.EventArgs
    {
        private ListViewItem.ListViewSubItem m_SubItem;
        private Appearance m_Appearance;

        public ListViewItem.ListViewSubItem SubItem
        {
            get { return m_SubItem; }
            set { m_SubItem = value; }
        }

        public Appearance Appearance
        {
            get { return m_Appearance; }
            set { m_Appearance = value; }
        }

        public ListViewSubItemEventArgs(ListViewItem.ListViewSubItem listViewSubItem, Appearance appearance)
        {
            SubItem = listViewSubItem;
            Appearance = appearance;
        }
    }
}
