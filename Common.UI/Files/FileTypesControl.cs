/*
 * At construction, builds one row for each value of the FileType enum, each a panel holding a
 * checkbox and a FileTypeControl for that value. The rows are docked to the top and stacked in
 * enum order.
 */
using System;
using System.Windows.Forms;
using Common.Files;

namespace Common.UI.Files
{
	public class FileTypesControl : UserControl
	{
        private System.ComponentModel.IContainer components = null;

		public FileTypesControl()
		{
			InitializeComponent();
            CreateFileTypeControls();
		}

        private void CreateFileTypeControls()
        {
            foreach( FileType fileType in Enum.GetValues( typeof( FileType ) ) )
            {
                FileTypeControl fileTypeControl = new FileTypeControl();
                // The row control starts at x = 20 to clear the checkbox at x = 3, and its right
                // anchor stretches it with the panel.
                fileTypeControl.Location = new System.Drawing.Point( 20, 2 );
                fileTypeControl.FileType = fileType;
                fileTypeControl.Size = new System.Drawing.Size( 295, 26 );
                fileTypeControl.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                                | System.Windows.Forms.AnchorStyles.Right);

                System.Windows.Forms.CheckBox checkBox = new System.Windows.Forms.CheckBox();
                checkBox.AutoSize = true;
                checkBox.Location = new System.Drawing.Point( 3, 6 );
                checkBox.Name = "checkBox1";
                checkBox.Size = new System.Drawing.Size( 15, 14 );
                checkBox.TabIndex = 0;
                checkBox.UseVisualStyleBackColor = true;

                System.Windows.Forms.Panel panel1 = new System.Windows.Forms.Panel();
                panel1.Location = new System.Drawing.Point( 76, 252 );
                panel1.Name = "panel1";
                panel1.Size = new System.Drawing.Size( 316, 26 );
                panel1.TabIndex = 0;
                // Top docking overrides the panel's Location and width, so only its height of 26
                // applies.
                panel1.Dock = DockStyle.Top;
                panel1.Controls.Add( fileTypeControl );
                panel1.Controls.Add( checkBox );

                this.Controls.Add( panel1 );
                // BringToFront moves the new panel to the front of the z-order, and top-docked
                // controls at the front dock last, so each new row lands below the earlier ones.
                panel1.BringToFront();
                
            }
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

		private void InitializeComponent()
		{
            this.SuspendLayout();
            // 
            // FileTypesControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "FileTypesControl";
            this.Size = new System.Drawing.Size( 526, 278 );
            this.ResumeLayout( false );

		}
	}
}
