/*
 * Provides a container with a caption button across the top that collapses the panel to the
 * button's height and expands it again. A SizeChanged handler keeps OriginalSize in step with
 * resizes while the panel is expanded, and reapplies the collapse while it is collapsed. Expand
 * restores the stored size and minimum size, and both the click and the Expanded setter raise
 * DockVisibleChanged.
 */
namespace Common.UI
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    [Designer(typeof (DockTextPanelDesigner))]
    public class DockTextPanel : ContainerControl
    {
        public event DelegateVisibleChanged DockVisibleChanged;

        private void DoDockVisibleChanged(bool isVisible)
        {
            if(DockVisibleChanged != null) DockVisibleChanged(isVisible);
        }

        private bool m_Expanded = true;
        /// <summary>
        /// Holds the minimum size while the panel is collapsed, because MinimumSize itself is
        /// cleared then so the panel can shrink.
        /// </summary>
        private Size MinSize;
        private Size m_OriginalSize;
        public Panel mainPanel;
        private Button btn;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        public IContainer components = null;

        public DockTextPanel()
        {
            // This call is required by the Windows.Forms Designer.
            this.InitializeComponent();

            // Subscribed after InitializeComponent, so the layout size set there does not pass
            // through the handler.
            this.SizeChanged += new EventHandler(this.DockTextPanel_SizeChanged);
            this.OriginalSize = this.Size;
            this.MinSize = this.MinimumSize;
        }

        private void DockTextPanel_SizeChanged(object sender, EventArgs e)
        {
            // While expanded, any resize, whether by the user or by layout, becomes the size that
            // Expand later restores.
            if(this.m_Expanded)
                this.OriginalSize = this.Size;
            else
                this.Collapse();
        }

        [Localizable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Panel MainPanel
        {
            get { return this.mainPanel; }
            set { this.mainPanel = value; }
        }

        public override DockStyle Dock
        {
            get { return base.Dock; }
            set { base.Dock = value; }
        }

        public Size OriginalSize
        {
            get { return this.m_OriginalSize; }
            set
            {
                this.m_OriginalSize = value;
                // While collapsed, the value is only stored; the next Expand applies it.
                if(this.m_Expanded) this.Size = this.m_OriginalSize;
            }
        }

        [Browsable(true)]
        public string TextCaption
        {
            get { return this.btn.Text; }
            set { this.btn.Text = value; }
        }

        [DefaultValue(true)]
        [Browsable(true)]
        public bool Expanded
        {
            get { return this.m_Expanded; }
            set
            {
                // An equal value returns early, so a no-op assignment raises no event.
                if(value == this.m_Expanded) return;
                if(this.m_Expanded) this.Collapse();
                else this.Expand();
                // Raised with the requested value, which is the new state after the toggle.
                this.DoDockVisibleChanged(value);
            }
        }

        private void Expand()
        {
            this.m_Expanded = true;
            this.Size = this.m_OriginalSize;
            this.MinimumSize = this.MinSize;
        }

        private void Collapse()
        {
            // Saved before clearing, so Expand can restore it; only when collapsing from expanded,
            // because the call that SizeChanged repeats finds it cleared already.
            if(this.m_Expanded) this.MinSize = this.MinimumSize;
            this.m_Expanded = false;
            this.MinimumSize = Size.Empty;
            // Keeps the width and sets the height to the button plus the vertical padding: 20 + 0
            // + 2 = 22 with the designer values.
            this.Size = new Size(this.Width, this.btn.Height + this.Padding.Bottom + this.Padding.Top);
        }

        #region EventHandlers

        private void button1_Click(object sender, EventArgs e)
        {
            if(this.m_Expanded) this.Collapse();
            else this.Expand();
            // Reads Expanded after the toggle, so handlers receive the new state.
            this.DoDockVisibleChanged(this.Expanded);
        }

        private void DockTextPanel_MouseMove(object sender, MouseEventArgs e)
        {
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
            if(disposing && (this.components != null))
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
            this.mainPanel = new System.Windows.Forms.Panel();
            this.btn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 20);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(334, 339);
            this.mainPanel.TabIndex = 1;
            // 
            // btn
            // 
            this.btn.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btn.Dock = System.Windows.Forms.DockStyle.Top;
            this.btn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn.ImageIndex = 1;
            this.btn.Location = new System.Drawing.Point(0, 0);
            this.btn.Name = "btn";
            this.btn.Size = new System.Drawing.Size(334, 20);
            this.btn.TabIndex = 2;
            this.btn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn.UseVisualStyleBackColor = false;
            this.btn.Click += new System.EventHandler(this.button1_Click);
            // 
            // DockTextPanel
            // 
            this.Controls.Add(this.mainPanel);
            this.Controls.Add(this.btn);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.Size = new System.Drawing.Size(334, 361);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.DockTextPanel_MouseMove);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
