/*
 * The last page shown inside the parent window; its Close button closes the whole tool through the
 * parent, not just this page.
 */
using System;
using System.Windows.Forms;
using FSLogDotNet;
using LocalizerDotNetAPI;

namespace FSSupportTool.Forms
{
    /// <summary>
    /// Shown after a successful upload: the report is with Technical Support.
    /// </summary>
    public partial class ClosingForm : Form
    {
        private readonly ParentForm m_parent;

        public ClosingForm(ParentForm parent)
        {
            m_parent = parent;
            InitializeComponent();

            LocalizeAccessibleProperties();
        }

        public void LocalizeAccessibleProperties()
        {
            // The accessible name and description take the resource text before the localized text
            // below replaces it.
            CloseButton.AccessibleName = CloseButton.Text;
            CloseButton.AccessibleDescription = CloseButton.Text;
            CloseButton.Text = Localizer.Localize("CloseButton.Text", "&Close");
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            m_parent.Close();
        }
    }
}
