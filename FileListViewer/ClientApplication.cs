using System.Windows.Forms;
using Interfaces.Structure;

namespace FileListViewer
{
    /// <summary>
    /// Holds the main form and the remember-list form together.
    /// </summary>
    public class ClientApplication
    {
        public Form MainForm;
        public RememberListForm RememberListForm;

        /// <summary>
        /// Creates the remember-list form on first use and binds it to the list's FileSystem.
        /// </summary>
        public void BindRememberListForm(FileSystem fileSystem, FilePathesListTreeViewer.Icon icon)
        {
            if (RememberListForm == null)
            {
                RememberListForm = new RememberListForm { Owner = MainForm };
            }
            // The remember-list form is rebound only when the file system has changed, so its
            // items stay the same while the same list is shown.
            if (RememberListForm.FileSystem != fileSystem)
            {
                RememberListForm.listControl1.Icon = icon;
                RememberListForm.FileSystem = fileSystem;
            }
        }
    }



}
