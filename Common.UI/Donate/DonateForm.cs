// Stand-in for the donation service, which is not rebuilt here: a plain dialog that names the
// project and closes. No payment is offered or taken.
namespace Common.UI.Donate
{
    using System.Windows.Forms;

    public class DonateForm : Form
    {
        private Label lblProject;
        private Button btnOK;

        /// <summary>
        /// The caption comes from Lng.Donate; OK carries DialogResult.OK and closes the form, so
        /// ShowDialog returns OK.
        /// </summary>
        public DonateForm(string projectName)
        {
            this.InitializeComponent();

            this.Text = Lng.Donate;
            // Must follow InitializeComponent, which creates lblProject.
            this.lblProject.Text = projectName;
        }

        private void InitializeComponent()
        {
            this.lblProject = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblProject
            // 
            this.lblProject.Location = new System.Drawing.Point(12, 12);
            this.lblProject.Name = "lblProject";
            this.lblProject.Size = new System.Drawing.Size(216, 40);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(153, 62);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += (sender, e) => this.Close();
            // 
            // DonateForm
            // 
            this.AcceptButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(240, 97);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblProject);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DonateForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
