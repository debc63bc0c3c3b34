namespace REX.DSteelConnComponents
{
    partial class UsrCtrlSeatsBracketsWelds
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsrCtrlSeatsBracketsWelds));
            this.SeatUpGroupBox = new System.Windows.Forms.GroupBox();
            this.WeldSeatUpBeamLabel = new System.Windows.Forms.Label();
            this.WeldMainSeatUpLabel = new System.Windows.Forms.Label();
            this.asubIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.agsuIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.asubEditBox = new REX.Controls.Forms.REXEditBox();
            this.agsuEditBox = new REX.Controls.Forms.REXEditBox();
            this.SeatDownGroupBox = new System.Windows.Forms.GroupBox();
            this.WeldSeatDownBeamLabel = new System.Windows.Forms.Label();
            this.WeldMainSeatDownLabel = new System.Windows.Forms.Label();
            this.asdbIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.agsdIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.asdbEditBox = new REX.Controls.Forms.REXEditBox();
            this.agsdEditBox = new REX.Controls.Forms.REXEditBox();
            this.BracketUpGroupBox = new System.Windows.Forms.GroupBox();
            this.ColumnLabel = new System.Windows.Forms.Label();
            this.acbuIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.acbuEditBox = new REX.Controls.Forms.REXEditBox();
            this.FilletWeldUpRadioButton = new System.Windows.Forms.RadioButton();
            this.ButtWeldUpRadioButton = new System.Windows.Forms.RadioButton();
            this.WeldBracketUpBeamLabel = new System.Windows.Forms.Label();
            this.abubEditBox = new REX.Controls.Forms.REXEditBox();
            this.abubIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.BracketDownGroupBox = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.acblIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.acblEditBox = new REX.Controls.Forms.REXEditBox();
            this.FilletWeldDownRadioButton = new System.Windows.Forms.RadioButton();
            this.ButtWeldDownRadioButton = new System.Windows.Forms.RadioButton();
            this.WeldBracketDownBeamLabel = new System.Windows.Forms.Label();
            this.ablbEditBox = new REX.Controls.Forms.REXEditBox();
            this.ablbIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.SeatUpGroupBox.SuspendLayout();
            this.SeatDownGroupBox.SuspendLayout();
            this.BracketUpGroupBox.SuspendLayout();
            this.BracketDownGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // SeatUpGroupBox
            // 
            this.SeatUpGroupBox.Controls.Add(this.WeldSeatUpBeamLabel);
            this.SeatUpGroupBox.Controls.Add(this.WeldMainSeatUpLabel);
            this.SeatUpGroupBox.Controls.Add(this.asubIndexLabel);
            this.SeatUpGroupBox.Controls.Add(this.agsuIndexLabel);
            this.SeatUpGroupBox.Controls.Add(this.asubEditBox);
            this.SeatUpGroupBox.Controls.Add(this.agsuEditBox);
            resources.ApplyResources(this.SeatUpGroupBox, "SeatUpGroupBox");
            this.SeatUpGroupBox.Name = "SeatUpGroupBox";
            this.SeatUpGroupBox.TabStop = false;
            // 
            // WeldSeatUpBeamLabel
            // 
            resources.ApplyResources(this.WeldSeatUpBeamLabel, "WeldSeatUpBeamLabel");
            this.WeldSeatUpBeamLabel.Name = "WeldSeatUpBeamLabel";
            // 
            // WeldMainSeatUpLabel
            // 
            resources.ApplyResources(this.WeldMainSeatUpLabel, "WeldMainSeatUpLabel");
            this.WeldMainSeatUpLabel.Name = "WeldMainSeatUpLabel";
            // 
            // asubIndexLabel
            // 
            this.asubIndexLabel.IndexCoeff = 0.9;
            this.asubIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.asubIndexLabel, "asubIndexLabel");
            this.asubIndexLabel.Name = "asubIndexLabel";
            // 
            // agsuIndexLabel
            // 
            this.agsuIndexLabel.IndexCoeff = 0.9;
            this.agsuIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.agsuIndexLabel, "agsuIndexLabel");
            this.agsuIndexLabel.Name = "agsuIndexLabel";
            // 
            // asubEditBox
            // 
            this.asubEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.asubEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.asubEditBox.Complex = false;
            this.asubEditBox.ComplexSeparator = ",";
            this.asubEditBox.ComplexSpaceSeparator = false;
            this.asubEditBox.ComplexUnitOnEnd = false;
            this.asubEditBox.CorrectValue = "";
            this.asubEditBox.DataType = REX.Controls.Common.EControlType.CONTROL_FLOAT;
            this.asubEditBox.Epsilon = 0D;
            this.asubEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.asubEditBox, "asubEditBox");
            this.asubEditBox.MaxTokens = 0;
            this.asubEditBox.MinTokens = 0;
            this.asubEditBox.Name = "asubEditBox";
            this.asubEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.DISABLED_ACTION_DENIED;
            this.asubEditBox.OriginalTextOnEnter = true;
            this.asubEditBox.RangeMax = 0D;
            this.asubEditBox.RangeMin = 0D;
            this.asubEditBox.RememberCorrect = true;
            this.asubEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.DIG_3;
            this.asubEditBox.RoundingIncrement = 1E-08D;
            this.asubEditBox.Separator = ".";
            // 
            // agsuEditBox
            // 
            this.agsuEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.agsuEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.agsuEditBox.Complex = false;
            this.agsuEditBox.ComplexSeparator = ",";
            this.agsuEditBox.ComplexSpaceSeparator = false;
            this.agsuEditBox.ComplexUnitOnEnd = false;
            this.agsuEditBox.CorrectValue = "";
            this.agsuEditBox.DataType = REX.Controls.Common.EControlType.CONTROL_FLOAT;
            this.agsuEditBox.Epsilon = 0D;
            this.agsuEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.agsuEditBox, "agsuEditBox");
            this.agsuEditBox.MaxTokens = 0;
            this.agsuEditBox.MinTokens = 0;
            this.agsuEditBox.Name = "agsuEditBox";
            this.agsuEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.DISABLED_ACTION_DENIED;
            this.agsuEditBox.OriginalTextOnEnter = true;
            this.agsuEditBox.RangeMax = 0D;
            this.agsuEditBox.RangeMin = 0D;
            this.agsuEditBox.RememberCorrect = true;
            this.agsuEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.DIG_3;
            this.agsuEditBox.RoundingIncrement = 1E-08D;
            this.agsuEditBox.Separator = ".";
            // 
            // SeatDownGroupBox
            // 
            this.SeatDownGroupBox.Controls.Add(this.WeldSeatDownBeamLabel);
            this.SeatDownGroupBox.Controls.Add(this.WeldMainSeatDownLabel);
            this.SeatDownGroupBox.Controls.Add(this.asdbIndexLabel);
            this.SeatDownGroupBox.Controls.Add(this.agsdIndexLabel);
            this.SeatDownGroupBox.Controls.Add(this.asdbEditBox);
            this.SeatDownGroupBox.Controls.Add(this.agsdEditBox);
            resources.ApplyResources(this.SeatDownGroupBox, "SeatDownGroupBox");
            this.SeatDownGroupBox.Name = "SeatDownGroupBox";
            this.SeatDownGroupBox.TabStop = false;
            // 
            // WeldSeatDownBeamLabel
            // 
            resources.ApplyResources(this.WeldSeatDownBeamLabel, "WeldSeatDownBeamLabel");
            this.WeldSeatDownBeamLabel.Name = "WeldSeatDownBeamLabel";
            // 
            // WeldMainSeatDownLabel
            // 
            resources.ApplyResources(this.WeldMainSeatDownLabel, "WeldMainSeatDownLabel");
            this.WeldMainSeatDownLabel.Name = "WeldMainSeatDownLabel";
            // 
            // asdbIndexLabel
            // 
            this.asdbIndexLabel.IndexCoeff = 0.9;
            this.asdbIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.asdbIndexLabel, "asdbIndexLabel");
            this.asdbIndexLabel.Name = "asdbIndexLabel";
            // 
            // agsdIndexLabel
            // 
            this.agsdIndexLabel.IndexCoeff = 0.9;
            this.agsdIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.agsdIndexLabel, "agsdIndexLabel");
            this.agsdIndexLabel.Name = "agsdIndexLabel";
            // 
            // asdbEditBox
            // 
            this.asdbEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.asdbEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.asdbEditBox.Complex = false;
            this.asdbEditBox.ComplexSeparator = ",";
            this.asdbEditBox.ComplexSpaceSeparator = false;
            this.asdbEditBox.ComplexUnitOnEnd = false;
            this.asdbEditBox.CorrectValue = "";
            this.asdbEditBox.DataType = REX.Controls.Common.EControlType.CONTROL_FLOAT;
            this.asdbEditBox.Epsilon = 0D;
            this.asdbEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.asdbEditBox, "asdbEditBox");
            this.asdbEditBox.MaxTokens = 0;
            this.asdbEditBox.MinTokens = 0;
            this.asdbEditBox.Name = "asdbEditBox";
            this.asdbEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.DISABLED_ACTION_DENIED;
            this.asdbEditBox.OriginalTextOnEnter = true;
            this.asdbEditBox.RangeMax = 0D;
            this.asdbEditBox.RangeMin = 0D;
            this.asdbEditBox.RememberCorrect = true;
            this.asdbEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.DIG_3;
            this.asdbEditBox.RoundingIncrement = 1E-08D;
            this.asdbEditBox.Separator = ".";
            // 
            // agsdEditBox
            // 
            this.agsdEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.agsdEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.agsdEditBox.Complex = false;
            this.agsdEditBox.ComplexSeparator = ",";
            this.agsdEditBox.ComplexSpaceSeparator = false;
            this.agsdEditBox.ComplexUnitOnEnd = false;
            this.agsdEditBox.CorrectValue = "";
            this.agsdEditBox.DataType = REX.Controls.Common.EControlType.CONTROL_FLOAT;
            this.agsdEditBox.Epsilon = 0D;
            this.agsdEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.agsdEditBox, "agsdEditBox");
            this.agsdEditBox.MaxTokens = 0;
            this.agsdEditBox.MinTokens = 0;
            this.agsdEditBox.Name = "agsdEditBox";
            this.agsdEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.DISABLED_ACTION_DENIED;
            this.agsdEditBox.OriginalTextOnEnter = true;
            this.agsdEditBox.RangeMax = 0D;
            this.agsdEditBox.RangeMin = 0D;
            this.agsdEditBox.RememberCorrect = true;
            this.agsdEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.DIG_3;
            this.agsdEditBox.RoundingIncrement = 1E-08D;
            this.agsdEditBox.Separator = ".";
            // 
            // BracketUpGroupBox
            // 
            this.BracketUpGroupBox.Controls.Add(this.ColumnLabel);
            this.BracketUpGroupBox.Controls.Add(this.acbuIndexLabel);
            this.BracketUpGroupBox.Controls.Add(this.acbuEditBox);
            this.BracketUpGroupBox.Controls.Add(this.FilletWeldUpRadioButton);
            this.BracketUpGroupBox.Controls.Add(this.ButtWeldUpRadioButton);
            this.BracketUpGroupBox.Controls.Add(this.WeldBracketUpBeamLabel);
            this.BracketUpGroupBox.Controls.Add(this.abubEditBox);
            this.BracketUpGroupBox.Controls.Add(this.abubIndexLabel);
            resources.ApplyResources(this.BracketUpGroupBox, "BracketUpGroupBox");
            this.BracketUpGroupBox.Name = "BracketUpGroupBox";
            this.BracketUpGroupBox.TabStop = false;
            // 
            // ColumnLabel
            // 
            resources.ApplyResources(this.ColumnLabel, "ColumnLabel");
            this.ColumnLabel.Name = "ColumnLabel";
            // 
            // acbuIndexLabel
            // 
            this.acbuIndexLabel.IndexCoeff = 0.9;
            this.acbuIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.acbuIndexLabel, "acbuIndexLabel");
            this.acbuIndexLabel.Name = "acbuIndexLabel";
            // 
            // acbuEditBox
            // 
            this.acbuEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.acbuEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.acbuEditBox.Complex = false;
            this.acbuEditBox.ComplexSeparator = ",";
            this.acbuEditBox.ComplexSpaceSeparator = false;
            this.acbuEditBox.ComplexUnitOnEnd = false;
            this.acbuEditBox.CorrectValue = "";
            this.acbuEditBox.DataType = REX.Controls.Common.EControlType.CONTROL_FLOAT;
            this.acbuEditBox.Epsilon = 0D;
            this.acbuEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.acbuEditBox, "acbuEditBox");
            this.acbuEditBox.MaxTokens = 0;
            this.acbuEditBox.MinTokens = 0;
            this.acbuEditBox.Name = "acbuEditBox";
            this.acbuEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.DISABLED_ACTION_DENIED;
            this.acbuEditBox.OriginalTextOnEnter = true;
            this.acbuEditBox.RangeMax = 0D;
            this.acbuEditBox.RangeMin = 0D;
            this.acbuEditBox.RememberCorrect = true;
            this.acbuEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.DIG_3;
            this.acbuEditBox.RoundingIncrement = 1E-08D;
            this.acbuEditBox.Separator = ".";
            // 
            // FilletWeldUpRadioButton
            // 
            resources.ApplyResources(this.FilletWeldUpRadioButton, "FilletWeldUpRadioButton");
            this.FilletWeldUpRadioButton.Name = "FilletWeldUpRadioButton";
            this.FilletWeldUpRadioButton.TabStop = true;
            this.FilletWeldUpRadioButton.UseVisualStyleBackColor = true;
            this.FilletWeldUpRadioButton.CheckedChanged += new System.EventHandler(this.FilletWeldUpRadioButton_CheckedChanged);
            // 
            // ButtWeldUpRadioButton
            // 
            resources.ApplyResources(this.ButtWeldUpRadioButton, "ButtWeldUpRadioButton");
            this.ButtWeldUpRadioButton.Name = "ButtWeldUpRadioButton";
            this.ButtWeldUpRadioButton.TabStop = true;
            this.ButtWeldUpRadioButton.UseVisualStyleBackColor = true;
            this.ButtWeldUpRadioButton.CheckedChanged += new System.EventHandler(this.ButtWeldUpRadioButton_CheckedChanged);
            // 
            // WeldBracketUpBeamLabel
            // 
            resources.ApplyResources(this.WeldBracketUpBeamLabel, "WeldBracketUpBeamLabel");
            this.WeldBracketUpBeamLabel.Name = "WeldBracketUpBeamLabel";
            // 
            // abubEditBox
            // 
            this.abubEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.abubEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.abubEditBox.Complex = false;
            this.abubEditBox.ComplexSeparator = ",";
            this.abubEditBox.ComplexSpaceSeparator = false;
            this.abubEditBox.ComplexUnitOnEnd = false;
            this.abubEditBox.CorrectValue = "";
            this.abubEditBox.DataType = REX.Controls.Common.EControlType.CONTROL_FLOAT;
            this.abubEditBox.Epsilon = 0D;
            this.abubEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.abubEditBox, "abubEditBox");
            this.abubEditBox.MaxTokens = 0;
            this.abubEditBox.MinTokens = 0;
            this.abubEditBox.Name = "abubEditBox";
            this.abubEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.DISABLED_ACTION_DENIED;
            this.abubEditBox.OriginalTextOnEnter = true;
            this.abubEditBox.RangeMax = 0D;
            this.abubEditBox.RangeMin = 0D;
            this.abubEditBox.RememberCorrect = true;
            this.abubEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.DIG_3;
            this.abubEditBox.RoundingIncrement = 1E-08D;
            this.abubEditBox.Separator = ".";
            // 
            // abubIndexLabel
            // 
            this.abubIndexLabel.IndexCoeff = 0.9;
            this.abubIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.abubIndexLabel, "abubIndexLabel");
            this.abubIndexLabel.Name = "abubIndexLabel";
            // 
            // BracketDownGroupBox
            // 
            this.BracketDownGroupBox.Controls.Add(this.label1);
            this.BracketDownGroupBox.Controls.Add(this.acblIndexLabel);
            this.BracketDownGroupBox.Controls.Add(this.acblEditBox);
            this.BracketDownGroupBox.Controls.Add(this.FilletWeldDownRadioButton);
            this.BracketDownGroupBox.Controls.Add(this.ButtWeldDownRadioButton);
            this.BracketDownGroupBox.Controls.Add(this.WeldBracketDownBeamLabel);
            this.BracketDownGroupBox.Controls.Add(this.ablbEditBox);
            this.BracketDownGroupBox.Controls.Add(this.ablbIndexLabel);
            resources.ApplyResources(this.BracketDownGroupBox, "BracketDownGroupBox");
            this.BracketDownGroupBox.Name = "BracketDownGroupBox";
            this.BracketDownGroupBox.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // acblIndexLabel
            // 
            this.acblIndexLabel.IndexCoeff = 0.9;
            this.acblIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.acblIndexLabel, "acblIndexLabel");
            this.acblIndexLabel.Name = "acblIndexLabel";
            // 
            // acblEditBox
            // 
            this.acblEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.acblEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.acblEditBox.Complex = false;
            this.acblEditBox.ComplexSeparator = ",";
            this.acblEditBox.ComplexSpaceSeparator = false;
            this.acblEditBox.ComplexUnitOnEnd = false;
            this.acblEditBox.CorrectValue = "";
            this.acblEditBox.DataType = REX.Controls.Common.EControlType.CONTROL_FLOAT;
            this.acblEditBox.Epsilon = 0D;
            this.acblEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.acblEditBox, "acblEditBox");
            this.acblEditBox.MaxTokens = 0;
            this.acblEditBox.MinTokens = 0;
            this.acblEditBox.Name = "acblEditBox";
            this.acblEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.DISABLED_ACTION_DENIED;
            this.acblEditBox.OriginalTextOnEnter = true;
            this.acblEditBox.RangeMax = 0D;
            this.acblEditBox.RangeMin = 0D;
            this.acblEditBox.RememberCorrect = true;
            this.acblEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.DIG_3;
            this.acblEditBox.RoundingIncrement = 1E-08D;
            this.acblEditBox.Separator = ".";
            // 
            // FilletWeldDownRadioButton
            // 
            resources.ApplyResources(this.FilletWeldDownRadioButton, "FilletWeldDownRadioButton");
            this.FilletWeldDownRadioButton.Name = "FilletWeldDownRadioButton";
            this.FilletWeldDownRadioButton.TabStop = true;
            this.FilletWeldDownRadioButton.UseVisualStyleBackColor = true;
            this.FilletWeldDownRadioButton.CheckedChanged += new System.EventHandler(this.FilletWeldDownRadioButton_CheckedChanged);
            // 
            // ButtWeldDownRadioButton
            // 
            resources.ApplyResources(this.ButtWeldDownRadioButton, "ButtWeldDownRadioButton");
            this.ButtWeldDownRadioButton.Name = "ButtWeldDownRadioButton";
            this.ButtWeldDownRadioButton.TabStop = true;
            this.ButtWeldDownRadioButton.UseVisualStyleBackColor = true;
            this.ButtWeldDownRadioButton.CheckedChanged += new System.EventHandler(this.ButtWeldDownRadioButton_CheckedChanged);
            // 
            // WeldBracketDownBeamLabel
            // 
            resources.ApplyResources(this.WeldBracketDownBeamLabel, "WeldBracketDownBeamLabel");
            this.WeldBracketDownBeamLabel.Name = "WeldBracketDownBeamLabel";
            // 
            // ablbEditBox
            // 
            this.ablbEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.ablbEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.ablbEditBox.Complex = false;
            this.ablbEditBox.ComplexSeparator = ",";
            this.ablbEditBox.ComplexSpaceSeparator = false;
            this.ablbEditBox.ComplexUnitOnEnd = false;
            this.ablbEditBox.CorrectValue = "";
            this.ablbEditBox.DataType = REX.Controls.Common.EControlType.CONTROL_FLOAT;
            this.ablbEditBox.Epsilon = 0D;
            this.ablbEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.ablbEditBox, "ablbEditBox");
            this.ablbEditBox.MaxTokens = 0;
            this.ablbEditBox.MinTokens = 0;
            this.ablbEditBox.Name = "ablbEditBox";
            this.ablbEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.DISABLED_ACTION_DENIED;
            this.ablbEditBox.OriginalTextOnEnter = true;
            this.ablbEditBox.RangeMax = 0D;
            this.ablbEditBox.RangeMin = 0D;
            this.ablbEditBox.RememberCorrect = true;
            this.ablbEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.DIG_3;
            this.ablbEditBox.RoundingIncrement = 1E-08D;
            this.ablbEditBox.Separator = ".";
            // 
            // ablbIndexLabel
            // 
            this.ablbIndexLabel.IndexCoeff = 0.9;
            this.ablbIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.ablbIndexLabel, "ablbIndexLabel");
            this.ablbIndexLabel.Name = "ablbIndexLabel";
            // 
            // UsrCtrlSeatsBracketsWelds
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.BracketDownGroupBox);
            this.Controls.Add(this.BracketUpGroupBox);
            this.Controls.Add(this.SeatDownGroupBox);
            this.Controls.Add(this.SeatUpGroupBox);
            this.Name = "UsrCtrlSeatsBracketsWelds";
            this.VisibleChanged += new System.EventHandler(this.UsrCtrlSeatsBracketsWelds_VisibleChanged);
            this.SeatUpGroupBox.ResumeLayout(false);
            this.SeatUpGroupBox.PerformLayout();
            this.SeatDownGroupBox.ResumeLayout(false);
            this.SeatDownGroupBox.PerformLayout();
            this.BracketUpGroupBox.ResumeLayout(false);
            this.BracketUpGroupBox.PerformLayout();
            this.BracketDownGroupBox.ResumeLayout(false);
            this.BracketDownGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox SeatUpGroupBox;
        private System.Windows.Forms.Label WeldSeatUpBeamLabel;
        private System.Windows.Forms.Label WeldMainSeatUpLabel;
        private REX.Common.Engine.Controls.REXIndexLabel asubIndexLabel;
        private REX.Common.Engine.Controls.REXIndexLabel agsuIndexLabel;
        private REX.Controls.Forms.REXEditBox asubEditBox;
        private REX.Controls.Forms.REXEditBox agsuEditBox;
        private System.Windows.Forms.GroupBox SeatDownGroupBox;
        private System.Windows.Forms.Label WeldSeatDownBeamLabel;
        private System.Windows.Forms.Label WeldMainSeatDownLabel;
        private REX.Common.Engine.Controls.REXIndexLabel asdbIndexLabel;
        private REX.Common.Engine.Controls.REXIndexLabel agsdIndexLabel;
        private REX.Controls.Forms.REXEditBox asdbEditBox;
        private REX.Controls.Forms.REXEditBox agsdEditBox;
        private System.Windows.Forms.GroupBox BracketUpGroupBox;
        private System.Windows.Forms.Label WeldBracketUpBeamLabel;
        private REX.Controls.Forms.REXEditBox abubEditBox;
        private REX.Common.Engine.Controls.REXIndexLabel abubIndexLabel;
        private System.Windows.Forms.GroupBox BracketDownGroupBox;
        private System.Windows.Forms.Label WeldBracketDownBeamLabel;
        private REX.Controls.Forms.REXEditBox ablbEditBox;
        private REX.Common.Engine.Controls.REXIndexLabel ablbIndexLabel;
        private System.Windows.Forms.Label ColumnLabel;
        private REX.Common.Engine.Controls.REXIndexLabel acbuIndexLabel;
        private REX.Controls.Forms.REXEditBox acbuEditBox;
        private System.Windows.Forms.RadioButton FilletWeldUpRadioButton;
        private System.Windows.Forms.RadioButton ButtWeldUpRadioButton;
        private System.Windows.Forms.Label label1;
        private REX.Common.Engine.Controls.REXIndexLabel acblIndexLabel;
        private REX.Controls.Forms.REXEditBox acblEditBox;
        private System.Windows.Forms.RadioButton FilletWeldDownRadioButton;
        private System.Windows.Forms.RadioButton ButtWeldDownRadioButton;
    }
}
