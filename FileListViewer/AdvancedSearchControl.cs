/*
 * Couples a search panel to a result list. When the panel starts a search, the list is cleared;
 * each object the panel reports is passed to the list; at the end, the list shows information on
 * its items. Assigning FileSystem hands the same file system to both parts and moves this
 * control's focus-change subscriptions onto it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Common;
using FilePathesListTreeViewer;
using Interfaces.Structure;


namespace FileListViewer
{
    public partial class AdvancedSearchControl : UserControl
    {
        Interfaces.Structure.FileSystem m_FileSystem;
        public AdvancedFastSearchControl advancedFastSearchControl1;
        public ListControl listControl1;



        public AdvancedSearchControl()
        {
            InitializeComponent();

            // The three panel events drive the list in search order: start, each found object,
            // end.
            advancedFastSearchControl1.ObjectAdd += new EventHandler<AdvancedFastSearchControl.ObjectEventArgs>(advancedFastSearchControl1_ObjectAdd);
            advancedFastSearchControl1.SearchStarted += new EventHandler(advancedFastSearchControl1_SearchStarted);
            advancedFastSearchControl1.SearchEnded += new EventHandler(advancedFastSearchControl1_SearchEnded);

            listControl1.UseLocalSort = true;
            listControl1.AddToRememberListItemVisible = true;
        }



        void advancedFastSearchControl1_SearchEnded(object sender, EventArgs e)
        {
            listControl1.ShowInfoByItems();
        }

        void advancedFastSearchControl1_SearchStarted(object sender, EventArgs e)
        {
            listControl1.ClearControl(false);
        }

        void advancedFastSearchControl1_ObjectAdd(object sender, AdvancedFastSearchControl.ObjectEventArgs e)
        {
            listControl1.AsyncAddStructObject(e.Obj);
        }




        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Interfaces.Structure.FileSystem FileSystem
        {
            set
            {
                // The list is cleared even for null. Null then keeps the earlier file system and
                // its subscriptions.
                listControl1.ClearControl(true);
                if (value == null) return;
                // The handlers leave the earlier file system before they join the new one.
                if (m_FileSystem != null) m_FileSystem.FocusedFolderChanged -= m_FileSystem_FocusedFolderChanged;
                if (m_FileSystem != null) m_FileSystem.FocusedFileChanged -= m_FileSystem_FocusedFileChanged;
                m_FileSystem = value;
                listControl1.FileSystem = value;
                advancedFastSearchControl1.FileSystem = m_FileSystem;
                // Subscribing only after the old file system has been released keeps each handler
                // attached to one file system at a time.
                m_FileSystem.FocusedFolderChanged += new EventHandler(m_FileSystem_FocusedFolderChanged);
                m_FileSystem.FocusedFileChanged += new EventHandler(m_FileSystem_FocusedFileChanged);
            }
        }

        /// <summary>
        /// Write-only; the icon goes straight to the list.
        /// </summary>
        public FilePathesListTreeViewer.Icon Icon
        {
            set
            {
                listControl1.Icon = value;
            }
        }

        /// <summary>
        /// Focus changes are subscribed to but not acted on here.
        /// </summary>
        void m_FileSystem_FocusedFileChanged(object sender, EventArgs e)
        {

        }

        void m_FileSystem_FocusedFolderChanged(object sender, EventArgs e)
        {

        }






    }

}
