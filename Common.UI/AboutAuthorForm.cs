/*
 * Shows a fixed-size dialog with author details, three clickable links and a donate button. The
 * constructor builds the controls, then SetLanguage replaces the captions with values from Lng.
 * Clicking a link passes a target built from that link's text to the shell. Donate opens a modal
 * DonateForm for the project name the form was created with.
 */
namespace Common.UI
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    using Common.UI.Donate;

    public partial class AboutAuthorForm : Form
    {
        private readonly string m_ProjectName;
        private Label lblAuthor;
        private Label lblAuthorValue;
        private Label lblEMail;
        private LinkLabel lnklblEmailValue;
        private LinkLabel lnklblICQValue;
        private Label lblICQ;
        private Label lblAddressValue;
        private Label lblAddress;
        private LinkLabel lnklblSite;
        private Label lblSite;
        private Button btnOK;
        private Button btnDonate;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private readonly IContainer components = null;

        /// <summary>
        /// Private, so every instance goes through the public constructor and carries a project
        /// name; the captions are set here, before that name is stored.
        /// </summary>
        private AboutAuthorForm()
        {
            this.InitializeComponent();

            this.SetLanguage();
        }

        public AboutAuthorForm(string projectName)
            : this()
        {
            this.m_ProjectName = projectName;
        }

        /// <summary>
        /// Writes fixed literal captions over those SetLanguage set, including the address and
        /// author values, so a call after construction takes precedence.
        /// </summary>
        public void Russian()
        {
            this.Text = "Об авторе";

            this.lblAddress.Text = "Адрес:";
            this.lblAddressValue.Text = "Страна, Город";
            this.lblSite.Text = "Сайт:";

            this.lblAuthor.Text = "Автор:";
            this.lblAuthorValue.Text = "Иван Петров aka ipetrov";
            this.btnDonate.Text = "Помочь проекту";
        }

        private void SetLanguage()
        {
            this.Text = Lng.AboutTheAuthor;

            this.lblAddress.Text = Lng.Address;
            this.lblSite.Text = Lng.Site;

            this.lblAuthor.Text = Lng.Author;
            this.btnDonate.Text = Lng.Donate;
        }

        #region event handlers

        private void lnklblEmailValue_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The label text is the whole mail address, so changing that text changes where mail
            // goes.
            System.Diagnostics.Process.Start("mailto:" + this.lnklblEmailValue.Text);
        }

        private void lnklblICQValue_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.icq.com/" + this.lnklblICQValue.Text + "#pager");
        }

        private void lnklblSite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The label text is launched as it stands, so it must remain a complete target the
            // shell can open.
            System.Diagnostics.Process.Start(this.lnklblSite.Text);
        }

        private void btnDonate_Click(object sender, EventArgs e)
        {
            // The dialog is owned by this form and disposed once it closes.
            using (var frm = new DonateForm(this.m_ProjectName))
                frm.ShowDialog(this);
        }

        #endregion
    }
}
