namespace FSSupportTool.Forms
{
    partial class UploadForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UploadForm));
            this.localizerComponent1 = new LocalizerDotNetWinForms.LocalizerComponent();
            this.UploadMessage = new System.Windows.Forms.Label();
            this.EmailTextBox = new System.Windows.Forms.TextBox();
            this.UploadButton = new System.Windows.Forms.Button();
            this.ViewReportButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // localizerComponent1
            // 
            LocalizerDotNetWinForms.LocalizerComponent.GetResourceManager(typeof(UploadForm), out resources);
            // 
            // UploadMessage
            // 
            resources.ApplyResources(this.UploadMessage, "UploadMessage");
            this.UploadMessage.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            this.UploadMessage.Name = "UploadMessage";
            // 
            // EmailTextBox
            // 
            resources.ApplyResources(this.EmailTextBox, "EmailTextBox");
            this.EmailTextBox.AccessibleRole = System.Windows.Forms.AccessibleRole.Text;
            this.EmailTextBox.Name = "EmailTextBox";
            // 
            // UploadButton
            // 
            resources.ApplyResources(this.UploadButton, "UploadButton");
            this.UploadButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.UploadButton.Name = "UploadButton";
            this.UploadButton.UseVisualStyleBackColor = true;
            this.UploadButton.Click += new System.EventHandler(this.UploadButton_Click);
            // 
            // ViewReportButton
            // 
            resources.ApplyResources(this.ViewReportButton, "ViewReportButton");
            this.ViewReportButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.ViewReportButton.Name = "ViewReportButton";
            this.ViewReportButton.UseVisualStyleBackColor = true;
            this.ViewReportButton.Click += new System.EventHandler(this.ViewReportButton_Click);
            // 
            // UploadForm
            // 
            this.AcceptButton = this.UploadButton;
            this.AccessibleDescription = this.UploadMessage.Text;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.UploadMessage);
            this.Controls.Add(this.EmailTextBox);
            this.Controls.Add(this.ViewReportButton);
            this.Controls.Add(this.UploadButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "UploadForm";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private LocalizerDotNetWinForms.LocalizerComponent localizerComponent1;
        private System.Windows.Forms.Label UploadMessage;
        private System.Windows.Forms.TextBox EmailTextBox;
        private System.Windows.Forms.Button UploadButton;
        private System.Windows.Forms.Button ViewReportButton;
    }
}
