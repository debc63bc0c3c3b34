namespace REX.DSteelConnComponents
{
    partial class UsrCtrlAngles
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsrCtrlAngles));
            this.pictureBox = new REX.Controls.Forms.REXPictureBox();
            this.LeftTabPage = new System.Windows.Forms.TabPage();
            this.RightTabPage = new System.Windows.Forms.TabPage();
            this.MainTabPage = new System.Windows.Forms.TabPage();
            this.MainTabControl = new System.Windows.Forms.TabControl();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox
            // 
            this.pictureBox.BackColor = System.Drawing.Color.White;
            this.pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.pictureBox, "pictureBox");
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.TabStop = false;
            // 
            // LeftTabPage
            // 
            resources.ApplyResources(this.LeftTabPage, "LeftTabPage");
            this.LeftTabPage.Name = "LeftTabPage";
            this.LeftTabPage.UseVisualStyleBackColor = true;
            // 
            // RightTabPage
            // 
            resources.ApplyResources(this.RightTabPage, "RightTabPage");
            this.RightTabPage.Name = "RightTabPage";
            this.RightTabPage.UseVisualStyleBackColor = true;
            // 
            // MainTabPage
            // 
            resources.ApplyResources(this.MainTabPage, "MainTabPage");
            this.MainTabPage.Name = "MainTabPage";
            this.MainTabPage.UseVisualStyleBackColor = true;
            // 
            // MainTabControl
            // 
            resources.ApplyResources(this.MainTabControl, "MainTabControl");
            this.MainTabControl.Name = "MainTabControl";
            this.MainTabControl.SelectedIndex = 0;
            // 
            // UsrCtrlAngles
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.MainTabControl);
            this.Controls.Add(this.pictureBox);
            this.Name = "UsrCtrlAngles";
            this.Load += new System.EventHandler(this.UsrCtrlAngles_VisibleChanged);
            this.VisibleChanged += new System.EventHandler(this.UsrCtrlAngles_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private REX.Controls.Forms.REXPictureBox pictureBox;
        private System.Windows.Forms.TabPage LeftTabPage;
        private System.Windows.Forms.TabPage RightTabPage;
        private System.Windows.Forms.TabPage MainTabPage;
        private System.Windows.Forms.TabControl MainTabControl;
    }
}
