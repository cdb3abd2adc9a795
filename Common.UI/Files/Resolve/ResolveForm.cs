using System;
using System.Windows.Forms;
using Common.Files;

namespace Common.UI.Files.Resolve
{
    /// <summary>
    /// Форма для разрешения конфликта
    /// </summary>
    public partial class ResolveForm : Form
    {
        public ResolveForm()
        {
            InitializeComponent();
            // Subscribed after InitializeComponent so the designer's initial ResolveType
            // assignment does not close the form.
            resolveControl1.Resolved += new EventHandler(resolveControl1_Resolved);
        }

        private void resolveControl1_Resolved(object sender, EventArgs e)
        {
            // Closes the dialog as answered; only the window's own close button gives Cancel.
            DialogResult = DialogResult.OK;
        }
    }
}
