namespace REX.DSteelConnTubeTruss.Resources.Dialogs.Robot
{
    partial class UserControlRobotElem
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(global::REX.DSteelConnTubeTruss.Resources.Dialogs.Robot.UserControlRobotElem));
            this.sectionLabel = new global::System.Windows.Forms.Label();
            this.memberLabel = new global::System.Windows.Forms.Label();
            this.materialLabel = new global::System.Windows.Forms.Label();
            this.sectionButton = new global::System.Windows.Forms.Button();
            this.memberNoLabel = new global::System.Windows.Forms.Label();
            this.materialCombo = new global::System.Windows.Forms.ComboBox();
            base.SuspendLayout();
            resources.ApplyResources(this.sectionLabel, "sectionLabel");
            this.sectionLabel.Name = "sectionLabel";
            resources.ApplyResources(this.memberLabel, "memberLabel");
            this.memberLabel.Name = "memberLabel";
            this.memberLabel.UseWaitCursor = true;
            resources.ApplyResources(this.materialLabel, "materialLabel");
            this.materialLabel.Name = "materialLabel";
            resources.ApplyResources(this.sectionButton, "sectionButton");
            this.sectionButton.Name = "sectionButton";
            this.sectionButton.UseVisualStyleBackColor = true;
            this.sectionButton.Click += new global::System.EventHandler(this.sectionButton_Click);
            this.memberNoLabel.BorderStyle = global::System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.memberNoLabel, "memberNoLabel");
            this.memberNoLabel.Name = "memberNoLabel";
            this.materialCombo.FormattingEnabled = true;
            resources.ApplyResources(this.materialCombo, "materialCombo");
            this.materialCombo.Name = "materialCombo";
            resources.ApplyResources(this, "$this");
            base.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(this.materialCombo);
            base.Controls.Add(this.memberNoLabel);
            base.Controls.Add(this.sectionButton);
            base.Controls.Add(this.sectionLabel);
            base.Controls.Add(this.memberLabel);
            base.Controls.Add(this.materialLabel);
            base.Name = "UserControlRobotElem";
            base.ResumeLayout(false);
        }
        #endregion

        private global::System.Windows.Forms.Label sectionLabel;
        private global::System.Windows.Forms.Label memberLabel;
        private global::System.Windows.Forms.Label materialLabel;
        public global::System.Windows.Forms.Button sectionButton;
        private global::System.Windows.Forms.Label memberNoLabel;
        private global::System.Windows.Forms.ComboBox materialCombo;
    }
}
