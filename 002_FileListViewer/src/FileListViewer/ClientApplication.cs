using System.Windows.Forms;

namespace FileListViewer
{
    /// <summary>
    /// Holds the main form and the remember-list form together.
    /// </summary>
    public class ClientApplication
    {
        public Form MainForm;
        public RememberListForm RememberListForm;
    }



}
