/*
 * Tests the About window, the update check and the context-sensitive help. The static constructor
 * points http_proxy at a loopback port chosen once, so requests that honour that variable reach a
 * local server. Check starts the update-server program from stubs, which serves a version file on
 * that port. It waits until the port accepts connections, runs the check under Stage.Answer, and
 * kills the server afterwards. The help test reads the topic that the help viewer program writes
 * to its log.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using App;
using UpdateChecker;
using Xunit;

namespace Tests
{
    public class HelpMenuTests
    {
        /// <summary>
        /// Static field initializers run before the static constructor body, so the port is already
        /// chosen when http_proxy is built from it.
        /// </summary>
        static readonly int Port = FreePort();

        static HelpMenuTests()
        {
            // Setting this in the static constructor puts the proxy in place before any test in
            // this class makes a request.
            Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + Port);
        }

        static int FreePort()
        {
            // Binding port 0 makes the system choose a free port; the listener is stopped at once
            // so the server process can bind that port itself.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        [Fact]
        public void AboutShowsTheProductAndVersion()
        {
            // Built as OnAboutClick builds it, but not shown: its paint needs an image this source lacks.
            Assembly app = typeof(MainForm).Assembly;
            // Passing true allows a non-public parameterless constructor; the form is created and
            // disposed without being shown.
            using (Form about = (Form)Activator.CreateInstance(app.GetType("AboutForm"), true))
            {
                string text = Stage.Get<RichTextBox>(about, "infoTextBox").Text;
                // The product name must open the info text, while the version may appear anywhere
                // in it.
                Assert.StartsWith(app.GetCustomAttribute<AssemblyProductAttribute>().Product, text);
                Assert.Contains(app.GetName().Version.ToString(), text);
            }
        }

        /// <summary>Serves the version text from the update-server stand-in while the check runs; null serves nothing.</summary>
        static MessageBoxButtons[] Check(string served, Func<int> check, out int result)
        {
            string file = Path.Combine(Stage.Dir, "version.txt");
            // An empty file is written even when nothing is served; in that case no server is
            // started, so the port refuses connections.
            File.WriteAllText(file, served ?? "");
            Process server = served == null ? null : Process.Start(Path.Combine(Stage.Root, "stubs", "update-server"), file + " " + Port);
            int answer = 0;
            try
            {
                // Polls up to 100 times at 50 ms, about five seconds in all, until the server
                // accepts a connection; no polling happens without a server.
                for (int i = 0; server != null && i < 100 && !Listening(); i++)
                {
                    System.Threading.Thread.Sleep(50);
                }
                // Two OK answers are queued because the no-server case raises two dialogs; the
                // lambda stores check's return value in answer.
                return Stage.Answer(() => answer = check(), DialogResult.OK, DialogResult.OK);
            }
            finally
            {
                // The out value is assigned in finally, so it is set even if the check throws.
                result = answer;
                if (server != null)
                {
                    // Waiting for exit after Kill releases the port before the next Check starts
                    // another server on it.
                    server.Kill();
                    server.WaitForExit();
                }
            }
        }

        static bool Listening()
        {
            try
            {
                // A refused connection throws SocketException, which means the server is not
                // listening yet.
                new TcpClient("127.0.0.1", Port).Close();
                return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        [Fact]
        public void UpdateCheckAnswersUpToDateNewerOrNoServer()
        {
            int result;
            // With the same version served the result is 1, with a newer one (1.20 against 1.1) it
            // is 2, each with one dialog; with no server the result is 0 after two dialogs.
            Assert.Single(Check("1.00;none", () => VersionChecker.CheckForUpdate(1.0), out result));
            Assert.Equal(1, result);
            Assert.Single(Check("1.20;none", () => VersionChecker.CheckForUpdate(1.1), out result));
            Assert.Equal(2, result);
            Assert.Equal(2, Check(null, () => VersionChecker.CheckForUpdate(1.0), out result).Length);
            Assert.Equal(0, result);
        }

        [Fact]
        public void UpdateMenuSendsTheProgramsOwnVersionInAnyCulture()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // Under de-DE a comma is the decimal separator, so a version formatted or parsed with
            // the current culture would read differently; the test must still pass here.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                using (MainForm form = Stage.Open())
                {
                    string newer = null, upToDate = null, menuNewer = null;
                    int result;
                    Func<int> menu = () => { Stage.Get<ToolStripMenuItem>(form, "updateMenuItem").PerformClick(); return 0; };
                    // The reference text for a newer version comes from a direct call with 9.99
                    // against 1.0; each handler keeps the text of the last dialog it sees.
                    Stage.OnDialog = dialog => newer = dialog.Text;
                    Check("9.99;none", () => VersionChecker.CheckForUpdate(1.0), out result);
                    Stage.OnDialog = dialog => upToDate = dialog.Text;
                    // The menu must report up to date for served 1.00 and newer for served 1.05,
                    // which places the version it sends between the two.
                    Check("1.00;none", menu, out result);
                    Stage.OnDialog = dialog => menuNewer = dialog.Text;
                    Check("1.05;none", menu, out result);
                    // Cleared so later Answer calls in other tests do not write into these locals.
                    Stage.OnDialog = null;

                    Assert.NotNull(upToDate);
                    Assert.NotEqual(newer, upToDate);
                    Assert.Equal(newer, menuNewer);
                }
            }
            finally
            {
                // Later tests run on this thread.
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void ContextHelpShowsTheTopicOfTheFilledPanel()
        {
            using (MainForm form = Stage.Open())
            {
                ToolStripMenuItem help = Stage.Get<ToolStripMenuItem>(form, "contentsMenuItem");
                // The log is deleted before each click so WaitForFile waits for the new topic
                // rather than reading the previous one.
                File.Delete(Stage.HelpLog);
                help.PerformClick();
                string listTopic = Stage.WaitForFile(Stage.HelpLog);

                // Moving DockStyle.Fill from the list panel to the advanced panel is the only
                // change between the two clicks, and it must change the topic.
                Stage.Get<Panel>(form, "listPanel").Dock = DockStyle.None;
                Stage.Get<Panel>(form, "advancedPanel").Dock = DockStyle.Fill;
                File.Delete(Stage.HelpLog);
                help.PerformClick();
                string advancedTopic = Stage.WaitForFile(Stage.HelpLog);

                // Both logged targets must contain '::/', the separator that points at a topic
                // inside a compiled help file.
                Assert.Contains("::/", listTopic);
                Assert.Contains("::/", advancedTopic);
                Assert.NotEqual(listTopic, advancedTopic);
            }
        }
    }
}
