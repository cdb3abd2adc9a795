/*
 * Lets the user choose how to settle a clash between a source file and an existing destination
 * file. Two FileInfoControl panels show both files when FromFile and ToFile are set. The choice is
 * reported by setting ResolveType, which raises Resolved. The rename choices first rewrite one of
 * the stored paths, so a Resolved handler that reads FromFile or ToFile already sees the new path.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Common.Files;

namespace Common.UI.Files.Resolve
{
    /// <summary>
    /// Элемент управления для разрешения конфликтов
    /// </summary>
    public partial class ResolveControl : UserControl
    {
        #region Поля

        /// <summary>
        /// The rename handlers change these fields directly, not through the property setters, so
        /// the panels go on showing the files they were given.
        /// </summary>
        private string m_FromFile;
        private string m_ToFile;
        /// <summary>
        /// Stored before Resolved fires, so handlers can read the choice through ResolveType.
        /// </summary>
        private ResolveType m_ResolveType;

        #endregion

        /// <summary>
        /// Событие завершения выбора
        /// </summary>
        public event EventHandler Resolved;

        /// <summary>
        /// Создание элемента управления
        /// </summary>
        public ResolveControl()
        {
            InitializeComponent();
        }

        #region Свойства

        /// <summary>
        /// Файл источник
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public string FromFile
        {
            get
            {
                return m_FromFile;
            }
            set
            {
                m_FromFile = value;
                // Giving the panel the path refreshes it; it shows name, size and write time only
                // when the file exists, and otherwise shows blank labels.
                fileInfoFrom.FilePath = m_FromFile;
            }
        }

        /// <summary>
        /// Файл, который будет заменен
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public string ToFile
        {
            get
            {
                return m_ToFile;
            }
            set
            {
                m_ToFile = value;
                fileInfoTo.FilePath = m_ToFile;
            }
        }

        /// <summary>
        /// Выбранная операция
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public ResolveType ResolveType
        {
            get
            {
                return m_ResolveType;
            }
            set
            {
                // The value is stored before the event, and every assignment raises Resolved, even
                // one that repeats the current value.
                m_ResolveType = value;
                if (Resolved != null)
                    Resolved(this, EventArgs.Empty);
            }
        }
        #endregion

        #region Методы

        private void btnRename_Click(object sender, EventArgs e)
        {
            NewNameForm newNameForm = new NewNameForm();
            // The dialog starts filled with the source file's name.
            newNameForm.FileName = Path.GetFileName(m_FromFile);
            DialogResult result;
            // The dialog opens again each time the user confirms a name that is already taken in
            // the destination folder. Any answer other than OK ends the loop.
            do
            {
                result = newNameForm.ShowDialog(this);
            }
            while (File.Exists(Path.Combine(Path.GetDirectoryName(m_ToFile), newNameForm.FileName)) && result == DialogResult.OK);

            if (result != DialogResult.OK)
                return;

            // The copy keeps the destination folder and takes the chosen name; for example, ToFile
            // C:\out\a.txt with the name b.txt becomes C:\out\b.txt.
            m_ToFile = Path.Combine(Path.GetDirectoryName(m_ToFile), newNameForm.FileName);

            ResolveType = ResolveType.RenameFromFile;
        }

        private void btnRewrite_Click(object sender, EventArgs e)
        {
            ResolveType = ResolveType.Rewrite;
        }

        private void btnRewriteAll_Click(object sender, EventArgs e)
        {
            ResolveType = ResolveType.RewriteAll;
        }
        
        private void btnSkip_Click(object sender, EventArgs e)
        {
            ResolveType = ResolveType.Skip;
        }

        private void btnSkipAll_Click(object sender, EventArgs e)
        {
            ResolveType = ResolveType.SkipAll;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Only a Yes answer sets Cancel. No leaves the control waiting for another choice, and
            // Resolved is not raised.
            if (MessageBox.Show(this, "Вы действительно хотите отменить операцию?", "Отмена", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                ResolveType = ResolveType.Cancel;
            }
        }

        private void btnOptions_Click(object sender, EventArgs e)
        {
            // Opens the menu just below the button's lower-left corner.
            contextMenuStrip1.Show(btnOptions, 0, btnOptions.Height);
        }

        private void переименоватьИмеющийсяФайлToolStripMenuItem_Click(object sender, EventArgs e)
        {
            NewNameForm newNameForm = new NewNameForm();
            newNameForm.FileName = Path.GetFileName(m_FromFile);
            DialogResult result;
            do
            {
                result = newNameForm.ShowDialog(this);
            }
            while (File.Exists(Path.Combine(Path.GetDirectoryName(m_ToFile), newNameForm.FileName)) && result == DialogResult.OK);

            if (result != DialogResult.OK)
                return;

            // Here the chosen name goes into FromFile, not ToFile. It is the path inside the
            // destination folder where the existing file is to be moved, and ToFile keeps pointing
            // at the slot the copy will take.
            m_FromFile = Path.Combine(Path.GetDirectoryName(m_ToFile), newNameForm.FileName);

            ResolveType = ResolveType.RenameExistingFile;
        }

        private void автоматическиПереименовыватьКопируемыеФайлыToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Asks for every later conflict to write the copy under a generated name.
            ResolveType = ResolveType.GenerateUniqueNames;
        }

        private void автоматическиПереименовыватьИмеющиесяФайлыToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Asks for every later conflict to move the existing file aside to a generated name.
            ResolveType = ResolveType.RenameExistingFiles;
        }
        #endregion
    }
}
