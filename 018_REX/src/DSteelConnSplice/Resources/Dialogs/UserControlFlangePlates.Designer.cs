namespace REX.DSteelConnSplice.Resources.Dialogs
{
    partial class UserControlFlangePlates
    {
        private bool onSetFlag = false;
        private Data.PlateParams.PlateType plateType;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlFlangePlates));
            this.plateParamsGroup = new System.Windows.Forms.GroupBox();
            this.distanceFromLeftBarEdgeLabel = new System.Windows.Forms.Label();
            this.distanceFromRightBarEdgeLabel = new System.Windows.Forms.Label();
            this.centerCheckBox = new System.Windows.Forms.CheckBox();
            this.distanceFromRightBarAxisEditBox = new REX.Controls.Forms.REXEditBox();
            this.distanceFromRightBarAxisLabel = new System.Windows.Forms.Label();
            this.widthEditBox = new REX.Controls.Forms.REXEditBox();
            this.widthLabel = new System.Windows.Forms.Label();
            this.materialLabel = new System.Windows.Forms.Label();
            this.materialComboBox = new System.Windows.Forms.ComboBox();
            this.distanceFromRightBarEdgeEditBox = new REX.Controls.Forms.REXEditBox();
            this.distanceFromLeftBarEdgeEditBox = new REX.Controls.Forms.REXEditBox();
            this.thicknessEditBox = new REX.Controls.Forms.REXEditBox();
            this.thicknessLabel = new System.Windows.Forms.Label();
            this.lengthEditBox = new REX.Controls.Forms.REXEditBox();
            this.lengthLabel = new System.Windows.Forms.Label();
            this.dpLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.tpLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.bpLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.lpLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.c2Label = new REX.Common.Engine.Controls.REXIndexLabel();
            this.c1Label = new REX.Common.Engine.Controls.REXIndexLabel();
            this.plateParamsGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // plateParamsGroup
            // 
            this.plateParamsGroup.Controls.Add(this.dpLabel);
            this.plateParamsGroup.Controls.Add(this.tpLabel);
            this.plateParamsGroup.Controls.Add(this.bpLabel);
            this.plateParamsGroup.Controls.Add(this.lpLabel);
            this.plateParamsGroup.Controls.Add(this.c2Label);
            this.plateParamsGroup.Controls.Add(this.c1Label);
            this.plateParamsGroup.Controls.Add(this.distanceFromLeftBarEdgeLabel);
            this.plateParamsGroup.Controls.Add(this.distanceFromRightBarEdgeLabel);
            this.plateParamsGroup.Controls.Add(this.centerCheckBox);
            this.plateParamsGroup.Controls.Add(this.distanceFromRightBarAxisEditBox);
            this.plateParamsGroup.Controls.Add(this.distanceFromRightBarAxisLabel);
            this.plateParamsGroup.Controls.Add(this.widthEditBox);
            this.plateParamsGroup.Controls.Add(this.widthLabel);
            this.plateParamsGroup.Controls.Add(this.materialLabel);
            this.plateParamsGroup.Controls.Add(this.materialComboBox);
            this.plateParamsGroup.Controls.Add(this.distanceFromRightBarEdgeEditBox);
            this.plateParamsGroup.Controls.Add(this.distanceFromLeftBarEdgeEditBox);
            this.plateParamsGroup.Controls.Add(this.thicknessEditBox);
            this.plateParamsGroup.Controls.Add(this.thicknessLabel);
            this.plateParamsGroup.Controls.Add(this.lengthEditBox);
            this.plateParamsGroup.Controls.Add(this.lengthLabel);
            this.plateParamsGroup.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.plateParamsGroup, "plateParamsGroup");
            this.plateParamsGroup.Name = "plateParamsGroup";
            this.plateParamsGroup.TabStop = false;
            // 
            // distanceFromLeftBarEdgeLabel
            // 
            resources.ApplyResources(this.distanceFromLeftBarEdgeLabel, "distanceFromLeftBarEdgeLabel");
            this.distanceFromLeftBarEdgeLabel.Name = "distanceFromLeftBarEdgeLabel";
            // 
            // distanceFromRightBarEdgeLabel
            // 
            resources.ApplyResources(this.distanceFromRightBarEdgeLabel, "distanceFromRightBarEdgeLabel");
            this.distanceFromRightBarEdgeLabel.BackColor = System.Drawing.SystemColors.Control;
            this.distanceFromRightBarEdgeLabel.Name = "distanceFromRightBarEdgeLabel";
            // 
            // centerCheckBox
            // 
            resources.ApplyResources(this.centerCheckBox, "centerCheckBox");
            this.centerCheckBox.BackColor = System.Drawing.SystemColors.Control;
            this.centerCheckBox.Name = "centerCheckBox";
            this.centerCheckBox.UseVisualStyleBackColor = false;
            this.centerCheckBox.CheckedChanged += new System.EventHandler(this.centerCheckBox_CheckedChanged);
            // 
            // distanceFromRightBarAxisEditBox
            // 
            this.distanceFromRightBarAxisEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.distanceFromRightBarAxisEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.distanceFromRightBarAxisEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.distanceFromRightBarAxisEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.distanceFromRightBarAxisEditBox.Complex = false;
            this.distanceFromRightBarAxisEditBox.ComplexSeparator = "\x00A0";
            this.distanceFromRightBarAxisEditBox.ComplexSpaceSeparator = false;
            this.distanceFromRightBarAxisEditBox.ComplexUnitOnEnd = false;
            this.distanceFromRightBarAxisEditBox.CorrectValue = "";
            this.distanceFromRightBarAxisEditBox.DataType = REX.Controls.Common.EControlType.Distance;
            this.distanceFromRightBarAxisEditBox.Epsilon = 0D;
            this.distanceFromRightBarAxisEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.distanceFromRightBarAxisEditBox, "distanceFromRightBarAxisEditBox");
            this.distanceFromRightBarAxisEditBox.MaxTokens = 0;
            this.distanceFromRightBarAxisEditBox.MinTokens = 0;
            this.distanceFromRightBarAxisEditBox.Name = "distanceFromRightBarAxisEditBox";
            this.distanceFromRightBarAxisEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Clear;
            this.distanceFromRightBarAxisEditBox.OriginalTextOnEnter = true;
            this.distanceFromRightBarAxisEditBox.RangeMax = 0D;
            this.distanceFromRightBarAxisEditBox.RangeMin = 0D;
            this.distanceFromRightBarAxisEditBox.RememberCorrect = true;
            this.distanceFromRightBarAxisEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Digits;
            this.distanceFromRightBarAxisEditBox.RoundingIncrement = 0.01D;
            this.distanceFromRightBarAxisEditBox.Separator = ",";
            this.distanceFromRightBarAxisEditBox.Tag = "UC_SectionDim";
            // 
            // distanceFromRightBarAxisLabel
            // 
            resources.ApplyResources(this.distanceFromRightBarAxisLabel, "distanceFromRightBarAxisLabel");
            this.distanceFromRightBarAxisLabel.Name = "distanceFromRightBarAxisLabel";
            // 
            // widthEditBox
            // 
            this.widthEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.widthEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.widthEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.widthEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.widthEditBox.Complex = false;
            this.widthEditBox.ComplexSeparator = "\x00A0";
            this.widthEditBox.ComplexSpaceSeparator = false;
            this.widthEditBox.ComplexUnitOnEnd = false;
            this.widthEditBox.CorrectValue = "";
            this.widthEditBox.DataType = REX.Controls.Common.EControlType.Distance;
            this.widthEditBox.Epsilon = 0D;
            this.widthEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.widthEditBox, "widthEditBox");
            this.widthEditBox.MaxTokens = 0;
            this.widthEditBox.MinTokens = 0;
            this.widthEditBox.Name = "widthEditBox";
            this.widthEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Clear;
            this.widthEditBox.OriginalTextOnEnter = true;
            this.widthEditBox.RangeMax = 0D;
            this.widthEditBox.RangeMin = 0D;
            this.widthEditBox.RememberCorrect = true;
            this.widthEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Digits;
            this.widthEditBox.RoundingIncrement = 0.01D;
            this.widthEditBox.Separator = ",";
            this.widthEditBox.Tag = "UC_SectionDim";
            // 
            // widthLabel
            // 
            resources.ApplyResources(this.widthLabel, "widthLabel");
            this.widthLabel.Name = "widthLabel";
            // 
            // materialLabel
            // 
            resources.ApplyResources(this.materialLabel, "materialLabel");
            this.materialLabel.Name = "materialLabel";
            // 
            // materialComboBox
            // 
            this.materialComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.materialComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.materialComboBox, "materialComboBox");
            this.materialComboBox.Name = "materialComboBox";
            // 
            // distanceFromRightBarEdgeEditBox
            // 
            this.distanceFromRightBarEdgeEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.distanceFromRightBarEdgeEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.distanceFromRightBarEdgeEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.distanceFromRightBarEdgeEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.distanceFromRightBarEdgeEditBox.Complex = false;
            this.distanceFromRightBarEdgeEditBox.ComplexSeparator = "\x00A0";
            this.distanceFromRightBarEdgeEditBox.ComplexSpaceSeparator = false;
            this.distanceFromRightBarEdgeEditBox.ComplexUnitOnEnd = false;
            this.distanceFromRightBarEdgeEditBox.CorrectValue = "";
            this.distanceFromRightBarEdgeEditBox.DataType = REX.Controls.Common.EControlType.Distance;
            this.distanceFromRightBarEdgeEditBox.Epsilon = 0D;
            this.distanceFromRightBarEdgeEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.distanceFromRightBarEdgeEditBox, "distanceFromRightBarEdgeEditBox");
            this.distanceFromRightBarEdgeEditBox.MaxTokens = 0;
            this.distanceFromRightBarEdgeEditBox.MinTokens = 0;
            this.distanceFromRightBarEdgeEditBox.Name = "distanceFromRightBarEdgeEditBox";
            this.distanceFromRightBarEdgeEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Clear;
            this.distanceFromRightBarEdgeEditBox.OriginalTextOnEnter = true;
            this.distanceFromRightBarEdgeEditBox.RangeMax = 0D;
            this.distanceFromRightBarEdgeEditBox.RangeMin = 0D;
            this.distanceFromRightBarEdgeEditBox.RememberCorrect = true;
            this.distanceFromRightBarEdgeEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Digits;
            this.distanceFromRightBarEdgeEditBox.RoundingIncrement = 0.01D;
            this.distanceFromRightBarEdgeEditBox.Separator = ",";
            this.distanceFromRightBarEdgeEditBox.Tag = "UC_SectionDim";
            this.distanceFromRightBarEdgeEditBox.LostFocus += new System.EventHandler(this.distanceFromBarEdgeEditBox_LostFocus);
            // 
            // distanceFromLeftBarEdgeEditBox
            // 
            this.distanceFromLeftBarEdgeEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.distanceFromLeftBarEdgeEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.distanceFromLeftBarEdgeEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.distanceFromLeftBarEdgeEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.distanceFromLeftBarEdgeEditBox.Complex = false;
            this.distanceFromLeftBarEdgeEditBox.ComplexSeparator = "\x00A0";
            this.distanceFromLeftBarEdgeEditBox.ComplexSpaceSeparator = false;
            this.distanceFromLeftBarEdgeEditBox.ComplexUnitOnEnd = false;
            this.distanceFromLeftBarEdgeEditBox.CorrectValue = "";
            this.distanceFromLeftBarEdgeEditBox.DataType = REX.Controls.Common.EControlType.Distance;
            this.distanceFromLeftBarEdgeEditBox.Epsilon = 0D;
            this.distanceFromLeftBarEdgeEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.distanceFromLeftBarEdgeEditBox, "distanceFromLeftBarEdgeEditBox");
            this.distanceFromLeftBarEdgeEditBox.MaxTokens = 0;
            this.distanceFromLeftBarEdgeEditBox.MinTokens = 0;
            this.distanceFromLeftBarEdgeEditBox.Name = "distanceFromLeftBarEdgeEditBox";
            this.distanceFromLeftBarEdgeEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Clear;
            this.distanceFromLeftBarEdgeEditBox.OriginalTextOnEnter = true;
            this.distanceFromLeftBarEdgeEditBox.RangeMax = 0D;
            this.distanceFromLeftBarEdgeEditBox.RangeMin = 0D;
            this.distanceFromLeftBarEdgeEditBox.RememberCorrect = true;
            this.distanceFromLeftBarEdgeEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Digits;
            this.distanceFromLeftBarEdgeEditBox.RoundingIncrement = 0.01D;
            this.distanceFromLeftBarEdgeEditBox.Separator = ",";
            this.distanceFromLeftBarEdgeEditBox.Tag = "UC_SectionDim";
            this.distanceFromLeftBarEdgeEditBox.LostFocus += new System.EventHandler(this.distanceFromBarEdgeEditBox_LostFocus);
            // 
            // thicknessEditBox
            // 
            this.thicknessEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.thicknessEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.thicknessEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.thicknessEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.thicknessEditBox.Complex = false;
            this.thicknessEditBox.ComplexSeparator = "\x00A0";
            this.thicknessEditBox.ComplexSpaceSeparator = false;
            this.thicknessEditBox.ComplexUnitOnEnd = false;
            this.thicknessEditBox.CorrectValue = "";
            this.thicknessEditBox.DataType = REX.Controls.Common.EControlType.Distance;
            this.thicknessEditBox.Epsilon = 0D;
            this.thicknessEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.thicknessEditBox, "thicknessEditBox");
            this.thicknessEditBox.MaxTokens = 0;
            this.thicknessEditBox.MinTokens = 0;
            this.thicknessEditBox.Name = "thicknessEditBox";
            this.thicknessEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Clear;
            this.thicknessEditBox.OriginalTextOnEnter = true;
            this.thicknessEditBox.RangeMax = 0D;
            this.thicknessEditBox.RangeMin = 0D;
            this.thicknessEditBox.RememberCorrect = true;
            this.thicknessEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Digits;
            this.thicknessEditBox.RoundingIncrement = 0.01D;
            this.thicknessEditBox.Separator = ",";
            this.thicknessEditBox.Tag = "UC_SectionDim";
            // 
            // thicknessLabel
            // 
            resources.ApplyResources(this.thicknessLabel, "thicknessLabel");
            this.thicknessLabel.Name = "thicknessLabel";
            // 
            // lengthEditBox
            // 
            this.lengthEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.lengthEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.lengthEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.lengthEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.lengthEditBox.Complex = false;
            this.lengthEditBox.ComplexSeparator = "\x00A0";
            this.lengthEditBox.ComplexSpaceSeparator = false;
            this.lengthEditBox.ComplexUnitOnEnd = false;
            this.lengthEditBox.CorrectValue = "";
            this.lengthEditBox.DataType = REX.Controls.Common.EControlType.Distance;
            this.lengthEditBox.Epsilon = 0D;
            this.lengthEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.lengthEditBox, "lengthEditBox");
            this.lengthEditBox.MaxTokens = 0;
            this.lengthEditBox.MinTokens = 0;
            this.lengthEditBox.Name = "lengthEditBox";
            this.lengthEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Clear;
            this.lengthEditBox.OriginalTextOnEnter = true;
            this.lengthEditBox.RangeMax = 0D;
            this.lengthEditBox.RangeMin = 0D;
            this.lengthEditBox.RememberCorrect = true;
            this.lengthEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Digits;
            this.lengthEditBox.RoundingIncrement = 0.01D;
            this.lengthEditBox.Separator = ",";
            this.lengthEditBox.Tag = "UC_SectionDim";
            this.lengthEditBox.LostFocus += new System.EventHandler(this.lengthEditBox_LostFocus);
            // 
            // lengthLabel
            // 
            resources.ApplyResources(this.lengthLabel, "lengthLabel");
            this.lengthLabel.Name = "lengthLabel";
            // 
            // dpLabel
            // 
            resources.ApplyResources(this.dpLabel, "dpLabel");
            this.dpLabel.IndexCoeff = 0.9D;
            this.dpLabel.LeftAlign = false;
            this.dpLabel.Name = "dpLabel";
            // 
            // tpLabel
            // 
            resources.ApplyResources(this.tpLabel, "tpLabel");
            this.tpLabel.IndexCoeff = 0.9D;
            this.tpLabel.LeftAlign = false;
            this.tpLabel.Name = "tpLabel";
            // 
            // bpLabel
            // 
            resources.ApplyResources(this.bpLabel, "bpLabel");
            this.bpLabel.IndexCoeff = 0.9D;
            this.bpLabel.LeftAlign = false;
            this.bpLabel.Name = "bpLabel";
            // 
            // lpLabel
            // 
            resources.ApplyResources(this.lpLabel, "lpLabel");
            this.lpLabel.IndexCoeff = 0.9D;
            this.lpLabel.LeftAlign = false;
            this.lpLabel.Name = "lpLabel";
            // 
            // c2Label
            // 
            resources.ApplyResources(this.c2Label, "c2Label");
            this.c2Label.IndexCoeff = 0.9D;
            this.c2Label.LeftAlign = false;
            this.c2Label.Name = "c2Label";
            // 
            // c1Label
            // 
            this.c1Label.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.c1Label, "c1Label");
            this.c1Label.IndexCoeff = 0.9D;
            this.c1Label.LeftAlign = false;
            this.c1Label.Name = "c1Label";
            // 
            // UserControlFlangePlates
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.plateParamsGroup);
            this.Name = "UserControlFlangePlates";
            this.plateParamsGroup.ResumeLayout(false);
            this.plateParamsGroup.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox plateParamsGroup;
        private REX.Controls.Forms.REXEditBox thicknessEditBox;
        private System.Windows.Forms.Label thicknessLabel;
        private REX.Controls.Forms.REXEditBox lengthEditBox;
        private System.Windows.Forms.Label lengthLabel;
        private REX.Controls.Forms.REXEditBox distanceFromRightBarEdgeEditBox;
        private REX.Controls.Forms.REXEditBox distanceFromLeftBarEdgeEditBox;
        private System.Windows.Forms.Label materialLabel;
        private System.Windows.Forms.ComboBox materialComboBox;
        private REX.Controls.Forms.REXEditBox widthEditBox;
        private System.Windows.Forms.Label widthLabel;
        private REX.Common.Engine.Controls.REXIndexLabel c2wLabel;
        private REX.Common.Engine.Controls.REXIndexLabel c1wLabel;
        private REX.Common.Engine.Controls.REXIndexLabel tpwLabel;
        private REX.Common.Engine.Controls.REXIndexLabel bpwLabel;
        private REX.Common.Engine.Controls.REXIndexLabel lpwLabel;
        private REX.Common.Engine.Controls.REXIndexLabel dpwLabel;
        private REX.Controls.Forms.REXEditBox distanceFromRightBarAxisEditBox;
        private System.Windows.Forms.Label distanceFromRightBarAxisLabel;
        private System.Windows.Forms.Label distanceFromLeftBarEdgeLabel;
        private System.Windows.Forms.Label distanceFromRightBarEdgeLabel;
        private System.Windows.Forms.CheckBox centerCheckBox;
        private REX.Common.Engine.Controls.REXIndexLabel rexIndexLabel2;
        private REX.Common.Engine.Controls.REXIndexLabel rexIndexLabel3;
        private REX.Common.Engine.Controls.REXIndexLabel rexIndexLabel4;
        private REX.Common.Engine.Controls.REXIndexLabel rexIndexLabel5;
        private REX.Common.Engine.Controls.REXIndexLabel rexIndexLabel6;
        private REX.Common.Engine.Controls.REXIndexLabel c1Label;
        private REX.Common.Engine.Controls.REXIndexLabel dpLabel;
        private REX.Common.Engine.Controls.REXIndexLabel tpLabel;
        private REX.Common.Engine.Controls.REXIndexLabel bpLabel;
        private REX.Common.Engine.Controls.REXIndexLabel lpLabel;
        private REX.Common.Engine.Controls.REXIndexLabel c2Label;
    }
}
