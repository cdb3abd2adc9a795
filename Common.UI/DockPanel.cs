/*
 * Provides a container that collapses to a thin toggle button along its docked edge and expands
 * again on click. The Dock setter places the button and picks its image list and image. SetOpened
 * saves the full size and minimum size, shrinks the panel to the button's thickness, restores both
 * on reopening and raises DockVisibleChanged. Child controls go into MainPanel, which
 * DockPanelDesigner exposes at design time.
 */
namespace Common.UI
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The designer lets controls be dropped into MainPanel rather than onto the button strip.
    /// </summary>
    [Designer(typeof (DockPanelDesigner))]
    public class DockPanel : ContainerControl
    {
        public event DelegateVisibleChanged DockVisibleChanged;

        private void DoDockVisibleChanged(bool isVisible)
        {
            if(DockVisibleChanged != null) DockVisibleChanged(isVisible);
        }

        /// <summary>
        /// Read by the Dock setter; when true, the button sits on the edge opposite the docked one.
        /// </summary>
        private bool m_InverseButtonPosition;
        private bool m_IsOpened = true;
        private Size m_MinSize;
        /// <summary>
        /// Public and writable; while the panel is closed, whatever this holds is the size
        /// SetOpened restores on reopening.
        /// </summary>
        public Size OriginalSize;
        private Button btn;
        private ImageList ilVertical;
        private ImageList ilHorizontal;
        private ToolTip toolTip1;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        public DockPanel()
        {
            // This call is required by the Windows.Forms Designer.
            this.InitializeComponent();

            // Captured after InitializeComponent, so a new panel starts from the 334 x 361 layout
            // size and its initial minimum size.
            this.OriginalSize = this.Size;
            this.m_MinSize = this.MinimumSize;
        }

        [Localizable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Panel MainPanel { get; set; }

        public bool InverseButtonPosition
        {
            get { return this.m_InverseButtonPosition; }
            set
            {
                this.m_InverseButtonPosition = value;
                // Assigning Dock to itself reruns the setter below, moving the button to match the
                // new flag without changing how the panel is docked.
                this.Dock = this.Dock;
            }
        }

        /// <summary>
        /// Puts the toggle button on the docked edge, or on the opposite edge when
        /// InverseButtonPosition is set, as a 9 px strip.
        /// </summary>
        public override DockStyle Dock
        {
            get { return base.Dock; }
            set
            {
                base.Dock = value;
                // Fill and None match no case, so the button keeps its previous position, image
                // list and image.
                switch(value)
                {
                    case DockStyle.Top:
                        {
                            if(this.m_InverseButtonPosition == false)
                            {
                                this.btn.Dock = DockStyle.Top;
                                // Top and bottom docks use the horizontal list; indexes 0 and 1
                                // are the two images that SetOpened alternates between.
                                this.btn.ImageList = this.ilHorizontal;
                                this.btn.ImageIndex = 1;
                                this.btn.Size = new Size(this.btn.Width, 9);
                            }
                            else
                            {
                                this.btn.Dock = DockStyle.Bottom;
                                this.btn.ImageList = this.ilHorizontal;
                                this.btn.ImageIndex = 0;
                                this.btn.Size = new Size(this.btn.Width, 9);
                            }
                            break;
                        }
                    case DockStyle.Bottom:
                        {
                            if(this.m_InverseButtonPosition == false)
                            {
                                this.btn.Dock = DockStyle.Bottom;
                                this.btn.ImageList = this.ilHorizontal;
                                this.btn.ImageIndex = 0;
                                this.btn.Size = new Size(this.btn.Width, 9);
                            }
                            else
                            {
                                this.btn.Dock = DockStyle.Top;
                                this.btn.ImageList = this.ilHorizontal;
                                this.btn.ImageIndex = 1;
                                this.btn.Size = new Size(this.btn.Width, 9);
                            }
                            break;
                        }
                    case DockStyle.Right:
                        {
                            if(this.m_InverseButtonPosition == false)
                            {
                                this.btn.Dock = DockStyle.Right;
                                this.btn.ImageList = this.ilVertical;
                                this.btn.ImageIndex = 1;
                                // The strip is 9 px wide; the height given here is only a starting
                                // value, because docking to a side stretches the button to the
                                // panel's full height.
                                this.btn.Size = new Size(9, this.btn.Width);
                            }
                            else
                            {
                                // With the inverse flag, side docks put the button on the other
                                // side, so the panel still closes to the button's width.
                                this.btn.Dock = DockStyle.Left;
                                this.btn.ImageList = this.ilVertical;
                                this.btn.ImageIndex = 0;
                                this.btn.Size = new Size(9, this.btn.Width);
                            }
                            break;
                        }
                    case DockStyle.Left:
                        {
                            if(this.m_InverseButtonPosition == false)
                            {
                                this.btn.Dock = DockStyle.Left;
                                this.btn.ImageList = this.ilVertical;
                                this.btn.ImageIndex = 0;
                                this.btn.Size = new Size(9, this.btn.Width);
                            }
                            else
                            {
                                this.btn.Dock = DockStyle.Right;
                                this.btn.ImageList = this.ilVertical;
                                this.btn.ImageIndex = 1;
                                this.btn.Size = new Size(9, this.btn.Width);
                            }
                            break;
                        }
                }
            }
        }

        public bool IsOpened
        {
            get { return this.m_IsOpened; }
            set { this.SetOpened(value); }
        }

        /// <summary>
        /// Does nothing when the panel is already in the requested state, so repeated calls raise
        /// no event.
        /// </summary>
        public void SetOpened(bool opened)
        {
            if(this.m_IsOpened != opened)
            {
                // Flips the image between the two indexes: |1 - 1| = 0 and |0 - 1| = 1.
                this.btn.ImageIndex = Math.Abs(this.btn.ImageIndex - 1);
                if(this.m_IsOpened == false)
                {
                    // Reopening: restores the size and minimum size that were saved when the panel
                    // closed.
                    this.Size = this.OriginalSize;
                    this.MinimumSize = this.m_MinSize;
                }
                else
                {
                    // Closing: both values are saved first, because the minimum size has to be
                    // cleared before the panel can shrink below it.
                    this.OriginalSize = this.Size;
                    this.m_MinSize = this.MinimumSize;
                    this.MinimumSize = Size.Empty;
                    if(this.Dock == DockStyle.Right || this.Dock == DockStyle.Left)
                    {
                        // A side dock keeps the height and narrows to the button, so a 334 x 361
                        // panel with a 9 px button becomes 9 x 361.
                        this.Size = new Size(this.btn.Width, this.Height);
                    }
                    else
                    {
                        // A top or bottom dock keeps the width and shrinks the height to the
                        // button's height.
                        this.Size = new Size(this.Width, this.btn.Height);
                    }
                }
                // The flag flips only after resizing, so handlers called next read the new state
                // through IsOpened.
                this.m_IsOpened = !this.m_IsOpened;
                if (DockVisibleChanged != null)
                    DockVisibleChanged(this.IsOpened);
            }
        }

        #region EventHandlers

        private void button1_Click(object sender, EventArgs e)
        {
            // Clicks go through SetOpened, so they also resize the panel and raise
            // DockVisibleChanged.
            this.SetOpened(!this.m_IsOpened);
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
            // components owns the image lists and the tooltip, so they are released along with the
            // panel.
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof (DockPanel));
            this.MainPanel = new System.Windows.Forms.Panel();
            this.ilVertical = new System.Windows.Forms.ImageList(this.components);
            this.ilHorizontal = new System.Windows.Forms.ImageList(this.components);
            this.btn = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // MainPanel
            // 
            this.MainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainPanel.Location = new System.Drawing.Point(0, 0);
            this.MainPanel.Name = "MainPanel";
            this.MainPanel.Size = new System.Drawing.Size(325, 361);
            this.MainPanel.TabIndex = 1;
            // 
            // ilVertical
            // 
            this.ilVertical.ImageStream =
                ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilVertical.ImageStream")));
            this.ilVertical.TransparentColor = System.Drawing.Color.Transparent;
            this.ilVertical.Images.SetKeyName(0, "CloseLeftDockPanel.bmp");
            this.ilVertical.Images.SetKeyName(1, "CloseRightDockPanel.bmp");
            this.ilVertical.Images.SetKeyName(2, "OpenLeftDockPanel.bmp");
            this.ilVertical.Images.SetKeyName(3, "OpenRightDockPanel.bmp");
            // 
            // ilHorizontal
            // 
            this.ilHorizontal.ImageStream =
                ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilHorizontal.ImageStream")));
            this.ilHorizontal.TransparentColor = System.Drawing.Color.Transparent;
            this.ilHorizontal.Images.SetKeyName(0, "CloseBottomDockPanel.bmp");
            this.ilHorizontal.Images.SetKeyName(1, "CloseTopDockPanel.bmp");
            this.ilHorizontal.Images.SetKeyName(2, "OpenBottomDockPanel.bmp");
            this.ilHorizontal.Images.SetKeyName(3, "OpenTopDockPanel.bmp");
            // 
            // btn
            // 
            this.btn.Dock = System.Windows.Forms.DockStyle.Right;
            this.btn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn.ImageIndex = 1;
            this.btn.ImageList = this.ilVertical;
            this.btn.Location = new System.Drawing.Point(325, 0);
            this.btn.Name = "btn";
            this.btn.Size = new System.Drawing.Size(9, 361);
            this.btn.TabIndex = 2;
            this.toolTip1.SetToolTip(this.btn, "Tree");
            this.btn.UseVisualStyleBackColor = true;
            this.btn.Click += new System.EventHandler(this.button1_Click);
            // 
            // DockPanel
            // 
            this.Controls.Add(this.MainPanel);
            this.Controls.Add(this.btn);
            this.Size = new System.Drawing.Size(334, 361);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
