using System.ComponentModel;
using System.Windows.Forms;

namespace Common.UI.version.elmetia
{
    partial class VersionCheckingForm
    {
        private IContainer components = null;
        public VersionCheckingForm()
        {
            this.InitializeComponent();

            this.SetLanguage();
        }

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.lnlCaption = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressBar1.Location = new System.Drawing.Point(0, 30);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(426, 23);
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar1.TabIndex = 0;
            // 
            // lnlCaption
            // 
            this.lnlCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lnlCaption.Location = new System.Drawing.Point(0, 0);
            this.lnlCaption.Name = "lnlCaption";
            this.lnlCaption.Size = new System.Drawing.Size(426, 30);
            this.lnlCaption.TabIndex = 1;
            this.lnlCaption.Text = "Checking new version...";
            this.lnlCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // VersionCheckingForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(426, 53);
            this.Controls.Add(this.lnlCaption);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "VersionCheckingForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "VersionCheckingForm";
            this.ResumeLayout(false);

        }

        #endregion

        private ProgressBar progressBar1;
        private Label lnlCaption;
    }
}
