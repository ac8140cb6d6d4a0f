namespace FSSupportTool.Forms
{
    partial class UploadingReportForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ProgressBar ProgressBar;
        private System.Windows.Forms.Button CancelUploadingReportButton;
        private System.Windows.Forms.Label UploadingReportMessage;
        private LocalizerDotNetWinForms.LocalizerComponent localizerComponent1;
        private System.ComponentModel.BackgroundWorker uploadThread;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UploadingReportForm));
            this.localizerComponent1 = new LocalizerDotNetWinForms.LocalizerComponent();
            this.ProgressBar = new System.Windows.Forms.ProgressBar();
            this.CancelUploadingReportButton = new System.Windows.Forms.Button();
            this.UploadingReportMessage = new System.Windows.Forms.Label();
            this.uploadThread = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // localizerComponent1
            // 
			LocalizerDotNetWinForms.LocalizerComponent.GetResourceManager(typeof(UploadingReportForm),out resources);

            // 
            // ProgressBar
            // 
            this.ProgressBar.AccessibleRole = System.Windows.Forms.AccessibleRole.ProgressBar;
            resources.ApplyResources(this.ProgressBar, "ProgressBar");
            this.ProgressBar.Name = "ProgressBar";
            // 
            // CancelUploadingReportButton
            // 
            resources.ApplyResources(this.CancelUploadingReportButton, "CancelUploadingReportButton");
            this.CancelUploadingReportButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.CancelUploadingReportButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelUploadingReportButton.Name = "CancelUploadingReportButton";
            this.CancelUploadingReportButton.UseVisualStyleBackColor = true;
            this.CancelUploadingReportButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // UploadingReportMessage
            // 
            this.UploadingReportMessage.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            resources.ApplyResources(this.UploadingReportMessage, "UploadingReportMessage");
            this.UploadingReportMessage.Name = "UploadingReportMessage";
            // 
            // uploadThread
            // 
            this.uploadThread.WorkerSupportsCancellation = true;
            // 
            // UploadingReportForm
            // 
            this.AccessibleDescription = this.UploadingReportMessage.Text;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelUploadingReportButton;
            this.Controls.Add(this.UploadingReportMessage);
            this.Controls.Add(this.ProgressBar);
            this.Controls.Add(this.CancelUploadingReportButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "UploadingReportForm";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
