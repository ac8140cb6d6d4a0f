/*
 * The first page in the parent's container. Continue replaces it with a CollectionForm, which
 * starts collection as soon as it loads. Exit closes the parent window. The constructor copies the
 * resource-applied button texts into their accessibility properties before replacing the texts
 * with localized strings.
 */
using System;
using System.Windows.Forms;
using FSLogDotNet;
using FSSupportTool.Logging;
using LocalizerDotNetAPI;

namespace FSSupportTool.Forms
{
    /// <summary>
    /// This is the first form a user sees, should contain an overview and
    /// instructions to get through this form
    /// </summary>
    public partial class WelcomeForm : Form
    {
        private readonly ParentForm m_parent;

        public WelcomeForm(ParentForm parent)
        {
            m_parent = parent;
            InitializeComponent();

            LocalizeAccessibleProperties();
        }

        public void LocalizeAccessibleProperties()
        {
            ContinueButton.AccessibleName = ContinueButton.Text;
            ContinueButton.AccessibleDescription = ContinueButton.Text;
            ExitButton.AccessibleName = ExitButton.Text;
            ExitButton.AccessibleDescription = ExitButton.Text;
            // The accessibility properties keep the earlier texts, because they were copied before
            // these assignments.
            ContinueButton.Text = Localizer.Localize("ContinueButton.Text", "C&ontinue");
            ExitButton.Text = Localizer.Localize("ExitButton.Text", "&Exit");
        }

        #region Event Handlers

        private void ContinueButton_Click(object sender, EventArgs e)
        {
            m_parent.ShowForm(new CollectionForm(m_parent));
        }

        private void ExitButton_Click(object sender, EventArgs e)
        {
            m_parent.Close();
        }

        #endregion
    }
}
