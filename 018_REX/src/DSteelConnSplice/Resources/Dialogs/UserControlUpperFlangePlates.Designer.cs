namespace REX.DSteelConnSplice.Resources.Dialogs
{
    partial class UserControlUpperFlangePlates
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlUpperFlangePlates));
            this.pictureBox = new REX.Controls.Forms.REXPictureBox();
            this.internalPlateParametersControl = new UserControlFlangePlates();
            this.externalPlateParametersControl = new UserControlFlangePlates();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox
            // 
            this.pictureBox.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.pictureBox, "pictureBox");
            this.pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.TabStop = false;
            // 
            // internalPlateParametersControl
            // 
            resources.ApplyResources(this.internalPlateParametersControl, "internalPlateParametersControl");
            this.internalPlateParametersControl.Name = "internalPlateParametersControl";
            this.internalPlateParametersControl.ThisExtension = null;
            // 
            // externalPlateParametersControl
            // 
            resources.ApplyResources(this.externalPlateParametersControl, "externalPlateParametersControl");
            this.externalPlateParametersControl.Name = "externalPlateParametersControl";
            this.externalPlateParametersControl.ThisExtension = null;
            // 
            // UserControlUpperFlangePlates
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.externalPlateParametersControl);
            this.Controls.Add(this.internalPlateParametersControl);
            this.Controls.Add(this.pictureBox);
            this.Name = "UserControlUpperFlangePlates";
            this.VisibleChanged += new System.EventHandler(this.UserControlUpperFlangePlates_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private REX.Controls.Forms.REXPictureBox pictureBox;
        private UserControlFlangePlates internalPlateParametersControl;
        private UserControlFlangePlates externalPlateParametersControl;
    }
}
