using System.ComponentModel;
using System.Windows.Forms;

namespace REX.DSteelConnColumnB.Resources.Dialogs
{
    partial class UsrCtrlAngles
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private GroupBox AngleGroupBox;
        private REX.Controls.Forms.REXEditBox laEditBox;
        private GroupBox BoltsGroupBox;
        private Label LengthLabel;
        private ComboBox GradeComboBox;
        private ComboBox DiameterComboBox;
        private Label GradeLabel;
        private Label DiameterLabel;
        private REX.Common.Engine.Controls.REXIndexLabel laIndexLabel;
        private Label SpacingLabel;
        private Label NumberLabel;
        private REX.Controls.Forms.REXEditBox ehEditBox;
        private REX.Controls.Forms.REXEditBox nbEditBox;
        private Label DistanceLabel;
        private REX.Controls.Forms.REXEditBox pEditBox;
        private REX.Common.Engine.Controls.REXIndexLabel ehIndexLabel;
        private REX.Common.Engine.Controls.REXIndexLabel nbIndexLabel;
        private REX.Common.Engine.Controls.REXIndexLabel pIndexLabel;
        private REX.Controls.Forms.REXPictureBox pictureBox;

        /// <summary>
        /// Panel for angles profile control
        /// </summary>
        public Panel m_ElementPanel;

        /// <summary>
        /// User Control for column 
        /// </summary>
        public REX.Common.Robot.Components.UserCtrlProfileWithLabels m_CtrlRobotElement;

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsrCtrlAngles));
            this.AngleGroupBox = new System.Windows.Forms.GroupBox();
            this.m_ElementPanel = new System.Windows.Forms.Panel();
            this.laIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.LengthLabel = new System.Windows.Forms.Label();
            this.laEditBox = new REX.Controls.Forms.REXEditBox();
            this.BoltsGroupBox = new System.Windows.Forms.GroupBox();
            this.pIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.ehIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.nbIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.DistanceLabel = new System.Windows.Forms.Label();
            this.pEditBox = new REX.Controls.Forms.REXEditBox();
            this.ehEditBox = new REX.Controls.Forms.REXEditBox();
            this.nbEditBox = new REX.Controls.Forms.REXEditBox();
            this.SpacingLabel = new System.Windows.Forms.Label();
            this.NumberLabel = new System.Windows.Forms.Label();
            this.GradeComboBox = new System.Windows.Forms.ComboBox();
            this.DiameterComboBox = new System.Windows.Forms.ComboBox();
            this.GradeLabel = new System.Windows.Forms.Label();
            this.DiameterLabel = new System.Windows.Forms.Label();
            this.pictureBox = new REX.Controls.Forms.REXPictureBox();
            this.AngleGroupBox.SuspendLayout();
            this.BoltsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // AngleGroupBox
            // 
            this.AngleGroupBox.Controls.Add(this.m_ElementPanel);
            this.AngleGroupBox.Controls.Add(this.laIndexLabel);
            this.AngleGroupBox.Controls.Add(this.LengthLabel);
            this.AngleGroupBox.Controls.Add(this.laEditBox);
            resources.ApplyResources(this.AngleGroupBox, "AngleGroupBox");
            this.AngleGroupBox.Name = "AngleGroupBox";
            this.AngleGroupBox.TabStop = false;
            // 
            // m_ElementPanel
            // 
            resources.ApplyResources(this.m_ElementPanel, "m_ElementPanel");
            this.m_ElementPanel.Name = "m_ElementPanel";
            // 
            // laIndexLabel
            // 
            this.laIndexLabel.IndexCoeff = 0.9;
            this.laIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.laIndexLabel, "laIndexLabel");
            this.laIndexLabel.Name = "laIndexLabel";
            // 
            // LengthLabel
            // 
            resources.ApplyResources(this.LengthLabel, "LengthLabel");
            this.LengthLabel.Name = "LengthLabel";
            // 
            // laEditBox
            // 
            this.laEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.laEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.laEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.laEditBox.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            this.laEditBox.Complex = false;
            this.laEditBox.ComplexSpaceSeparator = false;
            this.laEditBox.ComplexUnitOnEnd = false;
            this.laEditBox.CorrectValue = "";
            this.laEditBox.DataType = REX.Controls.Common.EControlType.Double;
            this.laEditBox.Epsilon = 0D;
            this.laEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.laEditBox, "laEditBox");
            this.laEditBox.MaxTokens = 0;
            this.laEditBox.MinTokens = 0;
            this.laEditBox.Name = "laEditBox";
            this.laEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.None;
            this.laEditBox.OriginalTextOnEnter = true;
            this.laEditBox.RangeMax = 0D;
            this.laEditBox.RangeMin = 0D;
            this.laEditBox.RememberCorrect = true;
            this.laEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.None;
            this.laEditBox.RoundingIncrement = 1E-08D;
            this.laEditBox.Separator = ".";
            // 
            // BoltsGroupBox
            // 
            this.BoltsGroupBox.Controls.Add(this.pIndexLabel);
            this.BoltsGroupBox.Controls.Add(this.ehIndexLabel);
            this.BoltsGroupBox.Controls.Add(this.nbIndexLabel);
            this.BoltsGroupBox.Controls.Add(this.DistanceLabel);
            this.BoltsGroupBox.Controls.Add(this.pEditBox);
            this.BoltsGroupBox.Controls.Add(this.ehEditBox);
            this.BoltsGroupBox.Controls.Add(this.nbEditBox);
            this.BoltsGroupBox.Controls.Add(this.SpacingLabel);
            this.BoltsGroupBox.Controls.Add(this.NumberLabel);
            this.BoltsGroupBox.Controls.Add(this.GradeComboBox);
            this.BoltsGroupBox.Controls.Add(this.DiameterComboBox);
            this.BoltsGroupBox.Controls.Add(this.GradeLabel);
            this.BoltsGroupBox.Controls.Add(this.DiameterLabel);
            resources.ApplyResources(this.BoltsGroupBox, "BoltsGroupBox");
            this.BoltsGroupBox.Name = "BoltsGroupBox";
            this.BoltsGroupBox.TabStop = false;
            // 
            // pIndexLabel
            // 
            this.pIndexLabel.IndexCoeff = 0.9;
            this.pIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.pIndexLabel, "pIndexLabel");
            this.pIndexLabel.Name = "pIndexLabel";
            // 
            // ehIndexLabel
            // 
            this.ehIndexLabel.IndexCoeff = 0.9;
            this.ehIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.ehIndexLabel, "ehIndexLabel");
            this.ehIndexLabel.Name = "ehIndexLabel";
            // 
            // nbIndexLabel
            // 
            this.nbIndexLabel.IndexCoeff = 0.9;
            this.nbIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.nbIndexLabel, "nbIndexLabel");
            this.nbIndexLabel.Name = "nbIndexLabel";
            // 
            // DistanceLabel
            // 
            resources.ApplyResources(this.DistanceLabel, "DistanceLabel");
            this.DistanceLabel.Name = "DistanceLabel";
            // 
            // pEditBox
            // 
            this.pEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.pEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.pEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.pEditBox.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            this.pEditBox.Complex = false;
            this.pEditBox.ComplexSpaceSeparator = false;
            this.pEditBox.ComplexUnitOnEnd = false;
            this.pEditBox.CorrectValue = "";
            this.pEditBox.DataType = REX.Controls.Common.EControlType.Double;
            this.pEditBox.Epsilon = 0D;
            this.pEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.pEditBox, "pEditBox");
            this.pEditBox.MaxTokens = 0;
            this.pEditBox.MinTokens = 0;
            this.pEditBox.Name = "pEditBox";
            this.pEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.None;
            this.pEditBox.OriginalTextOnEnter = true;
            this.pEditBox.RangeMax = 0D;
            this.pEditBox.RangeMin = 0D;
            this.pEditBox.RememberCorrect = true;
            this.pEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.None;
            this.pEditBox.RoundingIncrement = 1E-08D;
            this.pEditBox.Separator = ".";
            // 
            // ehEditBox
            // 
            this.ehEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.ehEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.ehEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.ehEditBox.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            this.ehEditBox.Complex = false;
            this.ehEditBox.ComplexSpaceSeparator = false;
            this.ehEditBox.ComplexUnitOnEnd = false;
            this.ehEditBox.CorrectValue = "";
            this.ehEditBox.DataType = REX.Controls.Common.EControlType.Double;
            this.ehEditBox.Epsilon = 0D;
            this.ehEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.ehEditBox, "ehEditBox");
            this.ehEditBox.MaxTokens = 0;
            this.ehEditBox.MinTokens = 0;
            this.ehEditBox.Name = "ehEditBox";
            this.ehEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.None;
            this.ehEditBox.OriginalTextOnEnter = true;
            this.ehEditBox.RangeMax = 0D;
            this.ehEditBox.RangeMin = 0D;
            this.ehEditBox.RememberCorrect = true;
            this.ehEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.None;
            this.ehEditBox.RoundingIncrement = 1E-08D;
            this.ehEditBox.Separator = ".";
            // 
            // nbEditBox
            // 
            this.nbEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.nbEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.nbEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.nbEditBox.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            this.nbEditBox.Complex = false;
            this.nbEditBox.ComplexSpaceSeparator = false;
            this.nbEditBox.ComplexUnitOnEnd = false;
            this.nbEditBox.CorrectValue = "";
            this.nbEditBox.DataType = REX.Controls.Common.EControlType.Double;
            this.nbEditBox.Epsilon = 0D;
            this.nbEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.nbEditBox, "nbEditBox");
            this.nbEditBox.MaxTokens = 0;
            this.nbEditBox.MinTokens = 0;
            this.nbEditBox.Name = "nbEditBox";
            this.nbEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.None;
            this.nbEditBox.OriginalTextOnEnter = true;
            this.nbEditBox.RangeMax = 0D;
            this.nbEditBox.RangeMin = 0D;
            this.nbEditBox.RememberCorrect = true;
            this.nbEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.None;
            this.nbEditBox.RoundingIncrement = 1E-08D;
            this.nbEditBox.Separator = ".";
            // 
            // SpacingLabel
            // 
            resources.ApplyResources(this.SpacingLabel, "SpacingLabel");
            this.SpacingLabel.Name = "SpacingLabel";
            // 
            // NumberLabel
            // 
            resources.ApplyResources(this.NumberLabel, "NumberLabel");
            this.NumberLabel.Name = "NumberLabel";
            // 
            // GradeComboBox
            // 
            this.GradeComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.GradeComboBox, "GradeComboBox");
            this.GradeComboBox.Name = "GradeComboBox";
            // 
            // DiameterComboBox
            // 
            this.DiameterComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.DiameterComboBox, "DiameterComboBox");
            this.DiameterComboBox.Name = "DiameterComboBox";
            // 
            // GradeLabel
            // 
            resources.ApplyResources(this.GradeLabel, "GradeLabel");
            this.GradeLabel.Name = "GradeLabel";
            // 
            // DiameterLabel
            // 
            resources.ApplyResources(this.DiameterLabel, "DiameterLabel");
            this.DiameterLabel.Name = "DiameterLabel";
            // 
            // pictureBox
            // 
            this.pictureBox.BackColor = System.Drawing.Color.White;
            this.pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox.Image = REX.DSteelConnColumnB.Properties.Resources.BMP_Angles;
            resources.ApplyResources(this.pictureBox, "pictureBox");
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.TabStop = false;
            // 
            // UsrCtrlAngles
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.BoltsGroupBox);
            this.Controls.Add(this.AngleGroupBox);
            this.Name = "UsrCtrlAngles";
            this.AngleGroupBox.ResumeLayout(false);
            this.AngleGroupBox.PerformLayout();
            this.BoltsGroupBox.ResumeLayout(false);
            this.BoltsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
