#pragma warning disable RCS1036

namespace REX.DSteelConnGussBracing.Resources.Dialogs
{
    partial class UsrCtrlChordConnectors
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsrCtrlChordConnectors));
            pictureBox = new REX.Controls.Forms.REXPictureBox();
            label10 = new System.Windows.Forms.Label();
            label9 = new System.Windows.Forms.Label();
            l2Label = new System.Windows.Forms.Label();
            l1Label = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            usrCtrlConnectorsRight = new DSteelConnGussComponents.UsrCtrlConnectors();
            usrCtrlConnectorsLeft = new DSteelConnGussComponents.UsrCtrlConnectors();
            ShearPlaneLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)pictureBox).BeginInit();
            SuspendLayout();
            // 
            // pictureBox
            // 
            pictureBox.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(pictureBox, "pictureBox");
            pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBox.Name = "pictureBox";
            pictureBox.TabStop = false;
            // 
            // label10
            // 
            resources.ApplyResources(label10, "label10");
            label10.Name = "label10";
            // 
            // label9
            // 
            resources.ApplyResources(label9, "label9");
            label9.Name = "label9";
            // 
            // l2Label
            // 
            resources.ApplyResources(l2Label, "l2Label");
            l2Label.Name = "l2Label";
            // 
            // l1Label
            // 
            resources.ApplyResources(l1Label, "l1Label");
            l1Label.Name = "l1Label";
            // 
            // label6
            // 
            resources.ApplyResources(label6, "label6");
            label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(label5, "label5");
            label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(label4, "label4");
            label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // usrCtrlConnectorsRight
            // 
            usrCtrlConnectorsRight.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(usrCtrlConnectorsRight, "usrCtrlConnectorsRight");
            usrCtrlConnectorsRight.Name = "usrCtrlConnectorsRight";
            usrCtrlConnectorsRight.ThisExtension = null;
            // 
            // usrCtrlConnectorsLeft
            // 
            usrCtrlConnectorsLeft.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(usrCtrlConnectorsLeft, "usrCtrlConnectorsLeft");
            usrCtrlConnectorsLeft.Name = "usrCtrlConnectorsLeft";
            usrCtrlConnectorsLeft.ThisExtension = null;
            // 
            // ShearPlaneLabel
            // 
            resources.ApplyResources(ShearPlaneLabel, "ShearPlaneLabel");
            ShearPlaneLabel.Name = "ShearPlaneLabel";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(ShearPlaneLabel);
            Controls.Add(usrCtrlConnectorsRight);
            Controls.Add(usrCtrlConnectorsLeft);
            Controls.Add(label10);
            Controls.Add(label9);
            Controls.Add(l2Label);
            Controls.Add(l1Label);
            Controls.Add(label6);
            Controls.Add(label5);
            Controls.Add(label4);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(pictureBox);
            Name = "UsrCtrlChordConnectors";
            VisibleChanged += new System.EventHandler(UsrCtrlChordConnectors_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)pictureBox).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private REX.Controls.Forms.REXPictureBox pictureBox;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label l2Label;
        private System.Windows.Forms.Label l1Label;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private DSteelConnGussComponents.UsrCtrlConnectors usrCtrlConnectorsLeft;
        private DSteelConnGussComponents.UsrCtrlConnectors usrCtrlConnectorsRight;
        private System.Windows.Forms.Label ShearPlaneLabel;
    }
}
#pragma warning restore RCS1036
