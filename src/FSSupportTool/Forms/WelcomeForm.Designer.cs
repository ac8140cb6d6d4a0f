namespace FSSupportTool.Forms
{
    partial class WelcomeForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WelcomeForm));
            this.localizerComponent1 = new LocalizerDotNetWinForms.LocalizerComponent();
            this.WelcomeMessage = new System.Windows.Forms.Label();
            this.ContinueButton = new System.Windows.Forms.Button();
            this.ExitButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // localizerComponent1
            // 
			LocalizerDotNetWinForms.LocalizerComponent.GetResourceManager(typeof(WelcomeForm),out resources);

            // 
            // WelcomeMessage
            // 
            resources.ApplyResources(this.WelcomeMessage, "WelcomeMessage");
            this.WelcomeMessage.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            this.WelcomeMessage.Name = "WelcomeMessage";
            // 
            // ContinueButton
            // 
            resources.ApplyResources(this.ContinueButton, "ContinueButton");
            this.ContinueButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.ContinueButton.BackColor = System.Drawing.SystemColors.Control;
            this.ContinueButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ContinueButton.Name = "ContinueButton";
            this.ContinueButton.UseVisualStyleBackColor = true;
            this.ContinueButton.Click += new System.EventHandler(this.ContinueButton_Click);
            // 
            // ExitButton
            // 
            resources.ApplyResources(this.ExitButton, "ExitButton");
            this.ExitButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.ExitButton.BackColor = System.Drawing.SystemColors.Control;
            this.ExitButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ExitButton.Name = "ExitButton";
            this.ExitButton.UseVisualStyleBackColor = true;
            this.ExitButton.Click += new System.EventHandler(this.ExitButton_Click);
            // 
            // WelcomeForm
            // 
            this.AcceptButton = this.ContinueButton;
            this.AccessibleDescription = this.WelcomeMessage.Text;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ExitButton;
            this.Controls.Add(this.WelcomeMessage);
            this.Controls.Add(this.ExitButton);
            this.Controls.Add(this.ContinueButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "WelcomeForm";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private LocalizerDotNetWinForms.LocalizerComponent localizerComponent1;
        private System.Windows.Forms.Button ContinueButton;
        private System.Windows.Forms.Button ExitButton;
        private System.Windows.Forms.Label WelcomeMessage;
    }
}
