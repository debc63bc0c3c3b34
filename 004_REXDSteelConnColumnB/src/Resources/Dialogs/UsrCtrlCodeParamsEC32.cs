/*
 * Edits the EC32 parameter set held in ThisData.EC32Params: column length, frame type, concrete
 * type, the grout layer's characteristic resistance and friction coefficient, the anchor beta
 * coefficient, and an eight-bit CEB failure mask. SetDialog_Common copies the stored values into
 * the controls, and SetData_Common reads the controls back into the stored values. The numeric
 * boxes go through DFM, which registers their unit types in the constructor. The Robot and
 * code-independent variants share the same loading step and differ only in when the length box is
 * editable. A master check box switches the whole group of failure check boxes on or off.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Autodesk.REX.Framework;
using REX.Controls.Common;
using REX.Controls.Forms;
using REX.Common;
using REX.Common.Engine;
using REX.Common.Engine.Controls;
using REX.DSteelConnColumnB;
using static REX.DSteelConnColumnB.Data;
using RobotOM;


namespace REX.DSteelConnColumnB.Resources.Dialogs
{
    internal class UsrCtrlCodeParamsEC32 : UserControlBaseClass
    {
        private System.ComponentModel.IContainer components;
        private Label LengthLabel;
        private REXEditBox LcEditBox;
        private REXIndexLabel LcIndexLabel;
        private GroupBox FrameTypeGroupBox;
        private RadioButton NoSwayRadioButton;
        private RadioButton SwayRadioButton;
        private GroupBox ConcreteTypeGroupBox;
        private RadioButton NoCrackedRadioButton;
        private RadioButton CrackedRadioButton;
        private GroupBox GroutLayerGroupBox;
        private Label FrictionCoeffLabel;
        private Label CharacteristicResistanceLabel;
        private REXIndexLabel CfdIndexLabel;
        private REXIndexLabel fckgIndexLabel;
        private REXEditBox CfdEditBox;
        private REXEditBox fckgEditBox;
        private GroupBox anchorsGroupBox;
        private Label betaLabel;
        private REXIndexLabel betaIndexLabel;
        private REXEditBox betaEditBox;
        private GroupBox CEBAnalysisGroupBox;
        private CheckBox CEBAnalysisCheckBox;
        private Label ShearLabel;
        private Label TensionLabel;
        private CheckBox shearSteelFailureCheckBox;
        private CheckBox shearWithLeverArmCheckBox;
        private CheckBox shearConcretePryOutFailureCheckBox;
        private CheckBox shearConcreteEdgeFailureCheckBox;
        private CheckBox tensionPullOutFailureCheckBox;
        private CheckBox tensionConcreteConeFailureCheckBox;
        private CheckBox tensionSplittingFailureCheckBox;
        private CheckBox tensionSteelFailureCheckBox;

        public UsrCtrlCodeParamsEC32(REXExtension Ext)
            : base(Ext)
        {
            InitializeComponent();
            // Registers each edit box with a unit type so that DFM.SetDataBase and DFM.GetDataBase
            // can convert between stored values and displayed text. The two coefficients use
            // criticalValue rather than length or stress.
            DFM.AddUnitObject(LcEditBox, EUnitType.length, 1);
            DFM.AddUnitObject(fckgEditBox, EUnitType.stress, 1);
            DFM.AddUnitObject(CfdEditBox, EUnitType.criticalValue, 1);
            DFM.AddUnitObject(betaEditBox, EUnitType.criticalValue, 1);
        }

        /// <summary>
        /// This control has no shared layout work to do.
        /// </summary>
        protected override void SetLayout_Common() { return; }

        protected override void SetDialog_Common()
        {
            DFM.SetDataBase(LcEditBox, ThisData.EC32Params.columnLength);
            // Frame type and concrete type values other than the listed cases leave the radio
            // buttons as they were.
            switch (ThisData.EC32Params.frameType)
            {
                case ParamsEC32.FrameTypes.sway:
                    SwayRadioButton.Checked = true;
                    NoSwayRadioButton.Checked = false;
                    break;
                case ParamsEC32.FrameTypes.noSway:
                    SwayRadioButton.Checked = false;
                    NoSwayRadioButton.Checked = true;
                    break;
            }

            switch (ThisData.EC32Params.concreteType)
            {
                case ParamsEC32.ConcreteTypes.noCracked:
                    NoCrackedRadioButton.Checked = true;
                    CrackedRadioButton.Checked = false;
                    break;
                case ParamsEC32.ConcreteTypes.cracked:
                    NoCrackedRadioButton.Checked = false;
                    CrackedRadioButton.Checked = true;
                    break;
            }

            CEBAnalysisCheckBox.Checked = ThisData.EC32Params.cebFailureType > 0;

            // Bits 0-3 (values 1, 2, 4 and 8) hold the tension checks. Bits 4-7 (values 0x10 to
            // 0x80) hold the shear checks. SetData_Common uses the same mapping.
            tensionSteelFailureCheckBox.Checked = (ThisData.EC32Params.cebFailureType & (byte)1) > 0;
            tensionPullOutFailureCheckBox.Checked = (ThisData.EC32Params.cebFailureType & (byte)2) > 0;
            tensionConcreteConeFailureCheckBox.Checked = (ThisData.EC32Params.cebFailureType & (byte)4) > 0;
            tensionSplittingFailureCheckBox.Checked = (ThisData.EC32Params.cebFailureType & (byte)8) > 0;
            shearSteelFailureCheckBox.Checked = (ThisData.EC32Params.cebFailureType & (byte)0x10) > 0;
            shearWithLeverArmCheckBox.Checked = (ThisData.EC32Params.cebFailureType & (byte)0x20) > 0;
            shearConcretePryOutFailureCheckBox.Checked = (ThisData.EC32Params.cebFailureType & (byte)0x40) > 0;
            shearConcreteEdgeFailureCheckBox.Checked = (ThisData.EC32Params.cebFailureType & (byte)0x80) > 0;
            DFM.SetDataBase(LcEditBox, ThisData.EC32Params.columnLength);
            DFM.SetDataBase(fckgEditBox, ThisData.EC32Params.charactResist);
            DFM.SetDataBase(CfdEditBox, ThisData.EC32Params.frictionCoeff);
            DFM.SetDataBase(betaEditBox, ThisData.EC32Params.betaCoeff);
        }

        protected override void SetDialog_CodeIndependent()
        {
            SetDialog_Common();
            // The column length can only be edited when the data does not come from a structure.
            LcEditBox.Enabled = !ThisData.Global.isFromStructure;
        }

        protected override void SetDialog_Robot()
        {
            SetDialog_Common();
            IRJointConnectionInfo joint = ((Extension)ThisExtension).RobotFactory.JointInfo;
            // The length box is enabled only when Robot supplies joint info and that joint is
            // defined from a column. A null joint disables it.
            LcEditBox.Enabled = joint != null && joint.DefType == IRJointConnectionDefType.I_JD_COLUMN;
        }

        protected override void SetData_Common()
        {
            ThisData.EC32Params.columnLength = DFM.GetDataBase(LcEditBox);
            // If neither radio button is checked, the stored frame type keeps its previous value.
            // The concrete type is handled the same way.
            if (SwayRadioButton.Checked)
            {
                ThisData.EC32Params.frameType = ParamsEC32.FrameTypes.sway;
            }
            else if (NoSwayRadioButton.Checked)
            {
                ThisData.EC32Params.frameType = ParamsEC32.FrameTypes.noSway;
            }

            if (NoCrackedRadioButton.Checked)
            {
                ThisData.EC32Params.concreteType = ParamsEC32.ConcreteTypes.noCracked;
            }
            else if (CrackedRadioButton.Checked)
            {
                ThisData.EC32Params.concreteType = ParamsEC32.ConcreteTypes.cracked;
            }
            ThisData.EC32Params.columnLength = DFM.GetDataBase(LcEditBox);
            ThisData.EC32Params.charactResist = DFM.GetDataBase(fckgEditBox);
            ThisData.EC32Params.frictionCoeff = DFM.GetDataBase(CfdEditBox);
            ThisData.EC32Params.betaCoeff = DFM.GetDataBase(betaEditBox);

            // Failure type
            ThisData.EC32Params.cebFailureType = 0;
            // The mask was cleared to 0 just above, so any unchecked box drops its bit. The
            // checked boxes are then OR-ed back in. For example, shear steel plus pry-out gives
            // 0x10 | 0x40 = 0x50.
            if (tensionSteelFailureCheckBox.Checked)
            {
                ThisData.EC32Params.cebFailureType |= 1;
            }

            if (tensionPullOutFailureCheckBox.Checked)
            {
                ThisData.EC32Params.cebFailureType |= 2;
            }

            if (tensionConcreteConeFailureCheckBox.Checked)
            {
                ThisData.EC32Params.cebFailureType |= 4;
            }

            if (tensionSplittingFailureCheckBox.Checked)
            {
                ThisData.EC32Params.cebFailureType |= 8;
            }

            if (shearSteelFailureCheckBox.Checked)
            {
                ThisData.EC32Params.cebFailureType |= 0x10;
            }

            if (shearWithLeverArmCheckBox.Checked)
            {
                ThisData.EC32Params.cebFailureType |= 0x20;
            }

            if (shearConcretePryOutFailureCheckBox.Checked)
            {
                ThisData.EC32Params.cebFailureType |= 0x40;
            }

            if (shearConcreteEdgeFailureCheckBox.Checked)
            {
                ThisData.EC32Params.cebFailureType |= 0x80;
            }
        }

        /// <summary>
        /// Enables or disables every control inside the CEB group, including the Shear and Tension
        /// labels. Only the check boxes among them also have their Checked state set. The master
        /// box sits directly on this control, not inside the group, so this loop never reaches it.
        /// </summary>
        private void CEBAnalysisCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The cast assumes the sender is a CheckBox, which holds because the handler is wired
            // only to CEBAnalysisCheckBox.
            bool check = (sender as CheckBox).Checked;
            foreach (Control box in CEBAnalysisGroupBox.Controls)
            {
                box.Enabled = check;
                if (box is CheckBox)
                    (box as CheckBox).Checked = check;
            }
        }

        /// <summary>
        /// Releases the components container when disposing explicitly, then lets the base class
        /// clean up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the child controls. ApplyResources supplies their text, position and size. All
        /// four edit boxes accept only positive numbers. The CheckedChanged handler is attached
        /// here, so it also runs when SetDialog_Common sets the master box from code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsrCtrlCodeParamsEC32));
            this.CEBAnalysisGroupBox = new System.Windows.Forms.GroupBox();
            this.ShearLabel = new System.Windows.Forms.Label();
            this.TensionLabel = new System.Windows.Forms.Label();
            this.shearSteelFailureCheckBox = new System.Windows.Forms.CheckBox();
            this.shearWithLeverArmCheckBox = new System.Windows.Forms.CheckBox();
            this.shearConcretePryOutFailureCheckBox = new System.Windows.Forms.CheckBox();
            this.shearConcreteEdgeFailureCheckBox = new System.Windows.Forms.CheckBox();
            this.tensionPullOutFailureCheckBox = new System.Windows.Forms.CheckBox();
            this.tensionConcreteConeFailureCheckBox = new System.Windows.Forms.CheckBox();
            this.tensionSplittingFailureCheckBox = new System.Windows.Forms.CheckBox();
            this.tensionSteelFailureCheckBox = new System.Windows.Forms.CheckBox();
            this.CEBAnalysisCheckBox = new System.Windows.Forms.CheckBox();
            this.anchorsGroupBox = new System.Windows.Forms.GroupBox();
            this.betaEditBox = new REX.Controls.Forms.REXEditBox();
            this.betaIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.betaLabel = new System.Windows.Forms.Label();
            this.GroutLayerGroupBox = new System.Windows.Forms.GroupBox();
            this.CfdIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.fckgIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.CfdEditBox = new REX.Controls.Forms.REXEditBox();
            this.fckgEditBox = new REX.Controls.Forms.REXEditBox();
            this.FrictionCoeffLabel = new System.Windows.Forms.Label();
            this.CharacteristicResistanceLabel = new System.Windows.Forms.Label();
            this.ConcreteTypeGroupBox = new System.Windows.Forms.GroupBox();
            this.NoCrackedRadioButton = new System.Windows.Forms.RadioButton();
            this.CrackedRadioButton = new System.Windows.Forms.RadioButton();
            this.FrameTypeGroupBox = new System.Windows.Forms.GroupBox();
            this.NoSwayRadioButton = new System.Windows.Forms.RadioButton();
            this.SwayRadioButton = new System.Windows.Forms.RadioButton();
            this.LcIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.LcEditBox = new REX.Controls.Forms.REXEditBox();
            this.LengthLabel = new System.Windows.Forms.Label();
            this.CEBAnalysisGroupBox.SuspendLayout();
            this.anchorsGroupBox.SuspendLayout();
            this.GroutLayerGroupBox.SuspendLayout();
            this.ConcreteTypeGroupBox.SuspendLayout();
            this.FrameTypeGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // CEBAnalysisGroupBox
            // 
            this.CEBAnalysisGroupBox.BackColor = System.Drawing.SystemColors.Control;
            this.CEBAnalysisGroupBox.Controls.Add(this.ShearLabel);
            this.CEBAnalysisGroupBox.Controls.Add(this.TensionLabel);
            this.CEBAnalysisGroupBox.Controls.Add(this.shearSteelFailureCheckBox);
            this.CEBAnalysisGroupBox.Controls.Add(this.shearWithLeverArmCheckBox);
            this.CEBAnalysisGroupBox.Controls.Add(this.shearConcretePryOutFailureCheckBox);
            this.CEBAnalysisGroupBox.Controls.Add(this.shearConcreteEdgeFailureCheckBox);
            this.CEBAnalysisGroupBox.Controls.Add(this.tensionPullOutFailureCheckBox);
            this.CEBAnalysisGroupBox.Controls.Add(this.tensionConcreteConeFailureCheckBox);
            this.CEBAnalysisGroupBox.Controls.Add(this.tensionSplittingFailureCheckBox);
            this.CEBAnalysisGroupBox.Controls.Add(this.tensionSteelFailureCheckBox);
            resources.ApplyResources(this.CEBAnalysisGroupBox, "CEBAnalysisGroupBox");
            this.CEBAnalysisGroupBox.Name = "CEBAnalysisGroupBox";
            this.CEBAnalysisGroupBox.TabStop = false;
            // 
            // ShearLabel
            // 
            resources.ApplyResources(this.ShearLabel, "ShearLabel");
            this.ShearLabel.Name = "ShearLabel";
            // 
            // TensionLabel
            // 
            resources.ApplyResources(this.TensionLabel, "TensionLabel");
            this.TensionLabel.Name = "TensionLabel";
            // 
            // shearSteelFailureCheckBox
            // 
            resources.ApplyResources(this.shearSteelFailureCheckBox, "shearSteelFailureCheckBox");
            this.shearSteelFailureCheckBox.Name = "shearSteelFailureCheckBox";
            this.shearSteelFailureCheckBox.UseVisualStyleBackColor = true;
            // 
            // shearWithLeverArmCheckBox
            // 
            resources.ApplyResources(this.shearWithLeverArmCheckBox, "shearWithLeverArmCheckBox");
            this.shearWithLeverArmCheckBox.Name = "shearWithLeverArmCheckBox";
            this.shearWithLeverArmCheckBox.UseVisualStyleBackColor = true;
            // 
            // shearConcretePryOutFailureCheckBox
            // 
            resources.ApplyResources(this.shearConcretePryOutFailureCheckBox, "shearConcretePryOutFailureCheckBox");
            this.shearConcretePryOutFailureCheckBox.Name = "shearConcretePryOutFailureCheckBox";
            this.shearConcretePryOutFailureCheckBox.UseVisualStyleBackColor = true;
            // 
            // shearConcreteEdgeFailureCheckBox
            // 
            resources.ApplyResources(this.shearConcreteEdgeFailureCheckBox, "shearConcreteEdgeFailureCheckBox");
            this.shearConcreteEdgeFailureCheckBox.Name = "shearConcreteEdgeFailureCheckBox";
            this.shearConcreteEdgeFailureCheckBox.UseVisualStyleBackColor = true;
            // 
            // tensionPullOutFailureCheckBox
            // 
            resources.ApplyResources(this.tensionPullOutFailureCheckBox, "tensionPullOutFailureCheckBox");
            this.tensionPullOutFailureCheckBox.Name = "tensionPullOutFailureCheckBox";
            this.tensionPullOutFailureCheckBox.UseVisualStyleBackColor = true;
            // 
            // tensionConcreteConeFailureCheckBox
            // 
            resources.ApplyResources(this.tensionConcreteConeFailureCheckBox, "tensionConcreteConeFailureCheckBox");
            this.tensionConcreteConeFailureCheckBox.Name = "tensionConcreteConeFailureCheckBox";
            this.tensionConcreteConeFailureCheckBox.UseVisualStyleBackColor = true;
            // 
            // tensionSplittingFailureCheckBox
            // 
            resources.ApplyResources(this.tensionSplittingFailureCheckBox, "tensionSplittingFailureCheckBox");
            this.tensionSplittingFailureCheckBox.Name = "tensionSplittingFailureCheckBox";
            this.tensionSplittingFailureCheckBox.UseVisualStyleBackColor = true;
            // 
            // tensionSteelFailureCheckBox
            // 
            resources.ApplyResources(this.tensionSteelFailureCheckBox, "tensionSteelFailureCheckBox");
            this.tensionSteelFailureCheckBox.Name = "tensionSteelFailureCheckBox";
            this.tensionSteelFailureCheckBox.UseVisualStyleBackColor = true;
            // 
            // CEBAnalysisCheckBox
            // 
            resources.ApplyResources(this.CEBAnalysisCheckBox, "CEBAnalysisCheckBox");
            this.CEBAnalysisCheckBox.Name = "CEBAnalysisCheckBox";
            this.CEBAnalysisCheckBox.UseVisualStyleBackColor = true;
            this.CEBAnalysisCheckBox.CheckedChanged += new System.EventHandler(this.CEBAnalysisCheckBox_CheckedChanged);
            // 
            // anchorsGroupBox
            // 
            this.anchorsGroupBox.Controls.Add(this.betaEditBox);
            this.anchorsGroupBox.Controls.Add(this.betaIndexLabel);
            this.anchorsGroupBox.Controls.Add(this.betaLabel);
            resources.ApplyResources(this.anchorsGroupBox, "anchorsGroupBox");
            this.anchorsGroupBox.Name = "anchorsGroupBox";
            this.anchorsGroupBox.TabStop = false;
            // 
            // betaEditBox
            // 
            this.betaEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.betaEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.betaEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.betaEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.betaEditBox.Complex = false;
            this.betaEditBox.ComplexSeparator = ",";
            this.betaEditBox.ComplexSpaceSeparator = false;
            this.betaEditBox.ComplexUnitOnEnd = false;
            this.betaEditBox.CorrectValue = "";
            this.betaEditBox.DataType = REX.Controls.Common.EControlType.NumberPositive;
            this.betaEditBox.Epsilon = 0D;
            this.betaEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.betaEditBox, "betaEditBox");
            this.betaEditBox.MaxTokens = 0;
            this.betaEditBox.MinTokens = 0;
            this.betaEditBox.Name = "betaEditBox";
            this.betaEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.TransparentReadOnly;
            this.betaEditBox.OriginalTextOnEnter = true;
            this.betaEditBox.RangeMax = 0D;
            this.betaEditBox.RangeMin = 0D;
            this.betaEditBox.RememberCorrect = true;
            this.betaEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.TOEL;
            this.betaEditBox.RoundingIncrement = 1E-08D;
            this.betaEditBox.Separator = ".";
            // 
            // betaIndexLabel
            // 
            resources.ApplyResources(this.betaIndexLabel, "betaIndexLabel");
            this.betaIndexLabel.IndexCoeff = 0.9D;
            this.betaIndexLabel.LeftAlign = false;
            this.betaIndexLabel.Name = "betaIndexLabel";
            // 
            // betaLabel
            // 
            resources.ApplyResources(this.betaLabel, "betaLabel");
            this.betaLabel.Name = "betaLabel";
            // 
            // GroutLayerGroupBox
            // 
            this.GroutLayerGroupBox.Controls.Add(this.CfdIndexLabel);
            this.GroutLayerGroupBox.Controls.Add(this.fckgIndexLabel);
            this.GroutLayerGroupBox.Controls.Add(this.CfdEditBox);
            this.GroutLayerGroupBox.Controls.Add(this.fckgEditBox);
            this.GroutLayerGroupBox.Controls.Add(this.FrictionCoeffLabel);
            this.GroutLayerGroupBox.Controls.Add(this.CharacteristicResistanceLabel);
            resources.ApplyResources(this.GroutLayerGroupBox, "GroutLayerGroupBox");
            this.GroutLayerGroupBox.Name = "GroutLayerGroupBox";
            this.GroutLayerGroupBox.TabStop = false;
            // 
            // CfdIndexLabel
            // 
            resources.ApplyResources(this.CfdIndexLabel, "CfdIndexLabel");
            this.CfdIndexLabel.IndexCoeff = 0.9D;
            this.CfdIndexLabel.LeftAlign = false;
            this.CfdIndexLabel.Name = "CfdIndexLabel";
            // 
            // fckgIndexLabel
            // 
            resources.ApplyResources(this.fckgIndexLabel, "fckgIndexLabel");
            this.fckgIndexLabel.IndexCoeff = 0.9D;
            this.fckgIndexLabel.LeftAlign = false;
            this.fckgIndexLabel.Name = "fckgIndexLabel";
            // 
            // CfdEditBox
            // 
            this.CfdEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.CfdEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.CfdEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.CfdEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.CfdEditBox.Complex = false;
            this.CfdEditBox.ComplexSeparator = ",";
            this.CfdEditBox.ComplexSpaceSeparator = false;
            this.CfdEditBox.ComplexUnitOnEnd = false;
            this.CfdEditBox.CorrectValue = "";
            this.CfdEditBox.DataType = REX.Controls.Common.EControlType.NumberPositive;
            this.CfdEditBox.Epsilon = 0D;
            this.CfdEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.CfdEditBox, "CfdEditBox");
            this.CfdEditBox.MaxTokens = 0;
            this.CfdEditBox.MinTokens = 0;
            this.CfdEditBox.Name = "CfdEditBox";
            this.CfdEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.TransparentReadOnly;
            this.CfdEditBox.OriginalTextOnEnter = true;
            this.CfdEditBox.RangeMax = 0D;
            this.CfdEditBox.RangeMin = 0D;
            this.CfdEditBox.RememberCorrect = true;
            this.CfdEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.TOEL;
            this.CfdEditBox.RoundingIncrement = 1E-08D;
            this.CfdEditBox.Separator = ".";
            // 
            // fckgEditBox
            // 
            this.fckgEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.fckgEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.fckgEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.fckgEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.fckgEditBox.Complex = false;
            this.fckgEditBox.ComplexSeparator = ",";
            this.fckgEditBox.ComplexSpaceSeparator = false;
            this.fckgEditBox.ComplexUnitOnEnd = false;
            this.fckgEditBox.CorrectValue = "";
            this.fckgEditBox.DataType = REX.Controls.Common.EControlType.NumberPositive;
            this.fckgEditBox.Epsilon = 0D;
            this.fckgEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.fckgEditBox, "fckgEditBox");
            this.fckgEditBox.MaxTokens = 0;
            this.fckgEditBox.MinTokens = 0;
            this.fckgEditBox.Name = "fckgEditBox";
            this.fckgEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.TransparentReadOnly;
            this.fckgEditBox.OriginalTextOnEnter = true;
            this.fckgEditBox.RangeMax = 0D;
            this.fckgEditBox.RangeMin = 0D;
            this.fckgEditBox.RememberCorrect = true;
            this.fckgEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.TOEL;
            this.fckgEditBox.RoundingIncrement = 1E-08D;
            this.fckgEditBox.Separator = ".";
            // 
            // FrictionCoeffLabel
            // 
            resources.ApplyResources(this.FrictionCoeffLabel, "FrictionCoeffLabel");
            this.FrictionCoeffLabel.Name = "FrictionCoeffLabel";
            // 
            // CharacteristicResistanceLabel
            // 
            resources.ApplyResources(this.CharacteristicResistanceLabel, "CharacteristicResistanceLabel");
            this.CharacteristicResistanceLabel.Name = "CharacteristicResistanceLabel";
            // 
            // ConcreteTypeGroupBox
            // 
            this.ConcreteTypeGroupBox.Controls.Add(this.NoCrackedRadioButton);
            this.ConcreteTypeGroupBox.Controls.Add(this.CrackedRadioButton);
            resources.ApplyResources(this.ConcreteTypeGroupBox, "ConcreteTypeGroupBox");
            this.ConcreteTypeGroupBox.Name = "ConcreteTypeGroupBox";
            this.ConcreteTypeGroupBox.TabStop = false;
            // 
            // NoCrackedRadioButton
            // 
            resources.ApplyResources(this.NoCrackedRadioButton, "NoCrackedRadioButton");
            this.NoCrackedRadioButton.Name = "NoCrackedRadioButton";
            this.NoCrackedRadioButton.TabStop = true;
            this.NoCrackedRadioButton.UseVisualStyleBackColor = true;
            // 
            // CrackedRadioButton
            // 
            resources.ApplyResources(this.CrackedRadioButton, "CrackedRadioButton");
            this.CrackedRadioButton.Name = "CrackedRadioButton";
            this.CrackedRadioButton.TabStop = true;
            this.CrackedRadioButton.UseVisualStyleBackColor = true;
            // 
            // FrameTypeGroupBox
            // 
            this.FrameTypeGroupBox.Controls.Add(this.NoSwayRadioButton);
            this.FrameTypeGroupBox.Controls.Add(this.SwayRadioButton);
            resources.ApplyResources(this.FrameTypeGroupBox, "FrameTypeGroupBox");
            this.FrameTypeGroupBox.Name = "FrameTypeGroupBox";
            this.FrameTypeGroupBox.TabStop = false;
            // 
            // NoSwayRadioButton
            // 
            resources.ApplyResources(this.NoSwayRadioButton, "NoSwayRadioButton");
            this.NoSwayRadioButton.Name = "NoSwayRadioButton";
            this.NoSwayRadioButton.TabStop = true;
            this.NoSwayRadioButton.UseVisualStyleBackColor = true;
            // 
            // SwayRadioButton
            // 
            resources.ApplyResources(this.SwayRadioButton, "SwayRadioButton");
            this.SwayRadioButton.Name = "SwayRadioButton";
            this.SwayRadioButton.TabStop = true;
            this.SwayRadioButton.UseVisualStyleBackColor = true;
            // 
            // LcIndexLabel
            // 
            resources.ApplyResources(this.LcIndexLabel, "LcIndexLabel");
            this.LcIndexLabel.IndexCoeff = 0.9D;
            this.LcIndexLabel.LeftAlign = false;
            this.LcIndexLabel.Name = "LcIndexLabel";
            // 
            // LcEditBox
            // 
            this.LcEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.LcEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.LcEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.LcEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.LcEditBox.Complex = false;
            this.LcEditBox.ComplexSeparator = ",";
            this.LcEditBox.ComplexSpaceSeparator = false;
            this.LcEditBox.ComplexUnitOnEnd = false;
            this.LcEditBox.CorrectValue = "";
            this.LcEditBox.DataType = REX.Controls.Common.EControlType.NumberPositive;
            this.LcEditBox.Epsilon = 0D;
            this.LcEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.LcEditBox, "LcEditBox");
            this.LcEditBox.MaxTokens = 0;
            this.LcEditBox.MinTokens = 0;
            this.LcEditBox.Name = "LcEditBox";
            this.LcEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.TransparentReadOnly;
            this.LcEditBox.OriginalTextOnEnter = true;
            this.LcEditBox.RangeMax = 0D;
            this.LcEditBox.RangeMin = 0D;
            this.LcEditBox.RememberCorrect = true;
            this.LcEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.TOEL;
            this.LcEditBox.RoundingIncrement = 1E-08D;
            this.LcEditBox.Separator = ".";
            // 
            // LengthLabel
            // 
            resources.ApplyResources(this.LengthLabel, "LengthLabel");
            this.LengthLabel.Name = "LengthLabel";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.CEBAnalysisCheckBox);
            this.Controls.Add(this.CEBAnalysisGroupBox);
            this.Controls.Add(this.anchorsGroupBox);
            this.Controls.Add(this.GroutLayerGroupBox);
            this.Controls.Add(this.ConcreteTypeGroupBox);
            this.Controls.Add(this.FrameTypeGroupBox);
            this.Controls.Add(this.LcIndexLabel);
            this.Controls.Add(this.LcEditBox);
            this.Controls.Add(this.LengthLabel);
            this.Name = "UsrCtrlCodeParamsEC32";
            this.CEBAnalysisGroupBox.ResumeLayout(false);
            this.CEBAnalysisGroupBox.PerformLayout();
            this.anchorsGroupBox.ResumeLayout(false);
            this.anchorsGroupBox.PerformLayout();
            this.GroutLayerGroupBox.ResumeLayout(false);
            this.GroutLayerGroupBox.PerformLayout();
            this.ConcreteTypeGroupBox.ResumeLayout(false);
            this.ConcreteTypeGroupBox.PerformLayout();
            this.FrameTypeGroupBox.ResumeLayout(false);
            this.FrameTypeGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
