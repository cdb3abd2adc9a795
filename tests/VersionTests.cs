/*
 * Tests the version check by starting a local Python server on a free loopback port and making it
 * the default HTTP proxy, so requests for the update site reach that server. The constructor
 * starts the server and waits until it accepts connections, and Dispose kills it. One test calls
 * VersionsChecker directly; the other calls the main form's private menu handler and pumps
 * messages until the modal box it shows is read and closed.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Common.UI.version.elmetia;
using FileListViewer;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The version check against the update site's stand-in (stubs/version-server), reached as
    /// the HTTP proxy, as the start command sets it.
    /// </summary>
    public class VersionTests : IDisposable
    {
        private readonly Process m_Server;

        public VersionTests()
        {
            // Port 0 lets the system pick a free port; the listener is stopped at once so the
            // server can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            string server = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/version-server/server.py"));
            m_Server = Process.Start(new ProcessStartInfo("python3", server + " " + port) { UseShellExecute = false });
            // Polls up to 100 times at 100 ms, about 10 seconds; if the server never answers, the
            // loop just ends.
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", port)) break;
                }
                catch (SocketException)
                {
                    System.Threading.Thread.Sleep(100);
                }
            }
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
        }

        public void Dispose()
        {
            m_Server.Kill();
        }

        [Fact]
        public void VersionsCheckerComparesWithTheSiteVersion()
        {
            var checker = new VersionsChecker { WebSite = "http://www.updates-site.example", ProgrammName = "FileListViewer.net", Silent = true };
            // 3.1.8 is older than the site's 3.1.9, which LastVersion then holds; equal or later
            // versions, or an unknown program name, give false.
            Assert.True(checker.IsNewVersionExists("3.1.8"));
            Assert.Equal("3.1.9", checker.LastVersion);
            Assert.False(checker.IsNewVersionExists("3.1.9"));
            Assert.False(checker.IsNewVersionExists("3.2"));
            checker.ProgrammName = "Unknown";
            Assert.False(checker.IsNewVersionExists("1.0"));
        }

        [Fact]
        public void CheckNowSaysWhenNoNewVersionExists()
        {
            using (var mainForm = new MainForm(new string[0]))
            {
                string message = null;
                // Set up before the click, so its timer is already running when the handler opens
                // the box.
                Support.AnswerModal(box =>
                {
                    message = string.Join(" ", Support.Texts(box));
                    box.Close();
                });
                // The handler is private, so it is called by reflection with a null sender.
                typeof(MainForm).GetMethod("TsmiCheckNowClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(mainForm, new object[] { null, EventArgs.Empty });
                var watch = Stopwatch.StartNew();
                // Pumping messages lets the timer tick; the 20-second cap keeps a box that never
                // opens from hanging the test.
                while (message == null && watch.ElapsedMilliseconds < 20000)
                    Application.DoEvents();
                Assert.Contains("New version is not found", message);
                Assert.True(mainForm.Enabled);
            }
        }
    }
}
