/*
 * Hosts the wizard in one window whose FormContainer panel holds one child page at a time, and
 * owns the IReport that child pages drive through its methods. On load it builds its controls and
 * shows WelcomeForm; later pages call ShowForm to swap themselves out, InitializeReport,
 * GenerateReport and ZipReport to build the report, and CloseAppAndLoggingSession or Close to
 * finish. It also stops the continuous logging session, copies the log into the report root, and
 * opens Explorer on report paths.
 */
using System.Windows.Forms;
using FSSupportTool.Logging;
using FSSupportDataCollector.ReportDetails;
using System;
using System.Diagnostics;
using System.IO;
using LocalizerDotNetAPI;
using FSLogDotNet;

namespace FSSupportTool.Forms
{
    /// <summary>
    /// Open opens the path itself in Explorer; Selected opens its containing folder with the item
    /// highlighted.
    /// </summary>
    public enum ShowInExplorer
    {
        Open,
        Selected
    }
    public partial class ParentForm : Form
    {
        #region Private Members
        private readonly IReport m_report;
        #endregion

        public ParentForm(IReport report)
        {
            m_report = report;
        }

        #region Report Management

        public void InitializeReport(string userTempPath)
        {
            m_report.Initialize(userTempPath);
        }

        #endregion

        #region Overrides

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // InitializeComponent runs here rather than in the constructor, so FormContainer
            // exists only after load and ShowWelcomePage must follow it.
            InitializeComponent();
            ShowWelcomePage();
        }

        #endregion

        #region Form Stuff

        public void ShowForm(Form form)
        {
            form.Show();
            form.Dock = DockStyle.Fill;
            // Clearing TopLevel lets the form be added as a child control of the panel.
            form.TopLevel = false;
            form.TopMost = true;
            form.BringToFront();
            // The previous page is removed before the new one is added, so the container holds
            // exactly one page.
            FormContainer.Controls.Clear();
            FormContainer.Controls.Add(form);
            Activate();
        }

        public void GenerateReport(IProgress<int> progress)
        {
            m_report.Generate(progress);
        }

        public void CloseAppAndLoggingSession()
        {
            // Logging is stopped and the log copied into the report root before the window closes.
            CloseLoggingSessionAndCopyToReport();
            Close();
        }

        public void CloseLoggingSessionAndCopyToReport()
        {
            ContinuousLogging.StopLoggingSession();
            ContinuousLogging.CopyLog(m_report.RootPath);
        }

        public void WriteErrorFileToReport(string errorMessage)
        {
            m_report.WriteErrorFile(errorMessage);
        }

        public void ShowInExplorer(string path, ShowInExplorer option)
        {
            // A path that is neither an existing folder nor an existing file opens nothing.
            if(!Directory.Exists(path) && !File.Exists(path))
            {
                return;
            }

            string arguments = "";

            switch(option)
            {
                case Forms.ShowInExplorer.Open: arguments = path; break;
                // For example, path P with Selected gives the arguments "/select,P"; Open and any
                // other value pass P unchanged.
                case Forms.ShowInExplorer.Selected: arguments = @"/select," + path; break;
                default: arguments = path; break;
            }

            Process.Start(new ProcessStartInfo()
            {
                Arguments = arguments,
                FileName = "explorer.exe",
                UseShellExecute = false
            });
        }

        public void ZipReport()
        {
            // CloseLoggingSessionAndCopyToReport is handed to the report as a delegate for Zip to
            // invoke.
            m_report.Zip(CloseLoggingSessionAndCopyToReport);
        }

        public string GetZipDirPath()
        {
            return m_report.ZipDirPath;
        }

        public string GetReportRootPath()
        {
            return m_report.RootPath;
        }

        #endregion

        private void ShowWelcomePage()
        {
            ShowForm(new WelcomeForm(this));
        }

        public void ZippingReportExceptionDialog()
        {
            string header = Localizer.Localize("NordaVo Support Tool Error");
            MessageBox.Show(
                Localizer.Localize("An error has occurred, and the report could not be zipped.\n\nAfter closing the dialog, the report will be displayed in Windows Explorer.Please send the report manually following the instructions provided by Technical Support."),
                header,
                MessageBoxButtons.OK,
                MessageBoxIcon.Error
                );
            // The report root is revealed so the user can send it by hand, then the tool closes.
            ShowInExplorer(m_report.RootPath, Forms.ShowInExplorer.Selected);
            Close();
        }
    }
}
