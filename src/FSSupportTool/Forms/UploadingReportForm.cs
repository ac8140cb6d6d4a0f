/*
 * Uploads the report. On load it stops logging and copies the log into the report, then on a
 * BackgroundWorker zips the report through the parent and starts an asynchronous WebClient upload
 * of the zip. The target URL is built from the default base, or a registry override, plus the
 * escaped email identifier. WebClient events are marshalled back with Invoke before touching
 * controls. Success shows a ClosingForm; an upload error writes an error file into the report,
 * shows a dialog and reveals the zip in Explorer; a confirmed Cancel cancels both the client and
 * the worker and closes the parent.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Text;
using System.Windows.Forms;
using FSLogDotNet;

namespace FSSupportTool.Forms
{
    public partial class UploadingReportForm : Form
    {
        #region Private Members
        private readonly ParentForm m_parent;
        /// <summary>
        /// One WebClient per form; its progress and completion events drive the rest of this page.
        /// </summary>
        private readonly WebClient m_webClient;
        /// <summary>
        /// Filled once by ConstructUrl just before the upload starts.
        /// </summary>
        private readonly StringBuilder m_urlBuilder;
        private readonly string m_emailIdentifier;

        /// <summary>
        /// Used only when GetUrlOverride returns null or empty.
        /// </summary>
        private const string m_defaultUrl = "https://techsupport.example/";
        /// <summary>
        /// The default base already ends with a slash, and an override gets one appended; the email
        /// identifier goes, escaped, after this query prefix.
        /// </summary>
        private const string m_staticParams = "api/report/upload?email=";
        #endregion

        public UploadingReportForm(ParentForm parent, string emailIdentifier)
        {
            m_parent = parent;
            m_webClient = new WebClient();
            m_urlBuilder = new StringBuilder();
            m_emailIdentifier = emailIdentifier;
            InitializeComponent();

            LocalizeAccessibleProperties();
        }

        #region Overrides

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            InitializeUploadThread();
            InitializeUploadingEvents();

            // Both the worker and the WebClient handlers are attached first, so no event from the
            // started work is missed.
            StartReportUpload();
        }
        #endregion

        public void LocalizeAccessibleProperties()
        {
            CancelUploadingReportButton.AccessibleName = CancelUploadingReportButton.Text;
            CancelUploadingReportButton.AccessibleDescription = CancelUploadingReportButton.Text;
            CancelUploadingReportButton.Text = LocalizerDotNetAPI.Localizer.Localize("CancelUploadingReportButton.Text", "&Cancel");
        }
        #region Thread Work

        private void InitializeUploadThread()
        {
            // Only DoWork is wired; the end of the upload is signalled by UploadFileCompleted, not
            // by the worker's completion.
            uploadThread.DoWork += StartUploadAsync;
        }

        private void InitializeUploadingEvents()
        {
            m_webClient.UploadProgressChanged += OnUploadProgressChanged;
            m_webClient.UploadFileCompleted += OnUploadCompleted;
        }

        /// <summary>
        /// Runs on the worker thread. UploadReport is reached only when zipping succeeded; the
        /// zipping error dialog closes the tool.
        /// </summary>
        private void StartUploadAsync(object sender, DoWorkEventArgs e)
        {
            try
            {
                m_parent.ZipReport();
            }
            catch
            {
                // Any exception from zipping ends this step; the dialog runs on the UI thread and
                // the upload is never attempted.
                Invoke(new MethodInvoker(m_parent.ZippingReportExceptionDialog));
                return;
            }

            // UploadFileAsync returns at once, so DoWork finishes while the transfer continues on
            // its own.
            UploadReport();
        }

        private void StartReportUpload()
        {
            // The log is copied into the report before zipping begins on the worker, so the zip
            // can include it.
            m_parent.CloseLoggingSessionAndCopyToReport();
            uploadThread.RunWorkerAsync();
        }
        #endregion

        #region Dialogs/After Upload Logic

        private void UploadingReportExceptionDialog(string errorMessage)
        {
            string header = LocalizerDotNetAPI.Localizer.Localize("NordaVo Support Tool Error");
            MessageBox.Show(
                string.Format(LocalizerDotNetAPI.Localizer.Localize("An error has occurred while uploading the report: {0}\n\nPlease send the report manually following the instructions provided by Technical Support."), errorMessage),
                header,
                MessageBoxButtons.OK,
                MessageBoxIcon.Error
                );
            m_webClient.CancelAsync();
            uploadThread.CancelAsync();
            m_parent.Close();
            m_parent.ZipReport();
            m_parent.ShowInExplorer(m_parent.GetZipDirPath(), ShowInExplorer.Selected);
        }

        private void OnUploadCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // Raised off the UI thread. A cancelled upload also carries an Error; CancelUpload has
            // already closed the tool.
            if(e.Cancelled) { return; }
            if(e.Error != null)
            {
                // The error file is written into the report from the event's thread, before the
                // dialog is marshalled to the UI thread.
                m_parent.WriteErrorFileToReport(e.Error.Message);
                this.Invoke(new Action(() =>
                {
                    UploadingReportExceptionDialog(e.Error.Message);
                }));
                return;
            }

            // The success path swaps in ClosingForm on the parent's UI thread.
            m_parent.Invoke(new MethodInvoker(() =>
            {
                m_parent.ShowForm(new ClosingForm(m_parent));
            }));
        }

        #endregion

        #region Event Handlers

        private void OnUploadProgressChanged(object sender, UploadProgressChangedEventArgs e)
        {
            // Progress events also arrive off the UI thread; ProgressPercentage runs 0 to 100,
            // matching the bar's range.
            ProgressBar.Invoke(new MethodInvoker(() =>
            {
                ProgressBar.Value = e.ProgressPercentage;
            }));
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            CancelUploadConfirmation();
        }

        #endregion

        #region Cancel Upload GUI

        private void CancelUpload()
        {
            m_webClient.CancelAsync();
            uploadThread.CancelAsync();
            m_parent.Close();
        }

        private void CancelUploadConfirmation()
        {
            string message = LocalizerDotNetAPI.Localizer.Localize("Are you sure you would like to cancel the upload process?");
            string header = LocalizerDotNetAPI.Localizer.Localize("Cancel Report Upload");
            DialogResult result = MessageBox.Show(message, header, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // Only Yes cancels; No lets the upload continue.
            if(result == DialogResult.Yes)
            {
                CancelUpload();
            }
        }

        #endregion

        #region Url Construction

        private void UploadReport()
        {
            ConstructUrl();
            // The path returned by GetZipDirPath is the file sent as the upload body.
            m_webClient.UploadFileAsync(new Uri(m_urlBuilder.ToString()), m_parent.GetZipDirPath());
        }

        /// <summary>
        /// Worked example: override "X" gives "X/api/report/upload?email=" plus the escaped
        /// identifier; an empty override uses the default base.
        /// </summary>
        private void ConstructUrl()
        {
            // "FSSupportTool" is the registry value name read for this component's base URL.
            string overrideUrl = WebServices.UrlHelper.GetUrlOverride("FSSupportTool");
            if(string.IsNullOrEmpty(overrideUrl))
            {
                m_urlBuilder.Append(m_defaultUrl);
            }
            else
            {
                m_urlBuilder.Append(overrideUrl);
                m_urlBuilder.Append("/");
            }
            m_urlBuilder.Append(m_staticParams);
            m_urlBuilder.Append(Uri.EscapeDataString(m_emailIdentifier));
        }

        #endregion

    }
}
