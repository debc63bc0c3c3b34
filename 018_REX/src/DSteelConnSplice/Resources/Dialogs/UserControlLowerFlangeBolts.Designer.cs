namespace REX.DSteelConnSplice.Resources.Dialogs
{
    partial class UserControlLowerFlangeBolts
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlLowerFlangeBolts));
            this.pictureBox = new REX.Controls.Forms.REXPictureBox();
            this.p2Label = new System.Windows.Forms.Label();
            this.e2Label = new System.Windows.Forms.Label();
            this.p1Label = new System.Windows.Forms.Label();
            this.e1Label = new System.Windows.Forms.Label();
            this.colsLabel = new System.Windows.Forms.Label();
            this.rowsLabel = new System.Windows.Forms.Label();
            this.ksFactorLabel = new System.Windows.Forms.Label();
            this.miLabel = new System.Windows.Forms.Label();
            this.connectionCategoryLabel = new System.Windows.Forms.Label();
            this.shearPortionLabel = new System.Windows.Forms.Label();
            this.classLabel = new System.Windows.Forms.Label();
            this.diameterLabel = new System.Windows.Forms.Label();
            this.rightBoltsParametersControl = new UserControlBolts();
            this.leftBoltsParametersControl = new UserControlBolts();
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
            // p2Label
            // 
            resources.ApplyResources(this.p2Label, "p2Label");
            this.p2Label.Name = "p2Label";
            // 
            // e2Label
            // 
            resources.ApplyResources(this.e2Label, "e2Label");
            this.e2Label.Name = "e2Label";
            // 
            // p1Label
            // 
            resources.ApplyResources(this.p1Label, "p1Label");
            this.p1Label.Name = "p1Label";
            // 
            // e1Label
            // 
            resources.ApplyResources(this.e1Label, "e1Label");
            this.e1Label.Name = "e1Label";
            // 
            // colsLabel
            // 
            resources.ApplyResources(this.colsLabel, "colsLabel");
            this.colsLabel.Name = "colsLabel";
            // 
            // rowsLabel
            // 
            resources.ApplyResources(this.rowsLabel, "rowsLabel");
            this.rowsLabel.Name = "rowsLabel";
            // 
            // ksFactorLabel
            // 
            resources.ApplyResources(this.ksFactorLabel, "ksFactorLabel");
            this.ksFactorLabel.Name = "ksFactorLabel";
            // 
            // miLabel
            // 
            resources.ApplyResources(this.miLabel, "miLabel");
            this.miLabel.Name = "miLabel";
            // 
            // connectionCategoryLabel
            // 
            resources.ApplyResources(this.connectionCategoryLabel, "connectionCategoryLabel");
            this.connectionCategoryLabel.Name = "connectionCategoryLabel";
            // 
            // shearPortionLabel
            // 
            resources.ApplyResources(this.shearPortionLabel, "shearPortionLabel");
            this.shearPortionLabel.Name = "shearPortionLabel";
            // 
            // classLabel
            // 
            resources.ApplyResources(this.classLabel, "classLabel");
            this.classLabel.Name = "classLabel";
            // 
            // diameterLabel
            // 
            resources.ApplyResources(this.diameterLabel, "diameterLabel");
            this.diameterLabel.Name = "diameterLabel";
            // 
            // rightBoltsParametersControl
            // 
            resources.ApplyResources(this.rightBoltsParametersControl, "rightBoltsParametersControl");
            this.rightBoltsParametersControl.Name = "rightBoltsParametersControl";
            this.rightBoltsParametersControl.ThisExtension = null;
            // 
            // leftBoltsParametersControl
            // 
            resources.ApplyResources(this.leftBoltsParametersControl, "leftBoltsParametersControl");
            this.leftBoltsParametersControl.Name = "leftBoltsParametersControl";
            this.leftBoltsParametersControl.ThisExtension = null;
            // 
            // UserControlLowerFlangeBolts
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.leftBoltsParametersControl);
            this.Controls.Add(this.rightBoltsParametersControl);
            this.Controls.Add(this.p2Label);
            this.Controls.Add(this.e2Label);
            this.Controls.Add(this.p1Label);
            this.Controls.Add(this.e1Label);
            this.Controls.Add(this.colsLabel);
            this.Controls.Add(this.rowsLabel);
            this.Controls.Add(this.ksFactorLabel);
            this.Controls.Add(this.miLabel);
            this.Controls.Add(this.connectionCategoryLabel);
            this.Controls.Add(this.shearPortionLabel);
            this.Controls.Add(this.classLabel);
            this.Controls.Add(this.diameterLabel);
            this.Controls.Add(this.pictureBox);
            this.Name = "UserControlLowerFlangeBolts";
            this.VisibleChanged += new System.EventHandler(this.UserControlWebPlates_VisibleChanged);
            this.Enter += new System.EventHandler(this.UserControlWebPlates_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private REX.Controls.Forms.REXPictureBox pictureBox;
        private System.Windows.Forms.Label p2Label;
        private System.Windows.Forms.Label e2Label;
        private System.Windows.Forms.Label p1Label;
        private System.Windows.Forms.Label e1Label;
        private System.Windows.Forms.Label colsLabel;
        private System.Windows.Forms.Label rowsLabel;
        private System.Windows.Forms.Label ksFactorLabel;
        private System.Windows.Forms.Label miLabel;
        private System.Windows.Forms.Label connectionCategoryLabel;
        private System.Windows.Forms.Label shearPortionLabel;
        private System.Windows.Forms.Label classLabel;
        private System.Windows.Forms.Label diameterLabel;
        private UserControlBolts rightBoltsParametersControl;
        private UserControlBolts leftBoltsParametersControl;
    }
}
