using System.Windows.Forms;
using System.Drawing;
using REX.Controls.Common;
using REX.Common.Robot.Tools;
using REX.Common;
using REX.DSteelConnBeamData;

namespace REX.DSteelConnComponents
{
    partial class UsrCtrlBoltsSeatBracket
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsrCtrlBoltsSeatBracket));
            this.TittleGroupBox.SuspendLayout();
            this.ShearPlaneGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // TittleGroupBox
            // 
            this.TittleGroupBox.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.TittleGroupBox, "TittleGroupBox");
            // 
            // SpacingHLabel
            // 
            this.SpacingHLabel.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.SpacingHLabel, "SpacingHLabel");
            // 
            // e2DistanceLabel
            // 
            resources.ApplyResources(this.e2DistanceLabel, "e2DistanceLabel");
            // 
            // e1DistanceLabel
            // 
            resources.ApplyResources(this.e1DistanceLabel, "e1DistanceLabel");
            // 
            // RowsLabel
            // 
            resources.ApplyResources(this.RowsLabel, "RowsLabel");
            // 
            // ColsLabel
            // 
            resources.ApplyResources(this.ColsLabel, "ColsLabel");
            // 
            // DiameterComboBox
            // 
            resources.ApplyResources(this.DiameterComboBox, "DiameterComboBox");
            // 
            // ClassComboBox
            // 
            resources.ApplyResources(this.ClassComboBox, "ClassComboBox");
            // 
            // DiameterLabel
            // 
            resources.ApplyResources(this.DiameterLabel, "DiameterLabel");
            // 
            // ClassLabel
            // 
            resources.ApplyResources(this.ClassLabel, "ClassLabel");
            // 
            // e2IndexLabel
            // 
            this.e2IndexLabel.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.e2IndexLabel, "e2IndexLabel");
            // 
            // e1IndexLabel
            // 
            this.e1IndexLabel.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.e1IndexLabel, "e1IndexLabel");
            // 
            // pIndexLabel
            // 
            this.pIndexLabel.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.pIndexLabel, "pIndexLabel");
            // 
            // p2IndexLabel
            // 
            this.p2IndexLabel.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.p2IndexLabel, "p2IndexLabel");
            // 
            // SpacingVLabel
            // 
            resources.ApplyResources(this.SpacingVLabel, "SpacingVLabel");
            // 
            // wLabel
            // 
            this.wLabel.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.wLabel, "wLabel");
            // 
            // kLabel
            // 
            this.kLabel.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.kLabel, "kLabel");
            // 
            // pEditBox
            // 
            resources.ApplyResources(this.pEditBox, "pEditBox");
            // 
            // p2EditBox
            // 
            resources.ApplyResources(this.p2EditBox, "p2EditBox");
            // 
            // e2EditBox
            // 
            resources.ApplyResources(this.e2EditBox, "e2EditBox");
            // 
            // e1EditBox
            // 
            resources.ApplyResources(this.e1EditBox, "e1EditBox");
            // 
            // wEditBox
            // 
            resources.ApplyResources(this.wEditBox, "wEditBox");
            // 
            // kEditBox
            // 
            resources.ApplyResources(this.kEditBox, "kEditBox");
            // 
            // CenterCheckBox
            // 
            resources.ApplyResources(this.CenterCheckBox, "CenterCheckBox");
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            // 
            // ShearPlaneGroupBox
            // 
            resources.ApplyResources(this.ShearPlaneGroupBox, "ShearPlaneGroupBox");
            // 
            // ThreadedRadioButton
            // 
            resources.ApplyResources(this.ThreadedRadioButton, "ThreadedRadioButton");
            // 
            // UnthreadedRadioButton
            // 
            resources.ApplyResources(this.UnthreadedRadioButton, "UnthreadedRadioButton");
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UsrCtrlBoltsSeatBracket";
            this.TittleGroupBox.ResumeLayout(false);
            this.TittleGroupBox.PerformLayout();
            this.ShearPlaneGroupBox.ResumeLayout(false);
            this.ShearPlaneGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
