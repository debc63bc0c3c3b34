#region Namespaces
namespace REX.DSteelConnTie.Resources.Dialogs
{
  using Common.Engine.Controls;
  using Controls.Forms;
  using System;
  using System.Drawing;
  using System.Resources;
  using System.Windows.Forms;
#endregion

  partial class UserControlBolts
  {
    #region Private fields
    private System.ComponentModel.IContainer components = null;

    private REXIndexLabel c2wLabel;
    private REXIndexLabel c1wLabel;
    private REXIndexLabel tpwLabel;
    private REXIndexLabel bpwLabel;
    private REXIndexLabel lpwLabel;
    private REXIndexLabel dpwLabel;
    private REXIndexLabel rexIndexLabel2;
    private REXIndexLabel rexIndexLabel3;
    private REXIndexLabel rexIndexLabel4;
    private REXIndexLabel rexIndexLabel5;
    private REXIndexLabel rexIndexLabel6;
    private GroupBox boltsParamsGroupBox;
    private REXIndexLabel nvLabel;
    private REXEditBox nvEditBox;
    private ComboBox arrangementComboBox;
    private ComboBox classComboBox;
    private ComboBox diameterComboBox;
    private REXIndexLabel e2hLabel;
    private REXIndexLabel pvLabel;
    private REXIndexLabel e2vLabel;
    private REXEditBox e2hEditBox;
    private REXEditBox e2vEditBox;
    private REXEditBox pvEditBox;
    private Label arrangementLabel;
    private Label classLabel;
    private Label diameterLabel;
    private Label nvTitleLabel;
    private Label e2hTitleLabel;
    private Label pvTitleLabel;
    private Label e2vTitleLabel;
    private ComboBox connectionCategoryComboBox;
    private Label connectionCategoryLabel;
    private Label phTitleLabel;
    private REXIndexLabel phLabel;
    private REXEditBox phEditBox;
    private Label nhTitleLabel;
    private REXIndexLabel nhLabel;
    private REXEditBox nhEditBox;
    private Label e1vTitleLabel;
    private REXIndexLabel e1vLabel;
    private REXEditBox e1vEditBox;
    private Panel VRadioPanel;
    private RadioButton pvRadioButton;
    private Panel HRadioPanel;
    private RadioButton phRadioButton;
    private RadioButton e2hRadioButton;
    private Label e1hTitleLabel;
    private REXIndexLabel e1hLabel;
    private REXEditBox e1hEditBox;
    private RadioButton e1vRadioButton;
    #endregion

    #region Component Designer generated code
    /// <summary>  Clean up any resources being used.  </summary>
    /// <param name="disposing">   
    /// true if managed resources should be disposed; otherwise, false.
    /// </param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary> Required method for Designer support - do not modify
    /// the contents of this method with the code editor. </summary>
    private void InitializeComponent()
    {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(REX.DSteelConnTie.Resources.Dialogs.UserControlBolts));
            this.boltsParamsGroupBox = new System.Windows.Forms.GroupBox();
            this.e1hTitleLabel = new System.Windows.Forms.Label();
            this.e1hEditBox = new REX.Controls.Forms.REXEditBox();
            this.VRadioPanel = new System.Windows.Forms.Panel();
            this.e1vRadioButton = new System.Windows.Forms.RadioButton();
            this.pvRadioButton = new System.Windows.Forms.RadioButton();
            this.HRadioPanel = new System.Windows.Forms.Panel();
            this.e2hRadioButton = new System.Windows.Forms.RadioButton();
            this.phRadioButton = new System.Windows.Forms.RadioButton();
            this.e1vTitleLabel = new System.Windows.Forms.Label();
            this.e1vEditBox = new REX.Controls.Forms.REXEditBox();
            this.nhTitleLabel = new System.Windows.Forms.Label();
            this.nhEditBox = new REX.Controls.Forms.REXEditBox();
            this.phTitleLabel = new System.Windows.Forms.Label();
            this.phEditBox = new REX.Controls.Forms.REXEditBox();
            this.connectionCategoryLabel = new System.Windows.Forms.Label();
            this.connectionCategoryComboBox = new System.Windows.Forms.ComboBox();
            this.e2hTitleLabel = new System.Windows.Forms.Label();
            this.pvTitleLabel = new System.Windows.Forms.Label();
            this.e2vTitleLabel = new System.Windows.Forms.Label();
            this.nvTitleLabel = new System.Windows.Forms.Label();
            this.arrangementLabel = new System.Windows.Forms.Label();
            this.classLabel = new System.Windows.Forms.Label();
            this.diameterLabel = new System.Windows.Forms.Label();
            this.nvEditBox = new REX.Controls.Forms.REXEditBox();
            this.arrangementComboBox = new System.Windows.Forms.ComboBox();
            this.classComboBox = new System.Windows.Forms.ComboBox();
            this.diameterComboBox = new System.Windows.Forms.ComboBox();
            this.e2hEditBox = new REX.Controls.Forms.REXEditBox();
            this.e2vEditBox = new REX.Controls.Forms.REXEditBox();
            this.pvEditBox = new REX.Controls.Forms.REXEditBox();
            this.e1hLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.e1vLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.nhLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.phLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.nvLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.e2hLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.pvLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.e2vLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.boltsParamsGroupBox.SuspendLayout();
            this.VRadioPanel.SuspendLayout();
            this.HRadioPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // boltsParamsGroupBox
            // 
            this.boltsParamsGroupBox.Controls.Add(this.e1hTitleLabel);
            this.boltsParamsGroupBox.Controls.Add(this.e1hLabel);
            this.boltsParamsGroupBox.Controls.Add(this.e1hEditBox);
            this.boltsParamsGroupBox.Controls.Add(this.VRadioPanel);
            this.boltsParamsGroupBox.Controls.Add(this.HRadioPanel);
            this.boltsParamsGroupBox.Controls.Add(this.e1vTitleLabel);
            this.boltsParamsGroupBox.Controls.Add(this.e1vLabel);
            this.boltsParamsGroupBox.Controls.Add(this.e1vEditBox);
            this.boltsParamsGroupBox.Controls.Add(this.nhTitleLabel);
            this.boltsParamsGroupBox.Controls.Add(this.nhLabel);
            this.boltsParamsGroupBox.Controls.Add(this.nhEditBox);
            this.boltsParamsGroupBox.Controls.Add(this.phTitleLabel);
            this.boltsParamsGroupBox.Controls.Add(this.phLabel);
            this.boltsParamsGroupBox.Controls.Add(this.phEditBox);
            this.boltsParamsGroupBox.Controls.Add(this.connectionCategoryLabel);
            this.boltsParamsGroupBox.Controls.Add(this.connectionCategoryComboBox);
            this.boltsParamsGroupBox.Controls.Add(this.e2hTitleLabel);
            this.boltsParamsGroupBox.Controls.Add(this.pvTitleLabel);
            this.boltsParamsGroupBox.Controls.Add(this.e2vTitleLabel);
            this.boltsParamsGroupBox.Controls.Add(this.nvTitleLabel);
            this.boltsParamsGroupBox.Controls.Add(this.arrangementLabel);
            this.boltsParamsGroupBox.Controls.Add(this.classLabel);
            this.boltsParamsGroupBox.Controls.Add(this.diameterLabel);
            this.boltsParamsGroupBox.Controls.Add(this.nvLabel);
            this.boltsParamsGroupBox.Controls.Add(this.nvEditBox);
            this.boltsParamsGroupBox.Controls.Add(this.arrangementComboBox);
            this.boltsParamsGroupBox.Controls.Add(this.classComboBox);
            this.boltsParamsGroupBox.Controls.Add(this.diameterComboBox);
            this.boltsParamsGroupBox.Controls.Add(this.e2hLabel);
            this.boltsParamsGroupBox.Controls.Add(this.pvLabel);
            this.boltsParamsGroupBox.Controls.Add(this.e2vLabel);
            this.boltsParamsGroupBox.Controls.Add(this.e2hEditBox);
            this.boltsParamsGroupBox.Controls.Add(this.e2vEditBox);
            this.boltsParamsGroupBox.Controls.Add(this.pvEditBox);
            this.boltsParamsGroupBox.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.boltsParamsGroupBox, "boltsParamsGroupBox");
            this.boltsParamsGroupBox.Name = "boltsParamsGroupBox";
            this.boltsParamsGroupBox.TabStop = false;
            // 
            // e1hTitleLabel
            // 
            resources.ApplyResources(this.e1hTitleLabel, "e1hTitleLabel");
            this.e1hTitleLabel.Name = "e1hTitleLabel";
            // 
            // e1hEditBox
            // 
            this.e1hEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.e1hEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.e1hEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.e1hEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.e1hEditBox.Complex = false;
            this.e1hEditBox.ComplexSeparator = "\u00A0";
            this.e1hEditBox.ComplexSpaceSeparator = false;
            this.e1hEditBox.ComplexUnitOnEnd = false;
            this.e1hEditBox.CorrectValue = "";
            this.e1hEditBox.DataType = REX.Controls.Common.EControlType.ControlNumber;
            this.e1hEditBox.Epsilon = 0D;
            this.e1hEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.e1hEditBox, "e1hEditBox");
            this.e1hEditBox.MaxTokens = 0;
            this.e1hEditBox.MinTokens = 0;
            this.e1hEditBox.Name = "e1hEditBox";
            this.e1hEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.ShowCorrectValue;
            this.e1hEditBox.OriginalTextOnEnter = true;
            this.e1hEditBox.RangeMax = 0D;
            this.e1hEditBox.RangeMin = 0D;
            this.e1hEditBox.RangeMinCheck = true;
            this.e1hEditBox.RememberCorrect = true;
            this.e1hEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Default;
            this.e1hEditBox.RoundingIncrement = 0.01D;
            this.e1hEditBox.Separator = ",";
            this.e1hEditBox.Tag = "UC_SectionDim";
            // 
            // VRadioPanel
            // 
            this.VRadioPanel.Controls.Add(this.e1vRadioButton);
            this.VRadioPanel.Controls.Add(this.pvRadioButton);
            resources.ApplyResources(this.VRadioPanel, "VRadioPanel");
            this.VRadioPanel.Name = "VRadioPanel";
            // 
            // e1vRadioButton
            // 
            resources.ApplyResources(this.e1vRadioButton, "e1vRadioButton");
            this.e1vRadioButton.Name = "e1vRadioButton";
            this.e1vRadioButton.UseVisualStyleBackColor = true;
            // 
            // pvRadioButton
            // 
            resources.ApplyResources(this.pvRadioButton, "pvRadioButton");
            this.pvRadioButton.Name = "pvRadioButton";
            this.pvRadioButton.UseVisualStyleBackColor = true;
            this.pvRadioButton.CheckedChanged += new System.EventHandler(this.pvRadioButton_CheckedChanged);
            // 
            // HRadioPanel
            // 
            this.HRadioPanel.Controls.Add(this.e2hRadioButton);
            this.HRadioPanel.Controls.Add(this.phRadioButton);
            resources.ApplyResources(this.HRadioPanel, "HRadioPanel");
            this.HRadioPanel.Name = "HRadioPanel";
            // 
            // e2hRadioButton
            // 
            resources.ApplyResources(this.e2hRadioButton, "e2hRadioButton");
            this.e2hRadioButton.Name = "e2hRadioButton";
            this.e2hRadioButton.UseVisualStyleBackColor = true;
            this.e2hRadioButton.CheckedChanged += new System.EventHandler(this.e2hRadioButton_CheckedChanged);
            // 
            // phRadioButton
            // 
            resources.ApplyResources(this.phRadioButton, "phRadioButton");
            this.phRadioButton.Name = "phRadioButton";
            this.phRadioButton.UseVisualStyleBackColor = true;
            this.phRadioButton.CheckedChanged += new System.EventHandler(this.phRadioButton_CheckedChanged);
            // 
            // e1vTitleLabel
            // 
            resources.ApplyResources(this.e1vTitleLabel, "e1vTitleLabel");
            this.e1vTitleLabel.Name = "e1vTitleLabel";
            // 
            // e1vEditBox
            // 
            this.e1vEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.e1vEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.e1vEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.e1vEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.e1vEditBox.Complex = false;
            this.e1vEditBox.ComplexSeparator = "\u00A0";
            this.e1vEditBox.ComplexSpaceSeparator = true;
            this.e1vEditBox.ComplexUnitOnEnd = false;
            this.e1vEditBox.CorrectValue = "";
            this.e1vEditBox.DataType = REX.Controls.Common.EControlType.ControlNumber;
            this.e1vEditBox.Epsilon = 0D;
            this.e1vEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.e1vEditBox, "e1vEditBox");
            this.e1vEditBox.MaxTokens = 0;
            this.e1vEditBox.MinTokens = 0;
            this.e1vEditBox.Name = "e1vEditBox";
            this.e1vEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.ShowCorrectValue;
            this.e1vEditBox.OriginalTextOnEnter = true;
            this.e1vEditBox.RangeMax = 0D;
            this.e1vEditBox.RangeMin = 0D;
            this.e1vEditBox.RememberCorrect = true;
            this.e1vEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Default;
            this.e1vEditBox.RoundingIncrement = 0.01D;
            this.e1vEditBox.Separator = ",";
            this.e1vEditBox.Tag = "UC_SectionDim";
            this.e1vEditBox.LostFocus += new System.EventHandler(this.e2vEditBox_LostFocus);
            // 
            // nhTitleLabel
            // 
            resources.ApplyResources(this.nhTitleLabel, "nhTitleLabel");
            this.nhTitleLabel.Name = "nhTitleLabel";
            // 
            // nhEditBox
            // 
            this.nhEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.nhEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.nhEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.nhEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.nhEditBox.Complex = false;
            this.nhEditBox.ComplexSeparator = "\u00A0";
            this.nhEditBox.ComplexSpaceSeparator = false;
            this.nhEditBox.ComplexUnitOnEnd = false;
            this.nhEditBox.CorrectValue = "";
            this.nhEditBox.DataType = REX.Controls.Common.EControlType.ControlNumber;
            this.nhEditBox.Epsilon = 0D;
            this.nhEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.nhEditBox, "nhEditBox");
            this.nhEditBox.MaxTokens = 0;
            this.nhEditBox.MinTokens = 0;
            this.nhEditBox.Name = "nhEditBox";
            this.nhEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.ShowCorrectValue;
            this.nhEditBox.OriginalTextOnEnter = true;
            this.nhEditBox.RangeMax = 0D;
            this.nhEditBox.RangeMin = 0D;
            this.nhEditBox.RememberCorrect = true;
            this.nhEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Default;
            this.nhEditBox.RoundingIncrement = 0.01D;
            this.nhEditBox.Separator = ",";
            this.nhEditBox.Tag = "UC_SectionDim";
            this.nhEditBox.LostFocus += new System.EventHandler(this.nhEditBox_LostFocus);
            // 
            // phTitleLabel
            // 
            resources.ApplyResources(this.phTitleLabel, "phTitleLabel");
            this.phTitleLabel.Name = "phTitleLabel";
            // 
            // phEditBox
            // 
            this.phEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.phEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.phEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.phEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.phEditBox.Complex = false;
            this.phEditBox.ComplexSeparator = "\u00A0";
            this.phEditBox.ComplexSpaceSeparator = false;
            this.phEditBox.ComplexUnitOnEnd = false;
            this.phEditBox.CorrectValue = "";
            this.phEditBox.DataType = REX.Controls.Common.EControlType.ControlNumber;
            this.phEditBox.Epsilon = 0D;
            this.phEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.phEditBox, "phEditBox");
            this.phEditBox.MaxTokens = 0;
            this.phEditBox.MinTokens = 0;
            this.phEditBox.Name = "phEditBox";
            this.phEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.ShowCorrectValue;
            this.phEditBox.OriginalTextOnEnter = true;
            this.phEditBox.RangeMax = 0D;
            this.phEditBox.RangeMin = 0D;
            this.phEditBox.RememberCorrect = true;
            this.phEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Default;
            this.phEditBox.RoundingIncrement = 0.01D;
            this.phEditBox.Separator = ",";
            this.phEditBox.Tag = "UC_SectionDim";
            this.phEditBox.LostFocus += new System.EventHandler(this.phEditBox_LostFocus);
            // 
            // connectionCategoryLabel
            // 
            resources.ApplyResources(this.connectionCategoryLabel, "connectionCategoryLabel");
            this.connectionCategoryLabel.Name = "connectionCategoryLabel";
            // 
            // connectionCategoryComboBox
            // 
            this.connectionCategoryComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.connectionCategoryComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.connectionCategoryComboBox, "connectionCategoryComboBox");
            this.connectionCategoryComboBox.Name = "connectionCategoryComboBox";
            // 
            // e2hTitleLabel
            // 
            resources.ApplyResources(this.e2hTitleLabel, "e2hTitleLabel");
            this.e2hTitleLabel.Name = "e2hTitleLabel";
            // 
            // pvTitleLabel
            // 
            resources.ApplyResources(this.pvTitleLabel, "pvTitleLabel");
            this.pvTitleLabel.Name = "pvTitleLabel";
            // 
            // e2vTitleLabel
            // 
            resources.ApplyResources(this.e2vTitleLabel, "e2vTitleLabel");
            this.e2vTitleLabel.Name = "e2vTitleLabel";
            // 
            // nvTitleLabel
            // 
            resources.ApplyResources(this.nvTitleLabel, "nvTitleLabel");
            this.nvTitleLabel.Name = "nvTitleLabel";
            // 
            // arrangementLabel
            // 
            resources.ApplyResources(this.arrangementLabel, "arrangementLabel");
            this.arrangementLabel.Name = "arrangementLabel";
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
            // nvEditBox
            // 
            this.nvEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.nvEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.nvEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.nvEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.nvEditBox.Complex = false;
            this.nvEditBox.ComplexSeparator = "\u00A0";
            this.nvEditBox.ComplexSpaceSeparator = false;
            this.nvEditBox.ComplexUnitOnEnd = false;
            this.nvEditBox.CorrectValue = "";
            this.nvEditBox.DataType = REX.Controls.Common.EControlType.ControlNumber;
            this.nvEditBox.Epsilon = 0D;
            this.nvEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.nvEditBox, "nvEditBox");
            this.nvEditBox.MaxTokens = 0;
            this.nvEditBox.MinTokens = 0;
            this.nvEditBox.Name = "nvEditBox";
            this.nvEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.ShowCorrectValue;
            this.nvEditBox.OriginalTextOnEnter = true;
            this.nvEditBox.RangeMax = 0D;
            this.nvEditBox.RangeMin = 0D;
            this.nvEditBox.RememberCorrect = true;
            this.nvEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Default;
            this.nvEditBox.RoundingIncrement = 0.01D;
            this.nvEditBox.Separator = ",";
            this.nvEditBox.Tag = "UC_SectionDim";
            this.nvEditBox.LostFocus += new System.EventHandler(this.nvEditBox_LostFocus);
            // 
            // arrangementComboBox
            // 
            this.arrangementComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.arrangementComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.arrangementComboBox, "arrangementComboBox");
            this.arrangementComboBox.Name = "arrangementComboBox";
            this.arrangementComboBox.SelectedIndexChanged += new System.EventHandler(this.arrangementComboBox_SelectedIndexChanged);
            // 
            // classComboBox
            // 
            this.classComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.classComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.classComboBox, "classComboBox");
            this.classComboBox.Name = "classComboBox";
            // 
            // diameterComboBox
            // 
            this.diameterComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.diameterComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.diameterComboBox, "diameterComboBox");
            this.diameterComboBox.Name = "diameterComboBox";
            // 
            // e2hEditBox
            // 
            this.e2hEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.e2hEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.e2hEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.e2hEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.e2hEditBox.Complex = false;
            this.e2hEditBox.ComplexSeparator = "\u00A0";
            this.e2hEditBox.ComplexSpaceSeparator = false;
            this.e2hEditBox.ComplexUnitOnEnd = false;
            this.e2hEditBox.CorrectValue = "";
            this.e2hEditBox.DataType = REX.Controls.Common.EControlType.ControlNumber;
            this.e2hEditBox.Epsilon = 0D;
            this.e2hEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.e2hEditBox, "e2hEditBox");
            this.e2hEditBox.MaxTokens = 0;
            this.e2hEditBox.MinTokens = 0;
            this.e2hEditBox.Name = "e2hEditBox";
            this.e2hEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.ShowCorrectValue;
            this.e2hEditBox.OriginalTextOnEnter = true;
            this.e2hEditBox.RangeMax = 0D;
            this.e2hEditBox.RangeMin = 0D;
            this.e2hEditBox.RememberCorrect = true;
            this.e2hEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Default;
            this.e2hEditBox.RoundingIncrement = 0.01D;
            this.e2hEditBox.Separator = ",";
            this.e2hEditBox.Tag = "UC_SectionDim";
            this.e2hEditBox.LostFocus += new System.EventHandler(this.e2hEditBox_LostFocus);
            // 
            // e2vEditBox
            // 
            this.e2vEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.e2vEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.e2vEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.e2vEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.e2vEditBox.Complex = false;
            this.e2vEditBox.ComplexSeparator = "\u00A0";
            this.e2vEditBox.ComplexSpaceSeparator = true;
            this.e2vEditBox.ComplexUnitOnEnd = false;
            this.e2vEditBox.CorrectValue = "";
            this.e2vEditBox.DataType = REX.Controls.Common.EControlType.ControlNumber;
            this.e2vEditBox.Epsilon = 0D;
            this.e2vEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.e2vEditBox, "e2vEditBox");
            this.e2vEditBox.MaxTokens = 0;
            this.e2vEditBox.MinTokens = 0;
            this.e2vEditBox.Name = "e2vEditBox";
            this.e2vEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.ShowCorrectValue;
            this.e2vEditBox.OriginalTextOnEnter = true;
            this.e2vEditBox.RangeMax = 0D;
            this.e2vEditBox.RangeMin = 0D;
            this.e2vEditBox.RememberCorrect = true;
            this.e2vEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Default;
            this.e2vEditBox.RoundingIncrement = 0.01D;
            this.e2vEditBox.Separator = ",";
            this.e2vEditBox.Tag = "UC_SectionDim";
            this.e2vEditBox.LostFocus += new System.EventHandler(this.e2vEditBox_LostFocus);
            // 
            // pvEditBox
            // 
            this.pvEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.pvEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.pvEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.pvEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.pvEditBox.Complex = false;
            this.pvEditBox.ComplexSeparator = "\u00A0";
            this.pvEditBox.ComplexSpaceSeparator = false;
            this.pvEditBox.ComplexUnitOnEnd = false;
            this.pvEditBox.CorrectValue = "";
            this.pvEditBox.DataType = REX.Controls.Common.EControlType.ControlNumber;
            this.pvEditBox.Epsilon = 0D;
            this.pvEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.pvEditBox, "pvEditBox");
            this.pvEditBox.MaxTokens = 0;
            this.pvEditBox.MinTokens = 0;
            this.pvEditBox.Name = "pvEditBox";
            this.pvEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.ShowCorrectValue;
            this.pvEditBox.OriginalTextOnEnter = true;
            this.pvEditBox.RangeMax = 0D;
            this.pvEditBox.RangeMin = 0D;
            this.pvEditBox.RememberCorrect = true;
            this.pvEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Default;
            this.pvEditBox.RoundingIncrement = 0.01D;
            this.pvEditBox.Separator = ",";
            this.pvEditBox.Tag = "UC_SectionDim";
            this.pvEditBox.LostFocus += new System.EventHandler(this.pvEditBox_LostFocus);
            // 
            // e1hLabel
            // 
            resources.ApplyResources(this.e1hLabel, "e1hLabel");
            this.e1hLabel.IndexCoeff = 0.9D;
            this.e1hLabel.LeftAlign = false;
            this.e1hLabel.Name = "e1hLabel";
            // 
            // e1vLabel
            // 
            resources.ApplyResources(this.e1vLabel, "e1vLabel");
            this.e1vLabel.IndexCoeff = 0.9D;
            this.e1vLabel.LeftAlign = false;
            this.e1vLabel.Name = "e1vLabel";
            // 
            // nhLabel
            // 
            resources.ApplyResources(this.nhLabel, "nhLabel");
            this.nhLabel.IndexCoeff = 0.9D;
            this.nhLabel.LeftAlign = false;
            this.nhLabel.Name = "nhLabel";
            this.nhLabel.UseMnemonic = false;
            // 
            // phLabel
            // 
            resources.ApplyResources(this.phLabel, "phLabel");
            this.phLabel.IndexCoeff = 0.9D;
            this.phLabel.LeftAlign = false;
            this.phLabel.Name = "phLabel";
            // 
            // nvLabel
            // 
            resources.ApplyResources(this.nvLabel, "nvLabel");
            this.nvLabel.IndexCoeff = 0.9D;
            this.nvLabel.LeftAlign = false;
            this.nvLabel.Name = "nvLabel";
            this.nvLabel.UseMnemonic = false;
            // 
            // e2hLabel
            // 
            resources.ApplyResources(this.e2hLabel, "e2hLabel");
            this.e2hLabel.IndexCoeff = 0.9D;
            this.e2hLabel.LeftAlign = false;
            this.e2hLabel.Name = "e2hLabel";
            // 
            // pvLabel
            // 
            resources.ApplyResources(this.pvLabel, "pvLabel");
            this.pvLabel.IndexCoeff = 0.9D;
            this.pvLabel.LeftAlign = false;
            this.pvLabel.Name = "pvLabel";
            // 
            // e2vLabel
            // 
            resources.ApplyResources(this.e2vLabel, "e2vLabel");
            this.e2vLabel.IndexCoeff = 0.9D;
            this.e2vLabel.LeftAlign = false;
            this.e2vLabel.Name = "e2vLabel";
            // 
            // UserControlBolts
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.boltsParamsGroupBox);
            this.Name = "UserControlBolts";
            this.boltsParamsGroupBox.ResumeLayout(false);
            this.boltsParamsGroupBox.PerformLayout();
            this.VRadioPanel.ResumeLayout(false);
            this.VRadioPanel.PerformLayout();
            this.HRadioPanel.ResumeLayout(false);
            this.HRadioPanel.PerformLayout();
            this.ResumeLayout(false);

    }
    #endregion
  }
}
