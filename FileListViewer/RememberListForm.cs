/*
 * A tool window that shows a FileSystem in a ListControl set to sort locally, without the
 * all-files button or the add-to-remember item. Assigning FileSystem clears the list first. When
 * the user closes the window, it is hidden instead of being closed.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Interfaces.Structure;

namespace FileListViewer
{
    public class RememberListForm : Form
    {
        public ListControl listControl1;
        private IContainer components = null;

        /// <summary>
        /// The designer code sets UseLocalSort to false, so these lines, which run after
        /// InitializeComponent, decide the final settings.
        /// </summary>
        public RememberListForm()
        {
            InitializeComponent();
            listControl1.UseLocalSort = true;
            listControl1.ShowButtonAllFiles = false;
            listControl1.AddToRememberListItemVisible = false;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public FileSystem FileSystem
        {
            get { return listControl1.FileSystem; }
            set
            {
                // Clearing comes first, so assigning null leaves an empty list rather than the
                // previous contents.
                listControl1.ClearControl(true);
                if (value == null)
                    return;
                listControl1.FileSystem = value;
            }
        }

        private void RememberListForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A user's close only hides the form, so its contents and instance survive for reuse;
            // the owner's close, application exit and shutdown close it.
            if (e.CloseReason != CloseReason.UserClosing) return;
            e.Cancel = true;
            Hide();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.listControl1 = new FileListViewer.ListControl();
            this.SuspendLayout();
            // 
            // listControl1
            // 
            this.listControl1.AddToRememberListItemVisible = false;
            this.listControl1.Application = null;
            this.listControl1.CanDeleteItems = true;
            this.listControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listControl1.Location = new System.Drawing.Point(0, 0);
            this.listControl1.Name = "listControl1";
            this.listControl1.Size = new System.Drawing.Size(548, 235);
            this.listControl1.TabIndex = 0;
            this.listControl1.UseLocalSort = false;
            // 
            // RememberListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(548, 235);
            this.Controls.Add(this.listControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "RememberListForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Memorize List";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RememberListForm_FormClosing);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
