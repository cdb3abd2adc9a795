/*
 * Finds, one match at a time, the next folder or file whose name or attribute matches the search
 * text, and moves the file system's focus to it. The search runs over a flat depth-first list of
 * all folders and files, which is rebuilt on each re-sort. A cursor into that list also follows
 * focus changes made elsewhere. TextChanged searches from the cursor, KeyDown with Enter searches
 * from the node after it, and the options form picks which fields are matched.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Media;

using Interfaces;
using Interfaces.Structure;




namespace FileListViewer
{
    public class FastSearch
    {

        public Interfaces.Structure.FileSystem FileSystem
        {
            get
            {
                return m_FileSystem;
            }
            set
            {
                m_FileSystem = value;
                if (value == null) return;

                m_FileSystem.Sorted += new EventHandler(m_FileSystem_Sorted);
                m_FileSystem.FocusedFolderChanged += new EventHandler(m_FileSystem_FocusedFolderChanged);
                m_FileSystem.FocusedFileChanged += new EventHandler(m_FileSystem_FocusedFileChanged);

                m_CurrentNodesList = GetFullNodesList();
            }
        }


        /// <summary>
        /// Cursor into m_CurrentNodesList: it points at the last match or at the node last focused
        /// elsewhere.
        /// </summary>
        private int m_CurrentNodeIndex = 0;
        private int m_StartNodeIndex = 0;
        private Interfaces.Structure.FileSystem m_FileSystem;
        private List<IStructObject> m_CurrentNodesList = null;
        private SearchOptionsForm m_OptionsForm;
        bool needMessageAboutReached = false;



        public SearchOptionsForm OptionsForm
        {
            get
            {
                // Created on first use, so a new form's settings decide what is matched until the
                // user changes them.
                if (m_OptionsForm == null) m_OptionsForm = new SearchOptionsForm();
                return m_OptionsForm;
            }
        }




        //поиск
        public void TextChanged(string text)
        {
            needMessageAboutReached = false;
            // Searching from the current node, not the next, lets a longer text keep a node that
            // already matches.
            m_StartNodeIndex = m_CurrentNodeIndex;
            Search(m_CurrentNodeIndex, text);
        }

        public void KeyDown(string text, KeyEventArgs e)
        {
            if (m_FileSystem == null) return;

            //следующий
            if (e.KeyData == Keys.Return)
            {
                needMessageAboutReached = false;
                // Enter skips the current match and searches from the next node.
                m_CurrentNodeIndex++;
                Search(m_CurrentNodeIndex, text);
                e.Handled = true;
            }

        }

        public void ShowOptions()
        {
            if (OptionsForm.ShowDialog() != DialogResult.OK) return;

            SaveOptions();
        }

        private void SaveOptions()
        {
            Options o = new Options();
            o.SearchFolderNames = OptionsForm.InFolderNames;
            o.SearchFileNames = OptionsForm.InFileNames;
            o.SearchAttributes = OptionsForm.InAttributes;
        }







        //поиск
        private bool Search(int startIndex, string searchText)
        {
            // Empty text returns without moving focus or showing a message.
            if (searchText == "") return false;

            try
            {
                searchText = Functions.GetWildCardSearchString(searchText);


                int count = m_CurrentNodesList.Count;
                // Runs up to twice around the list from startIndex, wrapping with the modulo. With
                // 5 nodes and startIndex 3, indexes 3, 4, 0, 1, 2, 3, 4 are checked. An empty list
                // skips the loop and reports not found.
                for (int i = startIndex; i < count * 2; i++)
                {
                    m_CurrentNodeIndex = i % count;

                    if (!IsTrueNode(m_CurrentNodesList[m_CurrentNodeIndex], searchText))
                        continue;

                    if (needMessageAboutReached && m_CurrentNodeIndex == startIndex)
                    {
                        MessageBox.Show(
                            "Find reached the starting point of the search.",
                            "Search",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                        return false;
                    }

                    // This class's own focus handlers are detached while focus is set, so they do
                    // not rescan the list; the cursor already points at the match.
                    m_FileSystem.FocusedFolderChanged -= m_FileSystem_FocusedFolderChanged;
                    m_FileSystem.FocusedFileChanged -= m_FileSystem_FocusedFileChanged;
                    m_FileSystem.FocusedFolder = m_CurrentNodesList[m_CurrentNodeIndex].ThisFolder;
                    // A file match also becomes the focused file, while a folder match only sets
                    // the focused folder.
                    if (m_CurrentNodesList[m_CurrentNodeIndex] is XFile)
                        m_FileSystem.FocusedFile = m_CurrentNodesList[m_CurrentNodeIndex];

                    m_FileSystem.FocusedFolderChanged += new EventHandler(m_FileSystem_FocusedFolderChanged);
                    m_FileSystem.FocusedFileChanged += new EventHandler(m_FileSystem_FocusedFileChanged);
                    return true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("search error", "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Common.Log.Exception(ex, false);
            }
            // Reached when no node matched during the scan, or after an error.
            SystemSounds.Beep.Play();
            MessageBox.Show("Text no found!", "Search", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return false;
        }

        /// <summary>
        /// Tests the options in order: file name for files, folder name for folders, then each
        /// attribute. Names are lower-cased and trimmed first, while attributes are matched as they
        /// are.
        /// </summary>
        private bool IsTrueNode(IStructObject treeNode, string searchText)
        {
            bool needAdd = false;

            //имена файлов
            if (OptionsForm.InFileNames && !treeNode.IsFolder)
                needAdd = Functions.IsTextInPattern(treeNode.Text.ToLower().Trim(), searchText, RegexOptions.IgnoreCase);
            if (needAdd) return true;


            //имена каталогов
            if (OptionsForm.InFolderNames && treeNode.IsFolder)
                needAdd = Functions.IsTextInPattern(treeNode.Text.ToLower().Trim(), searchText, RegexOptions.IgnoreCase);
            if (needAdd) return true;



            //атрибуты
            if (OptionsForm.InAttributes)
                foreach (var str in treeNode.Attributes)
                    if (Functions.IsTextInPattern(str, searchText, RegexOptions.IgnoreCase))
                        return true;



            return false;
        }







        /// <summary>
        /// Points the cursor at the first node whose ThisFolder is the newly focused folder. If no
        /// node matches, the cursor stays where it was.
        /// </summary>
        void m_FileSystem_FocusedFolderChanged(object sender, EventArgs e)
        {
            int count = -1;
            foreach (IStructObject node in m_CurrentNodesList)
            {
                count++;
                if (node.ThisFolder != m_FileSystem.FocusedFolder)
                    continue;

                m_CurrentNodeIndex = count;
                break;
            }
        }

        /// <summary>
        /// Points the cursor at the focused file itself, skipping folders.
        /// </summary>
        void m_FileSystem_FocusedFileChanged(object sender, EventArgs e)
        {
            int count = -1;
            foreach (IStructObject node in m_CurrentNodesList)
            {
                count++;
                if (node.IsFolder || node != m_FileSystem.FocusedFile)
                    continue;

                m_CurrentNodeIndex = count;
                break;
            }
        }


        void m_FileSystem_Sorted(object sender, EventArgs e)
        {
            // Re-sorting changes the order, so the whole list is rebuilt.
            m_CurrentNodesList = GetFullNodesList();
        }



        private List<IStructObject> GetFullNodesList()
        {
            List<IStructObject> l = new List<IStructObject>();
            if (m_FileSystem == null) return l;

            // Folders come first, each followed by its files and then its subfolders; root-level
            // files are appended last.
            GetFullNodesList(ref l, m_FileSystem.Folders);
            foreach (XFile xf in m_FileSystem.Files)
                l.Add(xf);

            return l;
        }

        private void GetFullNodesList(ref List<IStructObject> treeNodes, IStructObject[] treeNodeCollection)
        {
            foreach (Folder tn in treeNodeCollection)
            {
                treeNodes.Add(tn);
                foreach (XFile xf in tn.Files)
                    treeNodes.Add(xf);

                // Side effect: while the list is built, the cursor moves to the focused folder's
                // position.
                if (tn == m_FileSystem.FocusedFolder)
                    m_CurrentNodeIndex = treeNodes.IndexOf(tn);

                GetFullNodesList(ref treeNodes, tn.Folders);
            }
        }



    }

}
