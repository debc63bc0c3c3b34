namespace REX.NTC2008QCalculator.Resources.Dialogs
{
  partial class SubControlMasonry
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubControlMasonry));
      this.groupBoxMasonryParameters = new System.Windows.Forms.GroupBox();
      this.rexEditBoxMasonryQxy = new REX.Controls.Forms.REXEditBox();
      this.rexEditBoxMasonryQ0 = new REX.Controls.Forms.REXEditBox();
      this.rexEditBoxMasonryAlfauAlfa1 = new REX.Controls.Forms.REXEditBox();
      this.rexEditBoxMasonryKr = new REX.Controls.Forms.REXEditBox();
      this.checkBoxMasonryAutoAlfa = new System.Windows.Forms.CheckBox();
      this.label18 = new System.Windows.Forms.Label();
      this.label15 = new System.Windows.Forms.Label();
      this.checkBoxMasonryReg = new System.Windows.Forms.CheckBox();
      this.checkBoxMasonryAutoQ = new System.Windows.Forms.CheckBox();
      this.label16 = new System.Windows.Forms.Label();
      this.label17 = new System.Windows.Forms.Label();
      this.groupBoxMasonryReinforced = new System.Windows.Forms.GroupBox();
      this.radioButtonMasonryGroup2bType2 = new System.Windows.Forms.RadioButton();
      this.radioButtonMasonryGroup2bType1 = new System.Windows.Forms.RadioButton();
      this.groupBoxMasonryOrdinary = new System.Windows.Forms.GroupBox();
      this.radioButtonMasonryGroup2aType2 = new System.Windows.Forms.RadioButton();
      this.radioButtonMasonryGroup2aType1 = new System.Windows.Forms.RadioButton();
      this.groupBoxMasonryType = new System.Windows.Forms.GroupBox();
      this.radioButtonMasonryGroup1Type2 = new System.Windows.Forms.RadioButton();
      this.radioButtonMasonryGroup1Type3 = new System.Windows.Forms.RadioButton();
      this.radioButtonMasonryGroup1Type1 = new System.Windows.Forms.RadioButton();
      this.buttonSaveQx = new System.Windows.Forms.Button();
      this.buttonSaveQz = new System.Windows.Forms.Button();
      this.buttonSaveQy = new System.Windows.Forms.Button();
      this.groupBoxMasonryParameters.SuspendLayout();
      this.groupBoxMasonryReinforced.SuspendLayout();
      this.groupBoxMasonryOrdinary.SuspendLayout();
      this.groupBoxMasonryType.SuspendLayout();
      this.SuspendLayout();
      // 
      // groupBoxMasonryParameters
      // 
      this.groupBoxMasonryParameters.AccessibleDescription = null;
      this.groupBoxMasonryParameters.AccessibleName = null;
      resources.ApplyResources(this.groupBoxMasonryParameters, "groupBoxMasonryParameters");
      this.groupBoxMasonryParameters.BackgroundImage = null;
      this.groupBoxMasonryParameters.Controls.Add(this.rexEditBoxMasonryQxy);
      this.groupBoxMasonryParameters.Controls.Add(this.rexEditBoxMasonryQ0);
      this.groupBoxMasonryParameters.Controls.Add(this.rexEditBoxMasonryAlfauAlfa1);
      this.groupBoxMasonryParameters.Controls.Add(this.rexEditBoxMasonryKr);
      this.groupBoxMasonryParameters.Controls.Add(this.checkBoxMasonryAutoAlfa);
      this.groupBoxMasonryParameters.Controls.Add(this.label18);
      this.groupBoxMasonryParameters.Controls.Add(this.label15);
      this.groupBoxMasonryParameters.Controls.Add(this.checkBoxMasonryReg);
      this.groupBoxMasonryParameters.Controls.Add(this.checkBoxMasonryAutoQ);
      this.groupBoxMasonryParameters.Controls.Add(this.label16);
      this.groupBoxMasonryParameters.Controls.Add(this.label17);
      resources.ApplyResources(this.groupBoxMasonryParameters, "groupBoxMasonryParameters");
      this.groupBoxMasonryParameters.Name = "groupBoxMasonryParameters";
      this.groupBoxMasonryParameters.TabStop = false;
      // 
      // rexEditBoxMasonryQxy
      // 
      this.rexEditBoxMasonryQxy.AccessibleDescription = null;
      this.rexEditBoxMasonryQxy.AccessibleName = null;
      resources.ApplyResources(this.rexEditBoxMasonryQxy, "rexEditBoxMasonryQxy");
      this.rexEditBoxMasonryQxy.BackColor = System.Drawing.SystemColors.Window;
      this.rexEditBoxMasonryQxy.BackgroundImage = null;
      this.rexEditBoxMasonryQxy.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
      this.rexEditBoxMasonryQxy.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.rexEditBoxMasonryQxy.ColorBackgroundStandard = System.Drawing.Color.LightGray;
      this.rexEditBoxMasonryQxy.Complex = false;
      this.rexEditBoxMasonryQxy.ComplexSpaceSeparator = false;
      this.rexEditBoxMasonryQxy.ComplexUnitOnEnd = false;
      this.rexEditBoxMasonryQxy.CorrectValue = "";
      this.rexEditBoxMasonryQxy.DataType = REX.Controls.Common.EControlType.number3;
      resources.ApplyResources(this.rexEditBoxMasonryQxy, "rexEditBoxMasonryQxy");
      this.rexEditBoxMasonryQxy.Epsilon = 0D;
      this.rexEditBoxMasonryQxy.Font = null;
      this.rexEditBoxMasonryQxy.InvalidCharacters = "";
      this.rexEditBoxMasonryQxy.MaxTokens = 0;
      this.rexEditBoxMasonryQxy.MinTokens = 0;
      this.rexEditBoxMasonryQxy.Name = "rexEditBoxMasonryQxy";
      this.rexEditBoxMasonryQxy.OnDisableAction = REX.Controls.Common.EOnDisable.standard;
      this.rexEditBoxMasonryQxy.OriginalTextOnEnter = false;
      this.rexEditBoxMasonryQxy.RangeMax = 0D;
      this.rexEditBoxMasonryQxy.RangeMin = 0D;
      this.rexEditBoxMasonryQxy.RememberCorrect = false;
      this.rexEditBoxMasonryQxy.RoundingFractional = REX.Controls.Common.EFractialRound.round;
      this.rexEditBoxMasonryQxy.RoundingIncrement = 1.0E-08D;
      this.rexEditBoxMasonryQxy.Separator = ".";
      this.rexEditBoxMasonryQxy.TextChanged += new System.EventHandler(this.rexEditBoxMasonryQxy_TextChanged);
      this.rexEditBoxMasonryQxy.Leave += new System.EventHandler(this.rexEditBoxQxy_Leave);
      // 
      // rexEditBoxMasonryQ0
      // 
      this.rexEditBoxMasonryQ0.AccessibleDescription = null;
      this.rexEditBoxMasonryQ0.AccessibleName = null;
      resources.ApplyResources(this.rexEditBoxMasonryQ0, "rexEditBoxMasonryQ0");
      this.rexEditBoxMasonryQ0.BackColor = System.Drawing.SystemColors.Window;
      this.rexEditBoxMasonryQ0.BackgroundImage = null;
      this.rexEditBoxMasonryQ0.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
      this.rexEditBoxMasonryQ0.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.rexEditBoxMasonryQ0.ColorBackgroundStandard = System.Drawing.Color.LightGray;
      this.rexEditBoxMasonryQ0.Complex = false;
      this.rexEditBoxMasonryQ0.ComplexSpaceSeparator = false;
      this.rexEditBoxMasonryQ0.ComplexUnitOnEnd = false;
      this.rexEditBoxMasonryQ0.CorrectValue = "";
      this.rexEditBoxMasonryQ0.DataType = REX.Controls.Common.EControlType.number3;
      resources.ApplyResources(this.rexEditBoxMasonryQ0, "rexEditBoxMasonryQ0");
      this.rexEditBoxMasonryQ0.Epsilon = 0D;
      this.rexEditBoxMasonryQ0.Font = null;
      this.rexEditBoxMasonryQ0.InvalidCharacters = "";
      this.rexEditBoxMasonryQ0.MaxTokens = 0;
      this.rexEditBoxMasonryQ0.MinTokens = 0;
      this.rexEditBoxMasonryQ0.Name = "rexEditBoxMasonryQ0";
      this.rexEditBoxMasonryQ0.OnDisableAction = REX.Controls.Common.EOnDisable.standard;
      this.rexEditBoxMasonryQ0.OriginalTextOnEnter = false;
      this.rexEditBoxMasonryQ0.RangeMax = 0D;
      this.rexEditBoxMasonryQ0.RangeMin = 0D;
      this.rexEditBoxMasonryQ0.RememberCorrect = false;
      this.rexEditBoxMasonryQ0.RoundingFractional = REX.Controls.Common.EFractialRound.round;
      this.rexEditBoxMasonryQ0.RoundingIncrement = 1.0E-08D;
      this.rexEditBoxMasonryQ0.Separator = ".";
      // 
      // rexEditBoxMasonryAlfauAlfa1
      // 
      this.rexEditBoxMasonryAlfauAlfa1.AccessibleDescription = null;
      this.rexEditBoxMasonryAlfauAlfa1.AccessibleName = null;
      resources.ApplyResources(this.rexEditBoxMasonryAlfauAlfa1, "rexEditBoxMasonryAlfauAlfa1");
      this.rexEditBoxMasonryAlfauAlfa1.BackColor = System.Drawing.SystemColors.Window;
      this.rexEditBoxMasonryAlfauAlfa1.BackgroundImage = null;
      this.rexEditBoxMasonryAlfauAlfa1.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
      this.rexEditBoxMasonryAlfauAlfa1.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.rexEditBoxMasonryAlfauAlfa1.ColorBackgroundStandard = System.Drawing.Color.LightGray;
      this.rexEditBoxMasonryAlfauAlfa1.Complex = false;
      this.rexEditBoxMasonryAlfauAlfa1.ComplexSpaceSeparator = false;
      this.rexEditBoxMasonryAlfauAlfa1.ComplexUnitOnEnd = false;
      this.rexEditBoxMasonryAlfauAlfa1.CorrectValue = "";
      this.rexEditBoxMasonryAlfauAlfa1.DataType = REX.Controls.Common.EControlType.number3;
      resources.ApplyResources(this.rexEditBoxMasonryAlfauAlfa1, "rexEditBoxMasonryAlfauAlfa1");
      this.rexEditBoxMasonryAlfauAlfa1.Epsilon = 0D;
      this.rexEditBoxMasonryAlfauAlfa1.Font = null;
      this.rexEditBoxMasonryAlfauAlfa1.InvalidCharacters = "";
      this.rexEditBoxMasonryAlfauAlfa1.MaxTokens = 0;
      this.rexEditBoxMasonryAlfauAlfa1.MinTokens = 0;
      this.rexEditBoxMasonryAlfauAlfa1.Name = "rexEditBoxMasonryAlfauAlfa1";
      this.rexEditBoxMasonryAlfauAlfa1.OnDisableAction = REX.Controls.Common.EOnDisable.standard;
      this.rexEditBoxMasonryAlfauAlfa1.OriginalTextOnEnter = false;
      this.rexEditBoxMasonryAlfauAlfa1.RangeMax = 0D;
      this.rexEditBoxMasonryAlfauAlfa1.RangeMin = 0D;
      this.rexEditBoxMasonryAlfauAlfa1.RememberCorrect = false;
      this.rexEditBoxMasonryAlfauAlfa1.RoundingFractional = REX.Controls.Common.EFractialRound.round;
      this.rexEditBoxMasonryAlfauAlfa1.RoundingIncrement = 1.0E-08D;
      this.rexEditBoxMasonryAlfauAlfa1.Separator = ".";
      this.rexEditBoxMasonryAlfauAlfa1.TextChanged += new System.EventHandler(this.rexEditBoxManAlfauAlfa1_TextChanged);
      this.rexEditBoxMasonryAlfauAlfa1.Leave += new System.EventHandler(this.rexEditBoxManAlfauAlfa1_Leave);
      // 
      // rexEditBoxMasonryKr
      // 
      this.rexEditBoxMasonryKr.AccessibleDescription = null;
      this.rexEditBoxMasonryKr.AccessibleName = null;
      resources.ApplyResources(this.rexEditBoxMasonryKr, "rexEditBoxMasonryKr");
      this.rexEditBoxMasonryKr.BackColor = System.Drawing.SystemColors.Window;
      this.rexEditBoxMasonryKr.BackgroundImage = null;
      this.rexEditBoxMasonryKr.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
      this.rexEditBoxMasonryKr.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.rexEditBoxMasonryKr.ColorBackgroundStandard = System.Drawing.Color.LightGray;
      this.rexEditBoxMasonryKr.Complex = false;
      this.rexEditBoxMasonryKr.ComplexSpaceSeparator = false;
      this.rexEditBoxMasonryKr.ComplexUnitOnEnd = false;
      this.rexEditBoxMasonryKr.CorrectValue = "";
      this.rexEditBoxMasonryKr.DataType = REX.Controls.Common.EControlType.number3;
      resources.ApplyResources(this.rexEditBoxMasonryKr, "rexEditBoxMasonryKr");
      this.rexEditBoxMasonryKr.Epsilon = 0D;
      this.rexEditBoxMasonryKr.Font = null;
      this.rexEditBoxMasonryKr.InvalidCharacters = "";
      this.rexEditBoxMasonryKr.MaxTokens = 0;
      this.rexEditBoxMasonryKr.MinTokens = 0;
      this.rexEditBoxMasonryKr.Name = "rexEditBoxMasonryKr";
      this.rexEditBoxMasonryKr.OnDisableAction = REX.Controls.Common.EOnDisable.standard;
      this.rexEditBoxMasonryKr.OriginalTextOnEnter = false;
      this.rexEditBoxMasonryKr.RangeMax = 0D;
      this.rexEditBoxMasonryKr.RangeMin = 0D;
      this.rexEditBoxMasonryKr.ReadOnly = true;
      this.rexEditBoxMasonryKr.RememberCorrect = false;
      this.rexEditBoxMasonryKr.RoundingFractional = REX.Controls.Common.EFractialRound.round;
      this.rexEditBoxMasonryKr.RoundingIncrement = 1.0E-08D;
      this.rexEditBoxMasonryKr.Separator = ".";
      // 
      // checkBoxMasonryAutoAlfa
      // 
      this.checkBoxMasonryAutoAlfa.AccessibleDescription = null;
      this.checkBoxMasonryAutoAlfa.AccessibleName = null;
      resources.ApplyResources(this.checkBoxMasonryAutoAlfa, "checkBoxMasonryAutoAlfa");
      this.checkBoxMasonryAutoAlfa.BackgroundImage = null;
      this.checkBoxMasonryAutoAlfa.Checked = true;
      this.checkBoxMasonryAutoAlfa.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkBoxMasonryAutoAlfa.Font = null;
      this.checkBoxMasonryAutoAlfa.Name = "checkBoxMasonryAutoAlfa";
      this.checkBoxMasonryAutoAlfa.UseVisualStyleBackColor = true;
      this.checkBoxMasonryAutoAlfa.CheckedChanged += new System.EventHandler(this.checkBoxAutoAlfaMur_CheckedChanged);
      // 
      // label18
      // 
      this.label18.AccessibleDescription = null;
      this.label18.AccessibleName = null;
      resources.ApplyResources(this.label18, "label18");
      this.label18.Name = "label18";
      // 
      // label15
      // 
      this.label15.AccessibleDescription = null;
      this.label15.AccessibleName = null;
      resources.ApplyResources(this.label15, "label15");
      this.label15.Font = null;
      this.label15.Name = "label15";
      // 
      // checkBoxMasonryReg
      // 
      this.checkBoxMasonryReg.AccessibleDescription = null;
      this.checkBoxMasonryReg.AccessibleName = null;
      resources.ApplyResources(this.checkBoxMasonryReg, "checkBoxMasonryReg");
      this.checkBoxMasonryReg.BackgroundImage = null;
      this.checkBoxMasonryReg.Checked = true;
      this.checkBoxMasonryReg.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkBoxMasonryReg.Font = null;
      this.checkBoxMasonryReg.Name = "checkBoxMasonryReg";
      this.checkBoxMasonryReg.UseVisualStyleBackColor = true;
      this.checkBoxMasonryReg.CheckedChanged += new System.EventHandler(this.checkBoxMasonryReg_CheckedChanged);
      // 
      // checkBoxMasonryAutoQ
      // 
      this.checkBoxMasonryAutoQ.AccessibleDescription = null;
      this.checkBoxMasonryAutoQ.AccessibleName = null;
      resources.ApplyResources(this.checkBoxMasonryAutoQ, "checkBoxMasonryAutoQ");
      this.checkBoxMasonryAutoQ.BackgroundImage = null;
      this.checkBoxMasonryAutoQ.Checked = true;
      this.checkBoxMasonryAutoQ.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkBoxMasonryAutoQ.Font = null;
      this.checkBoxMasonryAutoQ.Name = "checkBoxMasonryAutoQ";
      this.checkBoxMasonryAutoQ.UseVisualStyleBackColor = true;
      this.checkBoxMasonryAutoQ.CheckedChanged += new System.EventHandler(this.checkBoxMasonryAutoQ_CheckedChanged);
      // 
      // label16
      // 
      this.label16.AccessibleDescription = null;
      this.label16.AccessibleName = null;
      resources.ApplyResources(this.label16, "label16");
      this.label16.Font = null;
      this.label16.Name = "label16";
      // 
      // label17
      // 
      this.label17.AccessibleDescription = null;
      this.label17.AccessibleName = null;
      resources.ApplyResources(this.label17, "label17");
      this.label17.Font = null;
      this.label17.Name = "label17";
      // 
      // groupBoxMasonryReinforced
      // 
      this.groupBoxMasonryReinforced.AccessibleDescription = null;
      this.groupBoxMasonryReinforced.AccessibleName = null;
      resources.ApplyResources(this.groupBoxMasonryReinforced, "groupBoxMasonryReinforced");
      this.groupBoxMasonryReinforced.BackgroundImage = null;
      this.groupBoxMasonryReinforced.Controls.Add(this.radioButtonMasonryGroup2bType2);
      this.groupBoxMasonryReinforced.Controls.Add(this.radioButtonMasonryGroup2bType1);
      this.groupBoxMasonryReinforced.Name = "groupBoxMasonryReinforced";
      this.groupBoxMasonryReinforced.TabStop = false;
      // 
      // radioButtonMasonryGroup2bType2
      // 
      this.radioButtonMasonryGroup2bType2.AccessibleDescription = null;
      this.radioButtonMasonryGroup2bType2.AccessibleName = null;
      resources.ApplyResources(this.radioButtonMasonryGroup2bType2, "radioButtonMasonryGroup2bType2");
      this.radioButtonMasonryGroup2bType2.BackgroundImage = null;
      this.radioButtonMasonryGroup2bType2.Font = null;
      this.radioButtonMasonryGroup2bType2.Name = "radioButtonMasonryGroup2bType2";
      this.radioButtonMasonryGroup2bType2.TabStop = true;
      this.radioButtonMasonryGroup2bType2.UseVisualStyleBackColor = true;
      this.radioButtonMasonryGroup2bType2.CheckedChanged += new System.EventHandler(this.radioButtonMasonryGroup2bType2_CheckedChanged);
      // 
      // radioButtonMasonryGroup2bType1
      // 
      this.radioButtonMasonryGroup2bType1.AccessibleDescription = null;
      this.radioButtonMasonryGroup2bType1.AccessibleName = null;
      resources.ApplyResources(this.radioButtonMasonryGroup2bType1, "radioButtonMasonryGroup2bType1");
      this.radioButtonMasonryGroup2bType1.BackgroundImage = null;
      this.radioButtonMasonryGroup2bType1.Font = null;
      this.radioButtonMasonryGroup2bType1.Name = "radioButtonMasonryGroup2bType1";
      this.radioButtonMasonryGroup2bType1.UseVisualStyleBackColor = true;
      this.radioButtonMasonryGroup2bType1.CheckedChanged += new System.EventHandler(this.radioButtonMasonryGroup2bType1_CheckedChanged);
      // 
      // groupBoxMasonryOrdinary
      // 
      this.groupBoxMasonryOrdinary.AccessibleDescription = null;
      this.groupBoxMasonryOrdinary.AccessibleName = null;
      resources.ApplyResources(this.groupBoxMasonryOrdinary, "groupBoxMasonryOrdinary");
      this.groupBoxMasonryOrdinary.BackgroundImage = null;
      this.groupBoxMasonryOrdinary.Controls.Add(this.radioButtonMasonryGroup2aType2);
      this.groupBoxMasonryOrdinary.Controls.Add(this.radioButtonMasonryGroup2aType1);
      this.groupBoxMasonryOrdinary.Name = "groupBoxMasonryOrdinary";
      this.groupBoxMasonryOrdinary.TabStop = false;
      // 
      // radioButtonMasonryGroup2aType2
      // 
      this.radioButtonMasonryGroup2aType2.AccessibleDescription = null;
      this.radioButtonMasonryGroup2aType2.AccessibleName = null;
      resources.ApplyResources(this.radioButtonMasonryGroup2aType2, "radioButtonMasonryGroup2aType2");
      this.radioButtonMasonryGroup2aType2.BackgroundImage = null;
      this.radioButtonMasonryGroup2aType2.Font = null;
      this.radioButtonMasonryGroup2aType2.Name = "radioButtonMasonryGroup2aType2";
      this.radioButtonMasonryGroup2aType2.TabStop = true;
      this.radioButtonMasonryGroup2aType2.UseVisualStyleBackColor = true;
      this.radioButtonMasonryGroup2aType2.CheckedChanged += new System.EventHandler(this.radioButtonMasonryGroup2aType2_CheckedChanged);
      // 
      // radioButtonMasonryGroup2aType1
      // 
      this.radioButtonMasonryGroup2aType1.AccessibleDescription = null;
      this.radioButtonMasonryGroup2aType1.AccessibleName = null;
      resources.ApplyResources(this.radioButtonMasonryGroup2aType1, "radioButtonMasonryGroup2aType1");
      this.radioButtonMasonryGroup2aType1.BackgroundImage = null;
      this.radioButtonMasonryGroup2aType1.Checked = true;
      this.radioButtonMasonryGroup2aType1.Font = null;
      this.radioButtonMasonryGroup2aType1.Name = "radioButtonMasonryGroup2aType1";
      this.radioButtonMasonryGroup2aType1.TabStop = true;
      this.radioButtonMasonryGroup2aType1.UseVisualStyleBackColor = true;
      this.radioButtonMasonryGroup2aType1.CheckedChanged += new System.EventHandler(this.radioButtonMasonryGroup2aType1_CheckedChanged);
      // 
      // groupBoxMasonryType
      // 
      this.groupBoxMasonryType.AccessibleDescription = null;
      this.groupBoxMasonryType.AccessibleName = null;
      resources.ApplyResources(this.groupBoxMasonryType, "groupBoxMasonryType");
      this.groupBoxMasonryType.BackgroundImage = null;
      this.groupBoxMasonryType.Controls.Add(this.radioButtonMasonryGroup1Type2);
      this.groupBoxMasonryType.Controls.Add(this.radioButtonMasonryGroup1Type3);
      this.groupBoxMasonryType.Controls.Add(this.radioButtonMasonryGroup1Type1);
      this.groupBoxMasonryType.Name = "groupBoxMasonryType";
      this.groupBoxMasonryType.TabStop = false;
      // 
      // radioButtonMasonryGroup1Type2
      // 
      this.radioButtonMasonryGroup1Type2.AccessibleDescription = null;
      this.radioButtonMasonryGroup1Type2.AccessibleName = null;
      resources.ApplyResources(this.radioButtonMasonryGroup1Type2, "radioButtonMasonryGroup1Type2");
      this.radioButtonMasonryGroup1Type2.BackgroundImage = null;
      this.radioButtonMasonryGroup1Type2.Font = null;
      this.radioButtonMasonryGroup1Type2.Name = "radioButtonMasonryGroup1Type2";
      this.radioButtonMasonryGroup1Type2.TabStop = true;
      this.radioButtonMasonryGroup1Type2.UseVisualStyleBackColor = true;
      this.radioButtonMasonryGroup1Type2.CheckedChanged += new System.EventHandler(this.radioButtonMasonryGroup1Type2_CheckedChanged);
      // 
      // radioButtonMasonryGroup1Type3
      // 
      this.radioButtonMasonryGroup1Type3.AccessibleDescription = null;
      this.radioButtonMasonryGroup1Type3.AccessibleName = null;
      resources.ApplyResources(this.radioButtonMasonryGroup1Type3, "radioButtonMasonryGroup1Type3");
      this.radioButtonMasonryGroup1Type3.BackgroundImage = null;
      this.radioButtonMasonryGroup1Type3.Font = null;
      this.radioButtonMasonryGroup1Type3.Name = "radioButtonMasonryGroup1Type3";
      this.radioButtonMasonryGroup1Type3.TabStop = true;
      this.radioButtonMasonryGroup1Type3.UseVisualStyleBackColor = true;
      this.radioButtonMasonryGroup1Type3.CheckedChanged += new System.EventHandler(this.radioButtonMasonryGroup1Type3_CheckedChanged);
      // 
      // radioButtonMasonryGroup1Type1
      // 
      this.radioButtonMasonryGroup1Type1.AccessibleDescription = null;
      this.radioButtonMasonryGroup1Type1.AccessibleName = null;
      resources.ApplyResources(this.radioButtonMasonryGroup1Type1, "radioButtonMasonryGroup1Type1");
      this.radioButtonMasonryGroup1Type1.BackgroundImage = null;
      this.radioButtonMasonryGroup1Type1.Checked = true;
      this.radioButtonMasonryGroup1Type1.Font = null;
      this.radioButtonMasonryGroup1Type1.Name = "radioButtonMasonryGroup1Type1";
      this.radioButtonMasonryGroup1Type1.TabStop = true;
      this.radioButtonMasonryGroup1Type1.UseVisualStyleBackColor = true;
      this.radioButtonMasonryGroup1Type1.CheckedChanged += new System.EventHandler(this.radioButtonMasonryGroup1Type1_CheckedChanged);
      // 
      // buttonSaveQx
      // 
      this.buttonSaveQx.AccessibleDescription = null;
      this.buttonSaveQx.AccessibleName = null;
      resources.ApplyResources(this.buttonSaveQx, "buttonSaveQx");
      this.buttonSaveQx.BackgroundImage = null;
      this.buttonSaveQx.Font = null;
      this.buttonSaveQx.Name = "buttonSaveQx";
      this.buttonSaveQx.UseVisualStyleBackColor = true;
      this.buttonSaveQx.Click += new System.EventHandler(this.buttonSaveQx_Click);
      // 
      // buttonSaveQz
      // 
      this.buttonSaveQz.AccessibleDescription = null;
      this.buttonSaveQz.AccessibleName = null;
      resources.ApplyResources(this.buttonSaveQz, "buttonSaveQz");
      this.buttonSaveQz.BackgroundImage = null;
      this.buttonSaveQz.Font = null;
      this.buttonSaveQz.Name = "buttonSaveQz";
      this.buttonSaveQz.UseVisualStyleBackColor = true;
      this.buttonSaveQz.Click += new System.EventHandler(this.buttonSaveQz_Click);
      // 
      // buttonSaveQy
      // 
      this.buttonSaveQy.AccessibleDescription = null;
      this.buttonSaveQy.AccessibleName = null;
      resources.ApplyResources(this.buttonSaveQy, "buttonSaveQy");
      this.buttonSaveQy.BackgroundImage = null;
      this.buttonSaveQy.Font = null;
      this.buttonSaveQy.Name = "buttonSaveQy";
      this.buttonSaveQy.UseVisualStyleBackColor = true;
      this.buttonSaveQy.Click += new System.EventHandler(this.buttonSaveQy_Click);
      // 
      // SubControlMasonry
      // 
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackgroundImage = null;
      this.Controls.Add(this.buttonSaveQy);
      this.Controls.Add(this.buttonSaveQz);
      this.Controls.Add(this.buttonSaveQx);
      this.Controls.Add(this.groupBoxMasonryParameters);
      this.Controls.Add(this.groupBoxMasonryReinforced);
      this.Controls.Add(this.groupBoxMasonryOrdinary);
      this.Controls.Add(this.groupBoxMasonryType);
      this.Font = null;
      this.Name = "SubControlMasonry";
      this.groupBoxMasonryParameters.ResumeLayout(false);
      this.groupBoxMasonryParameters.PerformLayout();
      this.groupBoxMasonryReinforced.ResumeLayout(false);
      this.groupBoxMasonryReinforced.PerformLayout();
      this.groupBoxMasonryOrdinary.ResumeLayout(false);
      this.groupBoxMasonryOrdinary.PerformLayout();
      this.groupBoxMasonryType.ResumeLayout(false);
      this.groupBoxMasonryType.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion
    private System.Windows.Forms.GroupBox groupBoxMasonryParameters;
    private System.Windows.Forms.CheckBox checkBoxMasonryAutoAlfa;
    private System.Windows.Forms.Label label18;
    private System.Windows.Forms.Label label15;
    private System.Windows.Forms.CheckBox checkBoxMasonryReg;
    private System.Windows.Forms.CheckBox checkBoxMasonryAutoQ;
    private System.Windows.Forms.Label label16;
    private System.Windows.Forms.Label label17;
    private System.Windows.Forms.GroupBox groupBoxMasonryReinforced;
    private System.Windows.Forms.RadioButton radioButtonMasonryGroup2bType2;
    private System.Windows.Forms.RadioButton radioButtonMasonryGroup2bType1;
    private System.Windows.Forms.GroupBox groupBoxMasonryOrdinary;
    private System.Windows.Forms.RadioButton radioButtonMasonryGroup2aType2;
    private System.Windows.Forms.RadioButton radioButtonMasonryGroup2aType1;
    private System.Windows.Forms.GroupBox groupBoxMasonryType;
    private System.Windows.Forms.RadioButton radioButtonMasonryGroup1Type2;
    private System.Windows.Forms.RadioButton radioButtonMasonryGroup1Type3;
    private System.Windows.Forms.RadioButton radioButtonMasonryGroup1Type1;
    private System.Windows.Forms.Button buttonSaveQx;
    private System.Windows.Forms.Button buttonSaveQz;
    private System.Windows.Forms.Button buttonSaveQy;
    private REX.Controls.Forms.REXEditBox rexEditBoxMasonryKr;
    private REX.Controls.Forms.REXEditBox rexEditBoxMasonryAlfauAlfa1;
    private REX.Controls.Forms.REXEditBox rexEditBoxMasonryQ0;
    private REX.Controls.Forms.REXEditBox rexEditBoxMasonryQxy;
  }
}
