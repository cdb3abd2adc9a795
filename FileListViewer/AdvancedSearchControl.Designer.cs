namespace FileListViewer
{
    partial class AdvancedSearchControl
    {
        private System.ComponentModel.IContainer components = null;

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
            this.listControl1 = new ListControl();
            this.advancedFastSearchControl1 = new AdvancedFastSearchControl();
            this.SuspendLayout();
            // 
            // listControl1
            // 
            this.listControl1.AddToRememberListItemVisible = false;
            this.listControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listControl1.Location = new System.Drawing.Point(0, 127);
            this.listControl1.Name = "listControl1";
            this.listControl1.Size = new System.Drawing.Size(740, 396);
            this.listControl1.TabIndex = 0;
            // 
            // advancedFastSearchControl1
            // 
            this.advancedFastSearchControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.advancedFastSearchControl1.Location = new System.Drawing.Point(0, 0);
            this.advancedFastSearchControl1.Name = "advancedFastSearchControl1";
            this.advancedFastSearchControl1.Size = new System.Drawing.Size(740, 127);
            this.advancedFastSearchControl1.TabIndex = 1;
            // 
            // AdvancedSearchControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listControl1);
            this.Controls.Add(this.advancedFastSearchControl1);
            this.Name = "AdvancedSearchControl";
            this.Size = new System.Drawing.Size(740, 523);
            this.ResumeLayout(false);
        }
    }
}
