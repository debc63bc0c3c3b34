namespace REX.Common.Robot.Components
{
    partial class UserControlRobotElem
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlRobotElem));
            this.usrCtrlProfile = new REX.Common.Robot.Components.UserCtrlProfile();
            this.memberNoLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // usrCtrlProfile
            // 
            resources.ApplyResources(this.usrCtrlProfile, "usrCtrlProfile");
            this.usrCtrlProfile.Name = "usrCtrlProfile";
            this.usrCtrlProfile.ThisExtension = null;
            // 
            // memberNoLabel
            // 
            this.memberNoLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.memberNoLabel, "memberNoLabel");
            this.memberNoLabel.Name = "memberNoLabel";
            // 
            // UserControlRobotElem
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.usrCtrlProfile);
            this.Controls.Add(this.memberNoLabel);
            this.Name = "UserControlRobotElem";
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.Label memberNoLabel;
        public UserCtrlProfile usrCtrlProfile;
    }
}
