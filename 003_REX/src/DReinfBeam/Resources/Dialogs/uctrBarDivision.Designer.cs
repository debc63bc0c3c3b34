namespace REX.DReinfBeam.Resources.Dialogs
{
    partial class uctrBarDivision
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uctrBarDivision));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.grpTopBarDivision = new System.Windows.Forms.GroupBox();
            this.lblOverSupportTopLength = new System.Windows.Forms.Label();
            this.edOverSupportTopLength = new REX.Controls.Forms.REXEditBox();
            this.picTopDivision = new System.Windows.Forms.PictureBox();
            this.dgvTopDivision = new REX.DReinfBeam.Resources.Dialogs.BarSegmentDataGrid();
            this.L1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.S1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.L2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.S2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.L3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grpTopLapSplice = new System.Windows.Forms.GroupBox();
            this.edTopLength = new REX.Controls.Forms.REXEditBox();
            this.lblTopLength = new REX.Common.Engine.Controls.REXIndexLabel();
            this.lblTopMultiplier2 = new REX.Common.Engine.Controls.REXIndexLabel();
            this.edTopMultiplier = new REX.Controls.Forms.REXEditBox();
            this.lblTopMultiplier = new REX.Common.Engine.Controls.REXIndexLabel();
            this.rdoTopLength = new System.Windows.Forms.RadioButton();
            this.rdoTopMultiplier = new System.Windows.Forms.RadioButton();
            this.edTopLmax = new REX.Controls.Forms.REXEditBox();
            this.lblTopLmax = new REX.Common.Engine.Controls.REXIndexLabel();
            this.rdoTopOverSupports = new System.Windows.Forms.RadioButton();
            this.rdoTopLapSplice = new System.Windows.Forms.RadioButton();
            this.chkTopBarDivision = new System.Windows.Forms.CheckBox();
            this.grpBottomBarDivision = new System.Windows.Forms.GroupBox();
            this.lblOverSupportBottomLength = new System.Windows.Forms.Label();
            this.edOverSupportBottomLength = new REX.Controls.Forms.REXEditBox();
            this.dgvBottomDivision = new REX.DReinfBeam.Resources.Dialogs.BarSegmentDataGrid();
            this.picBottomDivision = new System.Windows.Forms.PictureBox();
            this.grpBottomLapSplice = new System.Windows.Forms.GroupBox();
            this.edBottomLength = new REX.Controls.Forms.REXEditBox();
            this.lblBottomLength = new REX.Common.Engine.Controls.REXIndexLabel();
            this.lblBottomMultiplier2 = new REX.Common.Engine.Controls.REXIndexLabel();
            this.edBottomMultiplier = new REX.Controls.Forms.REXEditBox();
            this.lblBottomMultiplier = new REX.Common.Engine.Controls.REXIndexLabel();
            this.rdoBottomLength = new System.Windows.Forms.RadioButton();
            this.rdoBottomMultiplier = new System.Windows.Forms.RadioButton();
            this.edBottomLmax = new REX.Controls.Forms.REXEditBox();
            this.lblBottomLmax = new REX.Common.Engine.Controls.REXIndexLabel();
            this.rdoBottomOverSupports = new System.Windows.Forms.RadioButton();
            this.rdoBottomLapSplice = new System.Windows.Forms.RadioButton();
            this.chkBottomBarDivision = new System.Windows.Forms.CheckBox();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grpTopBarDivision.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTopDivision)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTopDivision)).BeginInit();
            this.grpTopLapSplice.SuspendLayout();
            this.grpBottomBarDivision.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBottomDivision)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBottomDivision)).BeginInit();
            this.grpBottomLapSplice.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpTopBarDivision
            // 
            this.grpTopBarDivision.Controls.Add(this.lblOverSupportTopLength);
            this.grpTopBarDivision.Controls.Add(this.edOverSupportTopLength);
            this.grpTopBarDivision.Controls.Add(this.picTopDivision);
            this.grpTopBarDivision.Controls.Add(this.dgvTopDivision);
            this.grpTopBarDivision.Controls.Add(this.grpTopLapSplice);
            this.grpTopBarDivision.Controls.Add(this.edTopLmax);
            this.grpTopBarDivision.Controls.Add(this.lblTopLmax);
            this.grpTopBarDivision.Controls.Add(this.rdoTopOverSupports);
            this.grpTopBarDivision.Controls.Add(this.rdoTopLapSplice);
            this.grpTopBarDivision.Controls.Add(this.chkTopBarDivision);
            resources.ApplyResources(this.grpTopBarDivision, "grpTopBarDivision");
            this.grpTopBarDivision.Name = "grpTopBarDivision";
            this.grpTopBarDivision.TabStop = false;
            // 
            // lblOverSupportTopLength
            // 
            resources.ApplyResources(this.lblOverSupportTopLength, "lblOverSupportTopLength");
            this.lblOverSupportTopLength.Name = "lblOverSupportTopLength";
            // 
            // edOverSupportTopLength
            // 
            this.edOverSupportTopLength.BackColor = System.Drawing.SystemColors.Window;
            this.edOverSupportTopLength.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.edOverSupportTopLength.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.edOverSupportTopLength.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.edOverSupportTopLength.Complex = false;
            this.edOverSupportTopLength.ComplexSpaceSeparator = false;
            this.edOverSupportTopLength.ComplexUnitOnEnd = false;
            this.edOverSupportTopLength.CorrectValue = "";
            this.edOverSupportTopLength.DataType = REX.Controls.Common.EControlType.DatatypeDouble;
            this.edOverSupportTopLength.Epsilon = 0D;
            this.edOverSupportTopLength.InvalidCharacters = "";
            resources.ApplyResources(this.edOverSupportTopLength, "edOverSupportTopLength");
            this.edOverSupportTopLength.MaxTokens = 0;
            this.edOverSupportTopLength.MinTokens = 0;
            this.edOverSupportTopLength.Name = "edOverSupportTopLength";
            this.edOverSupportTopLength.OnDisableAction = REX.Controls.Common.EOnDisable.OnDisableButtonEnableEdit;
            this.edOverSupportTopLength.OriginalTextOnEnter = false;
            this.edOverSupportTopLength.RangeMax = 0D;
            this.edOverSupportTopLength.RangeMin = 0D;
            this.edOverSupportTopLength.RangeMinCheck = true;
            this.edOverSupportTopLength.RememberCorrect = true;
            this.edOverSupportTopLength.RoundingFractional = REX.Controls.Common.EFractialRound.Rounding;
            this.edOverSupportTopLength.RoundingIncrement = 0.01D;
            this.edOverSupportTopLength.Separator = ",";
            this.edOverSupportTopLength.Tag = "UC_StructureDim";
            this.edOverSupportTopLength.Validated += new System.EventHandler(this.edOverSupportTopLength_Validated);
            // 
            // picTopDivision
            // 
            this.picTopDivision.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.picTopDivision, "picTopDivision");
            this.picTopDivision.Name = "picTopDivision";
            this.picTopDivision.TabStop = false;
            // 
            // dgvTopDivision
            // 
            this.dgvTopDivision.AllowUserToAddRows = false;
            this.dgvTopDivision.AllowUserToDeleteRows = false;
            this.dgvTopDivision.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTopDivision.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvTopDivision.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvTopDivision.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.L1,
            this.S1,
            this.L2,
            this.S2,
            this.L3});
            resources.ApplyResources(this.dgvTopDivision, "dgvTopDivision");
            this.dgvTopDivision.Name = "dgvTopDivision";
            this.dgvTopDivision.RowHeadersVisible = false;
            this.dgvTopDivision.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTopDivision_CellEndEdit);
            // 
            // L1
            // 
            resources.ApplyResources(this.L1, "L1");
            this.L1.Name = "L1";
            // 
            // S1
            // 
            resources.ApplyResources(this.S1, "S1");
            this.S1.Name = "S1";
            // 
            // L2
            // 
            resources.ApplyResources(this.L2, "L2");
            this.L2.Name = "L2";
            // 
            // S2
            // 
            resources.ApplyResources(this.S2, "S2");
            this.S2.Name = "S2";
            // 
            // L3
            // 
            resources.ApplyResources(this.L3, "L3");
            this.L3.Name = "L3";
            // 
            // grpTopLapSplice
            // 
            this.grpTopLapSplice.Controls.Add(this.edTopLength);
            this.grpTopLapSplice.Controls.Add(this.lblTopLength);
            this.grpTopLapSplice.Controls.Add(this.lblTopMultiplier2);
            this.grpTopLapSplice.Controls.Add(this.edTopMultiplier);
            this.grpTopLapSplice.Controls.Add(this.lblTopMultiplier);
            this.grpTopLapSplice.Controls.Add(this.rdoTopLength);
            this.grpTopLapSplice.Controls.Add(this.rdoTopMultiplier);
            resources.ApplyResources(this.grpTopLapSplice, "grpTopLapSplice");
            this.grpTopLapSplice.Name = "grpTopLapSplice";
            this.grpTopLapSplice.TabStop = false;
            // 
            // edTopLength
            // 
            this.edTopLength.BackColor = System.Drawing.SystemColors.Window;
            this.edTopLength.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.edTopLength.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.edTopLength.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.edTopLength.Complex = false;
            this.edTopLength.ComplexSpaceSeparator = false;
            this.edTopLength.ComplexUnitOnEnd = false;
            this.edTopLength.CorrectValue = "";
            this.edTopLength.DataType = REX.Controls.Common.EControlType.DatatypeDouble;
            this.edTopLength.Epsilon = 0D;
            this.edTopLength.InvalidCharacters = "";
            resources.ApplyResources(this.edTopLength, "edTopLength");
            this.edTopLength.MaxTokens = 0;
            this.edTopLength.MinTokens = 0;
            this.edTopLength.Name = "edTopLength";
            this.edTopLength.OnDisableAction = REX.Controls.Common.EOnDisable.OnDisableButtonEnableEdit;
            this.edTopLength.OriginalTextOnEnter = false;
            this.edTopLength.RangeMax = 0D;
            this.edTopLength.RangeMin = 0D;
            this.edTopLength.RangeMinCheck = true;
            this.edTopLength.RememberCorrect = true;
            this.edTopLength.RoundingFractional = REX.Controls.Common.EFractialRound.Rounding;
            this.edTopLength.RoundingIncrement = 0.01D;
            this.edTopLength.Separator = ",";
            this.edTopLength.Tag = "UC_StructureDim";
            this.edTopLength.TextChanged += new System.EventHandler(this.edTopLapSplice_TextChanged);
            // 
            // lblTopLength
            // 
            resources.ApplyResources(this.lblTopLength, "lblTopLength");
            this.lblTopLength.IndexCoeff = 0.9D;
            this.lblTopLength.LeftAlign = false;
            this.lblTopLength.Name = "lblTopLength";
            // 
            // lblTopMultiplier2
            // 
            resources.ApplyResources(this.lblTopMultiplier2, "lblTopMultiplier2");
            this.lblTopMultiplier2.IndexCoeff = 0.9D;
            this.lblTopMultiplier2.LeftAlign = false;
            this.lblTopMultiplier2.Name = "lblTopMultiplier2";
            // 
            // edTopMultiplier
            // 
            this.edTopMultiplier.BackColor = System.Drawing.SystemColors.Window;
            this.edTopMultiplier.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.edTopMultiplier.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.edTopMultiplier.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.edTopMultiplier.Complex = false;
            this.edTopMultiplier.ComplexSpaceSeparator = false;
            this.edTopMultiplier.ComplexUnitOnEnd = false;
            this.edTopMultiplier.CorrectValue = "";
            this.edTopMultiplier.DataType = REX.Controls.Common.EControlType.DatatypeDouble;
            this.edTopMultiplier.Epsilon = 0D;
            this.edTopMultiplier.InvalidCharacters = "";
            resources.ApplyResources(this.edTopMultiplier, "edTopMultiplier");
            this.edTopMultiplier.MaxTokens = 0;
            this.edTopMultiplier.MinTokens = 0;
            this.edTopMultiplier.Name = "edTopMultiplier";
            this.edTopMultiplier.OnDisableAction = REX.Controls.Common.EOnDisable.OnDisableButtonEnableEdit;
            this.edTopMultiplier.OriginalTextOnEnter = false;
            this.edTopMultiplier.RangeMax = 0D;
            this.edTopMultiplier.RangeMin = 0D;
            this.edTopMultiplier.RangeMinCheck = true;
            this.edTopMultiplier.RememberCorrect = true;
            this.edTopMultiplier.RoundingFractional = REX.Controls.Common.EFractialRound.Rounding;
            this.edTopMultiplier.RoundingIncrement = 0.01D;
            this.edTopMultiplier.Separator = ",";
            this.edTopMultiplier.Tag = "UC_StructureDim";
            this.edTopMultiplier.TextChanged += new System.EventHandler(this.edTopLapSplice_TextChanged);
            // 
            // lblTopMultiplier
            // 
            resources.ApplyResources(this.lblTopMultiplier, "lblTopMultiplier");
            this.lblTopMultiplier.IndexCoeff = 0.9D;
            this.lblTopMultiplier.LeftAlign = false;
            this.lblTopMultiplier.Name = "lblTopMultiplier";
            // 
            // rdoTopLength
            // 
            resources.ApplyResources(this.rdoTopLength, "rdoTopLength");
            this.rdoTopLength.Name = "rdoTopLength";
            this.rdoTopLength.TabStop = true;
            this.rdoTopLength.UseVisualStyleBackColor = true;
            this.rdoTopLength.CheckedChanged += new System.EventHandler(this.rdoTopLapSplice_CheckedChanged);
            // 
            // rdoTopMultiplier
            // 
            resources.ApplyResources(this.rdoTopMultiplier, "rdoTopMultiplier");
            this.rdoTopMultiplier.Name = "rdoTopMultiplier";
            this.rdoTopMultiplier.TabStop = true;
            this.rdoTopMultiplier.UseVisualStyleBackColor = true;
            this.rdoTopMultiplier.CheckedChanged += new System.EventHandler(this.rdoTopLapSplice_CheckedChanged);
            // 
            // edTopLmax
            // 
            this.edTopLmax.BackColor = System.Drawing.SystemColors.Window;
            this.edTopLmax.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.edTopLmax.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.edTopLmax.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.edTopLmax.Complex = false;
            this.edTopLmax.ComplexSpaceSeparator = false;
            this.edTopLmax.ComplexUnitOnEnd = false;
            this.edTopLmax.CorrectValue = "";
            this.edTopLmax.DataType = REX.Controls.Common.EControlType.DatatypeDouble;
            this.edTopLmax.Epsilon = 0D;
            this.edTopLmax.InvalidCharacters = "";
            resources.ApplyResources(this.edTopLmax, "edTopLmax");
            this.edTopLmax.MaxTokens = 0;
            this.edTopLmax.MinTokens = 0;
            this.edTopLmax.Name = "edTopLmax";
            this.edTopLmax.OnDisableAction = REX.Controls.Common.EOnDisable.OnDisableButtonEnableEdit;
            this.edTopLmax.OriginalTextOnEnter = false;
            this.edTopLmax.RangeMax = 0D;
            this.edTopLmax.RangeMin = 0D;
            this.edTopLmax.RangeMinCheck = true;
            this.edTopLmax.RememberCorrect = true;
            this.edTopLmax.RoundingFractional = REX.Controls.Common.EFractialRound.Rounding;
            this.edTopLmax.RoundingIncrement = 0.01D;
            this.edTopLmax.Separator = ",";
            this.edTopLmax.Tag = "UC_StructureDim";
            this.edTopLmax.TextChanged += new System.EventHandler(this.edTopLapSplice_TextChanged);
            // 
            // lblTopLmax
            // 
            resources.ApplyResources(this.lblTopLmax, "lblTopLmax");
            this.lblTopLmax.IndexCoeff = 0.9D;
            this.lblTopLmax.LeftAlign = false;
            this.lblTopLmax.Name = "lblTopLmax";
            // 
            // rdoTopOverSupports
            // 
            resources.ApplyResources(this.rdoTopOverSupports, "rdoTopOverSupports");
            this.rdoTopOverSupports.BackColor = System.Drawing.Color.Transparent;
            this.rdoTopOverSupports.Name = "rdoTopOverSupports";
            this.rdoTopOverSupports.TabStop = true;
            this.rdoTopOverSupports.UseVisualStyleBackColor = false;
            // 
            // rdoTopLapSplice
            // 
            resources.ApplyResources(this.rdoTopLapSplice, "rdoTopLapSplice");
            this.rdoTopLapSplice.BackColor = System.Drawing.Color.Transparent;
            this.rdoTopLapSplice.Name = "rdoTopLapSplice";
            this.rdoTopLapSplice.TabStop = true;
            this.rdoTopLapSplice.UseVisualStyleBackColor = false;
            this.rdoTopLapSplice.CheckedChanged += new System.EventHandler(this.rdoTopDivision_CheckedChanged);
            // 
            // chkTopBarDivision
            // 
            resources.ApplyResources(this.chkTopBarDivision, "chkTopBarDivision");
            this.chkTopBarDivision.Name = "chkTopBarDivision";
            this.chkTopBarDivision.UseVisualStyleBackColor = true;
            this.chkTopBarDivision.CheckedChanged += new System.EventHandler(this.chkTopBarDivision_CheckedChanged);
            // 
            // grpBottomBarDivision
            // 
            this.grpBottomBarDivision.Controls.Add(this.lblOverSupportBottomLength);
            this.grpBottomBarDivision.Controls.Add(this.edOverSupportBottomLength);
            this.grpBottomBarDivision.Controls.Add(this.dgvBottomDivision);
            this.grpBottomBarDivision.Controls.Add(this.picBottomDivision);
            this.grpBottomBarDivision.Controls.Add(this.grpBottomLapSplice);
            this.grpBottomBarDivision.Controls.Add(this.edBottomLmax);
            this.grpBottomBarDivision.Controls.Add(this.lblBottomLmax);
            this.grpBottomBarDivision.Controls.Add(this.rdoBottomOverSupports);
            this.grpBottomBarDivision.Controls.Add(this.rdoBottomLapSplice);
            this.grpBottomBarDivision.Controls.Add(this.chkBottomBarDivision);
            resources.ApplyResources(this.grpBottomBarDivision, "grpBottomBarDivision");
            this.grpBottomBarDivision.Name = "grpBottomBarDivision";
            this.grpBottomBarDivision.TabStop = false;
            // 
            // lblOverSupportBottomLength
            // 
            resources.ApplyResources(this.lblOverSupportBottomLength, "lblOverSupportBottomLength");
            this.lblOverSupportBottomLength.Name = "lblOverSupportBottomLength";
            // 
            // edOverSupportBottomLength
            // 
            this.edOverSupportBottomLength.BackColor = System.Drawing.SystemColors.Window;
            this.edOverSupportBottomLength.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.edOverSupportBottomLength.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.edOverSupportBottomLength.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.edOverSupportBottomLength.Complex = false;
            this.edOverSupportBottomLength.ComplexSpaceSeparator = false;
            this.edOverSupportBottomLength.ComplexUnitOnEnd = false;
            this.edOverSupportBottomLength.CorrectValue = "";
            this.edOverSupportBottomLength.DataType = REX.Controls.Common.EControlType.DatatypeDouble;
            this.edOverSupportBottomLength.Epsilon = 0D;
            this.edOverSupportBottomLength.InvalidCharacters = "";
            resources.ApplyResources(this.edOverSupportBottomLength, "edOverSupportBottomLength");
            this.edOverSupportBottomLength.MaxTokens = 0;
            this.edOverSupportBottomLength.MinTokens = 0;
            this.edOverSupportBottomLength.Name = "edOverSupportBottomLength";
            this.edOverSupportBottomLength.OnDisableAction = REX.Controls.Common.EOnDisable.OnDisableButtonEnableEdit;
            this.edOverSupportBottomLength.OriginalTextOnEnter = false;
            this.edOverSupportBottomLength.RangeMax = 0D;
            this.edOverSupportBottomLength.RangeMin = 0D;
            this.edOverSupportBottomLength.RangeMinCheck = true;
            this.edOverSupportBottomLength.RememberCorrect = true;
            this.edOverSupportBottomLength.RoundingFractional = REX.Controls.Common.EFractialRound.Rounding;
            this.edOverSupportBottomLength.RoundingIncrement = 0.01D;
            this.edOverSupportBottomLength.Separator = ",";
            this.edOverSupportBottomLength.Tag = "UC_StructureDim";
            this.edOverSupportBottomLength.Validated += new System.EventHandler(this.edOverSupportBottomLength_Validated);
            // 
            // dgvBottomDivision
            // 
            this.dgvBottomDivision.AllowUserToAddRows = false;
            this.dgvBottomDivision.AllowUserToDeleteRows = false;
            this.dgvBottomDivision.AllowUserToResizeRows = false;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvBottomDivision.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvBottomDivision.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            resources.ApplyResources(this.dgvBottomDivision, "dgvBottomDivision");
            this.dgvBottomDivision.Name = "dgvBottomDivision";
            this.dgvBottomDivision.RowHeadersVisible = false;
            this.dgvBottomDivision.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBottomDivision_CellEndEdit);
            // 
            // picBottomDivision
            // 
            this.picBottomDivision.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBottomDivision.ErrorImage = null;
            resources.ApplyResources(this.picBottomDivision, "picBottomDivision");
            this.picBottomDivision.Name = "picBottomDivision";
            this.picBottomDivision.TabStop = false;
            // 
            // grpBottomLapSplice
            // 
            this.grpBottomLapSplice.Controls.Add(this.edBottomLength);
            this.grpBottomLapSplice.Controls.Add(this.lblBottomLength);
            this.grpBottomLapSplice.Controls.Add(this.lblBottomMultiplier2);
            this.grpBottomLapSplice.Controls.Add(this.edBottomMultiplier);
            this.grpBottomLapSplice.Controls.Add(this.lblBottomMultiplier);
            this.grpBottomLapSplice.Controls.Add(this.rdoBottomLength);
            this.grpBottomLapSplice.Controls.Add(this.rdoBottomMultiplier);
            resources.ApplyResources(this.grpBottomLapSplice, "grpBottomLapSplice");
            this.grpBottomLapSplice.Name = "grpBottomLapSplice";
            this.grpBottomLapSplice.TabStop = false;
            // 
            // edBottomLength
            // 
            this.edBottomLength.BackColor = System.Drawing.SystemColors.Window;
            this.edBottomLength.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.edBottomLength.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.edBottomLength.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.edBottomLength.Complex = false;
            this.edBottomLength.ComplexSpaceSeparator = false;
            this.edBottomLength.ComplexUnitOnEnd = false;
            this.edBottomLength.CorrectValue = "";
            this.edBottomLength.DataType = REX.Controls.Common.EControlType.DatatypeDouble;
            this.edBottomLength.Epsilon = 0D;
            this.edBottomLength.InvalidCharacters = "";
            resources.ApplyResources(this.edBottomLength, "edBottomLength");
            this.edBottomLength.MaxTokens = 0;
            this.edBottomLength.MinTokens = 0;
            this.edBottomLength.Name = "edBottomLength";
            this.edBottomLength.OnDisableAction = REX.Controls.Common.EOnDisable.OnDisableButtonEnableEdit;
            this.edBottomLength.OriginalTextOnEnter = false;
            this.edBottomLength.RangeMax = 0D;
            this.edBottomLength.RangeMin = 0D;
            this.edBottomLength.RangeMinCheck = true;
            this.edBottomLength.RememberCorrect = true;
            this.edBottomLength.RoundingFractional = REX.Controls.Common.EFractialRound.Rounding;
            this.edBottomLength.RoundingIncrement = 0.01D;
            this.edBottomLength.Separator = ",";
            this.edBottomLength.Tag = "UC_StructureDim";
            this.edBottomLength.TextChanged += new System.EventHandler(this.edBottomLapSplice_TextChanged);
            // 
            // lblBottomLength
            // 
            resources.ApplyResources(this.lblBottomLength, "lblBottomLength");
            this.lblBottomLength.IndexCoeff = 0.9D;
            this.lblBottomLength.LeftAlign = false;
            this.lblBottomLength.Name = "lblBottomLength";
            // 
            // lblBottomMultiplier2
            // 
            resources.ApplyResources(this.lblBottomMultiplier2, "lblBottomMultiplier2");
            this.lblBottomMultiplier2.IndexCoeff = 0.9D;
            this.lblBottomMultiplier2.LeftAlign = false;
            this.lblBottomMultiplier2.Name = "lblBottomMultiplier2";
            // 
            // edBottomMultiplier
            // 
            this.edBottomMultiplier.BackColor = System.Drawing.SystemColors.Window;
            this.edBottomMultiplier.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.edBottomMultiplier.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.edBottomMultiplier.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.edBottomMultiplier.Complex = false;
            this.edBottomMultiplier.ComplexSpaceSeparator = false;
            this.edBottomMultiplier.ComplexUnitOnEnd = false;
            this.edBottomMultiplier.CorrectValue = "";
            this.edBottomMultiplier.DataType = REX.Controls.Common.EControlType.DatatypeDouble;
            this.edBottomMultiplier.Epsilon = 0D;
            this.edBottomMultiplier.InvalidCharacters = "";
            resources.ApplyResources(this.edBottomMultiplier, "edBottomMultiplier");
            this.edBottomMultiplier.MaxTokens = 0;
            this.edBottomMultiplier.MinTokens = 0;
            this.edBottomMultiplier.Name = "edBottomMultiplier";
            this.edBottomMultiplier.OnDisableAction = REX.Controls.Common.EOnDisable.OnDisableButtonEnableEdit;
            this.edBottomMultiplier.OriginalTextOnEnter = false;
            this.edBottomMultiplier.RangeMax = 0D;
            this.edBottomMultiplier.RangeMin = 0D;
            this.edBottomMultiplier.RangeMinCheck = true;
            this.edBottomMultiplier.RememberCorrect = true;
            this.edBottomMultiplier.RoundingFractional = REX.Controls.Common.EFractialRound.Rounding;
            this.edBottomMultiplier.RoundingIncrement = 0.01D;
            this.edBottomMultiplier.Separator = ",";
            this.edBottomMultiplier.Tag = "UC_StructureDim";
            this.edBottomMultiplier.TextChanged += new System.EventHandler(this.edBottomLapSplice_TextChanged);
            // 
            // lblBottomMultiplier
            // 
            resources.ApplyResources(this.lblBottomMultiplier, "lblBottomMultiplier");
            this.lblBottomMultiplier.IndexCoeff = 0.9D;
            this.lblBottomMultiplier.LeftAlign = false;
            this.lblBottomMultiplier.Name = "lblBottomMultiplier";
            // 
            // rdoBottomLength
            // 
            resources.ApplyResources(this.rdoBottomLength, "rdoBottomLength");
            this.rdoBottomLength.Name = "rdoBottomLength";
            this.rdoBottomLength.TabStop = true;
            this.rdoBottomLength.UseVisualStyleBackColor = true;
            this.rdoBottomLength.CheckedChanged += new System.EventHandler(this.rdoBottomLapSplice_CheckedChanged);
            // 
            // rdoBottomMultiplier
            // 
            resources.ApplyResources(this.rdoBottomMultiplier, "rdoBottomMultiplier");
            this.rdoBottomMultiplier.Name = "rdoBottomMultiplier";
            this.rdoBottomMultiplier.TabStop = true;
            this.rdoBottomMultiplier.UseVisualStyleBackColor = true;
            this.rdoBottomMultiplier.CheckedChanged += new System.EventHandler(this.rdoBottomLapSplice_CheckedChanged);
            // 
            // edBottomLmax
            // 
            this.edBottomLmax.BackColor = System.Drawing.SystemColors.Window;
            this.edBottomLmax.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.edBottomLmax.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.edBottomLmax.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.edBottomLmax.Complex = false;
            this.edBottomLmax.ComplexSpaceSeparator = false;
            this.edBottomLmax.ComplexUnitOnEnd = false;
            this.edBottomLmax.CorrectValue = "";
            this.edBottomLmax.DataType = REX.Controls.Common.EControlType.DatatypeDouble;
            this.edBottomLmax.Epsilon = 0D;
            this.edBottomLmax.InvalidCharacters = "";
            resources.ApplyResources(this.edBottomLmax, "edBottomLmax");
            this.edBottomLmax.MaxTokens = 0;
            this.edBottomLmax.MinTokens = 0;
            this.edBottomLmax.Name = "edBottomLmax";
            this.edBottomLmax.OnDisableAction = REX.Controls.Common.EOnDisable.OnDisableButtonEnableEdit;
            this.edBottomLmax.OriginalTextOnEnter = false;
            this.edBottomLmax.RangeMax = 0D;
            this.edBottomLmax.RangeMin = 0D;
            this.edBottomLmax.RangeMinCheck = true;
            this.edBottomLmax.RememberCorrect = true;
            this.edBottomLmax.RoundingFractional = REX.Controls.Common.EFractialRound.Rounding;
            this.edBottomLmax.RoundingIncrement = 0.01D;
            this.edBottomLmax.Separator = ",";
            this.edBottomLmax.Tag = "UC_StructureDim";
            this.edBottomLmax.TextChanged += new System.EventHandler(this.edBottomLapSplice_TextChanged);
            // 
            // lblBottomLmax
            // 
            resources.ApplyResources(this.lblBottomLmax, "lblBottomLmax");
            this.lblBottomLmax.IndexCoeff = 0.9D;
            this.lblBottomLmax.LeftAlign = false;
            this.lblBottomLmax.Name = "lblBottomLmax";
            // 
            // rdoBottomOverSupports
            // 
            resources.ApplyResources(this.rdoBottomOverSupports, "rdoBottomOverSupports");
            this.rdoBottomOverSupports.BackColor = System.Drawing.Color.Transparent;
            this.rdoBottomOverSupports.Name = "rdoBottomOverSupports";
            this.rdoBottomOverSupports.TabStop = true;
            this.rdoBottomOverSupports.UseVisualStyleBackColor = false;
            this.rdoBottomOverSupports.CheckedChanged += new System.EventHandler(this.rdoBottomDivision_CheckedChanged);
            // 
            // rdoBottomLapSplice
            // 
            resources.ApplyResources(this.rdoBottomLapSplice, "rdoBottomLapSplice");
            this.rdoBottomLapSplice.BackColor = System.Drawing.Color.Transparent;
            this.rdoBottomLapSplice.Name = "rdoBottomLapSplice";
            this.rdoBottomLapSplice.TabStop = true;
            this.rdoBottomLapSplice.UseVisualStyleBackColor = false;
            this.rdoBottomLapSplice.CheckedChanged += new System.EventHandler(this.rdoBottomDivision_CheckedChanged);
            // 
            // chkBottomBarDivision
            // 
            resources.ApplyResources(this.chkBottomBarDivision, "chkBottomBarDivision");
            this.chkBottomBarDivision.Name = "chkBottomBarDivision";
            this.chkBottomBarDivision.UseVisualStyleBackColor = true;
            this.chkBottomBarDivision.CheckedChanged += new System.EventHandler(this.chkBottomBarDivision_CheckedChanged);
            // 
            // dataGridViewTextBoxColumn1
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // dataGridViewTextBoxColumn2
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // dataGridViewTextBoxColumn3
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            // 
            // dataGridViewTextBoxColumn4
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn4, "dataGridViewTextBoxColumn4");
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            // 
            // dataGridViewTextBoxColumn5
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn5, "dataGridViewTextBoxColumn5");
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            // 
            // dataGridViewTextBoxColumn6
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn6, "dataGridViewTextBoxColumn6");
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            // 
            // dataGridViewTextBoxColumn7
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn7, "dataGridViewTextBoxColumn7");
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            // 
            // dataGridViewTextBoxColumn8
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn8, "dataGridViewTextBoxColumn8");
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            // 
            // dataGridViewTextBoxColumn9
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn9, "dataGridViewTextBoxColumn9");
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            // 
            // dataGridViewTextBoxColumn10
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn10, "dataGridViewTextBoxColumn10");
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            // 
            // uctrBarDivision
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpBottomBarDivision);
            this.Controls.Add(this.grpTopBarDivision);
            this.Name = "uctrBarDivision";
            this.grpTopBarDivision.ResumeLayout(false);
            this.grpTopBarDivision.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTopDivision)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTopDivision)).EndInit();
            this.grpTopLapSplice.ResumeLayout(false);
            this.grpTopLapSplice.PerformLayout();
            this.grpBottomBarDivision.ResumeLayout(false);
            this.grpBottomBarDivision.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBottomDivision)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBottomDivision)).EndInit();
            this.grpBottomLapSplice.ResumeLayout(false);
            this.grpBottomLapSplice.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpTopBarDivision;
        private System.Windows.Forms.CheckBox chkTopBarDivision;
        private System.Windows.Forms.GroupBox grpBottomBarDivision;
        private System.Windows.Forms.CheckBox chkBottomBarDivision;
        private System.Windows.Forms.RadioButton rdoTopLapSplice;
        private REX.Controls.Forms.REXEditBox edTopLmax;
        private REX.Common.Engine.Controls.REXIndexLabel lblTopLmax;
        private System.Windows.Forms.RadioButton rdoTopOverSupports;
        private System.Windows.Forms.GroupBox grpTopLapSplice;
        private REX.Controls.Forms.REXEditBox edTopMultiplier;
        private REX.Common.Engine.Controls.REXIndexLabel lblTopMultiplier;
        private System.Windows.Forms.RadioButton rdoTopLength;
        private System.Windows.Forms.RadioButton rdoTopMultiplier;
        private REX.Common.Engine.Controls.REXIndexLabel lblTopMultiplier2;
        private REX.Controls.Forms.REXEditBox edTopLength;
        private REX.Common.Engine.Controls.REXIndexLabel lblTopLength;
        private BarSegmentDataGrid dgvTopDivision;
        private System.Windows.Forms.GroupBox grpBottomLapSplice;
        private REX.Controls.Forms.REXEditBox edBottomLength;
        private REX.Common.Engine.Controls.REXIndexLabel lblBottomLength;
        private REX.Common.Engine.Controls.REXIndexLabel lblBottomMultiplier2;
        private REX.Controls.Forms.REXEditBox edBottomMultiplier;
        private REX.Common.Engine.Controls.REXIndexLabel lblBottomMultiplier;
        private System.Windows.Forms.RadioButton rdoBottomLength;
        private System.Windows.Forms.RadioButton rdoBottomMultiplier;
        private REX.Controls.Forms.REXEditBox edBottomLmax;
        private REX.Common.Engine.Controls.REXIndexLabel lblBottomLmax;
        private System.Windows.Forms.RadioButton rdoBottomOverSupports;
        private System.Windows.Forms.RadioButton rdoBottomLapSplice;
        private System.Windows.Forms.PictureBox picTopDivision;
        private System.Windows.Forms.PictureBox picBottomDivision;
        private BarSegmentDataGrid dgvBottomDivision;
        private System.Windows.Forms.DataGridViewTextBoxColumn L1;
        private System.Windows.Forms.DataGridViewTextBoxColumn S1;
        private System.Windows.Forms.DataGridViewTextBoxColumn L2;
        private System.Windows.Forms.DataGridViewTextBoxColumn S2;
        private System.Windows.Forms.DataGridViewTextBoxColumn L3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private REX.Controls.Forms.REXEditBox edOverSupportTopLength;
        private System.Windows.Forms.Label lblOverSupportTopLength;
        private System.Windows.Forms.Label lblOverSupportBottomLength;
        private REX.Controls.Forms.REXEditBox edOverSupportBottomLength;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
    }
}
