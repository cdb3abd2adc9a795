using System.Windows.Forms;

namespace FileListViewer
{
	/// <summary>
	/// The advanced search dialog; MainForm reaches its search and result list through
	/// advancedSearchControl1.
	/// </summary>
	public partial class AdvancedSearchForm : Form
	{
		public AdvancedSearchForm()
		{
			InitializeComponent();
		}
	}
}
