namespace REX.DSteelConnGussComponents
{
	partial class UsrCtrlConnectors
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsrCtrlConnectors));
            this.boltsGroupBox = new System.Windows.Forms.GroupBox();
            this.ThreadedRadioButton = new System.Windows.Forms.RadioButton();
            this.UnthreadedRadioButton = new System.Windows.Forms.RadioButton();
            this.rexIndexLabel8 = new REX.Common.Engine.Controls.REXIndexLabel();
            this.rexIndexLabel7 = new REX.Common.Engine.Controls.REXIndexLabel();
            this.rexIndexLabel2 = new REX.Common.Engine.Controls.REXIndexLabel();
            this.rexIndexLabel1 = new REX.Common.Engine.Controls.REXIndexLabel();
            this.e2EditBox = new REX.Controls.Forms.REXEditBox();
            this.e1EditBox = new REX.Controls.Forms.REXEditBox();
            this.SpacingEditBox = new REX.Controls.Forms.REXEditBox();
            this.nbEditBox = new REX.Controls.Forms.REXEditBox();
            this.classCombo = new System.Windows.Forms.ComboBox();
            this.diameterCombo = new System.Windows.Forms.ComboBox();
            this.weldsGroupBox = new System.Windows.Forms.GroupBox();
            this.rexIndexLabel6 = new REX.Common.Engine.Controls.REXIndexLabel();
            this.rexIndexLabel5 = new REX.Common.Engine.Controls.REXIndexLabel();
            this.l2Label = new REX.Common.Engine.Controls.REXIndexLabel();
            this.l1Label = new REX.Common.Engine.Controls.REXIndexLabel();
            this.hasBWeldCheckBox = new System.Windows.Forms.CheckBox();
            this.bEditBox = new REX.Controls.Forms.REXEditBox();
            this.aEditBox = new REX.Controls.Forms.REXEditBox();
            this.l2EditBox = new REX.Controls.Forms.REXEditBox();
            this.l1EditBox = new REX.Controls.Forms.REXEditBox();
            this.boltsGroupBox.SuspendLayout();
            this.weldsGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // boltsGroupBox
            // 
            this.boltsGroupBox.Controls.Add(this.ThreadedRadioButton);
            this.boltsGroupBox.Controls.Add(this.UnthreadedRadioButton);
            this.boltsGroupBox.Controls.Add(this.rexIndexLabel8);
            this.boltsGroupBox.Controls.Add(this.rexIndexLabel7);
            this.boltsGroupBox.Controls.Add(this.rexIndexLabel2);
            this.boltsGroupBox.Controls.Add(this.rexIndexLabel1);
            this.boltsGroupBox.Controls.Add(this.e2EditBox);
            this.boltsGroupBox.Controls.Add(this.e1EditBox);
            this.boltsGroupBox.Controls.Add(this.SpacingEditBox);
            this.boltsGroupBox.Controls.Add(this.nbEditBox);
            this.boltsGroupBox.Controls.Add(this.classCombo);
            this.boltsGroupBox.Controls.Add(this.diameterCombo);
            resources.ApplyResources(this.boltsGroupBox, "boltsGroupBox");
            this.boltsGroupBox.Name = "boltsGroupBox";
            this.boltsGroupBox.TabStop = false;
            // 
            // ThreadedRadioButton
            // 
            resources.ApplyResources(this.ThreadedRadioButton, "ThreadedRadioButton");
            this.ThreadedRadioButton.Name = "ThreadedRadioButton";
            this.ThreadedRadioButton.TabStop = true;
            this.ThreadedRadioButton.UseVisualStyleBackColor = true;
            // 
            // UnthreadedRadioButton
            // 
            resources.ApplyResources(this.UnthreadedRadioButton, "UnthreadedRadioButton");
            this.UnthreadedRadioButton.Name = "UnthreadedRadioButton";
            this.UnthreadedRadioButton.TabStop = true;
            this.UnthreadedRadioButton.UseVisualStyleBackColor = true;
            // 
            // rexIndexLabel8
            // 
            this.rexIndexLabel8.IndexCoeff = 0.9D;
            this.rexIndexLabel8.LeftAlign = false;
            resources.ApplyResources(this.rexIndexLabel8, "rexIndexLabel8");
            this.rexIndexLabel8.Name = "rexIndexLabel8";
            // 
            // rexIndexLabel7
            // 
            this.rexIndexLabel7.IndexCoeff = 0.9D;
            this.rexIndexLabel7.LeftAlign = false;
            resources.ApplyResources(this.rexIndexLabel7, "rexIndexLabel7");
            this.rexIndexLabel7.Name = "rexIndexLabel7";
            // 
            // rexIndexLabel2
            // 
            this.rexIndexLabel2.IndexCoeff = 0.9D;
            this.rexIndexLabel2.LeftAlign = false;
            resources.ApplyResources(this.rexIndexLabel2, "rexIndexLabel2");
            this.rexIndexLabel2.Name = "rexIndexLabel2";
            // 
            // rexIndexLabel1
            // 
            this.rexIndexLabel1.IndexCoeff = 0.9D;
            this.rexIndexLabel1.LeftAlign = false;
            resources.ApplyResources(this.rexIndexLabel1, "rexIndexLabel1");
            this.rexIndexLabel1.Name = "rexIndexLabel1";
            // 
            // e2EditBox
            // 
            this.e2EditBox.BackColor = System.Drawing.SystemColors.Window;
            this.e2EditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.e2EditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.e2EditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.e2EditBox.Complex = false;
            this.e2EditBox.ComplexSeparator = ",";
            this.e2EditBox.ComplexSpaceSeparator = false;
            this.e2EditBox.ComplexUnitOnEnd = false;
            this.e2EditBox.CorrectValue = "";
            this.e2EditBox.DataType = REX.Controls.Common.EControlType.Complex;
            this.e2EditBox.Epsilon = 0D;
            this.e2EditBox.InvalidCharacters = "";
            resources.ApplyResources(this.e2EditBox, "e2EditBox");
            this.e2EditBox.MaxTokens = 0;
            this.e2EditBox.MinTokens = 0;
            this.e2EditBox.Name = "e2EditBox";
            this.e2EditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Clear;
            this.e2EditBox.OriginalTextOnEnter = true;
            this.e2EditBox.RangeMax = 0D;
            this.e2EditBox.RangeMin = 0D;
            this.e2EditBox.RememberCorrect = true;
            this.e2EditBox.RoundingFractional = REX.Controls.Common.EFractialRound.RoundStandard;
            this.e2EditBox.RoundingIncrement = 1E-08D;
            this.e2EditBox.Separator = ".";
            // 
            // e1EditBox
            // 
            this.e1EditBox.BackColor = System.Drawing.SystemColors.Window;
            this.e1EditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.e1EditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.e1EditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.e1EditBox.Complex = false;
            this.e1EditBox.ComplexSeparator = ",";
            this.e1EditBox.ComplexSpaceSeparator = false;
            this.e1EditBox.ComplexUnitOnEnd = false;
            this.e1EditBox.CorrectValue = "";
            this.e1EditBox.DataType = REX.Controls.Common.EControlType.Complex;
            this.e1EditBox.Epsilon = 0D;
            this.e1EditBox.InvalidCharacters = "";
            resources.ApplyResources(this.e1EditBox, "e1EditBox");
            this.e1EditBox.MaxTokens = 0;
            this.e1EditBox.MinTokens = 0;
            this.e1EditBox.Name = "e1EditBox";
            this.e1EditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Clear;
            this.e1EditBox.OriginalTextOnEnter = true;
            this.e1EditBox.RangeMax = 0D;
            this.e1EditBox.RangeMin = 0D;
            this.e1EditBox.RememberCorrect = true;
            this.e1EditBox.RoundingFractional = REX.Controls.Common.EFractialRound.RoundStandard;
            this.e1EditBox.RoundingIncrement = 1E-08D;
            this.e1EditBox.Separator = ".";
            // 
            // SpacingEditBox
            // 
            this.SpacingEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.SpacingEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.SpacingEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.SpacingEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.SpacingEditBox.Complex = true;
            this.SpacingEditBox.ComplexSeparator = ",";
            this.SpacingEditBox.ComplexSpaceSeparator = true;
            this.SpacingEditBox.ComplexUnitOnEnd = true;
            this.SpacingEditBox.CorrectValue = "";
            this.SpacingEditBox.DataType = REX.Controls.Common.EControlType.Complex;
            this.SpacingEditBox.Epsilon = 0D;
            this.SpacingEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.SpacingEditBox, "SpacingEditBox");
            this.SpacingEditBox.MaxTokens = 0;
            this.SpacingEditBox.MinTokens = 0;
            this.SpacingEditBox.Name = "SpacingEditBox";
            this.SpacingEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Clear;
            this.SpacingEditBox.OriginalTextOnEnter = true;
            this.SpacingEditBox.RangeMax = 0D;
            this.SpacingEditBox.RangeMin = 0D;
            this.SpacingEditBox.RememberCorrect = true;
            this.SpacingEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.RoundStandard;
            this.SpacingEditBox.RoundingIncrement = 1E-08D;
            this.SpacingEditBox.Separator = ".";
            this.SpacingEditBox.Leave += new System.EventHandler(this.SpacingEditBox_Leave);
            // 
            // nbEditBox
            // 
            this.nbEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.nbEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.nbEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.nbEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.nbEditBox.Complex = false;
            this.nbEditBox.ComplexSeparator = ",";
            this.nbEditBox.ComplexSpaceSeparator = false;
            this.nbEditBox.ComplexUnitOnEnd = false;
            this.nbEditBox.CorrectValue = "";
            this.nbEditBox.DataType = REX.Controls.Common.EControlType.Complex;
            this.nbEditBox.Epsilon = 0D;
            this.nbEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.nbEditBox, "nbEditBox");
            this.nbEditBox.MaxTokens = 0;
            this.nbEditBox.MinTokens = 0;
            this.nbEditBox.Name = "nbEditBox";
            this.nbEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Clear;
            this.nbEditBox.OriginalTextOnEnter = true;
            this.nbEditBox.RangeMax = 0D;
            this.nbEditBox.RangeMin = 0D;
            this.nbEditBox.RememberCorrect = true;
            this.nbEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.RoundStandard;
            this.nbEditBox.RoundingIncrement = 1E-08D;
            this.nbEditBox.Separator = ".";
            this.nbEditBox.Leave += new System.EventHandler(this.nbEditBox_Leave);
            // 
            // classCombo
            // 
            this.classCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.classCombo.FormattingEnabled = true;
            resources.ApplyResources(this.classCombo, "classCombo");
            this.classCombo.Name = "classCombo";
            this.classCombo.SelectedIndexChanged += new System.EventHandler(this.classCombo_SelectedIndexChanged);
            // 
            // diameterCombo
            // 
            this.diameterCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.diameterCombo.FormattingEnabled = true;
            resources.ApplyResources(this.diameterCombo, "diameterCombo");
            this.diameterCombo.Name = "diameterCombo";
            this.diameterCombo.SelectedIndexChanged += new System.EventHandler(this.diameterCombo_SelectedIndexChanged);
            // 
            // weldsGroupBox
            // 
            this.weldsGroupBox.Controls.Add(this.rexIndexLabel6);
            this.weldsGroupBox.Controls.Add(this.rexIndexLabel5);
            this.weldsGroupBox.Controls.Add(this.l2Label);
            this.weldsGroupBox.Controls.Add(this.l1Label);
            this.weldsGroupBox.Controls.Add(this.hasBWeldCheckBox);
            this.weldsGroupBox.Controls.Add(this.bEditBox);
            this.weldsGroupBox.Controls.Add(this.aEditBox);
            this.weldsGroupBox.Controls.Add(this.l2EditBox);
            this.weldsGroupBox.Controls.Add(this.l1EditBox);
            resources.ApplyResources(this.weldsGroupBox, "weldsGroupBox");
            this.weldsGroupBox.Name = "weldsGroupBox";
            this.weldsGroupBox.TabStop = false;
            // 
            // rexIndexLabel6
            // 
            this.rexIndexLabel6.IndexCoeff = 0.9D;
            this.rexIndexLabel6.LeftAlign = false;
            resources.ApplyResources(this.rexIndexLabel6, "rexIndexLabel6");
            this.rexIndexLabel6.Name = "rexIndexLabel6";
            // 
            // rexIndexLabel5
            // 
            this.rexIndexLabel5.IndexCoeff = 0.9D;
            this.rexIndexLabel5.LeftAlign = false;
            resources.ApplyResources(this.rexIndexLabel5, "rexIndexLabel5");
            this.rexIndexLabel5.Name = "rexIndexLabel5";
            // 
            // l2Label
            // 
            this.l2Label.IndexCoeff = 0.9D;
            this.l2Label.LeftAlign = false;
            resources.ApplyResources(this.l2Label, "l2Label");
            this.l2Label.Name = "l2Label";
            // 
            // l1Label
            // 
            this.l1Label.IndexCoeff = 0.9D;
            this.l1Label.LeftAlign = false;
            resources.ApplyResources(this.l1Label, "l1Label");
            this.l1Label.Name = "l1Label";
            // 
            // hasBWeldCheckBox
            // 
            resources.ApplyResources(this.hasBWeldCheckBox, "hasBWeldCheckBox");
            this.hasBWeldCheckBox.Name = "hasBWeldCheckBox";
            this.hasBWeldCheckBox.UseVisualStyleBackColor = true;
            this.hasBWeldCheckBox.CheckedChanged += new System.EventHandler(this.hasBWeldCheckBox_CheckedChanged);
            // 
            // bEditBox
            // 
            this.bEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.bEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.bEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.bEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.bEditBox.Complex = false;
            this.bEditBox.ComplexSeparator = ",";
            this.bEditBox.ComplexSpaceSeparator = false;
            this.bEditBox.ComplexUnitOnEnd = false;
            this.bEditBox.CorrectValue = "";
            this.bEditBox.DataType = REX.Controls.Common.EControlType.Complex;
            this.bEditBox.Epsilon = 0D;
            this.bEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.bEditBox, "bEditBox");
            this.bEditBox.MaxTokens = 0;
            this.bEditBox.MinTokens = 0;
            this.bEditBox.Name = "bEditBox";
            this.bEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Clear;
            this.bEditBox.OriginalTextOnEnter = true;
            this.bEditBox.RangeMax = 0D;
            this.bEditBox.RangeMin = 0D;
            this.bEditBox.RememberCorrect = true;
            this.bEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.RoundStandard;
            this.bEditBox.RoundingIncrement = 1E-08D;
            this.bEditBox.Separator = ".";
            // 
            // aEditBox
            // 
            this.aEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.aEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.aEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.aEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.aEditBox.Complex = false;
            this.aEditBox.ComplexSeparator = ",";
            this.aEditBox.ComplexSpaceSeparator = false;
            this.aEditBox.ComplexUnitOnEnd = false;
            this.aEditBox.CorrectValue = "";
            this.aEditBox.DataType = REX.Controls.Common.EControlType.Complex;
            this.aEditBox.Epsilon = 0D;
            this.aEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.aEditBox, "aEditBox");
            this.aEditBox.MaxTokens = 0;
            this.aEditBox.MinTokens = 0;
            this.aEditBox.Name = "aEditBox";
            this.aEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Clear;
            this.aEditBox.OriginalTextOnEnter = true;
            this.aEditBox.RangeMax = 0D;
            this.aEditBox.RangeMin = 0D;
            this.aEditBox.RememberCorrect = true;
            this.aEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.RoundStandard;
            this.aEditBox.RoundingIncrement = 1E-08D;
            this.aEditBox.Separator = ".";
            // 
            // l2EditBox
            // 
            this.l2EditBox.BackColor = System.Drawing.SystemColors.Window;
            this.l2EditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.l2EditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.l2EditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.l2EditBox.Complex = false;
            this.l2EditBox.ComplexSeparator = ",";
            this.l2EditBox.ComplexSpaceSeparator = false;
            this.l2EditBox.ComplexUnitOnEnd = false;
            this.l2EditBox.CorrectValue = "";
            this.l2EditBox.DataType = REX.Controls.Common.EControlType.Complex;
            this.l2EditBox.Epsilon = 0D;
            this.l2EditBox.InvalidCharacters = "";
            resources.ApplyResources(this.l2EditBox, "l2EditBox");
            this.l2EditBox.MaxTokens = 0;
            this.l2EditBox.MinTokens = 0;
            this.l2EditBox.Name = "l2EditBox";
            this.l2EditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Clear;
            this.l2EditBox.OriginalTextOnEnter = true;
            this.l2EditBox.RangeMax = 0D;
            this.l2EditBox.RangeMin = 0D;
            this.l2EditBox.RememberCorrect = true;
            this.l2EditBox.RoundingFractional = REX.Controls.Common.EFractialRound.RoundStandard;
            this.l2EditBox.RoundingIncrement = 1E-08D;
            this.l2EditBox.Separator = ".";
            // 
            // l1EditBox
            // 
            this.l1EditBox.BackColor = System.Drawing.SystemColors.Window;
            this.l1EditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.l1EditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.l1EditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.l1EditBox.Complex = false;
            this.l1EditBox.ComplexSeparator = ",";
            this.l1EditBox.ComplexSpaceSeparator = false;
            this.l1EditBox.ComplexUnitOnEnd = false;
            this.l1EditBox.CorrectValue = "";
            this.l1EditBox.DataType = REX.Controls.Common.EControlType.Complex;
            this.l1EditBox.Epsilon = 0D;
            this.l1EditBox.InvalidCharacters = "";
            resources.ApplyResources(this.l1EditBox, "l1EditBox");
            this.l1EditBox.MaxTokens = 0;
            this.l1EditBox.MinTokens = 0;
            this.l1EditBox.Name = "l1EditBox";
            this.l1EditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Clear;
            this.l1EditBox.OriginalTextOnEnter = true;
            this.l1EditBox.RangeMax = 0D;
            this.l1EditBox.RangeMin = 0D;
            this.l1EditBox.RememberCorrect = true;
            this.l1EditBox.RoundingFractional = REX.Controls.Common.EFractialRound.RoundStandard;
            this.l1EditBox.RoundingIncrement = 1E-08D;
            this.l1EditBox.Separator = ".";
            // 
            // UsrCtrlConnectors
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.weldsGroupBox);
            this.Controls.Add(this.boltsGroupBox);
            this.Name = "UsrCtrlConnectors";
            this.VisibleChanged += new System.EventHandler(this.UsrCtrlConnectors_VisibleChanged);
            this.boltsGroupBox.ResumeLayout(false);
            this.boltsGroupBox.PerformLayout();
            this.weldsGroupBox.ResumeLayout(false);
            this.weldsGroupBox.PerformLayout();
            this.ResumeLayout(false);

		}

		#endregion

        public System.Windows.Forms.GroupBox boltsGroupBox;
        private System.Windows.Forms.ComboBox classCombo;
        private System.Windows.Forms.ComboBox diameterCombo;
        private REX.Controls.Forms.REXEditBox SpacingEditBox;
        private REX.Controls.Forms.REXEditBox nbEditBox;
        private REX.Controls.Forms.REXEditBox e2EditBox;
        private REX.Controls.Forms.REXEditBox e1EditBox;
        private REX.Common.Engine.Controls.REXIndexLabel rexIndexLabel8;
        private REX.Common.Engine.Controls.REXIndexLabel rexIndexLabel7;
        private REX.Common.Engine.Controls.REXIndexLabel rexIndexLabel2;
        private REX.Common.Engine.Controls.REXIndexLabel rexIndexLabel1;
        public System.Windows.Forms.GroupBox weldsGroupBox;
        private System.Windows.Forms.CheckBox hasBWeldCheckBox;
        private REX.Controls.Forms.REXEditBox bEditBox;
        private REX.Controls.Forms.REXEditBox aEditBox;
        private REX.Controls.Forms.REXEditBox l2EditBox;
        private REX.Controls.Forms.REXEditBox l1EditBox;
        private REX.Common.Engine.Controls.REXIndexLabel rexIndexLabel6;
        private REX.Common.Engine.Controls.REXIndexLabel rexIndexLabel5;
        private REX.Common.Engine.Controls.REXIndexLabel l2Label;
        private REX.Common.Engine.Controls.REXIndexLabel l1Label;
        private System.Windows.Forms.RadioButton ThreadedRadioButton;
        private System.Windows.Forms.RadioButton UnthreadedRadioButton;
	}
}
