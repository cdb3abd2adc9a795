/*
 * Sets the caption label to the localized checking text plus an ellipsis.
 */
using System.Windows.Forms;
namespace Common.UI.version.elmetia
{
    public partial class VersionCheckingForm : Form
    {
        private void SetLanguage()
        {
            lnlCaption.Text = Lng.CheckingNewVersion + "...";
        }
    }
}
