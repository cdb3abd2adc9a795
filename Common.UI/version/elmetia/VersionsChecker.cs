/*
 * Asks a web site whether a newer release of the program exists and reports the result through an
 * event. StartCheckVersion records the current version and runs IsNewVersionExists on a
 * BackgroundWorker, which stores its answer in NewVersionEnabled. When the worker completes, the
 * non-silent path closes the waiting form and re-enables the main window, and then VersionChecked
 * is raised. Handlers can then call ShowDownloadDialog or ShowNoNewVersionMessage, which read the
 * version, date and id fields that the check filled in. WebSite and ProgrammName must be set
 * before a check starts, because they form the request URL.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Net;
using System.IO;
namespace Common.UI.version.elmetia
{
    public partial class VersionsChecker : Component
    {
        #region Lng
        /// <summary>
        /// Filled from the server's "date" field; it becomes DateTime.MinValue if parsing fails.
        /// </summary>
        private DateTime m_LastVersionDate;
        #endregion

        #region Вспомогательные свойства
        private string m_LastVersion = "";
        /// <summary>
        /// Stays empty until a response containing version, id and date has been parsed.
        /// </summary>
        public string LastVersion
        {
            get { return m_LastVersion; }
        }
        private string m_CurrentVersion = null;
        #endregion
        public VersionsChecker()
        {
            // default value
            ProgrammName = "";
            InitializeComponent();
        }
        /// <summary>
        /// Adding the component to the container lets the container dispose it along with the other
        /// components.
        /// </summary>
        public VersionsChecker(IContainer container)
        {
            // default value
            ProgrammName = "";

            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);

            InitializeComponent();
        }
        #region Проверка версии
        /// <summary>
        /// Set only by the overload that takes a form, and used only when Silent is false.
        /// </summary>
        private Form m_MainWindow;
        private VersionCheckingForm m_VersionCheckingForm;
        public bool Silent { get; set; }
        public bool NewVersionEnabled { get; set; }
        public string WebSite { get; set; }
        public string ProgrammName { get; set; }

        /// <summary>
        /// Silent mode shows no waiting form and no error box, and it leaves m_MainWindow
        /// untouched.
        /// </summary>
        public void StartCheckVersion(string currentVersion)
        {
            Silent = true;
            m_CurrentVersion = currentVersion;
            BackgroundWorker checkThread = new BackgroundWorker();
            checkThread.DoWork += BackgroundWorkerDoWork;
            checkThread.RunWorkerCompleted += BackgroundWorkerRunWorkerCompleted;
            checkThread.RunWorkerAsync();
        }
        public void StartCheckVersion(Form mainWindow, string currentVersion)
        {
            Silent = false;
            // NewVersionEnabled is reset so that code reading it during the check sees false.
            NewVersionEnabled = false;
            m_MainWindow = mainWindow;
            m_CurrentVersion = currentVersion;
            BackgroundWorker checkThread = new BackgroundWorker();
            checkThread.DoWork += BackgroundWorkerDoWork;
            checkThread.RunWorkerCompleted += BackgroundWorkerRunWorkerCompleted;
            m_VersionCheckingForm = new VersionCheckingForm();
            // The main window stays disabled until the completion handler re-enables it.
            mainWindow.Enabled = false;
            m_VersionCheckingForm.Show(mainWindow);
            checkThread.RunWorkerAsync();
        }
        private void BackgroundWorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Silent decides whether the waiting form exists, so this branch must match the
            // overload that started the check.
            if (!Silent)
            {
                m_VersionCheckingForm.Close();
                m_MainWindow.Enabled = true;
                m_MainWindow.Focus();
            }
            if (VersionChecked != null) VersionChecked(this, EventArgs.Empty);
        }
        private void BackgroundWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread, so read NewVersionEnabled only after VersionChecked has
            // been raised.
            NewVersionEnabled = IsNewVersionExists(m_CurrentVersion);
        }
        public bool IsNewVersionExists(string currentVersion)
        {
            try
            {
                WebClient webClient = new WebClient {Proxy = WebRequest.DefaultWebProxy};
                if(webClient.Proxy != null)
                    webClient.Proxy.Credentials = CredentialCache.DefaultNetworkCredentials;
                webClient.Headers.Add("user-agent", "VersionsChecker");
                // Builds WebSite + "/version.php?name=" + ProgrammName.
                string url = string.Format("{0}/version.php?name={1}", WebSite, ProgrammName);
                byte[] versionInformation = webClient.DownloadData(url);
                StringBuilder response = new StringBuilder();
                using(StreamReader reader = new StreamReader(new MemoryStream(versionInformation), System.Text.Encoding.Default))
                {
                    string str;
                    // Each line is re-appended with a line break, so the last value in the
                    // response ends with a newline.
                    while ((str = reader.ReadLine()) != null)
                        response.AppendLine(str);
                }// using

                Dictionary<string, string> result = new Dictionary<string, string>();
                // The response is split on ";" and then on "=", dropping empty pieces:
                // "version=1.2.3;id=7" gives version→"1.2.3" and id→"7"; "a=b=c" keeps only "b";
                // "key=" gives an empty value; for a repeated key the first value wins.
                string[] param = response.ToString().Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string parameter in param)
                {
                    string[] row = parameter.Split(new[] { "=" }, StringSplitOptions.RemoveEmptyEntries);
                    if (row.Length == 0) continue;
                    string key = row[0];
                    string value = String.Empty;
                    if (row.Length > 1) value = row[1];
                    if (!result.ContainsKey(key)) result.Add(key, value);
                }
                // If any key is missing, the method returns false and the earlier field values are
                // kept.
                if (!result.ContainsKey("version") || !result.ContainsKey("id") || !result.ContainsKey("date"))
                    return false;
                // The fields are stored before the comparison, so they hold the site's data even
                // when it is not newer.
                m_LastVersion = result["version"];
                m_Id = result["id"];
                DateTime.TryParse(result["date"], out m_LastVersionDate);
                return IsSiteVersionsNewer(m_LastVersion, currentVersion);
            }
            catch (Exception ex)
            {
                // Any network or parse failure returns false; outside silent mode the message is
                // shown first.
                if (!Silent) MessageBox.Show(ex.Message);
            }
            return false;
        }
        /// <summary>
        /// Compares the versions segment by segment as integers, with unparsable segments counting
        /// as 0. For site "1.2.10" against program "1.2.9", 10 &gt; 9 gives true. Site "1.2.1"
        /// against "1.2" returns true when the program runs out of segments, and so does "1.2.0".
        /// Site "1.2" against "1.2.1", or equal versions, end the loop and return false.
        /// </summary>
        private static bool IsSiteVersionsNewer(string siteVersion, string programVersion)
        {
            string[] site = siteVersion.Split(new[] {"."}, StringSplitOptions.RemoveEmptyEntries);
            string[] pg = programVersion.Split(new[] { "." }, StringSplitOptions.RemoveEmptyEntries);
            
            for (int i = 0; i < site.Length; i++)
            {
                int s;
                int.TryParse(site[i], out s);
                if (pg.Length == i) return true;

                int p;
                int.TryParse(pg[i], out p);
                if(s == p) continue;
                return s > p;

            }
            return false;
        }
        #endregion
        #region VersionChecked
        public event EventHandler VersionChecked;
        /// <summary>
        /// Uses the fields from the last check; on Yes, the files-page URL built from WebSite and
        /// m_Id is passed to Process.Start.
        /// </summary>
        public void ShowDownloadDialog()
        {
            DialogResult dialogResult = MessageBox.Show(
                string.Format(Lng.NewVersionEnabled + ": {0}!{1}" + Lng.VersionDateTime + ": {2}", m_LastVersion, Environment.NewLine, m_LastVersionDate) + Environment.NewLine + Lng.DownloadNewVersion + "?",
                Lng.NewVersionEnabled,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Information,
                MessageBoxDefaultButton.Button1);
            if(dialogResult != DialogResult.Yes) return;

            string url = string.Format("{0}/index.php?name=files&op=view&id={1}", WebSite, m_Id);
            System.Diagnostics.Process.Start(url);
        }
        private string m_Id = string.Empty;

        public void ShowNoNewVersionMessage()
        {
            // The same text is used as both the message and the caption.
            MessageBox.Show(Lng.NewVersionNotFound, Lng.NewVersionNotFound, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion
    }
}
