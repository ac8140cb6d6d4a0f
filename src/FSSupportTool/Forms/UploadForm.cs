/*
 * The page hosted by the parent window that takes the email address. Upload hands the typed text
 * to a new uploading page, which the parent shows in place of this one. View report opens the
 * report folder through the parent.
 */
using System;
using System.Windows.Forms;
using FSLogDotNet;
using LocalizerDotNetAPI;

namespace FSSupportTool.Forms
{
    /// <summary>
    /// Asks for the user's email address, which identifies the report when it is uploaded.
    /// </summary>
    public partial class UploadForm : Form
    {
        private readonly ParentForm m_parent;

        public UploadForm(ParentForm parent)
        {
            m_parent = parent;
            InitializeComponent();

            LocalizeAccessibleProperties();
        }

        public void LocalizeAccessibleProperties()
        {
            // The text box has no label of its own, so screen readers announce it with the message
            // text above it.
            EmailTextBox.AccessibleName = UploadMessage.Text;
            UploadButton.AccessibleName = UploadButton.Text;
            UploadButton.AccessibleDescription = UploadButton.Text;
            ViewReportButton.AccessibleName = ViewReportButton.Text;
            ViewReportButton.AccessibleDescription = ViewReportButton.Text;
            UploadButton.Text = Localizer.Localize("UploadButton.Text", "&Upload");
            ViewReportButton.Text = Localizer.Localize("ViewReportButton.Text", "&View report");
        }

        #region Event Handlers

        private void UploadButton_Click(object sender, EventArgs e)
        {
            // The text goes on as typed; nothing here checks it, so an empty box passes an empty
            // string.
            m_parent.ShowForm(new UploadingReportForm(m_parent, EmailTextBox.Text));
        }

        private void ViewReportButton_Click(object sender, EventArgs e)
        {
            m_parent.ShowInExplorer(m_parent.GetReportRootPath(), ShowInExplorer.Open);
        }

        #endregion
    }
}
