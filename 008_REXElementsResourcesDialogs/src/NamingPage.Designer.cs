namespace REX.Elements.Resources.Dialogs
{
    partial class NamingPage
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NamingPage));
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.comboBoxTemplate = new System.Windows.Forms.ComboBox();
            this.labelTemplate = new System.Windows.Forms.Label();
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            resources.ApplyResources(this.groupBox, "groupBox");
            this.groupBox.Controls.Add(this.comboBoxTemplate);
            this.groupBox.Controls.Add(this.labelTemplate);
            this.groupBox.Name = "groupBox";
            this.groupBox.TabStop = false;
            // 
            // comboBoxTemplate
            // 
            resources.ApplyResources(this.comboBoxTemplate, "comboBoxTemplate");
            this.comboBoxTemplate.FormattingEnabled = true;
            this.comboBoxTemplate.Name = "comboBoxTemplate";
            // 
            // labelTemplate
            // 
            resources.ApplyResources(this.labelTemplate, "labelTemplate");
            this.labelTemplate.Name = "labelTemplate";
            // 
            // NamingPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox);
            this.Name = "NamingPage";
            this.groupBox.ResumeLayout(false);
            this.groupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox;
        private System.Windows.Forms.Label labelTemplate;
        private System.Windows.Forms.ComboBox comboBoxTemplate;
    }
}
