/*
 * A WinForms user control that pairs a path text box with a browse button, an optional history
 * drop-down and an optional drop-down listing the contents of the typed folder. The browse button
 * opens an open, save or folder dialog according to Type and DialogType. A path accepted from a
 * dialog, the Enter key or a history item goes through DoAcceptedFilePath, which raises
 * AcceptedFilePath and then records the path in a history file beside the executable.
 * FillHistoryPaths reads that file into cntxmHistory with the newest path first, and
 * AddPathToHistory rewrites it. Each text change raises FilePathChanged, except while a dialog
 * result is being written.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using Common.Files;
using System.Text;

namespace Common.UI.Files
{
	public class FileBrowserTextBoxControl : UserControl
    {
        private bool m_UseHistory;
        private string m_PathsHistoryFileName;
        private TextBox textBox1;
        private Button button1;
        private OpenFileDialog openFileDialog1;
        private FolderBrowserDialog folderBrowserDialog1;
        private System.ComponentModel.IContainer components = null;
        private Button btnHistory;
        /// <summary>
        /// Starts as Open, so File mode shows the open dialog unless DialogType is set.
        /// </summary>
        private DialogType m_DialogType = DialogType.Open;
        private ContextMenuStrip cntxmHistory;
        private Button btnInner;
        private ContextMenuStrip cntxInner;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        private BrowseType m_Type;
        private SaveFileDialog saveFileDialog1;
        /// <summary>
        /// Only gates the backslash-key drop-down in textBox1_KeyDown; btnInner, shown through
        /// ShowInnerButton, opens the same list regardless of this flag.
        /// </summary>
        private bool m_UseExistsList;

        [Category("FileBrowser")]
        public event EventHandler FilePathChanged;

        [Category("FileBrowser")]
        public event EventHandler AcceptedFilePath;

        public FileBrowserTextBoxControl()
        {
            InitializeComponent();
        }

        [Category("FileBrowser")]
        public BrowseType Type
        {
            get
            {
                return m_Type;
            }
            set
            {
                m_Type = value;
            }
        }

        [Category("FileBrowser")]
        [Description("Использовать историю открытых ранее файлов (необходимо задать PathsHistoryFileName)")]
        public bool UseHistory
        {
            get
            {
                return m_UseHistory;
            }
            set
            {
                m_UseHistory = value;
                // Only shows or hides btnHistory; paths are still written to the history file
                // whenever PathsHistoryFileName is set.
                btnHistory.Visible = m_UseHistory;
            }
        }

        [Description("Тип диалога")]
        [Category("FileBrowser")]
        public DialogType DialogType
        {
            get
            {
                return m_DialogType;
            }
            set
            {
                m_DialogType = value;
            }
        }

        [Category("FileBrowser")]
        public string PathsHistoryFileName
        {
            get
            {
                return m_PathsHistoryFileName;
            }
            set
            {
                m_PathsHistoryFileName = value;
                // Setting the name reloads the menu from that file at once.
                FillHistoryPaths();
            }
        }

        [Category("FileBrowser")]
        public bool ShowInnerButton
        {
            get
            {
                return btnInner.Visible;
            }
            set
            {
                btnInner.Visible = value;
            }
        }

        [Description("Показывать выпадающий список существующих файлов и папок")]
        [Category("FileBrowser")]
        public bool UseExistsList
        {
            get
            {
                return m_UseExistsList;
            }
            set
            {
                m_UseExistsList = value;
            }
        }

        private void FillHistoryPaths()
        {
            // Clearing first keeps repeated reloads from duplicating items; with no name or no
            // file on disk the menu stays empty.
            cntxmHistory.Items.Clear();

            if (string.IsNullOrEmpty(PathsHistoryFileName)) return;

            // A relative name resolves against the executable's folder; Path.Combine returns an
            // absolute name unchanged.
            string fileName = Path.Combine(Application.StartupPath, PathsHistoryFileName);
            if (!File.Exists(fileName)) return;

            string[] lines = File.ReadAllLines(fileName);
            foreach (string s in lines)
            {
                var item = cntxmHistory.Items.Add(s);
                item.Click += ItemClick;
            }
        }

        private void ItemClick(object sender, EventArgs e)
        {
            // ToolStripItem.ToString returns its Text, so the chosen line becomes the path and is
            // accepted at once, which also moves it to the top of the history.
            textBox1.Text = sender.ToString();
            DoAcceptedFilePath();
        }

        /// <summary>
        /// Rewrites the history with path first, followed by every other entry in its old order,
        /// compared case-insensitively; for example, history a, b, c and path b gives b, a, c.
        /// </summary>
        private void AddPathToHistory(string path)
        {
            if (string.IsNullOrEmpty(path)) return;
            if (string.IsNullOrEmpty(PathsHistoryFileName)) return;
            // File.Exists is false for directories and for files not yet created, so folder picks
            // and new save targets are not recorded.
            if (!File.Exists(path)) return;

            StringBuilder sb = new StringBuilder();
            sb.AppendLine(path);
            int n = 0;
            foreach (ToolStripItem item in cntxmHistory.Items)
            {
                if (string.Compare(item.Text, path, true) == 0)
                {
                    // n counts entries kept so far, so a match while it is zero means the path is
                    // already on top and nothing needs writing.
                    if (n == 0) return;
                    continue;
                }
                n++;
                sb.AppendLine(item.Text);
            }
            File.WriteAllText(Path.Combine(Application.StartupPath, PathsHistoryFileName), sb.ToString());
            FillHistoryPaths();
        }

        private void DoFilePathChanged()
        {
            if (FilePathChanged != null)
                FilePathChanged(this, EventArgs.Empty);
        }

        private void DoAcceptedFilePath()
        {
            // Handlers run before the history update, so a handler that rewrites textBox1.Text
            // changes which path is recorded.
            if (AcceptedFilePath != null)
                AcceptedFilePath(this, EventArgs.Empty);
            AddPathToHistory(textBox1.Text);
        }

        [Category("FileBrowser")]
        public string FilePath
        {
            get
            {
                return textBox1.Text;
            }

            set
            {
                textBox1.Text = value;
                // A path assigned from code is recorded in history and raises FilePathChanged
                // through TextChanged, but AcceptedFilePath is not raised.
                AddPathToHistory(value);
            }
        }

        [Category("FileBrowser")]
        public string Filter
        {
            get
            {
                return openFileDialog1.Filter;
            }

            set
            {
                // FillInner lists the files of its first pattern part. The save dialog does not
                // use it.
                openFileDialog1.Filter = value;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            ShowBrowseDialog();
        }

        private void textBox1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // KeyData equals Keys.Return only with no modifier held, so Shift+Enter or Ctrl+Enter
            // does not accept.
            if (e.KeyData == Keys.Return)
                DoAcceptedFilePath();
            else if (UseExistsList && e.KeyCode == Keys.OemPipe && textBox1.Text.Length == textBox1.SelectionStart)
            {
                // The backslash is appended by code, so the folder list can be built from the new
                // text right away; this also raises FilePathChanged.
                textBox1.Text = textBox1.Text + "\\";
                e.Handled = true;
                // The rendered width of the text places the menu under its end; for example, text
                // 120 pixels wide opens the menu at x = 120, just below the box.
                float width;
                using (var graphics = textBox1.CreateGraphics())
                    width = graphics.MeasureString(textBox1.Text, textBox1.Font).Width;

                FillInner();
                // Unlike btnInner_Click, this path shows the menu only when the folder has
                // entries.
                if (cntxInner.Items.Count > 0)
                    cntxInner.Show(textBox1, (int)width, textBox1.Height);
            }
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            DoFilePathChanged();
        }


        private void SetCustomText()
        {
        }

        private void CustomDraw()
        {
        }

        private bool IsCustomDraw
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Opens the dialog that Type and DialogType select, starting near the current text, and on
        /// OK writes the result and accepts it; on cancel the text is left unchanged.
        /// </summary>
        public void ShowBrowseDialog()
        {
            textBox1.Focus();

            // While unhooked, writing the dialog's result raises no FilePathChanged; the finally
            // block rehooks the handler on every exit, including cancel.
            textBox1.TextChanged -= textBox1_TextChanged;

            try
            {
                if (Type == BrowseType.File)
                {
                    if (m_DialogType == DialogType.Open)
                    {
                        try
                        {
                            // Any exception from building the starting folder is ignored, which
                            // leaves the dialog's previous or default folder.
                            openFileDialog1.InitialDirectory = Path.GetDirectoryName(FileUtils.ReplaceSpecialFolders(textBox1.Text));
                        }
                        catch { }
                        if (openFileDialog1.ShowDialog() != DialogResult.OK)
                            return;

                        textBox1.Text = openFileDialog1.FileName;
                    }
                    else if (m_DialogType == DialogType.Save)
                    {

                        try
                        {
                            saveFileDialog1.InitialDirectory = Path.GetDirectoryName(FileUtils.ReplaceSpecialFolders(textBox1.Text));
                        }
                        catch { }
                        if (saveFileDialog1.ShowDialog() != DialogResult.OK)
                            return;

                        textBox1.Text = saveFileDialog1.FileName;
                    }
                    DoAcceptedFilePath();
                }
                else
                {
                    try
                    {
                        // The dialog preselects the parent of the current text; for example,
                        // "C:\Data\Reports" preselects "C:\Data".
                        folderBrowserDialog1.SelectedPath = Path.GetDirectoryName(FileUtils.ReplaceSpecialFolders(textBox1.Text));
                    }
                    catch { }
                    if (folderBrowserDialog1.ShowDialog() != DialogResult.OK)
                        return;

                    textBox1.Text = folderBrowserDialog1.SelectedPath;
                    DoAcceptedFilePath();
                }
            }
            finally
            {
                textBox1.TextChanged += textBox1_TextChanged;
            }
        }

        /// <summary>
        /// Lists the subfolders and matching files of the folder being typed into cntxInner, and
        /// gives each item the item_Click handler.
        /// </summary>
        private void FillInner()
        {
            cntxInner.Items.Clear();
            if (string.IsNullOrEmpty(textBox1.Text))
                return;
            // Any exception, such as a missing folder or a Filter without a '|', stops filling and
            // leaves the items added so far.
            try
            {
                // "C:\Data\" lists C:\Data itself, while "C:\Data\rep" lists C:\Data, the parent
                // of the partly typed name.
                string pt = FileUtils.ReplaceSpecialFolders(textBox1.Text.EndsWith("\\") ? textBox1.Text : Path.GetDirectoryName(textBox1.Text));
                // A dialog filter is "label|patterns|..."; the first patterns, split on ';', are listed.
                string filter = string.IsNullOrEmpty(Filter) ? "*.*" : Filter.Split('|')[1];
                string[] directories = System.IO.Directory.GetDirectories(pt);
                foreach (string s in directories)
                {
                    // Folders come first and carry a trailing backslash, which item_Click strips
                    // again.
                    var item = cntxInner.Items.Add(Path.GetFileName(s) + "\\");
                    item.Click += item_Click;
                }
                // Files follow pattern by pattern; for example, "*.txt;*.log" gives the .txt
                // files, then the .log files.
                string[] files = filter.Split(';').SelectMany(pattern => System.IO.Directory.GetFiles(pt, pattern)).ToArray();
                foreach (string s in files)
                {
                    var item = cntxInner.Items.Add(Path.GetFileName(s));
                    item.Click += item_Click;
                }

            }
            catch { }
        }

        private void item_Click(object sender, EventArgs e)
        {
            // Replaces the partly typed last segment with the chosen name. For example, "C:\Data\"
            // with "Sub\" gives "C:\Data\Sub", and "C:\Data\rep" with "report.txt" gives
            // "C:\Data\report.txt".
            textBox1.Text = Path.Combine(textBox1.Text.EndsWith("\\") ? textBox1.Text : Path.GetDirectoryName(textBox1.Text), sender.ToString().TrimEnd(new char[] { '\\' }));
            // Keeping the caret at the end keeps the KeyDown condition true, so typing a backslash
            // next lists one level down.
            textBox1.SelectionStart = textBox1.Text.Length;
        }

        private void textBox1_Enter(object sender, EventArgs e)
        {

        }

        private void textBox1_Leave(object sender, EventArgs e)
        {

        }

        private void btnHistory_Paint(object sender, PaintEventArgs e)
        {
        }

        private void btnHistory_Click(object sender, EventArgs e)
        {
            // Opens the history menu just below the button's left edge.
            cntxmHistory.Show(btnHistory, 0, btnHistory.Height);
        }

        private void btnInner_Click(object sender, EventArgs e)
        {
            FillInner();
            // The menu is shown even when FillInner added nothing.
            cntxInner.Show(btnInner, 0, btnInner.Height);
        }

        private void cntxInner_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        private void cntxInner_Opened(object sender, EventArgs e)
        {

        }

        private void btnInner_MouseDown(object sender, MouseEventArgs e)
        {

        }

        private void btnInner_MouseUp(object sender, MouseEventArgs e)
        {

        }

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
        /// Controls dock starting from the last one added: button1 takes the far right, then
        /// btnInner and btnHistory, and textBox1 fills the rest, which matches their locations of
        /// 493, 481 and 457. FillInner clears the two design-time cntxInner items before filling
        /// the menu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileBrowserTextBoxControl));
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.btnHistory = new System.Windows.Forms.Button();
            this.cntxmHistory = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnInner = new System.Windows.Forms.Button();
            this.cntxInner = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.cntxInner.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox1.Location = new System.Drawing.Point(0, 0);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(457, 20);
            this.textBox1.TabIndex = 0;
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            this.textBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyDown);
            this.textBox1.Leave += new System.EventHandler(this.textBox1_Leave);
            this.textBox1.Enter += new System.EventHandler(this.textBox1_Enter);
            // 
            // button1
            // 
            this.button1.Dock = System.Windows.Forms.DockStyle.Right;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button1.Location = new System.Drawing.Point(493, 0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(24, 21);
            this.button1.TabIndex = 1;
            this.button1.Text = "...";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnHistory
            // 
            this.btnHistory.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnHistory.Image = ((System.Drawing.Image)(resources.GetObject("btnHistory.Image")));
            this.btnHistory.Location = new System.Drawing.Point(457, 0);
            this.btnHistory.Name = "btnHistory";
            this.btnHistory.Size = new System.Drawing.Size(24, 21);
            this.btnHistory.TabIndex = 2;
            this.btnHistory.UseVisualStyleBackColor = true;
            this.btnHistory.Visible = false;
            this.btnHistory.Paint += new System.Windows.Forms.PaintEventHandler(this.btnHistory_Paint);
            this.btnHistory.Click += new System.EventHandler(this.btnHistory_Click);
            // 
            // cntxmHistory
            // 
            this.cntxmHistory.Name = "cntxmHistory";
            this.cntxmHistory.Size = new System.Drawing.Size(61, 4);
            // 
            // btnInner
            // 
            this.btnInner.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnInner.Image = ((System.Drawing.Image)(resources.GetObject("btnInner.Image")));
            this.btnInner.Location = new System.Drawing.Point(481, 0);
            this.btnInner.Name = "btnInner";
            this.btnInner.Size = new System.Drawing.Size(12, 21);
            this.btnInner.TabIndex = 3;
            this.btnInner.UseVisualStyleBackColor = true;
            this.btnInner.Visible = false;
            this.btnInner.Click += new System.EventHandler(this.btnInner_Click);
            this.btnInner.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnInner_MouseDown);
            this.btnInner.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnInner_MouseUp);
            // 
            // cntxInner
            // 
            this.cntxInner.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2});
            this.cntxInner.Name = "cntxmHistory";
            this.cntxInner.Size = new System.Drawing.Size(181, 48);
            this.cntxInner.Opened += new System.EventHandler(this.cntxInner_Opened);
            this.cntxInner.Opening += new System.ComponentModel.CancelEventHandler(this.cntxInner_Opening);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem1.Text = "toolStripMenuItem1";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem2.Text = "toolStripMenuItem2";
            // 
            // FileBrowserTextBoxControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.btnHistory);
            this.Controls.Add(this.btnInner);
            this.Controls.Add(this.button1);
            this.Name = "FileBrowserTextBoxControl";
            this.Size = new System.Drawing.Size(517, 21);
            this.cntxInner.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
