namespace REX.DSteelConnTie.Resources.Dialogs
{
    partial class UserControlGeom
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

        #region component designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlGeom));
            this.secondaryBarGroup = new System.Windows.Forms.GroupBox();
            this.b2IndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.h2IndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.b1EditBox = new REX.Controls.Forms.REXEditBox();
            this.h2EditBox = new REX.Controls.Forms.REXEditBox();
            this.Width2Label = new System.Windows.Forms.Label();
            this.Height2Label = new System.Windows.Forms.Label();
            this.secondaryBarPanel = new System.Windows.Forms.Panel();
            this.pictureBox = new REX.Controls.Forms.REXPictureBox();
            this.jointNoNamePanel = new System.Windows.Forms.Panel();
            this.connectingPlatesImageList = new System.Windows.Forms.ImageList(this.components);
            this.primaryBarPanel = new System.Windows.Forms.Panel();
            this.primaryBarGroup = new System.Windows.Forms.GroupBox();
            this.b1IndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.h1IndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.b2EditBox = new REX.Controls.Forms.REXEditBox();
            this.h1EditBox = new REX.Controls.Forms.REXEditBox();
            this.Width1Label = new System.Windows.Forms.Label();
            this.Height1Label = new System.Windows.Forms.Label();
            this.stiffenersGroupBox = new System.Windows.Forms.GroupBox();
            this.cs2IndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.cs2EditBox = new REX.Controls.Forms.REXEditBox();
            this.c2sDimensionLabel = new System.Windows.Forms.Label();
            this.csIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.tsIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.lsIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.hsIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.stiffenersMaterialComboBox = new System.Windows.Forms.ComboBox();
            this.csEditBox = new REX.Controls.Forms.REXEditBox();
            this.tsEditBox = new REX.Controls.Forms.REXEditBox();
            this.lsEditBox = new REX.Controls.Forms.REXEditBox();
            this.hsEditBox = new REX.Controls.Forms.REXEditBox();
            this.materialLabel = new System.Windows.Forms.Label();
            this.c1sDimensionLabel = new System.Windows.Forms.Label();
            this.thicknessLabel = new System.Windows.Forms.Label();
            this.lenghtLabel = new System.Windows.Forms.Label();
            this.heightLabel = new System.Windows.Forms.Label();
            this.stiffenersTypesComboBox = new REX.Common.Engine.Controls.ComboBoxImage();
            this.typeLabel = new System.Windows.Forms.Label();
            this.theSameMaterialComboBox = new System.Windows.Forms.ComboBox();
            this.theSameMaterialCheckBox = new System.Windows.Forms.CheckBox();
            this.secondaryBarGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.primaryBarGroup.SuspendLayout();
            this.stiffenersGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // secondaryBarGroup
            // 
            this.secondaryBarGroup.Controls.Add(this.b2IndexLabel);
            this.secondaryBarGroup.Controls.Add(this.h2IndexLabel);
            this.secondaryBarGroup.Controls.Add(this.b2EditBox);
            this.secondaryBarGroup.Controls.Add(this.h2EditBox);
            this.secondaryBarGroup.Controls.Add(this.Width2Label);
            this.secondaryBarGroup.Controls.Add(this.Height2Label);
            this.secondaryBarGroup.Controls.Add(this.secondaryBarPanel);
            this.secondaryBarGroup.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.secondaryBarGroup, "secondaryBarGroup");
            this.secondaryBarGroup.Name = "secondaryBarGroup";
            this.secondaryBarGroup.TabStop = false;
            // 
            // b2IndexLabel
            // 
            resources.ApplyResources(this.b2IndexLabel, "b2IndexLabel");
            this.b2IndexLabel.IndexCoeff = 0.9D;
            this.b2IndexLabel.LeftAlign = false;
            this.b2IndexLabel.Name = "b2IndexLabel";
            // 
            // h2IndexLabel
            // 
            resources.ApplyResources(this.h2IndexLabel, "h2IndexLabel");
            this.h2IndexLabel.IndexCoeff = 0.9D;
            this.h2IndexLabel.LeftAlign = false;
            this.h2IndexLabel.Name = "h2IndexLabel";
            // 
            // b1EditBox
            // 
            this.b1EditBox.BackColor = System.Drawing.SystemColors.Window;
            this.b1EditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.b1EditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.b1EditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.b1EditBox.Complex = false;
            this.b1EditBox.ComplexSeparator = "\u00A0";
            this.b1EditBox.ComplexSpaceSeparator = false;
            this.b1EditBox.ComplexUnitOnEnd = false;
            this.b1EditBox.CorrectValue = "";
            this.b1EditBox.DataType = REX.Controls.Common.EControlType.Float;
            resources.ApplyResources(this.b1EditBox, "b1EditBox");
            this.b1EditBox.Epsilon = 0D;
            this.b1EditBox.InvalidCharacters = "";
            this.b1EditBox.MaxTokens = 0;
            this.b1EditBox.MinTokens = 0;
            this.b1EditBox.Name = "b1EditBox";
            this.b1EditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Gray;
            this.b1EditBox.OriginalTextOnEnter = true;
            this.b1EditBox.RangeMax = 0D;
            this.b1EditBox.RangeMin = 0D;
            this.b1EditBox.RememberCorrect = true;
            this.b1EditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Decimal;
            this.b1EditBox.RoundingIncrement = 0.01D;
            this.b1EditBox.Separator = ",";
            this.b1EditBox.Tag = "UC_SectionDim";
            // 
            // h2EditBox
            // 
            this.h2EditBox.BackColor = System.Drawing.SystemColors.Window;
            this.h2EditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.h2EditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.h2EditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.h2EditBox.Complex = false;
            this.h2EditBox.ComplexSeparator = "\u00A0";
            this.h2EditBox.ComplexSpaceSeparator = false;
            this.h2EditBox.ComplexUnitOnEnd = false;
            this.h2EditBox.CorrectValue = "";
            this.h2EditBox.DataType = REX.Controls.Common.EControlType.Float;
            resources.ApplyResources(this.h2EditBox, "h2EditBox");
            this.h2EditBox.Epsilon = 0D;
            this.h2EditBox.InvalidCharacters = "";
            this.h2EditBox.MaxTokens = 0;
            this.h2EditBox.MinTokens = 0;
            this.h2EditBox.Name = "h2EditBox";
            this.h2EditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Gray;
            this.h2EditBox.OriginalTextOnEnter = true;
            this.h2EditBox.RangeMax = 0D;
            this.h2EditBox.RangeMin = 0D;
            this.h2EditBox.RememberCorrect = true;
            this.h2EditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Decimal;
            this.h2EditBox.RoundingIncrement = 0.01D;
            this.h2EditBox.Separator = ",";
            this.h2EditBox.Tag = "UC_SectionDim";
            // 
            // Width2Label
            // 
            resources.ApplyResources(this.Width2Label, "Width2Label");
            this.Width2Label.Name = "Width2Label";
            // 
            // Height2Label
            // 
            resources.ApplyResources(this.Height2Label, "Height2Label");
            this.Height2Label.Name = "Height2Label";
            this.Height2Label.UseMnemonic = false;
            // 
            // secondaryBarPanel
            // 
            this.secondaryBarPanel.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.secondaryBarPanel, "secondaryBarPanel");
            this.secondaryBarPanel.Name = "secondaryBarPanel";
            // 
            // pictureBox
            // 
            this.pictureBox.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.pictureBox, "pictureBox");
            this.pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.TabStop = false;
            // 
            // jointNoNamePanel
            // 
            resources.ApplyResources(this.jointNoNamePanel, "jointNoNamePanel");
            this.jointNoNamePanel.Name = "jointNoNamePanel";
            // 
            // connectingPlatesImageList
            // 
            this.connectingPlatesImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            resources.ApplyResources(this.connectingPlatesImageList, "connectingPlatesImageList");
            this.connectingPlatesImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // primaryBarPanel
            // 
            this.primaryBarPanel.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.primaryBarPanel, "primaryBarPanel");
            this.primaryBarPanel.Name = "primaryBarPanel";
            // 
            // primaryBarGroup
            // 
            this.primaryBarGroup.Controls.Add(this.b1IndexLabel);
            this.primaryBarGroup.Controls.Add(this.h1IndexLabel);
            this.primaryBarGroup.Controls.Add(this.b1EditBox);
            this.primaryBarGroup.Controls.Add(this.h1EditBox);
            this.primaryBarGroup.Controls.Add(this.Width1Label);
            this.primaryBarGroup.Controls.Add(this.Height1Label);
            this.primaryBarGroup.Controls.Add(this.primaryBarPanel);
            this.primaryBarGroup.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.primaryBarGroup, "primaryBarGroup");
            this.primaryBarGroup.Name = "primaryBarGroup";
            this.primaryBarGroup.TabStop = false;
            // 
            // b1IndexLabel
            // 
            resources.ApplyResources(this.b1IndexLabel, "b1IndexLabel");
            this.b1IndexLabel.IndexCoeff = 0.9D;
            this.b1IndexLabel.LeftAlign = false;
            this.b1IndexLabel.Name = "b1IndexLabel";
            // 
            // h1IndexLabel
            // 
            resources.ApplyResources(this.h1IndexLabel, "h1IndexLabel");
            this.h1IndexLabel.IndexCoeff = 0.9D;
            this.h1IndexLabel.LeftAlign = false;
            this.h1IndexLabel.Name = "h1IndexLabel";
            // 
            // b2EditBox
            // 
            this.b2EditBox.BackColor = System.Drawing.SystemColors.Window;
            this.b2EditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.b2EditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.b2EditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.b2EditBox.Complex = false;
            this.b2EditBox.ComplexSeparator = "\u00A0";
            this.b2EditBox.ComplexSpaceSeparator = false;
            this.b2EditBox.ComplexUnitOnEnd = false;
            this.b2EditBox.CorrectValue = "";
            this.b2EditBox.DataType = REX.Controls.Common.EControlType.Float;
            resources.ApplyResources(this.b2EditBox, "b2EditBox");
            this.b2EditBox.Epsilon = 0D;
            this.b2EditBox.InvalidCharacters = "";
            this.b2EditBox.MaxTokens = 0;
            this.b2EditBox.MinTokens = 0;
            this.b2EditBox.Name = "b2EditBox";
            this.b2EditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Gray;
            this.b2EditBox.OriginalTextOnEnter = true;
            this.b2EditBox.RangeMax = 0D;
            this.b2EditBox.RangeMin = 0D;
            this.b2EditBox.RememberCorrect = true;
            this.b2EditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Decimal;
            this.b2EditBox.RoundingIncrement = 0.01D;
            this.b2EditBox.Separator = ",";
            this.b2EditBox.Tag = "UC_SectionDim";
            // 
            // h1EditBox
            // 
            this.h1EditBox.BackColor = System.Drawing.SystemColors.Window;
            this.h1EditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.h1EditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.h1EditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.h1EditBox.Complex = false;
            this.h1EditBox.ComplexSeparator = "\u00A0";
            this.h1EditBox.ComplexSpaceSeparator = false;
            this.h1EditBox.ComplexUnitOnEnd = false;
            this.h1EditBox.CorrectValue = "";
            this.h1EditBox.DataType = REX.Controls.Common.EControlType.Float;
            resources.ApplyResources(this.h1EditBox, "h1EditBox");
            this.h1EditBox.Epsilon = 0D;
            this.h1EditBox.InvalidCharacters = "";
            this.h1EditBox.MaxTokens = 0;
            this.h1EditBox.MinTokens = 0;
            this.h1EditBox.Name = "h1EditBox";
            this.h1EditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Gray;
            this.h1EditBox.OriginalTextOnEnter = true;
            this.h1EditBox.RangeMax = 0D;
            this.h1EditBox.RangeMin = 0D;
            this.h1EditBox.RememberCorrect = true;
            this.h1EditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Decimal;
            this.h1EditBox.RoundingIncrement = 0.01D;
            this.h1EditBox.Separator = ",";
            this.h1EditBox.Tag = "UC_SectionDim";
            // 
            // Width1Label
            // 
            resources.ApplyResources(this.Width1Label, "Width1Label");
            this.Width1Label.Name = "Width1Label";
            // 
            // Height1Label
            // 
            resources.ApplyResources(this.Height1Label, "Height1Label");
            this.Height1Label.Name = "Height1Label";
            this.Height1Label.UseMnemonic = false;
            // 
            // stiffenersGroupBox
            // 
            this.stiffenersGroupBox.Controls.Add(this.cs2IndexLabel);
            this.stiffenersGroupBox.Controls.Add(this.cs2EditBox);
            this.stiffenersGroupBox.Controls.Add(this.c2sDimensionLabel);
            this.stiffenersGroupBox.Controls.Add(this.csIndexLabel);
            this.stiffenersGroupBox.Controls.Add(this.tsIndexLabel);
            this.stiffenersGroupBox.Controls.Add(this.lsIndexLabel);
            this.stiffenersGroupBox.Controls.Add(this.hsIndexLabel);
            this.stiffenersGroupBox.Controls.Add(this.stiffenersMaterialComboBox);
            this.stiffenersGroupBox.Controls.Add(this.csEditBox);
            this.stiffenersGroupBox.Controls.Add(this.tsEditBox);
            this.stiffenersGroupBox.Controls.Add(this.lsEditBox);
            this.stiffenersGroupBox.Controls.Add(this.hsEditBox);
            this.stiffenersGroupBox.Controls.Add(this.materialLabel);
            this.stiffenersGroupBox.Controls.Add(this.c1sDimensionLabel);
            this.stiffenersGroupBox.Controls.Add(this.thicknessLabel);
            this.stiffenersGroupBox.Controls.Add(this.lenghtLabel);
            this.stiffenersGroupBox.Controls.Add(this.heightLabel);
            this.stiffenersGroupBox.Controls.Add(this.stiffenersTypesComboBox);
            this.stiffenersGroupBox.Controls.Add(this.typeLabel);
            resources.ApplyResources(this.stiffenersGroupBox, "stiffenersGroupBox");
            this.stiffenersGroupBox.Name = "stiffenersGroupBox";
            this.stiffenersGroupBox.TabStop = false;
            // 
            // cs2IndexLabel
            // 
            resources.ApplyResources(this.cs2IndexLabel, "cs2IndexLabel");
            this.cs2IndexLabel.IndexCoeff = 0.9D;
            this.cs2IndexLabel.LeftAlign = false;
            this.cs2IndexLabel.Name = "cs2IndexLabel";
            // 
            // cs2EditBox
            // 
            this.cs2EditBox.BackColor = System.Drawing.SystemColors.Window;
            this.cs2EditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.cs2EditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.cs2EditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.cs2EditBox.Complex = false;
            this.cs2EditBox.ComplexSeparator = "\u00A0";
            this.cs2EditBox.ComplexSpaceSeparator = false;
            this.cs2EditBox.ComplexUnitOnEnd = false;
            this.cs2EditBox.CorrectValue = "";
            this.cs2EditBox.DataType = REX.Controls.Common.EControlType.Float;
            this.cs2EditBox.Epsilon = 0D;
            this.cs2EditBox.InvalidCharacters = "";
            resources.ApplyResources(this.cs2EditBox, "cs2EditBox");
            this.cs2EditBox.MaxTokens = 0;
            this.cs2EditBox.MinTokens = 0;
            this.cs2EditBox.Name = "cs2EditBox";
            this.cs2EditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Gray;
            this.cs2EditBox.OriginalTextOnEnter = true;
            this.cs2EditBox.RangeMax = 0D;
            this.cs2EditBox.RangeMin = 0D;
            this.cs2EditBox.RememberCorrect = true;
            this.cs2EditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Decimal;
            this.cs2EditBox.RoundingIncrement = 0.01D;
            this.cs2EditBox.Separator = ",";
            this.cs2EditBox.Tag = "UC_SectionDim";
            // 
            // c2sDimensionLabel
            // 
            resources.ApplyResources(this.c2sDimensionLabel, "c2sDimensionLabel");
            this.c2sDimensionLabel.Name = "c2sDimensionLabel";
            // 
            // csIndexLabel
            // 
            resources.ApplyResources(this.csIndexLabel, "csIndexLabel");
            this.csIndexLabel.IndexCoeff = 0.9D;
            this.csIndexLabel.LeftAlign = false;
            this.csIndexLabel.Name = "csIndexLabel";
            // 
            // tsIndexLabel
            // 
            resources.ApplyResources(this.tsIndexLabel, "tsIndexLabel");
            this.tsIndexLabel.IndexCoeff = 0.9D;
            this.tsIndexLabel.LeftAlign = false;
            this.tsIndexLabel.Name = "tsIndexLabel";
            // 
            // lsIndexLabel
            // 
            resources.ApplyResources(this.lsIndexLabel, "lsIndexLabel");
            this.lsIndexLabel.IndexCoeff = 0.9D;
            this.lsIndexLabel.LeftAlign = false;
            this.lsIndexLabel.Name = "lsIndexLabel";
            // 
            // hsIndexLabel
            // 
            this.hsIndexLabel.IndexCoeff = 0.9D;
            this.hsIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.hsIndexLabel, "hsIndexLabel");
            this.hsIndexLabel.Name = "hsIndexLabel";
            // 
            // stiffenersMaterialComboBox
            // 
            this.stiffenersMaterialComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.stiffenersMaterialComboBox.DropDownWidth = 118;
            this.stiffenersMaterialComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.stiffenersMaterialComboBox, "stiffenersMaterialComboBox");
            this.stiffenersMaterialComboBox.Name = "stiffenersMaterialComboBox";
            // 
            // csEditBox
            // 
            this.csEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.csEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.csEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.csEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.csEditBox.Complex = false;
            this.csEditBox.ComplexSeparator = "\u00A0";
            this.csEditBox.ComplexSpaceSeparator = false;
            this.csEditBox.ComplexUnitOnEnd = false;
            this.csEditBox.CorrectValue = "";
            this.csEditBox.DataType = REX.Controls.Common.EControlType.Float;
            this.csEditBox.Epsilon = 0D;
            this.csEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.csEditBox, "csEditBox");
            this.csEditBox.MaxTokens = 0;
            this.csEditBox.MinTokens = 0;
            this.csEditBox.Name = "csEditBox";
            this.csEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Gray;
            this.csEditBox.OriginalTextOnEnter = true;
            this.csEditBox.RangeMax = 0D;
            this.csEditBox.RangeMin = 0D;
            this.csEditBox.RememberCorrect = true;
            this.csEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Decimal;
            this.csEditBox.RoundingIncrement = 0.01D;
            this.csEditBox.Separator = ",";
            this.csEditBox.Tag = "UC_SectionDim";
            // 
            // tsEditBox
            // 
            this.tsEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.tsEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.tsEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.tsEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.tsEditBox.Complex = false;
            this.tsEditBox.ComplexSeparator = "\u00A0";
            this.tsEditBox.ComplexSpaceSeparator = false;
            this.tsEditBox.ComplexUnitOnEnd = false;
            this.tsEditBox.CorrectValue = "";
            this.tsEditBox.DataType = REX.Controls.Common.EControlType.Float;
            this.tsEditBox.Epsilon = 0D;
            this.tsEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.tsEditBox, "tsEditBox");
            this.tsEditBox.MaxTokens = 0;
            this.tsEditBox.MinTokens = 0;
            this.tsEditBox.Name = "tsEditBox";
            this.tsEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Gray;
            this.tsEditBox.OriginalTextOnEnter = true;
            this.tsEditBox.RangeMax = 0D;
            this.tsEditBox.RangeMin = 0D;
            this.tsEditBox.RememberCorrect = true;
            this.tsEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Decimal;
            this.tsEditBox.RoundingIncrement = 0.01D;
            this.tsEditBox.Separator = ",";
            this.tsEditBox.Tag = "UC_SectionDim";
            // 
            // lsEditBox
            // 
            this.lsEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.lsEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.lsEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.lsEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.lsEditBox.Complex = false;
            this.lsEditBox.ComplexSeparator = "\u00A0";
            this.lsEditBox.ComplexSpaceSeparator = false;
            this.lsEditBox.ComplexUnitOnEnd = false;
            this.lsEditBox.CorrectValue = "";
            this.lsEditBox.DataType = REX.Controls.Common.EControlType.Float;
            this.lsEditBox.Epsilon = 0D;
            this.lsEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.lsEditBox, "lsEditBox");
            this.lsEditBox.MaxTokens = 0;
            this.lsEditBox.MinTokens = 0;
            this.lsEditBox.Name = "lsEditBox";
            this.lsEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Gray;
            this.lsEditBox.OriginalTextOnEnter = true;
            this.lsEditBox.RangeMax = 0D;
            this.lsEditBox.RangeMin = 0D;
            this.lsEditBox.RememberCorrect = true;
            this.lsEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Decimal;
            this.lsEditBox.RoundingIncrement = 0.01D;
            this.lsEditBox.Separator = ",";
            this.lsEditBox.Tag = "UC_SectionDim";
            // 
            // hsEditBox
            // 
            this.hsEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.hsEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.hsEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.hsEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.hsEditBox.Complex = false;
            this.hsEditBox.ComplexSeparator = "\u00A0";
            this.hsEditBox.ComplexSpaceSeparator = false;
            this.hsEditBox.ComplexUnitOnEnd = false;
            this.hsEditBox.CorrectValue = "";
            this.hsEditBox.DataType = REX.Controls.Common.EControlType.Float;
            this.hsEditBox.Epsilon = 0D;
            this.hsEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.hsEditBox, "hsEditBox");
            this.hsEditBox.MaxTokens = 0;
            this.hsEditBox.MinTokens = 0;
            this.hsEditBox.Name = "hsEditBox";
            this.hsEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Gray;
            this.hsEditBox.OriginalTextOnEnter = true;
            this.hsEditBox.RangeMax = 0D;
            this.hsEditBox.RangeMin = 0D;
            this.hsEditBox.RememberCorrect = true;
            this.hsEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Decimal;
            this.hsEditBox.RoundingIncrement = 0.01D;
            this.hsEditBox.Separator = ",";
            this.hsEditBox.Tag = "UC_SectionDim";
            // 
            // materialLabel
            // 
            resources.ApplyResources(this.materialLabel, "materialLabel");
            this.materialLabel.Name = "materialLabel";
            // 
            // c1sDimensionLabel
            // 
            resources.ApplyResources(this.c1sDimensionLabel, "c1sDimensionLabel");
            this.c1sDimensionLabel.Name = "c1sDimensionLabel";
            // 
            // thicknessLabel
            // 
            resources.ApplyResources(this.thicknessLabel, "thicknessLabel");
            this.thicknessLabel.Name = "thicknessLabel";
            // 
            // lenghtLabel
            // 
            resources.ApplyResources(this.lenghtLabel, "lenghtLabel");
            this.lenghtLabel.Name = "lenghtLabel";
            // 
            // heightLabel
            // 
            resources.ApplyResources(this.heightLabel, "heightLabel");
            this.heightLabel.Name = "heightLabel";
            this.heightLabel.UseMnemonic = false;
            // 
            // stiffenersTypesComboBox
            // 
            this.stiffenersTypesComboBox.AllowDrop = true;
            this.stiffenersTypesComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.stiffenersTypesComboBox.DropDownHeight = 240;
            this.stiffenersTypesComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.stiffenersTypesComboBox.DropDownWidth = 42;
            this.stiffenersTypesComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.stiffenersTypesComboBox, "stiffenersTypesComboBox");
            this.stiffenersTypesComboBox.Name = "stiffenersTypesComboBox";
            this.stiffenersTypesComboBox.SelectedIndexChanged += new System.EventHandler(this.stiffenersTypesCombo_SelectedIndexChanged);
            // 
            // typeLabel
            // 
            resources.ApplyResources(this.typeLabel, "typeLabel");
            this.typeLabel.Name = "typeLabel";
            // 
            // theSameMaterialComboBox
            // 
            this.theSameMaterialComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.theSameMaterialComboBox.DropDownWidth = 118;
            this.theSameMaterialComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.theSameMaterialComboBox, "theSameMaterialComboBox");
            this.theSameMaterialComboBox.Name = "theSameMaterialComboBox";
            this.theSameMaterialComboBox.SelectedIndexChanged += new System.EventHandler(this.theSameMaterialComboBox_SelectedIndexChanged);
            // 
            // theSameMaterialCheckBox
            // 
            resources.ApplyResources(this.theSameMaterialCheckBox, "theSameMaterialCheckBox");
            this.theSameMaterialCheckBox.Name = "theSameMaterialCheckBox";
            this.theSameMaterialCheckBox.UseVisualStyleBackColor = true;
            this.theSameMaterialCheckBox.CheckedChanged += new System.EventHandler(this.theSameMaterialCheckBox_CheckedChanged);
            // 
            // UserControlGeom
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.theSameMaterialComboBox);
            this.Controls.Add(this.theSameMaterialCheckBox);
            this.Controls.Add(this.stiffenersGroupBox);
            this.Controls.Add(this.jointNoNamePanel);
            this.Controls.Add(this.primaryBarGroup);
            this.Controls.Add(this.secondaryBarGroup);
            this.Controls.Add(this.pictureBox);
            this.Name = "UserControlGeom";
            this.VisibleChanged += new System.EventHandler(this.UserControlGeom_VisibleChanged);
            this.secondaryBarGroup.ResumeLayout(false);
            this.secondaryBarGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.primaryBarGroup.ResumeLayout(false);
            this.primaryBarGroup.PerformLayout();
            this.stiffenersGroupBox.ResumeLayout(false);
            this.stiffenersGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion

        private System.Windows.Forms.ImageList connectingPlatesImageList;
        private System.Windows.Forms.GroupBox secondaryBarGroup;
        private REX.Controls.Forms.REXPictureBox pictureBox;
        private System.Windows.Forms.Panel secondaryBarPanel;
        private System.Windows.Forms.Panel jointNoNamePanel;
        private System.Windows.Forms.Panel primaryBarPanel;
        private System.Windows.Forms.GroupBox primaryBarGroup;
        private System.Windows.Forms.GroupBox stiffenersGroupBox;
        private REX.Controls.Forms.REXEditBox csEditBox;
        private REX.Controls.Forms.REXEditBox tsEditBox;
        private REX.Controls.Forms.REXEditBox lsEditBox;
        private REX.Controls.Forms.REXEditBox hsEditBox;
        private System.Windows.Forms.Label materialLabel;
        private System.Windows.Forms.Label c1sDimensionLabel;
        private System.Windows.Forms.Label thicknessLabel;
        private System.Windows.Forms.Label lenghtLabel;
        private System.Windows.Forms.Label heightLabel;
        private REX.Common.Engine.Controls.ComboBoxImage stiffenersTypesComboBox;
        private System.Windows.Forms.Label typeLabel;
        private System.Windows.Forms.ComboBox theSameMaterialComboBox;
        private System.Windows.Forms.CheckBox theSameMaterialCheckBox;
        private System.Windows.Forms.ComboBox stiffenersMaterialComboBox;
        private REX.Common.Engine.Controls.REXIndexLabel csIndexLabel;
        private REX.Common.Engine.Controls.REXIndexLabel tsIndexLabel;
        private REX.Common.Engine.Controls.REXIndexLabel lsIndexLabel;
        private REX.Common.Engine.Controls.REXIndexLabel hsIndexLabel;
        private REX.Common.Engine.Controls.REXIndexLabel cs2IndexLabel;
        private REX.Controls.Forms.REXEditBox cs2EditBox;
        private System.Windows.Forms.Label c2sDimensionLabel;
        private REX.Common.Engine.Controls.REXIndexLabel b2IndexLabel;
        private REX.Common.Engine.Controls.REXIndexLabel h2IndexLabel;
        private REX.Controls.Forms.REXEditBox b1EditBox;
        private REX.Controls.Forms.REXEditBox h2EditBox;
        private System.Windows.Forms.Label Width2Label;
        private System.Windows.Forms.Label Height2Label;
        private REX.Common.Engine.Controls.REXIndexLabel b1IndexLabel;
        private REX.Common.Engine.Controls.REXIndexLabel h1IndexLabel;
        private REX.Controls.Forms.REXEditBox b2EditBox;
        private REX.Controls.Forms.REXEditBox h1EditBox;
        private System.Windows.Forms.Label Width1Label;
        private System.Windows.Forms.Label Height1Label;
    }
}
