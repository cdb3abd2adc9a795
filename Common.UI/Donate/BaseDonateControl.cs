namespace Common.UI.Donate
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Base for one donation option; each subclass supplies a small image for its button and the
    /// action itself.
    /// </summary>
    public abstract class BaseDonateControl : UserControl, IDonateControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        #region constructors

        protected BaseDonateControl()
        {
            // This call is required by the Windows.Forms Designer.
            this.InitializeComponent();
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
        /// DonateControl reads this once, when the control is assigned, and shows it as the button
        /// background.
        /// </summary>
        public abstract Image SmallImage { get; }
        /// <summary>
        /// The action for this option; what it does is up to each subclass.
        /// </summary>
        public abstract void Donate();

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #endregion
    }
}
