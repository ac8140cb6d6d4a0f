namespace FSSupportTool.Forms
{
    partial class CollectionForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CollectionForm));
            this.localizerComponent1 = new LocalizerDotNetWinForms.LocalizerComponent();
            this.ProgressBar = new System.Windows.Forms.ProgressBar();
            this.collectionThread = new System.ComponentModel.BackgroundWorker();
            this.CollectionMessage = new System.Windows.Forms.Label();
            this.CancelCollectionButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // localizerComponent1
            // 
			LocalizerDotNetWinForms.LocalizerComponent.GetResourceManager(typeof(CollectionForm),out resources);

            // 
            // ProgressBar
            // 
            this.ProgressBar.AccessibleRole = System.Windows.Forms.AccessibleRole.ProgressBar;
            resources.ApplyResources(this.ProgressBar, "ProgressBar");
            this.ProgressBar.Name = "ProgressBar";
            // 
            // collectionThread
            // 
            this.collectionThread.WorkerReportsProgress = true;
            this.collectionThread.WorkerSupportsCancellation = true;
            // 
            // CollectionMessage
            // 
            this.CollectionMessage.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            resources.ApplyResources(this.CollectionMessage, "CollectionMessage");
            this.CollectionMessage.Name = "CollectionMessage";
            // 
            // CancelCollectionButton
            // 
            resources.ApplyResources(this.CancelCollectionButton, "CancelCollectionButton");
            this.CancelCollectionButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.CancelCollectionButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelCollectionButton.Name = "CancelCollectionButton";
            this.CancelCollectionButton.UseVisualStyleBackColor = true;
            this.CancelCollectionButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // CollectionForm
            // 
            this.AccessibleDescription = this.CollectionMessage.Text;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelCollectionButton;
            this.Controls.Add(this.CancelCollectionButton);
            this.Controls.Add(this.CollectionMessage);
            this.Controls.Add(this.ProgressBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "CollectionForm";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private LocalizerDotNetWinForms.LocalizerComponent localizerComponent1;
        private System.Windows.Forms.ProgressBar ProgressBar;
        private System.ComponentModel.BackgroundWorker collectionThread;
        private System.Windows.Forms.Label CollectionMessage;
        private System.Windows.Forms.Button CancelCollectionButton;
    }
}
