/*
 * Drives the report-collection step. On load it wires a BackgroundWorker and a Progress<int>, then
 * on the worker thread has the parent initialize the report in the user's temp folder (obtained
 * through an ImpersonationUtil) and generate it. Progress comes back through m_progress into the
 * progress bar. On success the completed handler asks the parent to show an UploadForm. An
 * exception, or a confirmed Cancel, shows or ends in the close sequence, which cancels and
 * disposes the worker and then has the parent stop logging and close.
 */
using FSLogDotNet;
using FSSupportDataCollector.ReportDetails;
using FSSupportTool.Logging;
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using LocalizerDotNetAPI;
using static FSLogging.Logging;

namespace FSSupportTool.Forms
{
    public partial class CollectionForm : Form
    {
        private readonly ParentForm m_parent;
        /// <summary>
        /// Progress&lt;T&gt; posts ProgressChanged to the synchronization context current at
        /// construction, which here is the UI thread that builds this form, so ReportProgressUpdate
        /// may set ProgressBar.Value without Invoke.
        /// </summary>
        private readonly Progress<int> m_progress;

        public CollectionForm(ParentForm parent)
        {
            m_parent = parent;
            m_progress = new Progress<int>();
            InitializeComponent();

            LocalizeAccessibleProperties();
        }

        #region Overrides

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Handlers must be attached before RunWorkerAsync, or completion and progress raised
            // by the run would reach no handler.
            InitializeCollectionThread();
            StartCollectionAsync();
        }

        #endregion

        public void LocalizeAccessibleProperties()
        {
            CancelCollectionButton.AccessibleName = CancelCollectionButton.Text;
            CancelCollectionButton.AccessibleDescription = CancelCollectionButton.Text;
            // AccessibleName and AccessibleDescription copy the resource-applied text first;
            // replacing Text afterwards leaves them on that earlier value.
            CancelCollectionButton.Text = Localizer.Localize("CancelCollectionButton.Text", "&Cancel");
        }

        #region Background Thread Logic

        private void StartCollectionAsync()
        {
            collectionThread.RunWorkerAsync();
        }

        private void InitializeCollectionThread()
        {
            collectionThread.DoWork += collectionThread_DoWork;
            collectionThread.RunWorkerCompleted += collectionThread_RunWorkerCompleted;
            m_progress.ProgressChanged += ReportProgressUpdate;
        }

        /// <summary>
        /// Raised on the UI thread, since RunWorkerAsync is called from OnLoad. A cancelled collection
        /// has already closed the tool.
        /// </summary>
        private void collectionThread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if(e.Cancelled) { return; }
            m_parent.ShowForm(new UploadForm(m_parent));
        }

        private void collectionThread_DoWork(object sender, DoWorkEventArgs e)
        {
            // The using wraps the try, so the impersonation is disposed after success and after
            // either caught exception.
            using(var impersonation = new ImpersonationUtil())
            {
                try
                {
                    // Initialize must precede Generate, since the report is generated under the
                    // root set up from this temp folder.
                    m_parent.InitializeReport(impersonation.GetUserTempFolder());
                    m_parent.GenerateReport(m_progress);
                }
                catch(UnauthorizedAccessException exc)
                {
                    FSLogError(Logger.General, "Unable to generate report: {0}", exc);
                    // Invoke is synchronous, so the worker waits until the dialog is dismissed and
                    // the close sequence has called CancelAsync; CancellationPending is therefore
                    // already true when e.Cancel is set.
                    Invoke(new MethodInvoker(UnauthorizedAccessExceptionDialog));
                }
                catch(Exception exc)
                {
                    FSLogError(Logger.General, "Unable to generate report: {0}", exc);
                    Invoke(new MethodInvoker(GeneralExceptionDialog));
                }
            }
            // Set by the user's Cancel, or by an error dialog, as each closes the tool.
            e.Cancel = collectionThread.CancellationPending;
        }
        #endregion

        #region Dialogs

        private void GeneralExceptionDialog()
        {
            string text = Localizer.Localize("An error has occurred generating the report, and this application must close...");
            MessageBox.Show(text, "NordaVo Support Tool Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            CloseApplicationAndThreadSafely();
        }

        private void UnauthorizedAccessExceptionDialog()
        {
            string text = Localizer.Localize("An error has occurred generating the report, you may not have enough permissions and this application must close...");
            MessageBox.Show(text, "NordaVo Support Tool Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            CloseApplicationAndThreadSafely();
        }

        #endregion

        void ReportProgressUpdate(object sender, int progress)
        {
            ProgressBar.Value = progress;
        }

        private void CloseApplicationAndThreadSafely()
        {
            // The designer sets WorkerSupportsCancellation to true, so this branch runs.
            if(collectionThread.WorkerSupportsCancellation)
            {
                collectionThread.CancelAsync();
                collectionThread.Dispose();
            }
            // Closing goes through the parent's UI thread; every caller here already runs on the
            // UI thread, either from a click or through Invoke.
            m_parent.Invoke(new MethodInvoker(() =>
            {
                m_parent.CloseAppAndLoggingSession();
            }));
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            CancelCollectionConfirmation();
        }

        public void CancelCollectionConfirmation()
        {
            string message = Localizer.Localize("Are you sure you would like to cancel the collection process?");
            string header = Localizer.Localize("Cancel Collection");
            // Only Yes ends the tool; No leaves the collection running and the form unchanged.
            DialogResult result = MessageBox.Show(message, header, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if(result == DialogResult.Yes)
            {
                CloseApplicationAndThreadSafely();
            }
        }
    }
}
