/*
 * Dialog for the CSV parser's column and splitter settings: the caller assigns CsvParserSettings
 * to fill the controls, shows the form, and on OK reads the property back as a new object built
 * from the controls.
 */
using System.ComponentModel;
using System.Windows.Forms;

using FileListViewer.Parsers.Csv;

namespace FileListViewer
{
	/// <summary>
	/// Edits a copy of the CSV settings, so that Cancel leaves the settings it was given as they
	/// were.
	/// </summary>
	public class CsvParserSettingsForm : Form
	{
		private Label lblPathColumn;
		private NumericUpDown numPathColumn;
		private Label lblFileColumn;
		private NumericUpDown numFileColumn;
		private Label lblSplitter;
		private TextBox txtSplitter;
		private CheckBox chkFirstIsHeader;
		private Button btnOK;
		private Button btnCancel;

		public CsvParserSettingsForm()
		{
			InitializeComponent();
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public CsvParserSettings CsvParserSettings
		{
			get
			{
				return new CsvParserSettings
					{
						PathColumn = (int)numPathColumn.Value,
						FileColumn = (int)numFileColumn.Value,
						Splitter = txtSplitter.Text,
						FirstIsHeader = chkFirstIsHeader.Checked
					};
			}
			set
			{
				// NumericUpDown throws ArgumentOutOfRangeException for a column below -1 or above
				// its default Maximum of 100.
				numPathColumn.Value = value.PathColumn;
				numFileColumn.Value = value.FileColumn;
				txtSplitter.Text = value.Splitter;
				chkFirstIsHeader.Checked = value.FirstIsHeader;
			}
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.lblPathColumn = new System.Windows.Forms.Label();
			this.numPathColumn = new System.Windows.Forms.NumericUpDown();
			this.lblFileColumn = new System.Windows.Forms.Label();
			this.numFileColumn = new System.Windows.Forms.NumericUpDown();
			this.lblSplitter = new System.Windows.Forms.Label();
			this.txtSplitter = new System.Windows.Forms.TextBox();
			this.chkFirstIsHeader = new System.Windows.Forms.CheckBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblPathColumn
			// 
			this.lblPathColumn.Location = new System.Drawing.Point(12, 14);
			this.lblPathColumn.Name = "lblPathColumn";
			this.lblPathColumn.Size = new System.Drawing.Size(128, 20);
			this.lblPathColumn.Text = "Path column (-1 none):";
			// 
			// numPathColumn
			// 
			this.numPathColumn.Location = new System.Drawing.Point(140, 12);
			this.numPathColumn.Minimum = -1;
			this.numPathColumn.Name = "numPathColumn";
			this.numPathColumn.Size = new System.Drawing.Size(60, 20);
			// 
			// lblFileColumn
			// 
			this.lblFileColumn.Location = new System.Drawing.Point(12, 40);
			this.lblFileColumn.Name = "lblFileColumn";
			this.lblFileColumn.Size = new System.Drawing.Size(128, 20);
			this.lblFileColumn.Text = "File column (-1 none):";
			// 
			// numFileColumn
			// 
			this.numFileColumn.Location = new System.Drawing.Point(140, 38);
			this.numFileColumn.Minimum = -1;
			this.numFileColumn.Name = "numFileColumn";
			this.numFileColumn.Size = new System.Drawing.Size(60, 20);
			// 
			// lblSplitter
			// 
			this.lblSplitter.Location = new System.Drawing.Point(12, 66);
			this.lblSplitter.Name = "lblSplitter";
			this.lblSplitter.Size = new System.Drawing.Size(128, 20);
			this.lblSplitter.Text = "Splitter:";
			// 
			// txtSplitter
			// 
			this.txtSplitter.Location = new System.Drawing.Point(140, 64);
			this.txtSplitter.Name = "txtSplitter";
			this.txtSplitter.Size = new System.Drawing.Size(60, 20);
			// 
			// chkFirstIsHeader
			// 
			this.chkFirstIsHeader.Location = new System.Drawing.Point(12, 90);
			this.chkFirstIsHeader.Name = "chkFirstIsHeader";
			this.chkFirstIsHeader.Size = new System.Drawing.Size(200, 20);
			this.chkFirstIsHeader.Text = "First line holds the column titles";
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(56, 120);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(137, 120);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.Text = "Cancel";
			// 
			// CsvParserSettingsForm
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(224, 155);
			this.Controls.Add(this.lblPathColumn);
			this.Controls.Add(this.numPathColumn);
			this.Controls.Add(this.lblFileColumn);
			this.Controls.Add(this.numFileColumn);
			this.Controls.Add(this.lblSplitter);
			this.Controls.Add(this.txtSplitter);
			this.Controls.Add(this.chkFirstIsHeader);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CsvParserSettingsForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Csv file";
			this.ResumeLayout(false);
		}

		#endregion
	}
}
