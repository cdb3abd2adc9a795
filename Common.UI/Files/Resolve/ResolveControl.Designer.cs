namespace Common.UI.Files.Resolve
{
    partial class ResolveControl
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

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Обязательный метод для поддержки конструктора - не изменяйте 
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpFrom = new System.Windows.Forms.GroupBox();
            this.grpTo = new System.Windows.Forms.GroupBox();
            this.btnRename = new System.Windows.Forms.Button();
            this.btnRewrite = new System.Windows.Forms.Button();
            this.btnSkip = new System.Windows.Forms.Button();
            this.btnOptions = new System.Windows.Forms.Button();
            this.btnRewriteAll = new System.Windows.Forms.Button();
            this.btnSkipAll = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.переименоватьИмеющийсяФайлToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.автоматическиПереименовыватьКопируемыеФайлыToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.автоматическиПереименовыватьИмеющиесяФайлыToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileInfoTo = new Common.UI.Files.Resolve.FileInfoControl();
            this.fileInfoFrom = new Common.UI.Files.Resolve.FileInfoControl();
            this.grpFrom.SuspendLayout();
            this.grpTo.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpFrom
            // 
            this.grpFrom.Controls.Add(this.fileInfoFrom);
            this.grpFrom.Location = new System.Drawing.Point(8, 101);
            this.grpFrom.Name = "grpFrom";
            this.grpFrom.Size = new System.Drawing.Size(458, 83);
            this.grpFrom.TabIndex = 0;
            this.grpFrom.TabStop = false;
            this.grpFrom.Text = "файлом:";
            // 
            // grpTo
            // 
            this.grpTo.Controls.Add(this.fileInfoTo);
            this.grpTo.Location = new System.Drawing.Point(8, 10);
            this.grpTo.Name = "grpTo";
            this.grpTo.Size = new System.Drawing.Size(458, 85);
            this.grpTo.TabIndex = 1;
            this.grpTo.TabStop = false;
            this.grpTo.Text = "Заменить:";
            // 
            // btnRename
            // 
            this.btnRename.Location = new System.Drawing.Point(8, 192);
            this.btnRename.Name = "btnRename";
            this.btnRename.Size = new System.Drawing.Size(110, 23);
            this.btnRename.TabIndex = 2;
            this.btnRename.Text = "Переименовать";
            this.btnRename.UseVisualStyleBackColor = true;
            this.btnRename.Click += new System.EventHandler(this.btnRename_Click);
            // 
            // btnRewrite
            // 
            this.btnRewrite.Location = new System.Drawing.Point(124, 192);
            this.btnRewrite.Name = "btnRewrite";
            this.btnRewrite.Size = new System.Drawing.Size(110, 23);
            this.btnRewrite.TabIndex = 3;
            this.btnRewrite.Text = "Перезаписать";
            this.btnRewrite.UseVisualStyleBackColor = true;
            this.btnRewrite.Click += new System.EventHandler(this.btnRewrite_Click);
            // 
            // btnSkip
            // 
            this.btnSkip.Location = new System.Drawing.Point(240, 192);
            this.btnSkip.Name = "btnSkip";
            this.btnSkip.Size = new System.Drawing.Size(110, 23);
            this.btnSkip.TabIndex = 4;
            this.btnSkip.Text = "Пропустить";
            this.btnSkip.UseVisualStyleBackColor = true;
            this.btnSkip.Click += new System.EventHandler(this.btnSkip_Click);
            // 
            // btnOptions
            // 
            this.btnOptions.Location = new System.Drawing.Point(8, 221);
            this.btnOptions.Name = "btnOptions";
            this.btnOptions.Size = new System.Drawing.Size(110, 23);
            this.btnOptions.TabIndex = 5;
            this.btnOptions.Text = "Дополнительно >>";
            this.btnOptions.UseVisualStyleBackColor = true;
            this.btnOptions.Click += new System.EventHandler(this.btnOptions_Click);
            // 
            // btnRewriteAll
            // 
            this.btnRewriteAll.Location = new System.Drawing.Point(124, 221);
            this.btnRewriteAll.Name = "btnRewriteAll";
            this.btnRewriteAll.Size = new System.Drawing.Size(110, 23);
            this.btnRewriteAll.TabIndex = 6;
            this.btnRewriteAll.Text = "Перезаписать все";
            this.btnRewriteAll.UseVisualStyleBackColor = true;
            this.btnRewriteAll.Click += new System.EventHandler(this.btnRewriteAll_Click);
            // 
            // btnSkipAll
            // 
            this.btnSkipAll.Location = new System.Drawing.Point(240, 221);
            this.btnSkipAll.Name = "btnSkipAll";
            this.btnSkipAll.Size = new System.Drawing.Size(110, 23);
            this.btnSkipAll.TabIndex = 7;
            this.btnSkipAll.Text = "Пропустить все";
            this.btnSkipAll.UseVisualStyleBackColor = true;
            this.btnSkipAll.Click += new System.EventHandler(this.btnSkipAll_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(356, 221);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(110, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.переименоватьИмеющийсяФайлToolStripMenuItem,
            this.автоматическиПереименовыватьКопируемыеФайлыToolStripMenuItem,
            this.автоматическиПереименовыватьИмеющиесяФайлыToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(361, 92);
            // 
            // переименоватьИмеющийсяФайлToolStripMenuItem
            // 
            this.переименоватьИмеющийсяФайлToolStripMenuItem.Name = "переименоватьИмеющийсяФайлToolStripMenuItem";
            this.переименоватьИмеющийсяФайлToolStripMenuItem.Size = new System.Drawing.Size(360, 22);
            this.переименоватьИмеющийсяФайлToolStripMenuItem.Text = "Переименовать имеющийся файл";
            this.переименоватьИмеющийсяФайлToolStripMenuItem.Click += new System.EventHandler(this.переименоватьИмеющийсяФайлToolStripMenuItem_Click);
            // 
            // автоматическиПереименовыватьКопируемыеФайлыToolStripMenuItem
            // 
            this.автоматическиПереименовыватьКопируемыеФайлыToolStripMenuItem.Name = "автоматическиПереименовыватьКопируемыеФайлыToolStripMenuItem";
            this.автоматическиПереименовыватьКопируемыеФайлыToolStripMenuItem.Size = new System.Drawing.Size(360, 22);
            this.автоматическиПереименовыватьКопируемыеФайлыToolStripMenuItem.Text = "Автоматически переименовывать копируемые файлы";
            this.автоматическиПереименовыватьКопируемыеФайлыToolStripMenuItem.Click += new System.EventHandler(this.автоматическиПереименовыватьКопируемыеФайлыToolStripMenuItem_Click);
            // 
            // автоматическиПереименовыватьИмеющиесяФайлыToolStripMenuItem
            // 
            this.автоматическиПереименовыватьИмеющиесяФайлыToolStripMenuItem.Name = "автоматическиПереименовыватьИмеющиесяФайлыToolStripMenuItem";
            this.автоматическиПереименовыватьИмеющиесяФайлыToolStripMenuItem.Size = new System.Drawing.Size(360, 22);
            this.автоматическиПереименовыватьИмеющиесяФайлыToolStripMenuItem.Text = "Автоматически переименовывать имеющиеся файлы";
            this.автоматическиПереименовыватьИмеющиесяФайлыToolStripMenuItem.Click += new System.EventHandler(this.автоматическиПереименовыватьИмеющиесяФайлыToolStripMenuItem_Click);
            // 
            // fileInfoTo
            // 
            this.fileInfoTo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fileInfoTo.Location = new System.Drawing.Point(3, 16);
            this.fileInfoTo.Name = "fileInfoTo";
            this.fileInfoTo.Size = new System.Drawing.Size(452, 66);
            this.fileInfoTo.TabIndex = 1;
            // 
            // fileInfoFrom
            // 
            this.fileInfoFrom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fileInfoFrom.Location = new System.Drawing.Point(3, 16);
            this.fileInfoFrom.Name = "fileInfoFrom";
            this.fileInfoFrom.Size = new System.Drawing.Size(452, 64);
            this.fileInfoFrom.TabIndex = 0;
            // 
            // ResolveControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSkipAll);
            this.Controls.Add(this.btnRewriteAll);
            this.Controls.Add(this.btnOptions);
            this.Controls.Add(this.btnSkip);
            this.Controls.Add(this.btnRewrite);
            this.Controls.Add(this.btnRename);
            this.Controls.Add(this.grpTo);
            this.Controls.Add(this.grpFrom);
            this.MinimumSize = new System.Drawing.Size(473, 251);
            this.Name = "ResolveControl";
            this.Size = new System.Drawing.Size(473, 251);
            this.grpFrom.ResumeLayout(false);
            this.grpTo.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpFrom;
        private System.Windows.Forms.GroupBox grpTo;
        private FileInfoControl fileInfoFrom;
        private FileInfoControl fileInfoTo;
        private System.Windows.Forms.Button btnRename;
        private System.Windows.Forms.Button btnRewrite;
        private System.Windows.Forms.Button btnSkip;
        private System.Windows.Forms.Button btnOptions;
        private System.Windows.Forms.Button btnRewriteAll;
        private System.Windows.Forms.Button btnSkipAll;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem переименоватьИмеющийсяФайлToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem автоматическиПереименовыватьКопируемыеФайлыToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem автоматическиПереименовыватьИмеющиесяФайлыToolStripMenuItem;
    }
}
