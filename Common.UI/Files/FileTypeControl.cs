/*
 * Shows one FileType as a label with its display name and a text box with its types string, both
 * taken from FileTypesUtils each time the FileType property is set.
 */
using System.Windows.Forms;
using Common.Files;
using System.ComponentModel;

namespace Common.UI.Files
{
	public class FileTypeControl : UserControl
	{
        private FileType m_FileType;
		private System.Windows.Forms.Label lblTypeName;
        private System.Windows.Forms.TextBox txtTypes;
        private System.ComponentModel.IContainer components = null;

		public FileTypeControl()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Hidden from the designer and the property grid, so it is set only from code; until then
        /// the label keeps its design-time text.
        /// </summary>
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        [Browsable(false)]
        public FileType FileType
        {
            get
            {
                return m_FileType;
            }

            set
            {
                m_FileType = value;
                lblTypeName.Text = string.Format( "{0}:", FileTypesUtils.GetFileTypeName(m_FileType) );
                txtTypes.Text = FileTypesUtils.GetTypesString( m_FileType );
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
            this.lblTypeName = new System.Windows.Forms.Label();
            this.txtTypes = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblTypeName
            // 
            this.lblTypeName.AutoSize = true;
            this.lblTypeName.Location = new System.Drawing.Point( 3, 5 );
            this.lblTypeName.Name = "lblTypeName";
            this.lblTypeName.Size = new System.Drawing.Size( 62, 13 );
            this.lblTypeName.TabIndex = 0;
            this.lblTypeName.Text = "TypeName:";
            // 
            // txtTypes
            // 
            this.txtTypes.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right);
            this.txtTypes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTypes.Location = new System.Drawing.Point( 82, 3 );
            this.txtTypes.Name = "txtTypes";
            this.txtTypes.Size = new System.Drawing.Size( 403, 20 );
            this.txtTypes.TabIndex = 1;
            // 
            // FileTypeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.txtTypes );
            this.Controls.Add( this.lblTypeName );
            this.Name = "FileTypeControl";
            this.Size = new System.Drawing.Size( 488, 26 );
            this.ResumeLayout( false );
            this.PerformLayout();

		}
	}
}
