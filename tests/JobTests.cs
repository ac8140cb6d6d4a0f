/*
 * Runs each job of the tool end to end through the real forms: starting, collecting, failed and
 * cancelled collection, upload, refused upload, failed zip and cancelled upload. Each test starts
 * a parent window through Ui, clicks buttons by name, and pumps messages until a condition holds.
 * It then checks the page shown, the captions of the dialogs answered, the files written and the
 * log. Two private IReport classes make collection fail or wait. The upload tests reach a local
 * server through the registry URL override that UploadPage sets.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using FSSupportDataCollector.ReportDetails;
using FSSupportTool.Forms;
using FSSupportTool.Logging;
using Xunit;

namespace FSSupportTool.Tests
{
    /// <summary>
    /// Each job through the real forms, as Program.Main joins them.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// The detail files Generate writes, in sorted order, because the assertions sort what they
        /// read before comparing.
        /// </summary>
        private static readonly string[] m_details = { "EnvironmentVariables.txt", "Processes.txt", "System.txt" };

        [Fact]
        public void Start_ShowsTheWelcomePage()
        {
            ParentForm parent = Ui.Start(new Report());

            Assert.Equal("NordaVo Support Tool", parent.Text);
            Assert.IsType<WelcomeForm>(Ui.Page(parent));
            parent.Close();
        }

        [Fact]
        public void Continue_CollectsTheReportIntoTheTempFolderThenAsksForTheEmail()
        {
            var report = new Report();
            ParentForm parent = Ui.Start(report);

            Ui.Click(Ui.Page(parent), "ContinueButton");
            // Collection runs on a worker and comes back through the message loop, so the test
            // pumps messages until the upload page replaces the welcome page.
            Ui.WaitFor(() => Ui.Page(parent) is UploadForm);

            // Rebuilding the path from the temp folder and the folder's own name gives RootPath
            // back only when the report folder sits directly in the temp folder.
            Assert.Equal(Path.Combine(Path.GetTempPath(), Path.GetFileName(report.RootPath)), report.RootPath);
            // Exactly the three detail files are present; at this point there is no log copy or
            // Error.txt.
            Assert.Equal(m_details, Directory.GetFiles(report.RootPath).Select(Path.GetFileName).OrderBy(name => name));
            parent.Close();
        }

        [Fact]
        public void CollectionFailure_IsLoggedAndShownThenTheToolCloses()
        {
            // A fresh session, so the log read below holds this run's error line.
            StartLoggingSession();
            ParentForm parent = Ui.Start(new UnwritableReport());
            // The page host is kept before the click, so the test can later check that the page
            // was taken out of it.
            Control container = parent.Controls[0];
            // The answering is set up before the click, so the error box is closed as soon as it
            // appears.
            var dialogs = Ui.AnswerDialogs(DialogResult.OK);

            Ui.Click(Ui.Page(parent), "ContinueButton");
            var clock = Stopwatch.StartNew();
            // Waiting past two seconds as well as for disposal gives any second dialog time to
            // show, and the single-caption check below would then fail.
            Ui.WaitFor(() => parent.IsDisposed && clock.Elapsed.TotalSeconds > 2);

            Assert.Equal(new[] { "NordaVo Support Tool Error" }, dialogs);
            Assert.Empty(container.Controls);
            string log = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "FSSupportTool.log");
            // The logged line carries the exception's type, showing that the
            // UnauthorizedAccessException thrown by Initialize reached the error log.
            Assert.Contains("Unable to generate report: System.UnauthorizedAccessException", File.ReadAllText(log));
        }

        [Fact]
        public void CancelledCollection_GoesOnAfterNoAndClosesTheToolAfterYes()
        {
            var report = new UnfinishedReport();
            ParentForm parent = Ui.Start(report);
            Control container = parent.Controls[0];
            Ui.Click(Ui.Page(parent), "ContinueButton");

            // No first: the tool must keep running, which the next assertion checks.
            Ui.AnswerDialogs(DialogResult.No);
            Ui.Click(Ui.Page(parent), "CancelCollectionButton");
            Assert.False(parent.IsDisposed);

            // A new answerer replaces the No one, so this list holds only the captions answered
            // Yes.
            var dialogs = Ui.AnswerDialogs(DialogResult.Yes);
            Ui.Click(Ui.Page(parent), "CancelCollectionButton");
            // Releases the blocked Generate so the worker can end after the cancel.
            report.Finish.Set();
            var clock = Stopwatch.StartNew();
            Ui.WaitFor(() => parent.IsDisposed && clock.Elapsed.TotalSeconds > 2);

            Assert.Equal(new[] { "Cancel Collection" }, dialogs);
            Assert.Empty(container.Controls);
        }

        [Fact]
        public void Upload_SendsTheZipUnderTheEmailThenShowsTheClosingPage()
        {
            string uploads = Ui.NewFolder();
            var server = Ui.StartUploadServer(uploads, out int port);
            try
            {
                // UploadPage gives a collected report whose upload page points at this server's
                // port.
                ParentForm parent = UploadPage(port, out Report report);

                Ui.Page(parent).Controls["EmailTextBox"].Text = "user@example.com";
                Ui.Click(Ui.Page(parent), "UploadButton");
                Ui.WaitFor(() => Ui.Page(parent) is ClosingForm);

                // The server stores each upload in a folder named by the email, under the zip's
                // own file name.
                using(ZipArchive zip = ZipFile.OpenRead(Path.Combine(uploads, "user@example.com", Path.GetFileName(report.ZipDirPath))))
                {
                    // The zip holds the three detail files plus the log copied in before zipping.
                    Assert.Equal(m_details.Concat(new[] { "FSSupportTool.log" }).OrderBy(name => name), zip.Entries.Select(entry => entry.FullName).OrderBy(name => name));
                }
                Ui.Click(Ui.Page(parent), "CloseButton");
                // Close on the closing page disposes the parent window, which ends the tool.
                Assert.True(parent.IsDisposed);
            }
            finally
            {
                server.Kill();
            }
        }

        [Fact]
        public void RefusedUpload_WritesTheErrorIntoTheReportAndZipsItAgain()
        {
            string uploads = Ui.NewFolder();
            var server = Ui.StartUploadServer(uploads, out int port);
            try
            {
                ParentForm parent = UploadPage(port, out Report report);
                // The email box is left empty, and the server refuses the upload, as the (400)
                // text checked below shows.
                var dialogs = Ui.AnswerDialogs(DialogResult.OK);

                Ui.Click(Ui.Page(parent), "UploadButton");
                // One dialog is expected, so disposal together with one caption ends the wait.
                Ui.WaitFor(() => parent.IsDisposed && dialogs.Count == 1);

                Assert.Equal("NordaVo Support Tool Error", dialogs[0]);
                // The server stored nothing.
                Assert.Empty(Directory.GetFileSystemEntries(uploads));
                // The zip is read from disk: Error.txt can be in it only if the report was zipped
                // again after the error was written.
                using(ZipArchive zip = ZipFile.OpenRead(report.ZipDirPath))
                using(var error = new StreamReader(zip.GetEntry("Error.txt").Open()))
                {
                    Assert.Contains("(400) Bad Request", error.ReadToEnd());
                }
            }
            finally
            {
                server.Kill();
            }
        }

        [Fact]
        public void ZipFailure_ShowsTheDialogThenClosesTheToolWithoutUploading()
        {
            // Nothing may be sent, so no server listens; a folder at the zip's path makes zipping fail.
            ParentForm parent = UploadPage(1, out Report report);
            // Collection is already done by UploadPage, so only the zip step meets this folder.
            Directory.CreateDirectory(report.ZipDirPath);
            var dialogs = Ui.AnswerDialogs(DialogResult.OK);

            Ui.Page(parent).Controls["EmailTextBox"].Text = "user@example.com";
            Ui.Click(Ui.Page(parent), "UploadButton");
            var clock = Stopwatch.StartNew();
            Ui.WaitFor(() => parent.IsDisposed && clock.Elapsed.TotalSeconds > 2);

            Assert.Equal(new[] { "NordaVo Support Tool Error" }, dialogs);
            // No Error.txt, so a zip failure does not take the refused-upload path that writes
            // one.
            Assert.False(File.Exists(Path.Combine(report.RootPath, "Error.txt")));
        }

        [Fact]
        public void CancelledUpload_ClosesTheToolWithoutTakingTheErrorPath()
        {
            // Takes the upload's connection and never answers.
            var silentServer = new TcpListener(IPAddress.Loopback, 0);
            // Port 0 lets the system pick a free port, read back from LocalEndpoint below; the
            // test never accepts the connection, so the upload hangs.
            silentServer.Start();
            try
            {
                ParentForm parent = UploadPage(((IPEndPoint)silentServer.LocalEndpoint).Port, out Report report);
                Ui.Page(parent).Controls["EmailTextBox"].Text = "user@example.com";
                Ui.Click(Ui.Page(parent), "UploadButton");
                // Pending turns true once the tool's connection is queued, so the cancel below
                // hits an upload already under way.
                Ui.WaitFor(() => silentServer.Pending());
                var dialogs = Ui.AnswerDialogs(DialogResult.Yes);

                // Yes confirms the cancel dialog, which the tool shows with the caption checked
                // below.
                Ui.Click(Ui.Page(parent), "CancelUploadingReportButton");
                var clock = Stopwatch.StartNew();
                Ui.WaitFor(() => parent.IsDisposed && clock.Elapsed.TotalSeconds > 2);

                Assert.Equal(new[] { "Cancel Report Upload" }, dialogs);
                // Cancelling closes the tool without writing Error.txt.
                Assert.False(File.Exists(Path.Combine(report.RootPath, "Error.txt")));
            }
            finally
            {
                silentServer.Stop();
            }
        }

        /// <summary>
        /// A collected report, with the logging session running and the upload address override pointing
        /// at the given port of 127.0.0.1, the Explorer stand-in on PATH, and its upload page shown.
        /// </summary>
        private static ParentForm UploadPage(int port, out Report report)
        {
            // The ':' separator is the Unix PATH form; the tests' folder goes first so its
            // programs are found before the system's. Each call puts the folder in front again.
            Environment.SetEnvironmentVariable("PATH", Path.Combine(Ui.Root, "stubs") + ":" + Environment.GetEnvironmentVariable("PATH"));
            Ui.SetUrlOverride("http://127.0.0.1:" + port);
            StartLoggingSession();
            report = new Report();
            // A new folder for each test, so no two reports share a path; collection runs directly
            // here rather than through the Continue page.
            report.Initialize(Ui.NewFolder());
            report.Generate(new Progress<int>());
            ParentForm parent = Ui.Start(report);
            // The upload page is shown at once, skipping the welcome page.
            parent.ShowForm(new UploadForm(parent));
            return parent;
        }

        /// <summary>
        /// A report whose folder cannot be made, as where the user's temp folder refuses it (Mono reads
        /// TMPDIR once, so a test cannot point the real one elsewhere).
        /// </summary>
        private class UnwritableReport : IReport
        {
            public string RootPath => null;
            public string ZipDirPath => null;
            /// <summary>
            /// Throws with the temp path as the message, as a folder that cannot be made would.
            /// </summary>
            public void Initialize(string userTempPath) => throw new UnauthorizedAccessException(userTempPath);
            public void Generate(IProgress<int> progress) { }
            public void WriteErrorFile(string errorMessage) { }
            public void Zip(Action action) { }
        }

        /// <summary>
        /// A report whose collection goes on until the test finishes it.
        /// </summary>
        private class UnfinishedReport : IReport
        {
            public readonly ManualResetEvent Finish = new ManualResetEvent(false);
            public string RootPath => null;
            public string ZipDirPath => null;
            public void Initialize(string userTempPath) { }
            /// <summary>
            /// Blocks the worker until Finish is set, so collection stays under way while the test
            /// clicks cancel.
            /// </summary>
            public void Generate(IProgress<int> progress) => Finish.WaitOne();
            public void WriteErrorFile(string errorMessage) { }
            public void Zip(Action action) { }
        }

        /// <summary>
        /// As Program.Main does; a session that an earlier test left open is stopped first.
        /// </summary>
        private static void StartLoggingSession()
        {
            // Stopping does nothing when no session is open, so the first call works as well.
            ContinuousLogging.StopLoggingSession();
            ContinuousLogging.StartLoggingSession();
        }
    }
}
