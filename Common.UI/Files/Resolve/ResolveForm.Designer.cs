namespace Common.UI.Files.Resolve
{
    partial class ResolveForm
    {
        /// <summary> 
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary> 
        /// Обязательный метод для поддержки конструктора - не изменяйте 
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.resolveControl1 = new Common.UI.Files.Resolve.ResolveControl();
            this.SuspendLayout();
            // 
            // resolveControl1
            // 
            this.resolveControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resolveControl1.Location = new System.Drawing.Point(0, 0);
            this.resolveControl1.MinimumSize = new System.Drawing.Size(473, 251);
            this.resolveControl1.Name = "resolveControl1";
            this.resolveControl1.ResolveType = ResolveType.Ask;
            this.resolveControl1.Size = new System.Drawing.Size(477, 254);
            this.resolveControl1.TabIndex = 0;
            // 
            // ResolveForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(477, 254);
            this.Controls.Add(this.resolveControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "ResolveForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Разрешение конфликта";
            this.ResumeLayout(false);

        }

        #endregion

        public ResolveControl resolveControl1;
    }
}
