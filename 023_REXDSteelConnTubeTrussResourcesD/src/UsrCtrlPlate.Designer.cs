namespace REX.DSteelConnTubeTruss.Resources.Dialogs
{
    partial class UsrCtrlPlate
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
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(global::REX.DSteelConnTubeTruss.Resources.Dialogs.UsrCtrlPlate));
            this.bpEditBox = new REX.Controls.Forms.REXEditBox();
            this.lpEditBox = new REX.Controls.Forms.REXEditBox();
            this.tpEditBox = new REX.Controls.Forms.REXEditBox();
            this.MaterialComboBox = new global::System.Windows.Forms.ComboBox();
            this.HeightLabel = new global::System.Windows.Forms.Label();
            this.LengthLabel = new global::System.Windows.Forms.Label();
            this.ThickLabel = new global::System.Windows.Forms.Label();
            this.MaterialLabel = new global::System.Windows.Forms.Label();
            this.bpIndexLabel = new global::REX.Common.Engine.Controls.REXIndexLabel();
            this.lpIndexLabel = new global::REX.Common.Engine.Controls.REXIndexLabel();
            this.tpIndexLabel = new global::REX.Common.Engine.Controls.REXIndexLabel();
            base.SuspendLayout();
            this.bpEditBox.BackColor = global::System.Drawing.SystemColors.Window;
            this.bpEditBox.ColorBackgroundDisabled = global::System.Drawing.Color.LightGray;
            this.bpEditBox.ColorBackgroundNeutral = global::System.Drawing.SystemColors.Window;
            this.bpEditBox.ColorBackgroundStandard = global::System.Drawing.SystemColors.Control;
            this.bpEditBox.Complex = false;
            this.bpEditBox.ComplexSeparator = ",";
            this.bpEditBox.ComplexSpaceSeparator = false;
            this.bpEditBox.ComplexUnitOnEnd = false;
            this.bpEditBox.CorrectValue = "";
            this.bpEditBox.DataType = REX.Controls.Common.EControlType.Real;
            this.bpEditBox.Epsilon = 0.0;
            this.bpEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.bpEditBox, "bpEditBox");
            this.bpEditBox.MaxTokens = 0;
            this.bpEditBox.MinTokens = 0;
            this.bpEditBox.Name = "bpEditBox";
            this.bpEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.ContinueDisplay;
            this.bpEditBox.OriginalTextOnEnter = true;
            this.bpEditBox.RangeMax = 0.0;
            this.bpEditBox.RangeMin = 0.0;
            this.bpEditBox.RememberCorrect = true;
            this.bpEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Natural;
            this.bpEditBox.RoundingIncrement = 1E-08;
            this.bpEditBox.Separator = ".";
            this.lpEditBox.BackColor = global::System.Drawing.SystemColors.Window;
            this.lpEditBox.ColorBackgroundDisabled = global::System.Drawing.Color.LightGray;
            this.lpEditBox.ColorBackgroundNeutral = global::System.Drawing.SystemColors.Window;
            this.lpEditBox.ColorBackgroundStandard = global::System.Drawing.SystemColors.Control;
            this.lpEditBox.Complex = false;
            this.lpEditBox.ComplexSeparator = ",";
            this.lpEditBox.ComplexSpaceSeparator = false;
            this.lpEditBox.ComplexUnitOnEnd = false;
            this.lpEditBox.CorrectValue = "";
            this.lpEditBox.DataType = REX.Controls.Common.EControlType.Real;
            this.lpEditBox.Epsilon = 0.0;
            this.lpEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.lpEditBox, "lpEditBox");
            this.lpEditBox.MaxTokens = 0;
            this.lpEditBox.MinTokens = 0;
            this.lpEditBox.Name = "lpEditBox";
            this.lpEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.ContinueDisplay;
            this.lpEditBox.OriginalTextOnEnter = true;
            this.lpEditBox.RangeMax = 0.0;
            this.lpEditBox.RangeMin = 0.0;
            this.lpEditBox.RememberCorrect = true;
            this.lpEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Natural;
            this.lpEditBox.RoundingIncrement = 1E-08;
            this.lpEditBox.Separator = ".";
            this.tpEditBox.BackColor = global::System.Drawing.SystemColors.Window;
            this.tpEditBox.ColorBackgroundDisabled = global::System.Drawing.Color.LightGray;
            this.tpEditBox.ColorBackgroundNeutral = global::System.Drawing.SystemColors.Window;
            this.tpEditBox.ColorBackgroundStandard = global::System.Drawing.SystemColors.Control;
            this.tpEditBox.Complex = false;
            this.tpEditBox.ComplexSeparator = ",";
            this.tpEditBox.ComplexSpaceSeparator = false;
            this.tpEditBox.ComplexUnitOnEnd = false;
            this.tpEditBox.CorrectValue = "";
            this.tpEditBox.DataType = REX.Controls.Common.EControlType.Real;
            this.tpEditBox.Epsilon = 0.0;
            this.tpEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.tpEditBox, "tpEditBox");
            this.tpEditBox.MaxTokens = 0;
            this.tpEditBox.MinTokens = 0;
            this.tpEditBox.Name = "tpEditBox";
            this.tpEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.ContinueDisplay;
            this.tpEditBox.OriginalTextOnEnter = true;
            this.tpEditBox.RangeMax = 0.0;
            this.tpEditBox.RangeMin = 0.0;
            this.tpEditBox.RememberCorrect = true;
            this.tpEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Natural;
            this.tpEditBox.RoundingIncrement = 1E-08;
            this.tpEditBox.Separator = ".";
            this.MaterialComboBox.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MaterialComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.MaterialComboBox, "MaterialComboBox");
            this.MaterialComboBox.Name = "MaterialComboBox";
            resources.ApplyResources(this.HeightLabel, "HeightLabel");
            this.HeightLabel.Name = "HeightLabel";
            resources.ApplyResources(this.LengthLabel, "LengthLabel");
            this.LengthLabel.Name = "LengthLabel";
            resources.ApplyResources(this.ThickLabel, "ThickLabel");
            this.ThickLabel.Name = "ThickLabel";
            resources.ApplyResources(this.MaterialLabel, "MaterialLabel");
            this.MaterialLabel.Name = "MaterialLabel";
            this.bpIndexLabel.IndexCoeff = 0.9;
            this.bpIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.bpIndexLabel, "bpIndexLabel");
            this.bpIndexLabel.Name = "bpIndexLabel";
            this.lpIndexLabel.IndexCoeff = 0.9;
            this.lpIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.lpIndexLabel, "lpIndexLabel");
            this.lpIndexLabel.Name = "lpIndexLabel";
            this.tpIndexLabel.IndexCoeff = 0.9;
            this.tpIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.tpIndexLabel, "tpIndexLabel");
            this.tpIndexLabel.Name = "tpIndexLabel";
            resources.ApplyResources(this, "$this");
            base.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(this.tpIndexLabel);
            base.Controls.Add(this.lpIndexLabel);
            base.Controls.Add(this.bpIndexLabel);
            base.Controls.Add(this.MaterialLabel);
            base.Controls.Add(this.ThickLabel);
            base.Controls.Add(this.LengthLabel);
            base.Controls.Add(this.HeightLabel);
            base.Controls.Add(this.MaterialComboBox);
            base.Controls.Add(this.tpEditBox);
            base.Controls.Add(this.lpEditBox);
            base.Controls.Add(this.bpEditBox);
            base.Name = "UsrCtrlPlate";
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        #endregion

        private REX.Controls.Forms.REXEditBox bpEditBox;
        private REX.Controls.Forms.REXEditBox lpEditBox;
        private REX.Controls.Forms.REXEditBox tpEditBox;
        private global::System.Windows.Forms.ComboBox MaterialComboBox;
        private global::System.Windows.Forms.Label HeightLabel;
        private global::System.Windows.Forms.Label LengthLabel;
        private global::System.Windows.Forms.Label ThickLabel;
        private global::System.Windows.Forms.Label MaterialLabel;
        private global::REX.Common.Engine.Controls.REXIndexLabel bpIndexLabel;
        private global::REX.Common.Engine.Controls.REXIndexLabel lpIndexLabel;
        private global::REX.Common.Engine.Controls.REXIndexLabel tpIndexLabel;
    }
}
