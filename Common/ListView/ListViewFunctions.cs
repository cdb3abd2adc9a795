/*
 * Finds ListView groups by header text, ignoring case, and either returns the group's position or
 * adds a new group when no header matches.
 */
using System;
using System.Windows.Forms;

namespace Common.ListView
{
    public class ListViewFunctions
    {
        public static int IndexOfGroup(System.Windows.Forms.ListView listView, string groupHeader)
        {
            foreach (ListViewGroup listViewGroup in listView.Groups)
                if (string.Compare(listViewGroup.Header, groupHeader, true) == 0)
                    return listView.Groups.IndexOf(listViewGroup);
            // -1 means no group's header matched.
            return -1;
        }

        public static ListViewGroup FindOrCreateGroup(System.Windows.Forms.ListView listView, string groupHeader)
        {
            foreach (ListViewGroup listViewGroup in listView.Groups)
                if (string.Compare(listViewGroup.Header, groupHeader, true) == 0)
                    return listViewGroup;
            // Groups.Add returns the new group's index, which is used to fetch the group back.
            return listView.Groups[listView.Groups.Add(new ListViewGroup(groupHeader))];
        }
    }
}
