namespace REX.Common.Robot.Components
{
    partial class UserControlJointNoName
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlJointNoName));
            this.NameLabel = new System.Windows.Forms.Label();
            this.NameComboBox = new System.Windows.Forms.ComboBox();
            this.NumberComboBox = new System.Windows.Forms.ComboBox();
            this.NumberLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // NameLabel
            // 
            resources.ApplyResources(this.NameLabel, "NameLabel");
            this.NameLabel.Name = "NameLabel";
            // 
            // NameComboBox
            // 
            this.NameComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.NameComboBox, "NameComboBox");
            this.NameComboBox.Name = "NameComboBox";
            // 
            // NumberComboBox
            // 
            this.NumberComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.NumberComboBox, "NumberComboBox");
            this.NumberComboBox.Name = "NumberComboBox";
            // 
            // NumberLabel
            // 
            resources.ApplyResources(this.NumberLabel, "NumberLabel");
            this.NumberLabel.Name = "NumberLabel";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // UserControlJointNoName
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.NameLabel);
            this.Controls.Add(this.NameComboBox);
            this.Controls.Add(this.NumberComboBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.NumberLabel);
            this.Name = "UserControlRobotJointNoName";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label NameLabel;
        private System.Windows.Forms.ComboBox NameComboBox;
        private System.Windows.Forms.ComboBox NumberComboBox;
        private System.Windows.Forms.Label NumberLabel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
    }
}
