/*
 * Provides a WinForms panel for one plate's length, width and thickness and its material, bound to
 * a Data.Plate record. Initialize must run first, because it stores the extension, the shared
 * Data, the DFM unit helper and the plate that the other methods read. SetLayout picks the label
 * set for the plate type and registers the edit boxes as length values. SetDialog copies the plate
 * into the controls, and SetData copies them back. For a horizontal plate, leaving the thickness
 * box recomputes both diagonals' gaps in the shared Data and refreshes the diagonal controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using REX.Common;
using REX.Common.Engine;
using REX.Common.Engine.Controls;
using REX.Controls.Common;
using REX.Controls.Forms;

namespace REX.DSteelConnTubeTruss.Resources.Dialogs
{
    public class UsrCtrlDimsPlate : REXExtensionControl
    {
        /// <summary>
        /// The plate edited in place, given by Initialize. SetDialog, SetData and the events
        /// dereference these three fields, so they fail with a null reference before Initialize.
        /// </summary>
        private Data.Plate m_Plate = null;
        private Data m_Data = null;
        private REXDFM m_dfm = null;
        /// <summary>
        /// Chooses the label set in SetLayout. Only TRPlate reacts to SetLabelsIndex, and only
        /// HPlate recomputes gaps when thickness changes.
        /// </summary>
        public enum Types
        {
            HPlate,VPlate,TLPlate,TRPlate
        }
        private Types m_Type;
        
        private System.ComponentModel.IContainer components = null;
        private REXIndexLabel tpIndexLabel;
        private REXIndexLabel lpIndexLabel;
        private REXIndexLabel bpIndexLabel;
        private System.Windows.Forms.ComboBox MaterialComboBox;
        private REXEditBox tpEditBox;
        private REXEditBox lpEditBox;
        private REXEditBox bpEditBox;

        public UsrCtrlDimsPlate()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        #region ""Interfaces""
        /// <summary>
        /// Ext is cast to Extension, so any other extension type throws InvalidCastException here.
        /// </summary>
        public void Initialize(Types type, REXExtension Ext, Data.Plate splate)
        {
            this.ThisExtension = Ext;
            this.m_Type = type;
            m_Data = ((Extension)Ext).Data;
            m_dfm = ((Extension)Ext).DFM;
            m_Plate = splate;
        }
        public void SetLayout()
        {
            switch (this.m_Type)
            {
                case Types.HPlate:
                    {
                        lpIndexLabel.Text = "l{ph} =";
                        bpIndexLabel.Text = "b{ph} =";
                        tpIndexLabel.Text = "t{ph} =";
                        break;
                    }
                case Types.VPlate:
                    {
                        lpIndexLabel.Text = "l{pv} =";
                        bpIndexLabel.Text = "b{pv} =";
                        tpIndexLabel.Text = "t{pv} =";
                        break;
                    }
                case Types.TLPlate:
                    {
                        lpIndexLabel.Text = "b{p1} =";
                        bpIndexLabel.Text = "h{p1} =";
                        tpIndexLabel.Text = "t{p1} =";
                        break;
                    }
                case Types.TRPlate:
                    {
                        // The right plate's labels depend on the tube type: KT joints get the "p2"
                        // index, all others a plain "p".
                        lpIndexLabel.Text = (m_Data.global.tubeType == Data.TubeType.tube_KT) ? "b{p2} =" : "b{p} =";
                        bpIndexLabel.Text = (m_Data.global.tubeType == Data.TubeType.tube_KT) ? "h{p2} =" : "h{p} =";
                        tpIndexLabel.Text = (m_Data.global.tubeType == Data.TubeType.tube_KT) ? "t{p2} =" : "t{p} =";
                        break;
                    }
            }

            Autodesk.REX.Framework.EUnitType unitType = Autodesk.REX.Framework.EUnitType.U_LENGTH;

            // Registers each box as a length, so SetDataBase and GetDataBase exchange base-unit
            // values with it.
            m_dfm.AddUnitObject(bpEditBox, unitType, 1);
            m_dfm.AddUnitObject(lpEditBox, unitType, 1);
            m_dfm.AddUnitObject(tpEditBox, unitType, 1);

            // A base minimum of 1e-12 rejects zero, which the non-negative data type of the boxes
            // would otherwise accept.
            m_dfm.SetBaseMinValue(bpEditBox, true, 1e-12);
            m_dfm.SetBaseMinValue(lpEditBox, true, 1e-12);
            m_dfm.SetBaseMinValue(tpEditBox, true, 1e-12);

            //--- Material
            MaterialComboBox.Items.Clear();
            MaterialComboBox.Items.AddRange(m_Data.global.availableMaterials);
        }
        public void SetDialog()
        {
            MaterialComboBox.Items.Clear();
            MaterialComboBox.Items.AddRange(m_Data.global.availableMaterials);
            // Defaults to the first material, so availableMaterials must not be empty or this
            // throws. An empty material name keeps that default.
            MaterialComboBox.SelectedIndex = 0;
            if (m_Plate.materialName.Length > 0)
            {
                MaterialComboBox.SelectedItem = m_Plate.materialName;
            }

            // Height goes to the b box and length to the l box, matching the reverse mapping in
            // SetData.
            m_dfm.SetDataBase(bpEditBox, m_Plate.height);
            m_dfm.SetDataBase(lpEditBox, m_Plate.length);
            m_dfm.SetDataBase(tpEditBox, m_Plate.thick);
        }
        public void SetData()
        {
            m_Plate.height = m_dfm.GetDataBase(bpEditBox);
            m_Plate.length = m_dfm.GetDataBase(lpEditBox);
            m_Plate.thick = m_dfm.GetDataBase(tpEditBox);
            // Needs a selected material. SetDialog selects one, so call it before this.
            m_Plate.materialName = MaterialComboBox.SelectedItem.ToString();
        }
        /// <summary>
        /// Disabling also switches the boxes' disable action to Hide. Enabling restores Disable,
        /// the designer default.
        /// </summary>
        public void SetEnabled(bool Value)
        {
            lpIndexLabel.Enabled = Value;
            lpEditBox.Enabled = Value;

            bpIndexLabel.Enabled = Value;
            bpEditBox.Enabled = Value;

            tpIndexLabel.Enabled = Value;
            tpEditBox.Enabled = Value;

            MaterialComboBox.Enabled = Value;

            if (Value)
            {
                lpEditBox.OnDisableAction = EOnDisable.Disable;
                bpEditBox.OnDisableAction = EOnDisable.Disable;
                tpEditBox.OnDisableAction = EOnDisable.Disable;
            }
            else
            {
                lpEditBox.OnDisableAction = EOnDisable.Hide;
                bpEditBox.OnDisableAction = EOnDisable.Hide;
                tpEditBox.OnDisableAction = EOnDisable.Hide;
            }
        }
        /// <summary>
        /// Same label choice as SetLayout, but taken from the given joint type, so labels can
        /// follow a tube-type change before Data holds it. Plates of other types keep their labels.
        /// </summary>
        public void SetLabelsIndex(Data.TubeType jointType)
        {
            if (m_Type == Types.TRPlate)
            {
                lpIndexLabel.Text = (jointType == Data.TubeType.tube_KT) ? "b{p2} =" : "b{p} =";
                bpIndexLabel.Text = (jointType == Data.TubeType.tube_KT) ? "h{p2} =" : "h{p} =";
                tpIndexLabel.Text = (jointType == Data.TubeType.tube_KT) ? "t{p2} =" : "t{p} =";
            }
        }
        #endregion

        #region "Events"
        /// <summary>
        /// The gap to each diagonal is g = (0.5·hf + e0 + t)/tan α − 0.5·hd/sin α, with α in
        /// radians. Example: hf = 200, e0 = 0, t = 10, hd = 100, α = π/4 gives 110/1 − 50/0.7071 ≈
        /// 39.29.
        /// </summary>
        private void tpEditBox_Leave(object sender, EventArgs e)
        {
            if (m_Type == Types.HPlate)
            {
                double t = m_dfm.GetDataBase(tpEditBox);
                double e0 = m_Data.e0;
                double hf = m_Data.flange.section.Dimens.h;
                double hdl = m_Data.diagLeft.bar.section.Dimens.h;
                double hdr = m_Data.diagRight.bar.section.Dimens.h;
                double hp = m_Data.post.section.Dimens.h;

                double alfaL = m_Data.diagLeft.alpha;
                double slfL = Math.Sin(alfaL);
                double tlfL = Math.Tan(alfaL);

                double alfaR = m_Data.diagRight.alpha;
                double slfR = Math.Sin(alfaR);
                double tlfR = Math.Tan(alfaR);

                double gL = (0.5 * hf + e0 + t) / tlfL - 0.5 * hdl / slfL;
                double gR = (0.5 * hf + e0 + t) / tlfR - 0.5 * hdr / slfR;

                switch (this.m_Data.global.tubeType)
                {
                    // A K joint has no post, so both gaps are stored unchanged.
                    case Data.TubeType.tube_K:
                        {
                            m_Data.diagLeft.g = gL;
                            m_Data.diagRight.g = gR;
                            break;
                        }
                    case Data.TubeType.tube_N:
                        {
                            // An N joint takes half the post height off the right gap only and
                            // leaves the left gap untouched.
                            gR = gR - 0.5 * hp;
                            m_Data.diagRight.g = gR;
                            break;
                        }
                    case Data.TubeType.tube_KT:
                        {
                            // A KT joint has the post between the diagonals, so half its height is
                            // taken off both gaps.
                            gL = gL - 0.5 * hp;
                            gR = gR - 0.5 * hp;

                            m_Data.diagLeft.g = gL;
                            m_Data.diagRight.g = gR;
                            break;
                        }
                }

                // Runs for every tube type, including those the switch leaves unchanged, so both
                // diagonal panels show the current gaps.
                Extension ext = (Extension)this.ThisExtension;
                ext.CtrlDiagonals.LeftUsrCtrlDiagonalBar.SetCurrGapValue();
                ext.CtrlDiagonals.RightUsrCtrlDiagonalBar.SetCurrGapValue();
            }
        }
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only a managed dispose releases the designer container. The base call still runs in
            // both cases.
            if (disposing)
            {
                if (components != null) 
                {
                    components.Dispose();
                }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsrCtrlDimsPlate));
            this.MaterialComboBox = new System.Windows.Forms.ComboBox();
            this.tpEditBox = new REX.Controls.Forms.REXEditBox();
            this.lpEditBox = new REX.Controls.Forms.REXEditBox();
            this.bpEditBox = new REX.Controls.Forms.REXEditBox();
            this.tpIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.lpIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.bpIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.SuspendLayout();
            // 
            // MaterialComboBox
            // 
            this.MaterialComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MaterialComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.MaterialComboBox, "MaterialComboBox");
            this.MaterialComboBox.Name = "MaterialComboBox";
            // 
            // tpEditBox
            // 
            this.tpEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.tpEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.tpEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.tpEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.tpEditBox.Complex = false;
            this.tpEditBox.ComplexSeparator = ",";
            this.tpEditBox.ComplexSpaceSeparator = false;
            this.tpEditBox.ComplexUnitOnEnd = false;
            this.tpEditBox.CorrectValue = "";
            this.tpEditBox.DataType = REX.Controls.Common.EControlType.REAL_LABEL_NONEGATIVE;
            this.tpEditBox.Epsilon = 0;
            this.tpEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.tpEditBox, "tpEditBox");
            this.tpEditBox.MaxTokens = 0;
            this.tpEditBox.MinTokens = 0;
            this.tpEditBox.Name = "tpEditBox";
            this.tpEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Disable;
            this.tpEditBox.OriginalTextOnEnter = true;
            this.tpEditBox.RangeMax = 0;
            this.tpEditBox.RangeMin = 0;
            this.tpEditBox.RememberCorrect = true;
            this.tpEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Nearest;
            this.tpEditBox.RoundingIncrement = 1E-08;
            this.tpEditBox.Separator = ".";
            this.tpEditBox.Leave += new System.EventHandler(this.tpEditBox_Leave);
            // 
            // lpEditBox
            // 
            this.lpEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.lpEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.lpEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.lpEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.lpEditBox.Complex = false;
            this.lpEditBox.ComplexSeparator = ",";
            this.lpEditBox.ComplexSpaceSeparator = false;
            this.lpEditBox.ComplexUnitOnEnd = false;
            this.lpEditBox.CorrectValue = "";
            this.lpEditBox.DataType = REX.Controls.Common.EControlType.REAL_LABEL_NONEGATIVE;
            this.lpEditBox.Epsilon = 0;
            this.lpEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.lpEditBox, "lpEditBox");
            this.lpEditBox.MaxTokens = 0;
            this.lpEditBox.MinTokens = 0;
            this.lpEditBox.Name = "lpEditBox";
            this.lpEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Disable;
            this.lpEditBox.OriginalTextOnEnter = true;
            this.lpEditBox.RangeMax = 0;
            this.lpEditBox.RangeMin = 0;
            this.lpEditBox.RememberCorrect = true;
            this.lpEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Nearest;
            this.lpEditBox.RoundingIncrement = 1E-08;
            this.lpEditBox.Separator = ".";
            // 
            // bpEditBox
            // 
            this.bpEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.bpEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.bpEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.bpEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.bpEditBox.Complex = false;
            this.bpEditBox.ComplexSeparator = ",";
            this.bpEditBox.ComplexSpaceSeparator = false;
            this.bpEditBox.ComplexUnitOnEnd = false;
            this.bpEditBox.CorrectValue = "";
            this.bpEditBox.DataType = REX.Controls.Common.EControlType.REAL_LABEL_NONEGATIVE;
            this.bpEditBox.Epsilon = 0;
            this.bpEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.bpEditBox, "bpEditBox");
            this.bpEditBox.MaxTokens = 0;
            this.bpEditBox.MinTokens = 0;
            this.bpEditBox.Name = "bpEditBox";
            this.bpEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Disable;
            this.bpEditBox.OriginalTextOnEnter = true;
            this.bpEditBox.RangeMax = 0;
            this.bpEditBox.RangeMin = 0;
            this.bpEditBox.RememberCorrect = true;
            this.bpEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Nearest;
            this.bpEditBox.RoundingIncrement = 1E-08;
            this.bpEditBox.Separator = ".";
            // 
            // tpIndexLabel
            // 
            this.tpIndexLabel.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.tpIndexLabel, "tpIndexLabel");
            this.tpIndexLabel.IndexCoeff = 0.9D;
            this.tpIndexLabel.LeftAlign = false;
            this.tpIndexLabel.Name = "tpIndexLabel";
            // 
            // lpIndexLabel
            // 
            this.lpIndexLabel.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.lpIndexLabel, "lpIndexLabel");
            this.lpIndexLabel.IndexCoeff = 0.9D;
            this.lpIndexLabel.LeftAlign = false;
            this.lpIndexLabel.Name = "lpIndexLabel";
            // 
            // bpIndexLabel
            // 
            this.bpIndexLabel.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.bpIndexLabel, "bpIndexLabel");
            this.bpIndexLabel.IndexCoeff = 0.9D;
            this.bpIndexLabel.LeftAlign = false;
            this.bpIndexLabel.Name = "bpIndexLabel";
            // 
            // UsrCtrlDimsPlate
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.tpIndexLabel);
            this.Controls.Add(this.lpIndexLabel);
            this.Controls.Add(this.bpIndexLabel);
            this.Controls.Add(this.MaterialComboBox);
            this.Controls.Add(this.tpEditBox);
            this.Controls.Add(this.lpEditBox);
            this.Controls.Add(this.bpEditBox);
            this.Name = "UsrCtrlDimsPlate";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
