using System;
using System.IO;
using System.Windows.Forms;
using Common.Files;

namespace Common.UI.Files.Resolve
{
    /// <summary>
    /// Элемент управления, который показывает инфо о файле
    /// </summary>
    public partial class FileInfoControl : UserControl
    {
        private delegate void InvokeSetFileInfo(FileInfo fileInfo);

        /// <summary>
        /// Создание элемента управления
        /// </summary>
        public FileInfoControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Полный путь к файлу
        /// </summary>
        public string FilePath
        {
            set
            {
                FileInfo fileInfo = new FileInfo(value);
                AsyncSetFileInfo(fileInfo);
            }
        }

        /// <summary>
        /// Вывести инфо о файле в соответсвующий поток
        /// </summary>
        /// <param name="fileInfo">Информация о файле</param>
        private void AsyncSetFileInfo(FileInfo fileInfo)
        {
            // Invoke needs a window handle, so without one the labels are set directly; otherwise
            // the call blocks until SetFileInfo has run on the control's thread.
            if (!IsHandleCreated)
            {
                SetFileInfo(fileInfo);
            }
            else
            {
                InvokeSetFileInfo invokeSetFileInfo = new InvokeSetFileInfo(SetFileInfo);
                Invoke(invokeSetFileInfo, fileInfo);
            }
        }

        /// <summary>
        /// Вывести инфо о файле
        /// </summary>
        /// <param name="fileInfo">Информация о файле</param>
        private void SetFileInfo(FileInfo fileInfo)
        {
            // Cleared first so a missing file leaves both labels blank instead of showing the
            // previous file.
            lblFileName.Text = string.Empty;
            lblFileInfo.Text = string.Empty;
            
            if (!fileInfo.Exists)
                return;

            lblFileName.Text = Path.GetFileName(fileInfo.FullName);
            // The date is shown in the current culture's default format.
            lblFileInfo.Text = string.Format("{0}, {1}", FileUtils.GetFileLengthText(fileInfo.Length), fileInfo.LastWriteTime);
        }
    }
}
