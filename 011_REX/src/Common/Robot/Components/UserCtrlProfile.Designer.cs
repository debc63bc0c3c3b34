namespace REX.Common.Robot.Components
{
    partial class UserCtrlProfile
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserCtrlProfile));
            this.sectionButton = new System.Windows.Forms.Button();
            this.materialCombo = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // sectionButton
            // 
            resources.ApplyResources(this.sectionButton, "sectionButton");
            this.sectionButton.Name = "sectionButton";
            this.sectionButton.UseVisualStyleBackColor = true;
            this.sectionButton.Click += new System.EventHandler(this.sectionButton_Click);
            // 
            // materialCombo
            // 
            this.materialCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.materialCombo.FormattingEnabled = true;
            resources.ApplyResources(this.materialCombo, "materialCombo");
            this.materialCombo.Name = "materialCombo";
            // 
            // UserCtrlProfile
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.materialCombo);
            this.Controls.Add(this.sectionButton);
            this.Name = "UserCtrlProfile";
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.Button sectionButton;
        public System.Windows.Forms.ComboBox materialCombo;
    }
}
