namespace FileListViewer
{
	partial class AdvancedFastSearchControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip( this.components );
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlInSearch = new System.Windows.Forms.Panel();
            this.btnStopSearch = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.btnStartSearch = new System.Windows.Forms.Button();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.lblFastSearch = new System.Windows.Forms.Label();
            this.pnlSettings = new System.Windows.Forms.Panel();
            this.grpbxSettings = new System.Windows.Forms.GroupBox();
            this.chkWholeWordsOnly = new System.Windows.Forms.CheckBox();
            this.chkFindAnyWords = new System.Windows.Forms.CheckBox();
            this.chUseWildCards = new System.Windows.Forms.CheckBox();
            this.chkUseRegexp = new System.Windows.Forms.CheckBox();
            this.chkFindAllWords = new System.Windows.Forms.CheckBox();
            this.chkIgnoreCase = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkAttributes = new System.Windows.Forms.CheckBox();
            this.chkFileNames = new System.Windows.Forms.CheckBox();
            this.chkFolderNames = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.pnlInSearch.SuspendLayout();
            this.pnlSettings.SuspendLayout();
            this.grpbxSettings.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 5000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 100;
            // 
            // panel1
            // 
            this.panel1.Controls.Add( this.pnlInSearch );
            this.panel1.Controls.Add( this.btnStartSearch );
            this.panel1.Controls.Add( this.txtSearch );
            this.panel1.Controls.Add( this.lblFastSearch );
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point( 0, 0 );
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size( 700, 29 );
            this.panel1.TabIndex = 8;
            // 
            // pnlInSearch
            // 
            this.pnlInSearch.Controls.Add( this.btnStopSearch );
            this.pnlInSearch.Controls.Add( this.label1 );
            this.pnlInSearch.Controls.Add( this.progressBar1 );
            this.pnlInSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlInSearch.Location = new System.Drawing.Point( 0, 0 );
            this.pnlInSearch.Name = "pnlInSearch";
            this.pnlInSearch.Size = new System.Drawing.Size( 700, 29 );
            this.pnlInSearch.TabIndex = 11;
            this.pnlInSearch.Visible = false;
            // 
            // btnStopSearch
            // 
            this.btnStopSearch.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
            | System.Windows.Forms.AnchorStyles.Right ) );
            this.btnStopSearch.Location = new System.Drawing.Point( 648, 3 );
            this.btnStopSearch.Name = "btnStopSearch";
            this.btnStopSearch.Size = new System.Drawing.Size( 49, 20 );
            this.btnStopSearch.TabIndex = 5;
            this.btnStopSearch.Text = "Stop";
            this.btnStopSearch.UseVisualStyleBackColor = true;
            this.btnStopSearch.Click += new System.EventHandler( this.btnStopSearch_Click );
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point( 3, 6 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 84, 13 );
            this.label1.TabIndex = 4;
            this.label1.Text = "Search progress";
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
            | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) );
            this.progressBar1.Location = new System.Drawing.Point( 93, 3 );
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size( 549, 20 );
            this.progressBar1.Step = 1;
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar1.TabIndex = 3;
            this.progressBar1.Value = 50;
            // 
            // btnStartSearch
            // 
            this.btnStartSearch.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.btnStartSearch.Enabled = false;
            this.btnStartSearch.Location = new System.Drawing.Point( 649, 3 );
            this.btnStartSearch.Name = "btnStartSearch";
            this.btnStartSearch.Size = new System.Drawing.Size( 51, 21 );
            this.btnStartSearch.TabIndex = 10;
            this.btnStartSearch.Text = "Search";
            this.btnStartSearch.UseVisualStyleBackColor = true;
            this.btnStartSearch.Click += new System.EventHandler( this.btnStartSearch_Click );
            // 
            // txtSearch
            // 
            this.txtSearch.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.txtSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSearch.Location = new System.Drawing.Point( 70, 3 );
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size( 573, 20 );
            this.txtSearch.TabIndex = 9;
            this.txtSearch.TextChanged += new System.EventHandler( this.txtSearch_TextChanged );
            this.txtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler( this.txtSearch_KeyDown );
            // 
            // lblFastSearch
            // 
            this.lblFastSearch.AutoSize = true;
            this.lblFastSearch.Location = new System.Drawing.Point( 3, 6 );
            this.lblFastSearch.Name = "lblFastSearch";
            this.lblFastSearch.Size = new System.Drawing.Size( 61, 13 );
            this.lblFastSearch.TabIndex = 8;
            this.lblFastSearch.Text = "Search text";
            // 
            // pnlSettings
            // 
            this.pnlSettings.Controls.Add( this.grpbxSettings );
            this.pnlSettings.Controls.Add( this.groupBox1 );
            this.pnlSettings.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlSettings.Location = new System.Drawing.Point( 0, 29 );
            this.pnlSettings.Name = "pnlSettings";
            this.pnlSettings.Size = new System.Drawing.Size( 700, 96 );
            this.pnlSettings.TabIndex = 9;
            // 
            // grpbxSettings
            // 
            this.grpbxSettings.Controls.Add( this.chkWholeWordsOnly );
            this.grpbxSettings.Controls.Add( this.chkFindAnyWords );
            this.grpbxSettings.Controls.Add( this.chUseWildCards );
            this.grpbxSettings.Controls.Add( this.chkUseRegexp );
            this.grpbxSettings.Controls.Add( this.chkFindAllWords );
            this.grpbxSettings.Controls.Add( this.chkIgnoreCase );
            this.grpbxSettings.Location = new System.Drawing.Point( 135, 6 );
            this.grpbxSettings.Name = "grpbxSettings";
            this.grpbxSettings.Size = new System.Drawing.Size( 239, 84 );
            this.grpbxSettings.TabIndex = 7;
            this.grpbxSettings.TabStop = false;
            this.grpbxSettings.Text = "Settings";
            // 
            // chkWholeWordsOnly
            // 
            this.chkWholeWordsOnly.AutoSize = true;
            this.chkWholeWordsOnly.Location = new System.Drawing.Point( 120, 61 );
            this.chkWholeWordsOnly.Name = "chkWholeWordsOnly";
            this.chkWholeWordsOnly.Size = new System.Drawing.Size( 110, 17 );
            this.chkWholeWordsOnly.TabIndex = 5;
            this.chkWholeWordsOnly.Text = "Whole words only";
            this.chkWholeWordsOnly.UseVisualStyleBackColor = true;
            this.chkWholeWordsOnly.CheckedChanged += new System.EventHandler( this.chkWholeWordsOnly_CheckedChanged );
            // 
            // chkFindAnyWords
            // 
            this.chkFindAnyWords.AutoSize = true;
            this.chkFindAnyWords.Location = new System.Drawing.Point( 120, 38 );
            this.chkFindAnyWords.Name = "chkFindAnyWords";
            this.chkFindAnyWords.Size = new System.Drawing.Size( 97, 17 );
            this.chkFindAnyWords.TabIndex = 4;
            this.chkFindAnyWords.Text = "Find any words";
            this.chkFindAnyWords.UseVisualStyleBackColor = true;
            this.chkFindAnyWords.CheckedChanged += new System.EventHandler( this.chkFindAnyWords_CheckedChanged );
            // 
            // chUseWildCards
            // 
            this.chUseWildCards.AutoSize = true;
            this.chUseWildCards.Location = new System.Drawing.Point( 6, 38 );
            this.chUseWildCards.Name = "chUseWildCards";
            this.chUseWildCards.Size = new System.Drawing.Size( 95, 17 );
            this.chUseWildCards.TabIndex = 3;
            this.chUseWildCards.Text = "Use wild cards";
            this.chUseWildCards.UseVisualStyleBackColor = true;
            this.chUseWildCards.CheckedChanged += new System.EventHandler( this.chUseWildCards_CheckedChanged );
            // 
            // chkUseRegexp
            // 
            this.chkUseRegexp.AutoSize = true;
            this.chkUseRegexp.Location = new System.Drawing.Point( 6, 15 );
            this.chkUseRegexp.Name = "chkUseRegexp";
            this.chkUseRegexp.Size = new System.Drawing.Size( 80, 17 );
            this.chkUseRegexp.TabIndex = 2;
            this.chkUseRegexp.Text = "Use regexp";
            this.chkUseRegexp.UseVisualStyleBackColor = true;
            this.chkUseRegexp.CheckedChanged += new System.EventHandler( this.chkUseRegexp_CheckedChanged );
            // 
            // chkFindAllWords
            // 
            this.chkFindAllWords.AutoSize = true;
            this.chkFindAllWords.Location = new System.Drawing.Point( 6, 61 );
            this.chkFindAllWords.Name = "chkFindAllWords";
            this.chkFindAllWords.Size = new System.Drawing.Size( 90, 17 );
            this.chkFindAllWords.TabIndex = 1;
            this.chkFindAllWords.Text = "Find all words";
            this.chkFindAllWords.UseVisualStyleBackColor = true;
            this.chkFindAllWords.CheckedChanged += new System.EventHandler( this.chkFindAllWords_CheckedChanged );
            // 
            // chkIgnoreCase
            // 
            this.chkIgnoreCase.AutoSize = true;
            this.chkIgnoreCase.Location = new System.Drawing.Point( 120, 15 );
            this.chkIgnoreCase.Name = "chkIgnoreCase";
            this.chkIgnoreCase.Size = new System.Drawing.Size( 82, 17 );
            this.chkIgnoreCase.TabIndex = 0;
            this.chkIgnoreCase.Text = "Ignore case";
            this.chkIgnoreCase.UseVisualStyleBackColor = true;
            this.chkIgnoreCase.CheckedChanged += new System.EventHandler( this.chkIgnoreCase_CheckedChanged );
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add( this.chkAttributes );
            this.groupBox1.Controls.Add( this.chkFileNames );
            this.groupBox1.Controls.Add( this.chkFolderNames );
            this.groupBox1.Location = new System.Drawing.Point( 6, 6 );
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size( 123, 84 );
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Search in";
            // 
            // chkAttributes
            // 
            this.chkAttributes.AutoSize = true;
            this.chkAttributes.Location = new System.Drawing.Point( 6, 61 );
            this.chkAttributes.Name = "chkAttributes";
            this.chkAttributes.Size = new System.Drawing.Size( 70, 17 );
            this.chkAttributes.TabIndex = 5;
            this.chkAttributes.Text = "Attributes";
            this.chkAttributes.UseVisualStyleBackColor = true;
            this.chkAttributes.CheckedChanged += new System.EventHandler( this.chkAttributes_CheckedChanged );
            // 
            // chkFileNames
            // 
            this.chkFileNames.AutoSize = true;
            this.chkFileNames.Location = new System.Drawing.Point( 6, 38 );
            this.chkFileNames.Name = "chkFileNames";
            this.chkFileNames.Size = new System.Drawing.Size( 76, 17 );
            this.chkFileNames.TabIndex = 4;
            this.chkFileNames.Text = "File names";
            this.chkFileNames.UseVisualStyleBackColor = true;
            this.chkFileNames.CheckedChanged += new System.EventHandler( this.chkFileNames_CheckedChanged );
            // 
            // chkFolderNames
            // 
            this.chkFolderNames.AutoSize = true;
            this.chkFolderNames.Location = new System.Drawing.Point( 6, 15 );
            this.chkFolderNames.Name = "chkFolderNames";
            this.chkFolderNames.Size = new System.Drawing.Size( 89, 17 );
            this.chkFolderNames.TabIndex = 3;
            this.chkFolderNames.Text = "Folder names";
            this.chkFolderNames.UseVisualStyleBackColor = true;
            this.chkFolderNames.CheckedChanged += new System.EventHandler( this.chkFolderNames_CheckedChanged );
            // 
            // AdvancedFastSearchControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.panel1 );
            this.Controls.Add( this.pnlSettings );
            this.Name = "AdvancedFastSearchControl";
            this.Size = new System.Drawing.Size( 700, 125 );
            this.panel1.ResumeLayout( false );
            this.panel1.PerformLayout();
            this.pnlInSearch.ResumeLayout( false );
            this.pnlInSearch.PerformLayout();
            this.pnlSettings.ResumeLayout( false );
            this.grpbxSettings.ResumeLayout( false );
            this.grpbxSettings.PerformLayout();
            this.groupBox1.ResumeLayout( false );
            this.groupBox1.PerformLayout();
            this.ResumeLayout( false );

		}

		#endregion

	    private System.Windows.Forms.ToolTip toolTip1;
	    private System.Windows.Forms.Panel panel1;
	    private System.Windows.Forms.Button btnStartSearch;
	    private System.Windows.Forms.TextBox txtSearch;
	    private System.Windows.Forms.Label lblFastSearch;
	    private System.Windows.Forms.Panel pnlSettings;
	    private System.Windows.Forms.GroupBox grpbxSettings;
	    private System.Windows.Forms.CheckBox chUseWildCards;
	    private System.Windows.Forms.CheckBox chkUseRegexp;
	    private System.Windows.Forms.CheckBox chkFindAllWords;
	    private System.Windows.Forms.CheckBox chkIgnoreCase;
	    private System.Windows.Forms.GroupBox groupBox1;
	    private System.Windows.Forms.CheckBox chkAttributes;
	    private System.Windows.Forms.CheckBox chkFileNames;
	    private System.Windows.Forms.CheckBox chkFolderNames;
	    private System.Windows.Forms.CheckBox chkFindAnyWords;
	    private System.Windows.Forms.CheckBox chkWholeWordsOnly;
		private System.Windows.Forms.Panel pnlInSearch;
		private System.Windows.Forms.Button btnStopSearch;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ProgressBar progressBar1;

	}
}
