namespace REX.DReinfColumn.Resources.Dialogs
{
	partial class UserControlDowels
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(REX.DReinfColumn.Resources.Dialogs.UserControlDowels));
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.chkDowelsExist = new System.Windows.Forms.CheckBox();
			this.riL3 = new REX.Common.Engine.Controls.REXIndexLabel();
			this.edL3 = new REX.Controls.Forms.REXEditBox();
			this.riL2 = new REX.Common.Engine.Controls.REXIndexLabel();
			this.edL2 = new REX.Controls.Forms.REXEditBox();
			this.riL1 = new REX.Common.Engine.Controls.REXIndexLabel();
			this.edL1 = new REX.Controls.Forms.REXEditBox();
			this.label3 = new System.Windows.Forms.Label();
			this.edDowelBarDiam = new REX.Controls.Forms.REXEditBox();
			this.edDowelLength = new REX.Controls.Forms.REXEditBox();
			this.cboDowelHookTop = new UserComboBox();
			this.label27 = new System.Windows.Forms.Label();
			this.cboDowelBarMaterial = new UserComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.cboDowelBar = new UserComboBox();
			this.cboDowelType = new REX.Common.Engine.Controls.ComboBoxImage();
			this.label5 = new System.Windows.Forms.Label();
			this.cboDowelHookBottom = new UserComboBox();
			this.label19 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.label31 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.pictureBox1 = new REX.Controls.Forms.REXPictureBox();
			this.grpDowelStirrups = new System.Windows.Forms.GroupBox();
			this.lblOffset = new REX.Common.Engine.Controls.REXIndexLabel();
			this.chkStirOffset = new System.Windows.Forms.CheckBox();
			this.chkStirSpacing = new System.Windows.Forms.CheckBox();
			this.chkStirCount = new System.Windows.Forms.CheckBox();
			this.edLength = new REX.Controls.Forms.REXEditBox();
			this.edStirOffset = new REX.Controls.Forms.REXEditBox();
			this.edStirSpacing = new REX.Controls.Forms.REXEditBox();
			this.edLapSplice = new REX.Controls.Forms.REXEditBox();
			this.lblLapSplice = new System.Windows.Forms.Label();
			this.cboStirType = new REX.Common.Engine.Controls.ComboBoxImage();
			this.lblStirType = new System.Windows.Forms.Label();
			this.lblStirCount = new REX.Common.Engine.Controls.REXIndexLabel();
			this.updnStirCount = new System.Windows.Forms.NumericUpDown();
			this.chkDowelStirrups = new System.Windows.Forms.CheckBox();
			this.lblLength = new REX.Common.Engine.Controls.REXIndexLabel();
			this.lblStirSpacing = new REX.Common.Engine.Controls.REXIndexLabel();
			this.imglstDowelTypes = new System.Windows.Forms.ImageList(this.components);
			this.imglstStirTypes = new System.Windows.Forms.ImageList(this.components);
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.grpDowelStirrups.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.updnStirCount)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.chkDowelsExist);
			this.groupBox2.Controls.Add(this.riL3);
			this.groupBox2.Controls.Add(this.edL3);
			this.groupBox2.Controls.Add(this.riL2);
			this.groupBox2.Controls.Add(this.edL2);
			this.groupBox2.Controls.Add(this.riL1);
			this.groupBox2.Controls.Add(this.edL1);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this.edDowelBarDiam);
			this.groupBox2.Controls.Add(this.edDowelLength);
			this.groupBox2.Controls.Add(this.cboDowelHookTop);
			this.groupBox2.Controls.Add(this.label27);
			this.groupBox2.Controls.Add(this.cboDowelBarMaterial);
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Controls.Add(this.cboDowelBar);
			this.groupBox2.Controls.Add(this.cboDowelType);
			this.groupBox2.Controls.Add(this.label5);
			this.groupBox2.Controls.Add(this.cboDowelHookBottom);
			this.groupBox2.Controls.Add(this.label19);
			this.groupBox2.Controls.Add(this.label18);
			this.groupBox2.Controls.Add(this.label17);
			this.groupBox2.Controls.Add(this.label31);
			this.groupBox2.Controls.Add(this.label20);
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// chkDowelsExist
			// 
			resources.ApplyResources(this.chkDowelsExist, "chkDowelsExist");
			this.chkDowelsExist.Name = "chkDowelsExist";
			this.chkDowelsExist.UseVisualStyleBackColor = true;
			this.chkDowelsExist.CheckedChanged += new System.EventHandler(this.chkDowelsExist_CheckedChanged);
			// 
			// riL3
			// 
			resources.ApplyResources(this.riL3, "riL3");
			this.riL3.IndexCoeff = 0.9;
			this.riL3.LeftAlign = false;
			this.riL3.Name = "riL3";
			// 
			// edL3
			// 
			this.edL3.BackColor = System.Drawing.SystemColors.Window;
			this.edL3.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.edL3.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
			this.edL3.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.edL3.Complex = false;
			this.edL3.ComplexSpaceSeparator = false;
			this.edL3.ComplexUnitOnEnd = false;
			this.edL3.CorrectValue = "";
			this.edL3.DataType = REX.Controls.Common.EControlType.Double;
			this.edL3.Epsilon = 0;
			this.edL3.InvalidCharacters = "";
			resources.ApplyResources(this.edL3, "edL3");
			this.edL3.MaxTokens = 0;
			this.edL3.MinTokens = 0;
			this.edL3.Name = "edL3";
			this.edL3.OnDisableAction = REX.Controls.Common.EOnDisable.EMPTY_VALUE;
			this.edL3.OriginalTextOnEnter = false;
			this.edL3.RangeMax = 0;
			this.edL3.RangeMin = 0;
			this.edL3.RememberCorrect = false;
			this.edL3.RoundingFractional = REX.Controls.Common.EFractialRound.STANDARD;
			this.edL3.RoundingIncrement = 0.01;
			this.edL3.Separator = ".";
			this.edL3.Tag = "UC_StructureDim";
			// 
			// riL2
			// 
			resources.ApplyResources(this.riL2, "riL2");
			this.riL2.IndexCoeff = 0.9;
			this.riL2.LeftAlign = false;
			this.riL2.Name = "riL2";
			// 
			// edL2
			// 
			this.edL2.BackColor = System.Drawing.SystemColors.Window;
			this.edL2.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.edL2.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
			this.edL2.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.edL2.Complex = false;
			this.edL2.ComplexSpaceSeparator = false;
			this.edL2.ComplexUnitOnEnd = false;
			this.edL2.CorrectValue = "";
			this.edL2.DataType = REX.Controls.Common.EControlType.Double;
			this.edL2.Epsilon = 0;
			this.edL2.InvalidCharacters = "";
			resources.ApplyResources(this.edL2, "edL2");
			this.edL2.MaxTokens = 0;
			this.edL2.MinTokens = 0;
			this.edL2.Name = "edL2";
			this.edL2.OnDisableAction = REX.Controls.Common.EOnDisable.EMPTY_VALUE;
			this.edL2.OriginalTextOnEnter = false;
			this.edL2.RangeMax = 0;
			this.edL2.RangeMin = 0;
			this.edL2.RememberCorrect = false;
			this.edL2.RoundingFractional = REX.Controls.Common.EFractialRound.STANDARD;
			this.edL2.RoundingIncrement = 0.01;
			this.edL2.Separator = ".";
			this.edL2.Tag = "UC_StructureDim";
			// 
			// riL1
			// 
			resources.ApplyResources(this.riL1, "riL1");
			this.riL1.IndexCoeff = 0.9;
			this.riL1.LeftAlign = false;
			this.riL1.Name = "riL1";
			// 
			// edL1
			// 
			this.edL1.BackColor = System.Drawing.SystemColors.Window;
			this.edL1.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.edL1.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
			this.edL1.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.edL1.Complex = false;
			this.edL1.ComplexSpaceSeparator = false;
			this.edL1.ComplexUnitOnEnd = false;
			this.edL1.CorrectValue = "";
			this.edL1.DataType = REX.Controls.Common.EControlType.Double;
			this.edL1.Epsilon = 0;
			this.edL1.InvalidCharacters = "";
			resources.ApplyResources(this.edL1, "edL1");
			this.edL1.MaxTokens = 0;
			this.edL1.MinTokens = 0;
			this.edL1.Name = "edL1";
			this.edL1.OnDisableAction = REX.Controls.Common.EOnDisable.EMPTY_VALUE;
			this.edL1.OriginalTextOnEnter = false;
			this.edL1.RangeMax = 0;
			this.edL1.RangeMin = 0;
			this.edL1.RememberCorrect = false;
			this.edL1.RoundingFractional = REX.Controls.Common.EFractialRound.STANDARD;
			this.edL1.RoundingIncrement = 0.01;
			this.edL1.Separator = ".";
			this.edL1.Tag = "UC_StructureDim";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// edDowelBarDiam
			// 
			this.edDowelBarDiam.BackColor = System.Drawing.SystemColors.Window;
			this.edDowelBarDiam.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.edDowelBarDiam.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
			this.edDowelBarDiam.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.edDowelBarDiam.Complex = false;
			this.edDowelBarDiam.ComplexSpaceSeparator = false;
			this.edDowelBarDiam.ComplexUnitOnEnd = false;
			this.edDowelBarDiam.CorrectValue = "";
			this.edDowelBarDiam.DataType = REX.Controls.Common.EControlType.Double;
			this.edDowelBarDiam.Epsilon = 0;
			this.edDowelBarDiam.InvalidCharacters = "";
			resources.ApplyResources(this.edDowelBarDiam, "edDowelBarDiam");
			this.edDowelBarDiam.MaxTokens = 0;
			this.edDowelBarDiam.MinTokens = 0;
			this.edDowelBarDiam.Name = "edDowelBarDiam";
			this.edDowelBarDiam.OnDisableAction = REX.Controls.Common.EOnDisable.CURRENT;
			this.edDowelBarDiam.OriginalTextOnEnter = false;
			this.edDowelBarDiam.RangeMax = 0;
			this.edDowelBarDiam.RangeMin = 0;
			this.edDowelBarDiam.RememberCorrect = false;
			this.edDowelBarDiam.RoundingFractional = REX.Controls.Common.EFractialRound.STANDARD;
			this.edDowelBarDiam.RoundingIncrement = 0.01;
			this.edDowelBarDiam.Separator = ".";
			this.edDowelBarDiam.Tag = "UC_BarDiameter";
			// 
			// edDowelLength
			// 
			this.edDowelLength.BackColor = System.Drawing.SystemColors.Window;
			this.edDowelLength.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.edDowelLength.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
			this.edDowelLength.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.edDowelLength.Complex = false;
			this.edDowelLength.ComplexSpaceSeparator = false;
			this.edDowelLength.ComplexUnitOnEnd = false;
			this.edDowelLength.CorrectValue = "";
			this.edDowelLength.DataType = REX.Controls.Common.EControlType.Double;
			this.edDowelLength.Epsilon = 0;
			this.edDowelLength.InvalidCharacters = "";
			resources.ApplyResources(this.edDowelLength, "edDowelLength");
			this.edDowelLength.MaxTokens = 0;
			this.edDowelLength.MinTokens = 0;
			this.edDowelLength.Name = "edDowelLength";
			this.edDowelLength.OnDisableAction = REX.Controls.Common.EOnDisable.EMPTY_VALUE;
			this.edDowelLength.OriginalTextOnEnter = false;
			this.edDowelLength.RangeMax = 0;
			this.edDowelLength.RangeMin = 0;
			this.edDowelLength.RememberCorrect = true;
			this.edDowelLength.RoundingFractional = REX.Controls.Common.EFractialRound.STANDARD;
			this.edDowelLength.RoundingIncrement = 0.01;
			this.edDowelLength.Separator = ".";
			this.edDowelLength.Tag = "UC_Coeff";
			this.edDowelLength.Validated += new System.EventHandler(this.editBox4_Validated);
			// 
			// cboDowelHookTop
			// 
			this.cboDowelHookTop.BackColor = System.Drawing.SystemColors.Window;
			this.cboDowelHookTop.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.cboDowelHookTop.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
			this.cboDowelHookTop.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
			this.cboDowelHookTop.Complex = false;
			this.cboDowelHookTop.ComplexSpaceSeparator = false;
			this.cboDowelHookTop.ComplexUnitOnEnd = false;
			this.cboDowelHookTop.CorrectValue = "";
			this.cboDowelHookTop.DataType = REX.Controls.Common.EControlType.Double;
			this.cboDowelHookTop.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cboDowelHookTop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboDowelHookTop.DropDownWidthLimit = 400;
			this.cboDowelHookTop.Epsilon = 0;
			this.cboDowelHookTop.FormattingEnabled = true;
			this.cboDowelHookTop.InvalidCharacters = "";
			this.cboDowelHookTop.ListValidation = false;
			resources.ApplyResources(this.cboDowelHookTop, "cboDowelHookTop");
			this.cboDowelHookTop.MaxTokens = 0;
			this.cboDowelHookTop.MinTokens = 0;
			this.cboDowelHookTop.Name = "cboDowelHookTop";
			this.cboDowelHookTop.OnDisableAction = REX.Controls.Common.EOnDisable.EMPTY_VALUE;
			this.cboDowelHookTop.OriginalTextOnEnter = false;
			this.cboDowelHookTop.RangeMax = 0;
			this.cboDowelHookTop.RangeMin = 0;
			this.cboDowelHookTop.RememberCorrect = false;
			this.cboDowelHookTop.RoundingFractional = REX.Controls.Common.EFractialRound.STANDARD;
			this.cboDowelHookTop.RoundingIncrement = 1E-08;
			this.cboDowelHookTop.Separator = ".";
			this.cboDowelHookTop.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.cboDowelHookTop.TextBoxMode = false;
			this.cboDowelHookTop.SelectedIndexChanged += new System.EventHandler(this.cboDowelHookTop_SelectedIndexChanged);
			// 
			// label27
			// 
			resources.ApplyResources(this.label27, "label27");
			this.label27.Name = "label27";
			// 
			// cboDowelBarMaterial
			// 
			this.cboDowelBarMaterial.BackColor = System.Drawing.SystemColors.Window;
			this.cboDowelBarMaterial.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.cboDowelBarMaterial.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
			this.cboDowelBarMaterial.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.cboDowelBarMaterial.Complex = false;
			this.cboDowelBarMaterial.ComplexSpaceSeparator = false;
			this.cboDowelBarMaterial.ComplexUnitOnEnd = false;
			this.cboDowelBarMaterial.CorrectValue = "";
			this.cboDowelBarMaterial.DataType = REX.Controls.Common.EControlType.Double;
			this.cboDowelBarMaterial.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cboDowelBarMaterial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboDowelBarMaterial.DropDownWidthLimit = 400;
			this.cboDowelBarMaterial.Epsilon = 0;
			this.cboDowelBarMaterial.FormattingEnabled = true;
			this.cboDowelBarMaterial.InvalidCharacters = "";
			this.cboDowelBarMaterial.ListValidation = false;
			resources.ApplyResources(this.cboDowelBarMaterial, "cboDowelBarMaterial");
			this.cboDowelBarMaterial.MaxTokens = 0;
			this.cboDowelBarMaterial.MinTokens = 0;
			this.cboDowelBarMaterial.Name = "cboDowelBarMaterial";
			this.cboDowelBarMaterial.OnDisableAction = REX.Controls.Common.EOnDisable.CURRENT;
			this.cboDowelBarMaterial.OriginalTextOnEnter = false;
			this.cboDowelBarMaterial.RangeMax = 0;
			this.cboDowelBarMaterial.RangeMin = 0;
			this.cboDowelBarMaterial.RememberCorrect = false;
			this.cboDowelBarMaterial.RoundingFractional = REX.Controls.Common.EFractialRound.STANDARD;
			this.cboDowelBarMaterial.RoundingIncrement = 1E-08;
			this.cboDowelBarMaterial.Separator = ".";
			this.cboDowelBarMaterial.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.cboDowelBarMaterial.TextBoxMode = false;
			this.cboDowelBarMaterial.SelectedIndexChanged += new System.EventHandler(this.cboDowelBarMaterial_SelectedIndexChanged);
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// cboDowelBar
			// 
			this.cboDowelBar.BackColor = System.Drawing.SystemColors.Window;
			this.cboDowelBar.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.cboDowelBar.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
			this.cboDowelBar.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
			this.cboDowelBar.Complex = false;
			this.cboDowelBar.ComplexSpaceSeparator = false;
			this.cboDowelBar.ComplexUnitOnEnd = false;
			this.cboDowelBar.CorrectValue = "";
			this.cboDowelBar.DataType = REX.Controls.Common.EControlType.Double;
			this.cboDowelBar.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cboDowelBar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboDowelBar.DropDownWidthLimit = 400;
			this.cboDowelBar.Epsilon = 0;
			this.cboDowelBar.FormattingEnabled = true;
			this.cboDowelBar.InvalidCharacters = "";
			this.cboDowelBar.ListValidation = false;
			resources.ApplyResources(this.cboDowelBar, "cboDowelBar");
			this.cboDowelBar.MaxTokens = 0;
			this.cboDowelBar.MinTokens = 0;
			this.cboDowelBar.Name = "cboDowelBar";
			this.cboDowelBar.OnDisableAction = REX.Controls.Common.EOnDisable.EMPTY_VALUE;
			this.cboDowelBar.OriginalTextOnEnter = false;
			this.cboDowelBar.RangeMax = 0;
			this.cboDowelBar.RangeMin = 0;
			this.cboDowelBar.RememberCorrect = false;
			this.cboDowelBar.RoundingFractional = REX.Controls.Common.EFractialRound.STANDARD;
			this.cboDowelBar.RoundingIncrement = 1E-08;
			this.cboDowelBar.Separator = ".";
			this.cboDowelBar.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.cboDowelBar.TextBoxMode = false;
			this.cboDowelBar.SelectedIndexChanged += new System.EventHandler(this.cboDowelBar_SelectedIndexChanged);
			// 
			// cboDowelType
			// 
			this.cboDowelType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cboDowelType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboDowelType.FormattingEnabled = true;
			resources.ApplyResources(this.cboDowelType, "cboDowelType");
			this.cboDowelType.Name = "cboDowelType";
			this.cboDowelType.SelectedIndexChanged += new System.EventHandler(this.cboDowelType_SelectedIndexChanged);
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// cboDowelHookBottom
			// 
			this.cboDowelHookBottom.BackColor = System.Drawing.SystemColors.Window;
			this.cboDowelHookBottom.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.cboDowelHookBottom.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
			this.cboDowelHookBottom.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
			this.cboDowelHookBottom.Complex = false;
			this.cboDowelHookBottom.ComplexSpaceSeparator = false;
			this.cboDowelHookBottom.ComplexUnitOnEnd = false;
			this.cboDowelHookBottom.CorrectValue = "";
			this.cboDowelHookBottom.DataType = REX.Controls.Common.EControlType.Double;
			this.cboDowelHookBottom.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cboDowelHookBottom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboDowelHookBottom.DropDownWidthLimit = 400;
			this.cboDowelHookBottom.Epsilon = 0;
			this.cboDowelHookBottom.FormattingEnabled = true;
			this.cboDowelHookBottom.InvalidCharacters = "";
			this.cboDowelHookBottom.ListValidation = false;
			resources.ApplyResources(this.cboDowelHookBottom, "cboDowelHookBottom");
			this.cboDowelHookBottom.MaxTokens = 0;
			this.cboDowelHookBottom.MinTokens = 0;
			this.cboDowelHookBottom.Name = "cboDowelHookBottom";
			this.cboDowelHookBottom.OnDisableAction = REX.Controls.Common.EOnDisable.EMPTY_VALUE;
			this.cboDowelHookBottom.OriginalTextOnEnter = false;
			this.cboDowelHookBottom.RangeMax = 0;
			this.cboDowelHookBottom.RangeMin = 0;
			this.cboDowelHookBottom.RememberCorrect = false;
			this.cboDowelHookBottom.RoundingFractional = REX.Controls.Common.EFractialRound.STANDARD;
			this.cboDowelHookBottom.RoundingIncrement = 1E-08;
			this.cboDowelHookBottom.Separator = ".";
			this.cboDowelHookBottom.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.cboDowelHookBottom.TextBoxMode = false;
			this.cboDowelHookBottom.SelectedIndexChanged += new System.EventHandler(this.cboDowelHookBottom_SelectedIndexChanged);
			// 
			// label19
			// 
			resources.ApplyResources(this.label19, "label19");
			this.label19.Name = "label19";
			// 
			// label18
			// 
			resources.ApplyResources(this.label18, "label18");
			this.label18.Name = "label18";
			// 
			// label17
			// 
			resources.ApplyResources(this.label17, "label17");
			this.label17.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label17.Name = "label17";
			// 
			// label31
			// 
			resources.ApplyResources(this.label31, "label31");
			this.label31.Name = "label31";
			// 
			// label20
			// 
			resources.ApplyResources(this.label20, "label20");
			this.label20.Name = "label20";
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			// 
			// grpDowelStirrups
			// 
			this.grpDowelStirrups.Controls.Add(this.lblOffset);
			this.grpDowelStirrups.Controls.Add(this.chkStirOffset);
			this.grpDowelStirrups.Controls.Add(this.chkStirSpacing);
			this.grpDowelStirrups.Controls.Add(this.chkStirCount);
			this.grpDowelStirrups.Controls.Add(this.edLength);
			this.grpDowelStirrups.Controls.Add(this.edStirOffset);
			this.grpDowelStirrups.Controls.Add(this.edStirSpacing);
			this.grpDowelStirrups.Controls.Add(this.edLapSplice);
			this.grpDowelStirrups.Controls.Add(this.lblLapSplice);
			this.grpDowelStirrups.Controls.Add(this.cboStirType);
			this.grpDowelStirrups.Controls.Add(this.lblStirType);
			this.grpDowelStirrups.Controls.Add(this.lblStirCount);
			this.grpDowelStirrups.Controls.Add(this.updnStirCount);
			this.grpDowelStirrups.Controls.Add(this.chkDowelStirrups);
			this.grpDowelStirrups.Controls.Add(this.lblLength);
			this.grpDowelStirrups.Controls.Add(this.lblStirSpacing);
			resources.ApplyResources(this.grpDowelStirrups, "grpDowelStirrups");
			this.grpDowelStirrups.Name = "grpDowelStirrups";
			this.grpDowelStirrups.TabStop = false;
			// 
			// lblOffset
			// 
			resources.ApplyResources(this.lblOffset, "lblOffset");
			this.lblOffset.IndexCoeff = 0.9;
			this.lblOffset.LeftAlign = false;
			this.lblOffset.Name = "lblOffset";
			// 
			// chkStirOffset
			// 
			resources.ApplyResources(this.chkStirOffset, "chkStirOffset");
			this.chkStirOffset.Name = "chkStirOffset";
			this.chkStirOffset.UseVisualStyleBackColor = true;
			this.chkStirOffset.CheckedChanged += new System.EventHandler(this.checkStir_CheckedChanged);
			// 
			// chkStirSpacing
			// 
			resources.ApplyResources(this.chkStirSpacing, "chkStirSpacing");
			this.chkStirSpacing.Name = "chkStirSpacing";
			this.chkStirSpacing.UseVisualStyleBackColor = true;
			this.chkStirSpacing.CheckedChanged += new System.EventHandler(this.checkStir_CheckedChanged);
			// 
			// chkStirCount
			// 
			resources.ApplyResources(this.chkStirCount, "chkStirCount");
			this.chkStirCount.Name = "chkStirCount";
			this.chkStirCount.UseVisualStyleBackColor = true;
			this.chkStirCount.CheckedChanged += new System.EventHandler(this.checkStir_CheckedChanged);
			// 
			// edLength
			// 
			this.edLength.BackColor = System.Drawing.SystemColors.Window;
			this.edLength.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.edLength.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
			this.edLength.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.edLength.Complex = false;
			this.edLength.ComplexSpaceSeparator = false;
			this.edLength.ComplexUnitOnEnd = false;
			this.edLength.CorrectValue = "";
			this.edLength.DataType = REX.Controls.Common.EControlType.Double;
			this.edLength.Epsilon = 0;
			this.edLength.InvalidCharacters = "";
			resources.ApplyResources(this.edLength, "edLength");
			this.edLength.MaxTokens = 0;
			this.edLength.MinTokens = 0;
			this.edLength.Name = "edLength";
			this.edLength.OnDisableAction = REX.Controls.Common.EOnDisable.CURRENT;
			this.edLength.OriginalTextOnEnter = false;
			this.edLength.RangeMax = 0;
			this.edLength.RangeMin = 0;
			this.edLength.RememberCorrect = true;
			this.edLength.RoundingFractional = REX.Controls.Common.EFractialRound.STANDARD;
			this.edLength.RoundingIncrement = 0.01;
			this.edLength.Separator = ",";
			this.edLength.Tag = "UC_StructureDim";
			// 
			// edStirOffset
			// 
			this.edStirOffset.BackColor = System.Drawing.SystemColors.Window;
			this.edStirOffset.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.edStirOffset.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
			this.edStirOffset.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.edStirOffset.Complex = false;
			this.edStirOffset.ComplexSpaceSeparator = false;
			this.edStirOffset.ComplexUnitOnEnd = false;
			this.edStirOffset.CorrectValue = "";
			this.edStirOffset.DataType = REX.Controls.Common.EControlType.Double;
			this.edStirOffset.Epsilon = 0;
			this.edStirOffset.InvalidCharacters = "";
			resources.ApplyResources(this.edStirOffset, "edStirOffset");
			this.edStirOffset.MaxTokens = 0;
			this.edStirOffset.MinTokens = 0;
			this.edStirOffset.Name = "edStirOffset";
			this.edStirOffset.OnDisableAction = REX.Controls.Common.EOnDisable.CURRENT;
			this.edStirOffset.OriginalTextOnEnter = false;
			this.edStirOffset.RangeMax = 0;
			this.edStirOffset.RangeMin = 0;
			this.edStirOffset.RangeMinCheck = true;
			this.edStirOffset.RememberCorrect = true;
			this.edStirOffset.RoundingFractional = REX.Controls.Common.EFractialRound.STANDARD;
			this.edStirOffset.RoundingIncrement = 0.01;
			this.edStirOffset.Separator = ",";
			this.edStirOffset.Tag = "UC_Spacing";
			this.edStirOffset.Validated += new System.EventHandler(this.edStirOffset_Validated);
			// 
			// edStirSpacing
			// 
			this.edStirSpacing.BackColor = System.Drawing.SystemColors.Window;
			this.edStirSpacing.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.edStirSpacing.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
			this.edStirSpacing.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.edStirSpacing.Complex = false;
			this.edStirSpacing.ComplexSpaceSeparator = false;
			this.edStirSpacing.ComplexUnitOnEnd = false;
			this.edStirSpacing.CorrectValue = "";
			this.edStirSpacing.DataType = REX.Controls.Common.EControlType.Double;
			this.edStirSpacing.Epsilon = 0;
			this.edStirSpacing.InvalidCharacters = "";
			resources.ApplyResources(this.edStirSpacing, "edStirSpacing");
			this.edStirSpacing.MaxTokens = 0;
			this.edStirSpacing.MinTokens = 0;
			this.edStirSpacing.Name = "edStirSpacing";
			this.edStirSpacing.OnDisableAction = REX.Controls.Common.EOnDisable.CURRENT;
			this.edStirSpacing.OriginalTextOnEnter = false;
			this.edStirSpacing.RangeMax = 0;
			this.edStirSpacing.RangeMin = 0;
			this.edStirSpacing.RangeMinCheck = true;
			this.edStirSpacing.RememberCorrect = true;
			this.edStirSpacing.RoundingFractional = REX.Controls.Common.EFractialRound.STANDARD;
			this.edStirSpacing.RoundingIncrement = 0.01;
			this.edStirSpacing.Separator = ",";
			this.edStirSpacing.Tag = "UC_Spacing";
			this.edStirSpacing.Validated += new System.EventHandler(this.edStirSpacing_Validated);
			// 
			// edLapSplice
			// 
			this.edLapSplice.BackColor = System.Drawing.SystemColors.Window;
			this.edLapSplice.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.edLapSplice.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
			this.edLapSplice.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.edLapSplice.Complex = false;
			this.edLapSplice.ComplexSpaceSeparator = false;
			this.edLapSplice.ComplexUnitOnEnd = false;
			this.edLapSplice.CorrectValue = "";
			this.edLapSplice.DataType = REX.Controls.Common.EControlType.Double;
			this.edLapSplice.Epsilon = 0;
			this.edLapSplice.InvalidCharacters = "";
			resources.ApplyResources(this.edLapSplice, "edLapSplice");
			this.edLapSplice.MaxTokens = 0;
			this.edLapSplice.MinTokens = 0;
			this.edLapSplice.Name = "edLapSplice";
			this.edLapSplice.OnDisableAction = REX.Controls.Common.EOnDisable.EMPTY_VALUE;
			this.edLapSplice.OriginalTextOnEnter = false;
			this.edLapSplice.RangeMax = 0;
			this.edLapSplice.RangeMin = 0;
			this.edLapSplice.RememberCorrect = true;
			this.edLapSplice.RoundingFractional = REX.Controls.Common.EFractialRound.STANDARD;
			this.edLapSplice.RoundingIncrement = 0.01;
			this.edLapSplice.Separator = ",";
			this.edLapSplice.Tag = "UC_SectionDim";
			// 
			// lblLapSplice
			// 
			resources.ApplyResources(this.lblLapSplice, "lblLapSplice");
			this.lblLapSplice.Name = "lblLapSplice";
			// 
			// cboStirType
			// 
			this.cboStirType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cboStirType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboStirType.FormattingEnabled = true;
			resources.ApplyResources(this.cboStirType, "cboStirType");
			this.cboStirType.Name = "cboStirType";
			this.cboStirType.SelectedIndexChanged += new System.EventHandler(this.cboStirType_SelectedIndexChanged);
			// 
			// lblStirType
			// 
			resources.ApplyResources(this.lblStirType, "lblStirType");
			this.lblStirType.Name = "lblStirType";
			// 
			// lblStirCount
			// 
			resources.ApplyResources(this.lblStirCount, "lblStirCount");
			this.lblStirCount.IndexCoeff = 0.9;
			this.lblStirCount.LeftAlign = false;
			this.lblStirCount.Name = "lblStirCount";
			// 
			// updnStirCount
			// 
			resources.ApplyResources(this.updnStirCount, "updnStirCount");
			this.updnStirCount.Maximum = new decimal(new int[] {
            27,
            0,
            0,
            0});
			this.updnStirCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.updnStirCount.Name = "updnStirCount";
			this.updnStirCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.updnStirCount.ValueChanged += new System.EventHandler(this.updnStirCount_ValueChanged);
			// 
			// chkDowelStirrups
			// 
			resources.ApplyResources(this.chkDowelStirrups, "chkDowelStirrups");
			this.chkDowelStirrups.Name = "chkDowelStirrups";
			this.chkDowelStirrups.UseVisualStyleBackColor = true;
			this.chkDowelStirrups.CheckedChanged += new System.EventHandler(this.chkDowelStirrups_CheckedChanged);
			// 
			// lblLength
			// 
			resources.ApplyResources(this.lblLength, "lblLength");
			this.lblLength.IndexCoeff = 0.9;
			this.lblLength.LeftAlign = false;
			this.lblLength.Name = "lblLength";
			// 
			// lblStirSpacing
			// 
			resources.ApplyResources(this.lblStirSpacing, "lblStirSpacing");
			this.lblStirSpacing.IndexCoeff = 0.9;
			this.lblStirSpacing.LeftAlign = false;
			this.lblStirSpacing.Name = "lblStirSpacing";
			// 
			// imglstDowelTypes
			// 
			this.imglstDowelTypes.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			resources.ApplyResources(this.imglstDowelTypes, "imglstDowelTypes");
			this.imglstDowelTypes.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// imglstStirTypes
			// 
			this.imglstStirTypes.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			resources.ApplyResources(this.imglstStirTypes, "imglstStirTypes");
			this.imglstStirTypes.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// UserControlDowels
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.grpDowelStirrups);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.groupBox2);
			this.Name = "UserControlDowels";
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.grpDowelStirrups.ResumeLayout(false);
			this.grpDowelStirrups.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.updnStirCount)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.CheckBox chkDowelsExist;
		private REX.Common.Engine.Controls.REXIndexLabel riL3;
		private REX.Controls.Forms.REXEditBox edL3;
		private REX.Common.Engine.Controls.REXIndexLabel riL2;
		private REX.Controls.Forms.REXEditBox edL2;
		private REX.Common.Engine.Controls.REXIndexLabel riL1;
		private REX.Controls.Forms.REXEditBox edL1;
		private System.Windows.Forms.Label label3;
		private REX.Controls.Forms.REXEditBox edDowelBarDiam;
		private REX.Controls.Forms.REXEditBox edDowelLength;
		private System.Windows.Forms.Label label31;
		private UserComboBox cboDowelHookTop;
		private System.Windows.Forms.Label label27;
		private UserComboBox cboDowelBarMaterial;
		private System.Windows.Forms.Label label6;
		private UserComboBox cboDowelBar;
		private REX.Common.Engine.Controls.ComboBoxImage cboDowelType;
		private System.Windows.Forms.Label label5;
		private UserComboBox cboDowelHookBottom;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label17;
		private REX.Controls.Forms.REXPictureBox pictureBox1;
		private System.Windows.Forms.GroupBox grpDowelStirrups;
		private System.Windows.Forms.CheckBox chkDowelStirrups;
		private REX.Common.Engine.Controls.REXIndexLabel lblLength;
		private REX.Common.Engine.Controls.REXIndexLabel lblOffset;
		private REX.Common.Engine.Controls.REXIndexLabel lblStirSpacing;
		private System.Windows.Forms.NumericUpDown updnStirCount;
		private REX.Common.Engine.Controls.REXIndexLabel lblStirCount;
		private REX.Controls.Forms.REXEditBox edStirSpacing;
		private REX.Controls.Forms.REXEditBox edLapSplice;
		private System.Windows.Forms.Label lblLapSplice;
		private REX.Common.Engine.Controls.ComboBoxImage cboStirType;
		private System.Windows.Forms.Label lblStirType;
		private REX.Controls.Forms.REXEditBox edLength;
		private REX.Controls.Forms.REXEditBox edStirOffset;
		private System.Windows.Forms.CheckBox chkStirOffset;
		private System.Windows.Forms.CheckBox chkStirSpacing;
		private System.Windows.Forms.CheckBox chkStirCount;
		private System.Windows.Forms.ImageList imglstDowelTypes;
		private System.Windows.Forms.ImageList imglstStirTypes;



	}
}
