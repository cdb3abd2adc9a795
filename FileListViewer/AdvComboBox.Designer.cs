namespace FileListViewer
{
    partial class AdvComboBox
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox cmbbxValues;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cmbbxValues = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // cmbbxValues
            // 
            this.cmbbxValues.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.cmbbxValues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbbxValues.FormattingEnabled = true;
            this.cmbbxValues.Location = new System.Drawing.Point(0, 0);
            this.cmbbxValues.Name = "cmbbxValues";
            this.cmbbxValues.Size = new System.Drawing.Size(415, 21);
            this.cmbbxValues.TabIndex = 0;
            this.cmbbxValues.SelectedIndexChanged += new System.EventHandler(this.cmbbxValues_SelectedIndexChanged);
            this.cmbbxValues.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbbxValues_KeyDown);
            // 
            // AdvComboBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmbbxValues);
            this.Name = "AdvComboBox";
            this.Size = new System.Drawing.Size(415, 21);
            this.ResumeLayout(false);
        }
    }
}
