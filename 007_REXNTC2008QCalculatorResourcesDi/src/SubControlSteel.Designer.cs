namespace REX.NTC2008QCalculator.Resources.Dialogs {
    partial class SubControlSteel {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox groupBoxSteelParameters;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.CheckBox checkBoxSteelAutoQxy;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.CheckBox checkBoxSteelRegH;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.CheckBox checkBoxSteelRegPlan;
        private System.Windows.Forms.GroupBox groupBoxSteelPlanReg;
        private System.Windows.Forms.RadioButton radioButtonSteelGroup3Type5;
        private System.Windows.Forms.RadioButton radioButtonSteelGroup3Type4;
        private System.Windows.Forms.RadioButton radioButtonSteelGroup3Type3;
        private System.Windows.Forms.RadioButton radioButtonSteelGroup3Type2;
        private System.Windows.Forms.RadioButton radioButtonSteelGroup3Type1;
        private System.Windows.Forms.GroupBox groupBoxSteelTopology;
        private System.Windows.Forms.RadioButton radioButtonSteelGroup2Type7;
        private System.Windows.Forms.RadioButton radioButtonSteelGroup2Type6;
        private System.Windows.Forms.RadioButton radioButtonSteelGroup2Type5;
        private System.Windows.Forms.RadioButton radioButtonSteelGroup2Type4;
        private System.Windows.Forms.RadioButton radioButtonSteelGroup2Type3;
        private System.Windows.Forms.RadioButton radioButtonSteelGroup2Type2;
        private System.Windows.Forms.RadioButton radioButtonSteelGroup2Type1;
        private System.Windows.Forms.GroupBox groupBoxSteelDuctility;
        private System.Windows.Forms.RadioButton radioButtonSteelGroup1Type3;
        private System.Windows.Forms.RadioButton radioButtonSteelGroup1Type2;
        private System.Windows.Forms.RadioButton radioButtonSteelGroup1Type1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button buttonSaveQx;
        private REX.Controls.Forms.REXEditBox rexEditBoxSteelKr;
        private REX.Controls.Forms.REXEditBox rexEditBoxSteelQxy;
        private REX.Controls.Forms.REXEditBox rexEditBoxSteelQ0;
        private REX.Controls.Forms.REXEditBox rexEditBoxSteelAlfauAlfa1;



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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubControlSteel));
            this.groupBoxSteelParameters = new System.Windows.Forms.GroupBox();
            this.rexEditBoxSteelAlfauAlfa1 = new REX.Controls.Forms.REXEditBox();
            this.rexEditBoxSteelQxy = new REX.Controls.Forms.REXEditBox();
            this.rexEditBoxSteelQ0 = new REX.Controls.Forms.REXEditBox();
            this.rexEditBoxSteelKr = new REX.Controls.Forms.REXEditBox();
            this.label19 = new System.Windows.Forms.Label();
            this.checkBoxSteelAutoQxy = new System.Windows.Forms.CheckBox();
            this.label20 = new System.Windows.Forms.Label();
            this.checkBoxSteelRegH = new System.Windows.Forms.CheckBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.checkBoxSteelRegPlan = new System.Windows.Forms.CheckBox();
            this.groupBoxSteelPlanReg = new System.Windows.Forms.GroupBox();
            this.radioButtonSteelGroup3Type5 = new System.Windows.Forms.RadioButton();
            this.radioButtonSteelGroup3Type4 = new System.Windows.Forms.RadioButton();
            this.radioButtonSteelGroup3Type3 = new System.Windows.Forms.RadioButton();
            this.radioButtonSteelGroup3Type2 = new System.Windows.Forms.RadioButton();
            this.radioButtonSteelGroup3Type1 = new System.Windows.Forms.RadioButton();
            this.groupBoxSteelTopology = new System.Windows.Forms.GroupBox();
            this.radioButtonSteelGroup2Type7 = new System.Windows.Forms.RadioButton();
            this.radioButtonSteelGroup2Type6 = new System.Windows.Forms.RadioButton();
            this.radioButtonSteelGroup2Type5 = new System.Windows.Forms.RadioButton();
            this.radioButtonSteelGroup2Type4 = new System.Windows.Forms.RadioButton();
            this.radioButtonSteelGroup2Type3 = new System.Windows.Forms.RadioButton();
            this.radioButtonSteelGroup2Type2 = new System.Windows.Forms.RadioButton();
            this.radioButtonSteelGroup2Type1 = new System.Windows.Forms.RadioButton();
            this.groupBoxSteelDuctility = new System.Windows.Forms.GroupBox();
            this.radioButtonSteelGroup1Type3 = new System.Windows.Forms.RadioButton();
            this.radioButtonSteelGroup1Type2 = new System.Windows.Forms.RadioButton();
            this.radioButtonSteelGroup1Type1 = new System.Windows.Forms.RadioButton();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.buttonSaveQx = new System.Windows.Forms.Button();
            this.groupBoxSteelParameters.SuspendLayout();
            this.groupBoxSteelPlanReg.SuspendLayout();
            this.groupBoxSteelTopology.SuspendLayout();
            this.groupBoxSteelDuctility.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxSteelParameters
            // 
            this.groupBoxSteelParameters.AccessibleDescription = null;
            this.groupBoxSteelParameters.AccessibleName = null;
            resources.ApplyResources(this.groupBoxSteelParameters, "groupBoxSteelParameters");
            this.groupBoxSteelParameters.BackgroundImage = null;
            this.groupBoxSteelParameters.Controls.Add(this.rexEditBoxSteelAlfauAlfa1);
            this.groupBoxSteelParameters.Controls.Add(this.rexEditBoxSteelQxy);
            this.groupBoxSteelParameters.Controls.Add(this.rexEditBoxSteelQ0);
            this.groupBoxSteelParameters.Controls.Add(this.rexEditBoxSteelKr);
            this.groupBoxSteelParameters.Controls.Add(this.label19);
            this.groupBoxSteelParameters.Controls.Add(this.checkBoxSteelAutoQxy);
            this.groupBoxSteelParameters.Controls.Add(this.label20);
            this.groupBoxSteelParameters.Controls.Add(this.checkBoxSteelRegH);
            this.groupBoxSteelParameters.Controls.Add(this.label21);
            this.groupBoxSteelParameters.Controls.Add(this.label22);
            this.groupBoxSteelParameters.Controls.Add(this.checkBoxSteelRegPlan);
            this.groupBoxSteelParameters.Font = null;
            this.groupBoxSteelParameters.Name = "groupBoxSteelParameters";
            this.groupBoxSteelParameters.TabStop = false;
            // 
            // rexEditBoxSteelAlfauAlfa1
            // 
            this.rexEditBoxSteelAlfauAlfa1.AccessibleDescription = null;
            this.rexEditBoxSteelAlfauAlfa1.AccessibleName = null;
            resources.ApplyResources(this.rexEditBoxSteelAlfauAlfa1, "rexEditBoxSteelAlfauAlfa1");
            this.rexEditBoxSteelAlfauAlfa1.BackColor = System.Drawing.SystemColors.Window;
            this.rexEditBoxSteelAlfauAlfa1.BackgroundImage = null;
            this.rexEditBoxSteelAlfauAlfa1.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.rexEditBoxSteelAlfauAlfa1.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.rexEditBoxSteelAlfauAlfa1.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            this.rexEditBoxSteelAlfauAlfa1.Complex = false;
            this.rexEditBoxSteelAlfauAlfa1.ComplexSpaceSeparator = false;
            this.rexEditBoxSteelAlfauAlfa1.ComplexUnitOnEnd = false;
            this.rexEditBoxSteelAlfauAlfa1.CorrectValue = "";
            this.rexEditBoxSteelAlfauAlfa1.DataType = REX.Controls.Common.EControlType.RECT_SCALAR;
            resources.ApplyResources(this.rexEditBoxSteelAlfauAlfa1, "rexEditBoxSteelAlfauAlfa1");
            this.rexEditBoxSteelAlfauAlfa1.Epsilon = 0;
            this.rexEditBoxSteelAlfauAlfa1.Font = null;
            this.rexEditBoxSteelAlfauAlfa1.InvalidCharacters = "";
            this.rexEditBoxSteelAlfauAlfa1.MaxTokens = 0;
            this.rexEditBoxSteelAlfauAlfa1.MinTokens = 0;
            this.rexEditBoxSteelAlfauAlfa1.Name = "rexEditBoxSteelAlfauAlfa1";
            this.rexEditBoxSteelAlfauAlfa1.OnDisableAction = REX.Controls.Common.EOnDisable.ON_DISABLE_NOTHING;
            this.rexEditBoxSteelAlfauAlfa1.OriginalTextOnEnter = false;
            this.rexEditBoxSteelAlfauAlfa1.RangeMax = 0;
            this.rexEditBoxSteelAlfauAlfa1.RangeMin = 0;
            this.rexEditBoxSteelAlfauAlfa1.RememberCorrect = false;
            this.rexEditBoxSteelAlfauAlfa1.RoundingFractional = REX.Controls.Common.EFractialRound.ROUND_NOTHING;
            this.rexEditBoxSteelAlfauAlfa1.RoundingIncrement = 1E-08;
            this.rexEditBoxSteelAlfauAlfa1.Separator = ".";
            this.rexEditBoxSteelAlfauAlfa1.TextChanged += new System.EventHandler(this.rexEditBoxSteelAlfauAlfa1_TextChanged);
            this.rexEditBoxSteelAlfauAlfa1.Leave += new System.EventHandler(this.rexEditBoxSteelAlfauAlfa1_Leave);
            // 
            // rexEditBoxSteelQxy
            // 
            this.rexEditBoxSteelQxy.AccessibleDescription = null;
            this.rexEditBoxSteelQxy.AccessibleName = null;
            resources.ApplyResources(this.rexEditBoxSteelQxy, "rexEditBoxSteelQxy");
            this.rexEditBoxSteelQxy.BackColor = System.Drawing.SystemColors.Window;
            this.rexEditBoxSteelQxy.BackgroundImage = null;
            this.rexEditBoxSteelQxy.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.rexEditBoxSteelQxy.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.rexEditBoxSteelQxy.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            this.rexEditBoxSteelQxy.Complex = false;
            this.rexEditBoxSteelQxy.ComplexSpaceSeparator = false;
            this.rexEditBoxSteelQxy.ComplexUnitOnEnd = false;
            this.rexEditBoxSteelQxy.CorrectValue = "";
            this.rexEditBoxSteelQxy.DataType = REX.Controls.Common.EControlType.RECT_SCALAR;
            resources.ApplyResources(this.rexEditBoxSteelQxy, "rexEditBoxSteelQxy");
            this.rexEditBoxSteelQxy.Epsilon = 0;
            this.rexEditBoxSteelQxy.Font = null;
            this.rexEditBoxSteelQxy.InvalidCharacters = "";
            this.rexEditBoxSteelQxy.MaxTokens = 0;
            this.rexEditBoxSteelQxy.MinTokens = 0;
            this.rexEditBoxSteelQxy.Name = "rexEditBoxSteelQxy";
            this.rexEditBoxSteelQxy.OnDisableAction = REX.Controls.Common.EOnDisable.ON_DISABLE_NOTHING;
            this.rexEditBoxSteelQxy.OriginalTextOnEnter = false;
            this.rexEditBoxSteelQxy.RangeMax = 0;
            this.rexEditBoxSteelQxy.RangeMin = 0;
            this.rexEditBoxSteelQxy.RememberCorrect = false;
            this.rexEditBoxSteelQxy.RoundingFractional = REX.Controls.Common.EFractialRound.ROUND_NOTHING;
            this.rexEditBoxSteelQxy.RoundingIncrement = 1E-08;
            this.rexEditBoxSteelQxy.Separator = ".";
            this.rexEditBoxSteelQxy.TextChanged += new System.EventHandler(this.rexEditBoxSteelQxy_TextChanged);
            this.rexEditBoxSteelQxy.Leave += new System.EventHandler(this.rexEditBoxSteelQxy_Leave);
            // 
            // rexEditBoxSteelQ0
            // 
            this.rexEditBoxSteelQ0.AccessibleDescription = null;
            this.rexEditBoxSteelQ0.AccessibleName = null;
            resources.ApplyResources(this.rexEditBoxSteelQ0, "rexEditBoxSteelQ0");
            this.rexEditBoxSteelQ0.BackColor = System.Drawing.SystemColors.Window;
            this.rexEditBoxSteelQ0.BackgroundImage = null;
            this.rexEditBoxSteelQ0.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.rexEditBoxSteelQ0.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.rexEditBoxSteelQ0.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            this.rexEditBoxSteelQ0.Complex = false;
            this.rexEditBoxSteelQ0.ComplexSpaceSeparator = false;
            this.rexEditBoxSteelQ0.ComplexUnitOnEnd = false;
            this.rexEditBoxSteelQ0.CorrectValue = "";
            this.rexEditBoxSteelQ0.DataType = REX.Controls.Common.EControlType.RECT_SCALAR;
            resources.ApplyResources(this.rexEditBoxSteelQ0, "rexEditBoxSteelQ0");
            this.rexEditBoxSteelQ0.Epsilon = 0;
            this.rexEditBoxSteelQ0.Font = null;
            this.rexEditBoxSteelQ0.InvalidCharacters = "";
            this.rexEditBoxSteelQ0.MaxTokens = 0;
            this.rexEditBoxSteelQ0.MinTokens = 0;
            this.rexEditBoxSteelQ0.Name = "rexEditBoxSteelQ0";
            this.rexEditBoxSteelQ0.OnDisableAction = REX.Controls.Common.EOnDisable.ON_DISABLE_NOTHING;
            this.rexEditBoxSteelQ0.OriginalTextOnEnter = false;
            this.rexEditBoxSteelQ0.RangeMax = 0;
            this.rexEditBoxSteelQ0.RangeMin = 0;
            this.rexEditBoxSteelQ0.RememberCorrect = false;
            this.rexEditBoxSteelQ0.RoundingFractional = REX.Controls.Common.EFractialRound.ROUND_NOTHING;
            this.rexEditBoxSteelQ0.RoundingIncrement = 1E-08;
            this.rexEditBoxSteelQ0.Separator = ".";
            // 
            // rexEditBoxSteelKr
            // 
            this.rexEditBoxSteelKr.AccessibleDescription = null;
            this.rexEditBoxSteelKr.AccessibleName = null;
            resources.ApplyResources(this.rexEditBoxSteelKr, "rexEditBoxSteelKr");
            this.rexEditBoxSteelKr.BackColor = System.Drawing.SystemColors.Window;
            this.rexEditBoxSteelKr.BackgroundImage = null;
            this.rexEditBoxSteelKr.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.rexEditBoxSteelKr.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.rexEditBoxSteelKr.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            this.rexEditBoxSteelKr.Complex = false;
            this.rexEditBoxSteelKr.ComplexSpaceSeparator = false;
            this.rexEditBoxSteelKr.ComplexUnitOnEnd = false;
            this.rexEditBoxSteelKr.CorrectValue = "";
            this.rexEditBoxSteelKr.DataType = REX.Controls.Common.EControlType.RECT_SCALAR;
            resources.ApplyResources(this.rexEditBoxSteelKr, "rexEditBoxSteelKr");
            this.rexEditBoxSteelKr.Epsilon = 0;
            this.rexEditBoxSteelKr.Font = null;
            this.rexEditBoxSteelKr.InvalidCharacters = "";
            this.rexEditBoxSteelKr.MaxTokens = 0;
            this.rexEditBoxSteelKr.MinTokens = 0;
            this.rexEditBoxSteelKr.Name = "rexEditBoxSteelKr";
            this.rexEditBoxSteelKr.OnDisableAction = REX.Controls.Common.EOnDisable.ON_DISABLE_NOTHING;
            this.rexEditBoxSteelKr.OriginalTextOnEnter = false;
            this.rexEditBoxSteelKr.RangeMax = 0;
            this.rexEditBoxSteelKr.RangeMin = 0;
            this.rexEditBoxSteelKr.ReadOnly = true;
            this.rexEditBoxSteelKr.RememberCorrect = false;
            this.rexEditBoxSteelKr.RoundingFractional = REX.Controls.Common.EFractialRound.ROUND_NOTHING;
            this.rexEditBoxSteelKr.RoundingIncrement = 1E-08;
            this.rexEditBoxSteelKr.Separator = ".";
            // 
            // label19
            // 
            this.label19.AccessibleDescription = null;
            this.label19.AccessibleName = null;
            resources.ApplyResources(this.label19, "label19");
            this.label19.Font = null;
            this.label19.Name = "label19";
            // 
            // checkBoxSteelAutoQxy
            // 
            this.checkBoxSteelAutoQxy.AccessibleDescription = null;
            this.checkBoxSteelAutoQxy.AccessibleName = null;
            resources.ApplyResources(this.checkBoxSteelAutoQxy, "checkBoxSteelAutoQxy");
            this.checkBoxSteelAutoQxy.BackgroundImage = null;
            this.checkBoxSteelAutoQxy.Checked = true;
            this.checkBoxSteelAutoQxy.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSteelAutoQxy.Font = null;
            this.checkBoxSteelAutoQxy.Name = "checkBoxSteelAutoQxy";
            this.checkBoxSteelAutoQxy.UseVisualStyleBackColor = true;
            this.checkBoxSteelAutoQxy.CheckedChanged += new System.EventHandler(this.checkBoxSteelAutoQxy_CheckedChanged);
            // 
            // label20
            // 
            this.label20.AccessibleDescription = null;
            this.label20.AccessibleName = null;
            resources.ApplyResources(this.label20, "label20");
            this.label20.Font = null;
            this.label20.Name = "label20";
            // 
            // checkBoxSteelRegH
            // 
            this.checkBoxSteelRegH.AccessibleDescription = null;
            this.checkBoxSteelRegH.AccessibleName = null;
            resources.ApplyResources(this.checkBoxSteelRegH, "checkBoxSteelRegH");
            this.checkBoxSteelRegH.BackgroundImage = null;
            this.checkBoxSteelRegH.Checked = true;
            this.checkBoxSteelRegH.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSteelRegH.Font = null;
            this.checkBoxSteelRegH.Name = "checkBoxSteelRegH";
            this.checkBoxSteelRegH.UseVisualStyleBackColor = true;
            this.checkBoxSteelRegH.CheckedChanged += new System.EventHandler(this.checkBoxSteelRegH_CheckedChanged);
            // 
            // label21
            // 
            this.label21.AccessibleDescription = null;
            this.label21.AccessibleName = null;
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // label22
            // 
            this.label22.AccessibleDescription = null;
            this.label22.AccessibleName = null;
            resources.ApplyResources(this.label22, "label22");
            this.label22.Font = null;
            this.label22.Name = "label22";
            // 
            // checkBoxSteelRegPlan
            // 
            this.checkBoxSteelRegPlan.AccessibleDescription = null;
            this.checkBoxSteelRegPlan.AccessibleName = null;
            resources.ApplyResources(this.checkBoxSteelRegPlan, "checkBoxSteelRegPlan");
            this.checkBoxSteelRegPlan.BackgroundImage = null;
            this.checkBoxSteelRegPlan.Checked = true;
            this.checkBoxSteelRegPlan.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSteelRegPlan.Font = null;
            this.checkBoxSteelRegPlan.Name = "checkBoxSteelRegPlan";
            this.checkBoxSteelRegPlan.UseVisualStyleBackColor = true;
            this.checkBoxSteelRegPlan.CheckedChanged += new System.EventHandler(this.checkBoxSteelRegPlan_CheckedChanged);
            this.checkBoxSteelRegPlan.EnabledChanged += new System.EventHandler(this.checkBoxSteelRegPlan_EnabledChanged);
            // 
            // groupBoxSteelPlanReg
            // 
            this.groupBoxSteelPlanReg.AccessibleDescription = null;
            this.groupBoxSteelPlanReg.AccessibleName = null;
            resources.ApplyResources(this.groupBoxSteelPlanReg, "groupBoxSteelPlanReg");
            this.groupBoxSteelPlanReg.BackgroundImage = null;
            this.groupBoxSteelPlanReg.Controls.Add(this.radioButtonSteelGroup3Type5);
            this.groupBoxSteelPlanReg.Controls.Add(this.radioButtonSteelGroup3Type4);
            this.groupBoxSteelPlanReg.Controls.Add(this.radioButtonSteelGroup3Type3);
            this.groupBoxSteelPlanReg.Controls.Add(this.radioButtonSteelGroup3Type2);
            this.groupBoxSteelPlanReg.Controls.Add(this.radioButtonSteelGroup3Type1);
            this.groupBoxSteelPlanReg.Font = null;
            this.groupBoxSteelPlanReg.Name = "groupBoxSteelPlanReg";
            this.groupBoxSteelPlanReg.TabStop = false;
            // 
            // radioButtonSteelGroup3Type5
            // 
            this.radioButtonSteelGroup3Type5.AccessibleDescription = null;
            this.radioButtonSteelGroup3Type5.AccessibleName = null;
            resources.ApplyResources(this.radioButtonSteelGroup3Type5, "radioButtonSteelGroup3Type5");
            this.radioButtonSteelGroup3Type5.BackgroundImage = null;
            this.radioButtonSteelGroup3Type5.Font = null;
            this.radioButtonSteelGroup3Type5.Name = "radioButtonSteelGroup3Type5";
            this.radioButtonSteelGroup3Type5.TabStop = true;
            this.radioButtonSteelGroup3Type5.UseVisualStyleBackColor = true;
            this.radioButtonSteelGroup3Type5.CheckedChanged += new System.EventHandler(this.radioButtonSteelGroup3Type5_CheckedChanged);
            // 
            // radioButtonSteelGroup3Type4
            // 
            this.radioButtonSteelGroup3Type4.AccessibleDescription = null;
            this.radioButtonSteelGroup3Type4.AccessibleName = null;
            resources.ApplyResources(this.radioButtonSteelGroup3Type4, "radioButtonSteelGroup3Type4");
            this.radioButtonSteelGroup3Type4.BackgroundImage = null;
            this.radioButtonSteelGroup3Type4.Font = null;
            this.radioButtonSteelGroup3Type4.Name = "radioButtonSteelGroup3Type4";
            this.radioButtonSteelGroup3Type4.TabStop = true;
            this.radioButtonSteelGroup3Type4.UseVisualStyleBackColor = true;
            this.radioButtonSteelGroup3Type4.CheckedChanged += new System.EventHandler(this.radioButtonSteelGroup3Type4_CheckedChanged);
            // 
            // radioButtonSteelGroup3Type3
            // 
            this.radioButtonSteelGroup3Type3.AccessibleDescription = null;
            this.radioButtonSteelGroup3Type3.AccessibleName = null;
            resources.ApplyResources(this.radioButtonSteelGroup3Type3, "radioButtonSteelGroup3Type3");
            this.radioButtonSteelGroup3Type3.BackgroundImage = null;
            this.radioButtonSteelGroup3Type3.Font = null;
            this.radioButtonSteelGroup3Type3.Name = "radioButtonSteelGroup3Type3";
            this.radioButtonSteelGroup3Type3.TabStop = true;
            this.radioButtonSteelGroup3Type3.UseVisualStyleBackColor = true;
            this.radioButtonSteelGroup3Type3.CheckedChanged += new System.EventHandler(this.radioButtonSteelGroup3Type3_CheckedChanged);
            // 
            // radioButtonSteelGroup3Type2
            // 
            this.radioButtonSteelGroup3Type2.AccessibleDescription = null;
            this.radioButtonSteelGroup3Type2.AccessibleName = null;
            resources.ApplyResources(this.radioButtonSteelGroup3Type2, "radioButtonSteelGroup3Type2");
            this.radioButtonSteelGroup3Type2.BackgroundImage = null;
            this.radioButtonSteelGroup3Type2.Font = null;
            this.radioButtonSteelGroup3Type2.Name = "radioButtonSteelGroup3Type2";
            this.radioButtonSteelGroup3Type2.TabStop = true;
            this.radioButtonSteelGroup3Type2.UseVisualStyleBackColor = true;
            this.radioButtonSteelGroup3Type2.CheckedChanged += new System.EventHandler(this.radioButtonSteelGroup3Type2_CheckedChanged);
            // 
            // radioButtonSteelGroup3Type1
            // 
            this.radioButtonSteelGroup3Type1.AccessibleDescription = null;
            this.radioButtonSteelGroup3Type1.AccessibleName = null;
            resources.ApplyResources(this.radioButtonSteelGroup3Type1, "radioButtonSteelGroup3Type1");
            this.radioButtonSteelGroup3Type1.BackgroundImage = null;
            this.radioButtonSteelGroup3Type1.Font = null;
            this.radioButtonSteelGroup3Type1.Name = "radioButtonSteelGroup3Type1";
            this.radioButtonSteelGroup3Type1.TabStop = true;
            this.radioButtonSteelGroup3Type1.UseVisualStyleBackColor = true;
            this.radioButtonSteelGroup3Type1.CheckedChanged += new System.EventHandler(this.radioButtonSteelGroup3Type1_CheckedChanged);
            // 
            // groupBoxSteelTopology
            // 
            this.groupBoxSteelTopology.AccessibleDescription = null;
            this.groupBoxSteelTopology.AccessibleName = null;
            resources.ApplyResources(this.groupBoxSteelTopology, "groupBoxSteelTopology");
            this.groupBoxSteelTopology.BackgroundImage = null;
            this.groupBoxSteelTopology.Controls.Add(this.radioButtonSteelGroup2Type7);
            this.groupBoxSteelTopology.Controls.Add(this.radioButtonSteelGroup2Type6);
            this.groupBoxSteelTopology.Controls.Add(this.radioButtonSteelGroup2Type5);
            this.groupBoxSteelTopology.Controls.Add(this.radioButtonSteelGroup2Type4);
            this.groupBoxSteelTopology.Controls.Add(this.radioButtonSteelGroup2Type3);
            this.groupBoxSteelTopology.Controls.Add(this.radioButtonSteelGroup2Type2);
            this.groupBoxSteelTopology.Controls.Add(this.radioButtonSteelGroup2Type1);
            this.groupBoxSteelTopology.Font = null;
            this.groupBoxSteelTopology.Name = "groupBoxSteelTopology";
            this.groupBoxSteelTopology.TabStop = false;
            // 
            // radioButtonSteelGroup2Type7
            // 
            this.radioButtonSteelGroup2Type7.AccessibleDescription = null;
            this.radioButtonSteelGroup2Type7.AccessibleName = null;
            resources.ApplyResources(this.radioButtonSteelGroup2Type7, "radioButtonSteelGroup2Type7");
            this.radioButtonSteelGroup2Type7.BackgroundImage = null;
            this.radioButtonSteelGroup2Type7.Font = null;
            this.radioButtonSteelGroup2Type7.Name = "radioButtonSteelGroup2Type7";
            this.radioButtonSteelGroup2Type7.TabStop = true;
            this.radioButtonSteelGroup2Type7.UseVisualStyleBackColor = true;
            this.radioButtonSteelGroup2Type7.CheckedChanged += new System.EventHandler(this.radioButtonSteelGroup2Type7_CheckedChanged);
            // 
            // radioButtonSteelGroup2Type6
            // 
            this.radioButtonSteelGroup2Type6.AccessibleDescription = null;
            this.radioButtonSteelGroup2Type6.AccessibleName = null;
            resources.ApplyResources(this.radioButtonSteelGroup2Type6, "radioButtonSteelGroup2Type6");
            this.radioButtonSteelGroup2Type6.BackgroundImage = null;
            this.radioButtonSteelGroup2Type6.Font = null;
            this.radioButtonSteelGroup2Type6.Name = "radioButtonSteelGroup2Type6";
            this.radioButtonSteelGroup2Type6.TabStop = true;
            this.radioButtonSteelGroup2Type6.UseVisualStyleBackColor = true;
            this.radioButtonSteelGroup2Type6.CheckedChanged += new System.EventHandler(this.radioButtonSteelGroup2Type6_CheckedChanged);
            // 
            // radioButtonSteelGroup2Type5
            // 
            this.radioButtonSteelGroup2Type5.AccessibleDescription = null;
            this.radioButtonSteelGroup2Type5.AccessibleName = null;
            resources.ApplyResources(this.radioButtonSteelGroup2Type5, "radioButtonSteelGroup2Type5");
            this.radioButtonSteelGroup2Type5.BackgroundImage = null;
            this.radioButtonSteelGroup2Type5.Font = null;
            this.radioButtonSteelGroup2Type5.Name = "radioButtonSteelGroup2Type5";
            this.radioButtonSteelGroup2Type5.TabStop = true;
            this.radioButtonSteelGroup2Type5.UseVisualStyleBackColor = true;
            this.radioButtonSteelGroup2Type5.CheckedChanged += new System.EventHandler(this.radioButtonSteelGroup2Type5_CheckedChanged);
            // 
            // radioButtonSteelGroup2Type4
            // 
            this.radioButtonSteelGroup2Type4.AccessibleDescription = null;
            this.radioButtonSteelGroup2Type4.AccessibleName = null;
            resources.ApplyResources(this.radioButtonSteelGroup2Type4, "radioButtonSteelGroup2Type4");
            this.radioButtonSteelGroup2Type4.BackgroundImage = null;
            this.radioButtonSteelGroup2Type4.Font = null;
            this.radioButtonSteelGroup2Type4.Name = "radioButtonSteelGroup2Type4";
            this.radioButtonSteelGroup2Type4.TabStop = true;
            this.radioButtonSteelGroup2Type4.UseVisualStyleBackColor = true;
            this.radioButtonSteelGroup2Type4.CheckedChanged += new System.EventHandler(this.radioButtonSteelGroup2Type4_CheckedChanged);
            // 
            // radioButtonSteelGroup2Type3
            // 
            this.radioButtonSteelGroup2Type3.AccessibleDescription = null;
            this.radioButtonSteelGroup2Type3.AccessibleName = null;
            resources.ApplyResources(this.radioButtonSteelGroup2Type3, "radioButtonSteelGroup2Type3");
            this.radioButtonSteelGroup2Type3.BackgroundImage = null;
            this.radioButtonSteelGroup2Type3.Font = null;
            this.radioButtonSteelGroup2Type3.Name = "radioButtonSteelGroup2Type3";
            this.radioButtonSteelGroup2Type3.TabStop = true;
            this.radioButtonSteelGroup2Type3.UseVisualStyleBackColor = true;
            this.radioButtonSteelGroup2Type3.CheckedChanged += new System.EventHandler(this.radioButtonSteelGroup2Type3_CheckedChanged);
            // 
            // radioButtonSteelGroup2Type2
            // 
            this.radioButtonSteelGroup2Type2.AccessibleDescription = null;
            this.radioButtonSteelGroup2Type2.AccessibleName = null;
            resources.ApplyResources(this.radioButtonSteelGroup2Type2, "radioButtonSteelGroup2Type2");
            this.radioButtonSteelGroup2Type2.BackgroundImage = null;
            this.radioButtonSteelGroup2Type2.Font = null;
            this.radioButtonSteelGroup2Type2.Name = "radioButtonSteelGroup2Type2";
            this.radioButtonSteelGroup2Type2.TabStop = true;
            this.radioButtonSteelGroup2Type2.UseVisualStyleBackColor = true;
            this.radioButtonSteelGroup2Type2.CheckedChanged += new System.EventHandler(this.radioButtonSteelGroup2Type2_CheckedChanged);
            // 
            // radioButtonSteelGroup2Type1
            // 
            this.radioButtonSteelGroup2Type1.AccessibleDescription = null;
            this.radioButtonSteelGroup2Type1.AccessibleName = null;
            resources.ApplyResources(this.radioButtonSteelGroup2Type1, "radioButtonSteelGroup2Type1");
            this.radioButtonSteelGroup2Type1.BackgroundImage = null;
            this.radioButtonSteelGroup2Type1.Font = null;
            this.radioButtonSteelGroup2Type1.Name = "radioButtonSteelGroup2Type1";
            this.radioButtonSteelGroup2Type1.TabStop = true;
            this.radioButtonSteelGroup2Type1.UseVisualStyleBackColor = true;
            this.radioButtonSteelGroup2Type1.CheckedChanged += new System.EventHandler(this.radioButtonSteelGroup2Type1_CheckedChanged);
            // 
            // groupBoxSteelDuctility
            // 
            this.groupBoxSteelDuctility.AccessibleDescription = null;
            this.groupBoxSteelDuctility.AccessibleName = null;
            resources.ApplyResources(this.groupBoxSteelDuctility, "groupBoxSteelDuctility");
            this.groupBoxSteelDuctility.BackgroundImage = null;
            this.groupBoxSteelDuctility.Controls.Add(this.radioButtonSteelGroup1Type3);
            this.groupBoxSteelDuctility.Controls.Add(this.radioButtonSteelGroup1Type2);
            this.groupBoxSteelDuctility.Controls.Add(this.radioButtonSteelGroup1Type1);
            this.groupBoxSteelDuctility.Name = "groupBoxSteelDuctility";
            this.groupBoxSteelDuctility.TabStop = false;
            // 
            // radioButtonSteelGroup1Type3
            // 
            this.radioButtonSteelGroup1Type3.AccessibleDescription = null;
            this.radioButtonSteelGroup1Type3.AccessibleName = null;
            resources.ApplyResources(this.radioButtonSteelGroup1Type3, "radioButtonSteelGroup1Type3");
            this.radioButtonSteelGroup1Type3.BackgroundImage = null;
            this.radioButtonSteelGroup1Type3.Font = null;
            this.radioButtonSteelGroup1Type3.Name = "radioButtonSteelGroup1Type3";
            this.radioButtonSteelGroup1Type3.UseVisualStyleBackColor = true;
            this.radioButtonSteelGroup1Type3.CheckedChanged += new System.EventHandler(this.radioButtonSteelCDA_CheckedChanged);
            // 
            // radioButtonSteelGroup1Type2
            // 
            this.radioButtonSteelGroup1Type2.AccessibleDescription = null;
            this.radioButtonSteelGroup1Type2.AccessibleName = null;
            resources.ApplyResources(this.radioButtonSteelGroup1Type2, "radioButtonSteelGroup1Type2");
            this.radioButtonSteelGroup1Type2.BackgroundImage = null;
            this.radioButtonSteelGroup1Type2.Font = null;
            this.radioButtonSteelGroup1Type2.Name = "radioButtonSteelGroup1Type2";
            this.radioButtonSteelGroup1Type2.UseVisualStyleBackColor = true;
            this.radioButtonSteelGroup1Type2.CheckedChanged += new System.EventHandler(this.radioButtonSteelCDB_CheckedChanged);
            // 
            // radioButtonSteelGroup1Type1
            // 
            this.radioButtonSteelGroup1Type1.AccessibleDescription = null;
            this.radioButtonSteelGroup1Type1.AccessibleName = null;
            resources.ApplyResources(this.radioButtonSteelGroup1Type1, "radioButtonSteelGroup1Type1");
            this.radioButtonSteelGroup1Type1.BackgroundImage = null;
            this.radioButtonSteelGroup1Type1.Checked = true;
            this.radioButtonSteelGroup1Type1.Font = null;
            this.radioButtonSteelGroup1Type1.Name = "radioButtonSteelGroup1Type1";
            this.radioButtonSteelGroup1Type1.TabStop = true;
            this.radioButtonSteelGroup1Type1.UseVisualStyleBackColor = true;
            this.radioButtonSteelGroup1Type1.CheckedChanged += new System.EventHandler(this.radioButtonSteelNoDuct_CheckedChanged);
            // 
            // button2
            // 
            this.button2.AccessibleDescription = null;
            this.button2.AccessibleName = null;
            resources.ApplyResources(this.button2, "button2");
            this.button2.BackgroundImage = null;
            this.button2.Font = null;
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.buttonSaveQy_Click);
            // 
            // button1
            // 
            this.button1.AccessibleDescription = null;
            this.button1.AccessibleName = null;
            resources.ApplyResources(this.button1, "button1");
            this.button1.BackgroundImage = null;
            this.button1.Font = null;
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.buttonSaveQz_Click);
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
            // SubControlSteel
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.buttonSaveQx);
            this.Controls.Add(this.groupBoxSteelParameters);
            this.Controls.Add(this.groupBoxSteelPlanReg);
            this.Controls.Add(this.groupBoxSteelTopology);
            this.Controls.Add(this.groupBoxSteelDuctility);
            this.Font = null;
            this.Name = "SubControlSteel";
            this.groupBoxSteelParameters.ResumeLayout(false);
            this.groupBoxSteelParameters.PerformLayout();
            this.groupBoxSteelPlanReg.ResumeLayout(false);
            this.groupBoxSteelPlanReg.PerformLayout();
            this.groupBoxSteelTopology.ResumeLayout(false);
            this.groupBoxSteelTopology.PerformLayout();
            this.groupBoxSteelDuctility.ResumeLayout(false);
            this.groupBoxSteelDuctility.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
