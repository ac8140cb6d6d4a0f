namespace FSSupportTool.Forms
{
    partial class ClosingForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClosingForm));
            this.localizerComponent1 = new LocalizerDotNetWinForms.LocalizerComponent();
            this.ClosingMessage = new System.Windows.Forms.Label();
            this.CloseButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // localizerComponent1
            // 
            LocalizerDotNetWinForms.LocalizerComponent.GetResourceManager(typeof(ClosingForm), out resources);
            // 
            // ClosingMessage
            // 
            resources.ApplyResources(this.ClosingMessage, "ClosingMessage");
            this.ClosingMessage.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            this.ClosingMessage.Name = "ClosingMessage";
            // 
            // CloseButton
            // 
            resources.ApplyResources(this.CloseButton, "CloseButton");
            this.CloseButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // ClosingForm
            // 
            this.AcceptButton = this.CloseButton;
            this.AccessibleDescription = this.ClosingMessage.Text;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ClosingMessage);
            this.Controls.Add(this.CloseButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "ClosingForm";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private LocalizerDotNetWinForms.LocalizerComponent localizerComponent1;
        private System.Windows.Forms.Label ClosingMessage;
        private System.Windows.Forms.Button CloseButton;
    }
}
