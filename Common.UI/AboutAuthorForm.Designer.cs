namespace Common.UI
{
    partial class AboutAuthorForm
    {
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(
                    typeof(AboutAuthorForm));
            this.lblAuthor = new System.Windows.Forms.Label();
            this.lblAuthorValue = new System.Windows.Forms.Label();
            this.lblEMail = new System.Windows.Forms.Label();
            this.lnklblEmailValue = new System.Windows.Forms.LinkLabel();
            this.lnklblICQValue = new System.Windows.Forms.LinkLabel();
            this.lblICQ = new System.Windows.Forms.Label();
            this.lblAddressValue = new System.Windows.Forms.Label();
            this.lblAddress = new System.Windows.Forms.Label();
            this.lnklblSite = new System.Windows.Forms.LinkLabel();
            this.lblSite = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnDonate = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblAuthor
            // 
            this.lblAuthor.AutoSize = true;
            this.lblAuthor.Location = new System.Drawing.Point(12, 9);
            this.lblAuthor.Name = "lblAuthor";
            this.lblAuthor.Size = new System.Drawing.Size(41, 13);
            this.lblAuthor.TabIndex = 0;
            this.lblAuthor.Text = "Author:";
            // 
            // lblAuthorValue
            // 
            this.lblAuthorValue.AutoSize = true;
            this.lblAuthorValue.Location = new System.Drawing.Point(80, 9);
            this.lblAuthorValue.Name = "lblAuthorValue";
            this.lblAuthorValue.Size = new System.Drawing.Size(122, 13);
            this.lblAuthorValue.TabIndex = 1;
            this.lblAuthorValue.Text = "Ivan Petrov aka ipetrov";
            // 
            // lblEMail
            // 
            this.lblEMail.AutoSize = true;
            this.lblEMail.Location = new System.Drawing.Point(12, 65);
            this.lblEMail.Name = "lblEMail";
            this.lblEMail.Size = new System.Drawing.Size(38, 13);
            this.lblEMail.TabIndex = 2;
            this.lblEMail.Text = "E-mail:";
            // 
            // lnklblEmailValue
            // 
            this.lnklblEmailValue.AutoSize = true;
            this.lnklblEmailValue.Location = new System.Drawing.Point(80, 65);
            this.lnklblEmailValue.Name = "lnklblEmailValue";
            this.lnklblEmailValue.Size = new System.Drawing.Size(95, 13);
            this.lnklblEmailValue.TabIndex = 3;
            this.lnklblEmailValue.TabStop = true;
            this.lnklblEmailValue.Text = "ipetrov@mail.example";
            this.lnklblEmailValue.LinkClicked +=
                new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnklblEmailValue_LinkClicked);
            // 
            // lnklblICQValue
            // 
            this.lnklblICQValue.AutoSize = true;
            this.lnklblICQValue.Location = new System.Drawing.Point(80, 94);
            this.lnklblICQValue.Name = "lnklblICQValue";
            this.lnklblICQValue.Size = new System.Drawing.Size(67, 13);
            this.lnklblICQValue.TabIndex = 5;
            this.lnklblICQValue.TabStop = true;
            this.lnklblICQValue.Text = "123-456-789";
            this.lnklblICQValue.LinkClicked +=
                new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnklblICQValue_LinkClicked);
            // 
            // lblICQ
            // 
            this.lblICQ.AutoSize = true;
            this.lblICQ.Location = new System.Drawing.Point(12, 94);
            this.lblICQ.Name = "lblICQ";
            this.lblICQ.Size = new System.Drawing.Size(28, 13);
            this.lblICQ.TabIndex = 4;
            this.lblICQ.Text = "ICQ:";
            // 
            // lblAddressValue
            // 
            this.lblAddressValue.AutoSize = true;
            this.lblAddressValue.Location = new System.Drawing.Point(80, 35);
            this.lblAddressValue.Name = "lblAddressValue";
            this.lblAddressValue.Size = new System.Drawing.Size(83, 13);
            this.lblAddressValue.TabIndex = 7;
            this.lblAddressValue.Text = "Country, City";
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(12, 35);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(48, 13);
            this.lblAddress.TabIndex = 6;
            this.lblAddress.Text = "Address:";
            // 
            // lnklblSite
            // 
            this.lnklblSite.AutoSize = true;
            this.lnklblSite.Location = new System.Drawing.Point(80, 125);
            this.lnklblSite.Name = "lnklblSite";
            this.lnklblSite.Size = new System.Drawing.Size(112, 13);
            this.lnklblSite.TabIndex = 9;
            this.lnklblSite.TabStop = true;
            this.lnklblSite.Text = "http://www.ipetrov.example";
            this.lnklblSite.LinkClicked +=
                new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnklblSite_LinkClicked);
            // 
            // lblSite
            // 
            this.lblSite.AutoSize = true;
            this.lblSite.Location = new System.Drawing.Point(12, 125);
            this.lblSite.Name = "lblSite";
            this.lblSite.Size = new System.Drawing.Size(28, 13);
            this.lblSite.TabIndex = 8;
            this.lblSite.Text = "Site:";
            // 
            // btnOK
            // 
            this.btnOK.Anchor =
                ((System.Windows.Forms.AnchorStyles)
                 ((System.Windows.Forms.AnchorStyles.Bottom
                   | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(153, 162);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 12;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnDonate
            // 
            this.btnDonate.Location = new System.Drawing.Point(15, 162);
            this.btnDonate.Name = "btnDonate";
            this.btnDonate.Size = new System.Drawing.Size(112, 23);
            this.btnDonate.TabIndex = 13;
            this.btnDonate.Text = "Donate";
            this.btnDonate.UseVisualStyleBackColor = true;
            this.btnDonate.Click += new System.EventHandler(this.btnDonate_Click);
            // 
            // AboutAuthorForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(250, 199);
            this.Controls.Add(this.btnDonate);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lnklblSite);
            this.Controls.Add(this.lblSite);
            this.Controls.Add(this.lblAddressValue);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.lnklblICQValue);
            this.Controls.Add(this.lblICQ);
            this.Controls.Add(this.lnklblEmailValue);
            this.Controls.Add(this.lblEMail);
            this.Controls.Add(this.lblAuthorValue);
            this.Controls.Add(this.lblAuthor);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon) (resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "AboutAuthorForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "About the author";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
