namespace Common.UI.Donate
{
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Button that shows the small image of the donation option assigned to it.
    /// </summary>
    public class DonateControl : Button
    {
        private BaseDonateControl m_Control;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        public DonateControl()
        {
            // This call is required by the Windows.Forms Designer.
            this.InitializeComponent();
        }

        #region property

        public BaseDonateControl Control
        {
            get { return this.m_Control; }
            // The image is read only when a control is assigned, so later changes to SmallImage
            // are not shown. Assigning null leaves the previous background in place.
            set
            {
                this.m_Control = value;
                if(this.m_Control != null)
                    this.BackgroundImage = this.m_Control.SmallImage;
            }
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// if true, disposes of the managed and unmanaged resources;
        /// otherwise, disposes of only the unmanaged resources.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            this.SuspendLayout();
            // 
            // DonateControl
            // 
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ResumeLayout(false);
        }

        #endregion
    }
}
