/*
 * Edits the plate dimensions, thickness and material of the connection and draws a schematic of it
 * through the ImageDrawing held in connImage. connImage is created in InitializeControl_Common.
 * From then on, its section type and bolt arrangement decide which dimension boxes are read,
 * written, relabelled and enabled. SetDialog_Common loads ThisData.Plates into the boxes and
 * draws; SetData_Common writes the boxes back through SetPlatesData together with the
 * varying-loads flag. Height and length edits are passed on to
 * ThisExtension.ControlConnectors.OnPlatesChanged, and ChangeProfile recomputes plate sizes from a
 * profile's height and width plus the bolt diameter.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using REX.Controls;
using REX.Controls.Common;
using REX.Controls.Forms;
using REX.Common;
using REX.Common.Steel.Connections;
using Autodesk.REX.Framework;
using REX.Common.Engine.Controls;
using static REX.DSteelConnTie.Data;

namespace REX.DSteelConnTie.Resources.Dialogs
{
    /// <summary>
    /// Klasa określająca kontrolkę w zakładce 'Płytki'.
    /// </summary>
    internal class UserControlPlates : UserControlBaseClass
    {
        #region FIELDS

        /// <summary>
        /// Obrazek ('parametr tekstowy') wykorzystywany do narysowania
        /// schematu połączenia (element przydatny do sprawdzenia poprawności
        /// wybranych wartości/opcji).
        /// </summary>
        private ImageDrawing connImage;

        #endregion // FIELDS

        #region CONSTRUCTORS

        /// <summary>
        /// Konstruktor parametryczny.
        /// </summary>
        /// <param name="Ext"> Obiekt rozszerzenia. </param>
        public UserControlPlates(REXExtension Ext)
            : base(Ext)
        {
            InitializeComponent();

            InitializeControl();
        } // UserControlPlates()

        #endregion // CONSTRUCTORS

        #region METHODS

        #region General

        /// <summary>
        /// Metoda zapisuje dane związane z kartą 'Płytki'
        /// z kontrolki w bazie danych.
        /// </summary>
        public void SetPlatesData(ref PlatesParams plates)
        {
            REXDFM dfm = ThisExtension.DFM;
            // Section TYPE_O takes both length and width from heightEditBox, while TYPE_R takes
            // length from lengthEditBox and width from heightEditBox. Any other type leaves both
            // unchanged; thickness is read for every type.
            switch (connImage.Params.TypeSec)
            {
                case ImageDrawing.Parameters.TYPE_SECTION.TYPE_O:
                    plates.length = dfm.GetDataBase(heightEditBox);
                    plates.width = dfm.GetDataBase(heightEditBox);
                    break;
                case ImageDrawing.Parameters.TYPE_SECTION.TYPE_R:
                    plates.length = dfm.GetDataBase(lengthEditBox);
                    plates.width = dfm.GetDataBase(heightEditBox);
                    break;
                default:
                    break;
            }
            plates.thick = dfm.GetDataBase(thicknessEditBox);

            // Wybór materiału płytek - w postaci nazwy:
            if (materialComboBox.SelectedIndex > -1)
            {
                // With no material selected (index -1) the previous materialName is kept, for
                // example when SetDialog_Common could not find the stored name.
                plates.materialName = materialComboBox.Text;
            }

        } // SetPlatesData()

        /// <summary>
        /// Selects materialName only when it is in the list and records its index in Tag; an
        /// unknown name leaves the current choice as it is.
        /// </summary>
        public void SetTheSameMaterial(string materialName)
        {
            int existIndex = materialComboBox.Items.IndexOf(materialName);
            if (existIndex > -1)
            {
                materialComboBox.SelectedIndex = existIndex;
                materialComboBox.Tag = existIndex;
            }
        }

        /// <summary>
        /// Metoda nr 1. Steruje władzalnością opcji w oknie dialogowym
        /// dotyczącym parametrzy płytek. Zależy od przyjętej normy/procedury
        /// w przypadku tarcia.
        /// </summary>
        public void SetControlsDependingCode()
        {
            // The varying-loads box is shown only under PN_EN_1993, yet SetData_Common still saves
            // its Checked state while it is hidden.
            varyingLoadsCheckBox.Visible = ThisData.code == JointCodeNumber.PN_EN_1993;
        }

        /// <summary>
        /// Metoda ustawia wymiary płytek na podstawie wymiarów profilu
        /// i średnicy śrub.
        /// </summary>
        /// <param name="hi"> Wysokość profilu </param>
        /// <param name="bi"> Szerokość profilu </param>
        public void ChangeProfile(double hi, double bi)
        {
            // Each dimension is the profile size plus seven bolt diameters. For example, hi = 200,
            // bi = 100 and diameter 16 give length 100 + 112 = 212 and width 200 + 112 = 312. Both
            // ThisData and the boxes are updated; TYPE_O also rewrites the thickness box, and
            // other section types change nothing.
            switch (connImage.Params.TypeSec)
            {
                case ImageDrawing.Parameters.TYPE_SECTION.TYPE_O:
                    ThisData.Plates.length = bi + 7.0 * ThisData.Bolts.diameter;
                    ThisData.Plates.width = hi + 7.0 * ThisData.Bolts.diameter;
                    DFM.SetDataBase(lengthEditBox, ThisData.Plates.length);
                    DFM.SetDataBase(heightEditBox, ThisData.Plates.width);
                    DFM.SetDataBase(thicknessEditBox, ThisData.Plates.thick);
                    break;
                case ImageDrawing.Parameters.TYPE_SECTION.TYPE_R:
                    ThisData.Plates.length = bi + 7.0 * ThisData.Bolts.diameter;
                    ThisData.Plates.width = hi + 7.0 * ThisData.Bolts.diameter;
                    DFM.SetDataBase(lengthEditBox, ThisData.Plates.length);
                    DFM.SetDataBase(heightEditBox, ThisData.Plates.width);
                    break;
                default:
                    break;
            }
        } // ChangeProfile()

        #endregion // General

        #region Events

        /// <summary>
        /// Reakcja na zmianę widoczności kontrolki użytkownika.
        /// </summary>
        private void UserControlPlates_VisibleChanged(object sender, EventArgs e)
        {
            // Uses the arrangement held by connImage rather than ThisData, and ReDraw refreshes
            // the schematic whenever the tab is shown or hidden.
            AdjustControl(connImage.Params.boltsArrangement);
            EnableControls(connImage.Params.boltsArrangement);

            connImage.ReDraw();
        } // UserControlPlates_VisibleChanged()

        /// <summary>
        /// Reakcja na zmianę wartości wysokości 'płytki'.
        /// </summary>
        private void heightEditBox_Validated(Object sender, EventArgs e)
        {
            // Validated and LostFocus both notify, so leaving an edited box can call
            // OnPlatesChanged twice.
            ThisExtension.ControlConnectors.OnPlatesChanged();
        } // heightEditBox_Validated()

        /// <summary>
        /// Reakcja na zmianę wartości długości 'płytki'.
        /// </summary>
        private void lengthEditBox_Validated(Object sender, EventArgs e)
        {
            ThisExtension.ControlConnectors.OnPlatesChanged();
        } // lengthEditBox_Validated()

        /// <summary>
        /// Reakcja na zmianę wartości wysokości 'płytki'.
        /// </summary>
        private void heightEditBox_LostFocus(Object sender, EventArgs e)
        {
            // LostFocus fires whenever focus leaves, even if the value did not change, so this
            // notifies on every exit.
            ThisExtension.ControlConnectors.OnPlatesChanged();
        } // heightEditBox_LostFocus()

        /// <summary>
        /// Reakcja na zmianę wartości długości 'płytki'.
        /// </summary>
        private void lengthEditBox_LostFocus(Object sender, EventArgs e)
        {
            ThisExtension.ControlConnectors.OnPlatesChanged();
        } // lengthEditBox_LostFocus()

        #endregion // Events

        #endregion // METHODS

        #region OVERRIDES
        protected override void InitializeControl_Common()
        {
            // All three dimensions share the utDimSection unit and a base minimum of 1e-12, which
            // puts zero or negative sizes below the allowed minimum.
            EUnitType length_unit = EUnitType.utDimSection;
            DFM.AddUnitObject(lengthEditBox, length_unit, 1);
            DFM.AddUnitObject(heightEditBox, length_unit, 1);
            DFM.AddUnitObject(thicknessEditBox, length_unit, 1);

            DFM.SetBaseMinValue(lengthEditBox, true, 1e-12);
            DFM.SetBaseMinValue(heightEditBox, true, 1e-12);
            DFM.SetBaseMinValue(thicknessEditBox, true, 1e-12);

            // Created after the boxes are registered. SetPlatesData, ChangeProfile, EnableControls
            // and the visibility handler all read its Params.
            connImage = new ImageDrawing(pictureBox, ImageDrawing.TabType.Plates);
        }

        /// <summary>
        /// Metoda zapisuje dane z kontrolki w bazie danych
        /// (klasa **CalculationData**).
        /// </summary>
        protected override void SetData_Common()
        {
            // ThisData.Plates is passed by ref, so SetPlatesData writes straight into the stored
            // plate data.
            SetPlatesData(ref ThisData.Plates);
            ThisData.Geometry.varyingLoads = varyingLoadsCheckBox.Checked;
        } // SetData_Common()

        /// <summary>
        /// Metoda zapisuje dane z bazy (klasa **CalculationData**)
        /// w kontrolce.
        /// </summary>
        protected override void SetDialog_Common()
        {
            DFM.SetDataBase(lengthEditBox, ThisData.Plates.length);
            DFM.SetDataBase(heightEditBox, ThisData.Plates.width);
            DFM.SetDataBase(thicknessEditBox, ThisData.Plates.thick);
            // FindStringExact returns -1 for a name not in the list, which clears the selection;
            // SetPlatesData then keeps the stored name.
            materialComboBox.SelectedIndex = materialComboBox.FindStringExact(ThisData.Plates.materialName);
            varyingLoadsCheckBox.Checked = ThisData.Geometry.varyingLoads;

            // Here labels and enabled states follow ThisData.Bolts.arrangement, set before Draw
            // renders the schematic.
            AdjustControl(ThisData.Bolts.arrangement);
            EnableControls(ThisData.Bolts.arrangement);

            connImage.Draw();
        } // SetDialog_Common()

        /// <summary>
        /// Metoda aktualizuje wygląd kontrolki użytkownika.
        /// </summary>
        protected override void SetLayout_Common()
        {
            REXTools.UpdateUnitName(ThisExtension, this);

            // The material list comes from ThisData.availableMaterials, and the first entry is
            // preselected when there is one.
            materialComboBox.Items.AddRange(ThisData.availableMaterials);
            if (materialComboBox.Items.Count > 0)
            {
                materialComboBox.SelectedIndex = 0;
            }
        } // SetLayout_Common()

        private void EnableControls(BoltsParams.ArrangementType arrangement)
        {
            // Only BRA_COLUMN disables the length row and greys its box. The material combo is
            // locked whenever the image parameters report the same materials.
            lengthLabel.Enabled = arrangement != BoltsParams.ArrangementType.BRA_COLUMN;
            lpLabel.Enabled = lengthLabel.Enabled;
            lengthEditBox.Enabled = lpLabel.Enabled;
            lengthEditBox.OnDisableAction = lengthEditBox.Enabled ? EOnDisable.showStandardColor : EOnDisable.showGrayColor;

            materialComboBox.Enabled = !connImage.Params.SameMaterials;
        }

        public void AdjustControl(BoltsParams.ArrangementType arrangement)
        {
            // BRA_COLUMN relabels the height row as a diameter, d{p}; every other arrangement
            // shows it as a height, h{p}. Only label texts change here.
            if (arrangement == BoltsParams.ArrangementType.BRA_COLUMN)
            {
                heightLabel.Text = Resources.Strings.Texts.Plates_Label_Diameter;
                dpLabel.Text = @"d{p} =";
            }
            else
            {
                heightLabel.Text = Resources.Strings.Texts.Plates_Label_Height;
                dpLabel.Text = @"h{p} =";
            }
        }
        #endregion // OVERRIDES

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox platesParamsGroup;
        private REX.Controls.Forms.REXEditBox thicknessEditBox;
        private System.Windows.Forms.Label thicknessLabel;
        private REX.Controls.Forms.REXEditBox lengthEditBox;
        private System.Windows.Forms.Label lengthLabel;
        private System.Windows.Forms.Label materialLabel;
        private System.Windows.Forms.ComboBox materialComboBox;
        private REX.Controls.Forms.REXEditBox heightEditBox;
        private System.Windows.Forms.Label heightLabel;
        private REX.Common.Engine.Controls.REXIndexLabel tpLabel;
        private REX.Common.Engine.Controls.REXIndexLabel dpLabel;
        private REX.Common.Engine.Controls.REXIndexLabel lpLabel;
        private REX.Controls.Forms.REXPictureBox pictureBox;
        private System.Windows.Forms.CheckBox varyingLoadsCheckBox;

        /// <summary>
        /// Disposes the designer container on explicit disposal before the base class cleanup.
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
        /// Creates the controls and groups the plate inputs, then applies localized resources. It
        /// wires the height and length boxes to both LostFocus and Validated, and the control
        /// itself to VisibleChanged.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlPlates));
            this.varyingLoadsCheckBox = new System.Windows.Forms.CheckBox();
            this.pictureBox = new REX.Controls.Forms.REXPictureBox();
            this.platesParamsGroup = new System.Windows.Forms.GroupBox();
            this.tpLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.dpLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.lpLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.heightEditBox = new REX.Controls.Forms.REXEditBox();
            this.heightLabel = new System.Windows.Forms.Label();
            this.materialLabel = new System.Windows.Forms.Label();
            this.materialComboBox = new System.Windows.Forms.ComboBox();
            this.thicknessEditBox = new REX.Controls.Forms.REXEditBox();
            this.thicknessLabel = new System.Windows.Forms.Label();
            this.lengthEditBox = new REX.Controls.Forms.REXEditBox();
            this.lengthLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.platesParamsGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // varyingLoadsCheckBox
            // 
            resources.ApplyResources(this.varyingLoadsCheckBox, "varyingLoadsCheckBox");
            this.varyingLoadsCheckBox.Name = "varyingLoadsCheckBox";
            this.varyingLoadsCheckBox.UseVisualStyleBackColor = true;
            // 
            // pictureBox
            // 
            this.pictureBox.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.pictureBox, "pictureBox");
            this.pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.TabStop = false;
            // 
            // platesParamsGroup
            // 
            this.platesParamsGroup.Controls.Add(this.tpLabel);
            this.platesParamsGroup.Controls.Add(this.dpLabel);
            this.platesParamsGroup.Controls.Add(this.lpLabel);
            this.platesParamsGroup.Controls.Add(this.heightEditBox);
            this.platesParamsGroup.Controls.Add(this.heightLabel);
            this.platesParamsGroup.Controls.Add(this.materialLabel);
            this.platesParamsGroup.Controls.Add(this.materialComboBox);
            this.platesParamsGroup.Controls.Add(this.thicknessEditBox);
            this.platesParamsGroup.Controls.Add(this.thicknessLabel);
            this.platesParamsGroup.Controls.Add(this.lengthEditBox);
            this.platesParamsGroup.Controls.Add(this.lengthLabel);
            this.platesParamsGroup.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.platesParamsGroup, "platesParamsGroup");
            this.platesParamsGroup.Name = "platesParamsGroup";
            this.platesParamsGroup.TabStop = false;
            // 
            // tpLabel
            // 
            resources.ApplyResources(this.tpLabel, "tpLabel");
            this.tpLabel.IndexCoeff = 0.9;
            this.tpLabel.LeftAlign = false;
            this.tpLabel.Name = "tpLabel";
            // 
            // dpLabel
            // 
            resources.ApplyResources(this.dpLabel, "dpLabel");
            this.dpLabel.IndexCoeff = 0.9;
            this.dpLabel.LeftAlign = false;
            this.dpLabel.Name = "dpLabel";
            // 
            // lpLabel
            // 
            resources.ApplyResources(this.lpLabel, "lpLabel");
            this.lpLabel.IndexCoeff = 0.9;
            this.lpLabel.LeftAlign = false;
            this.lpLabel.Name = "lpLabel";
            // 
            // heightEditBox
            // 
            this.heightEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.heightEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.heightEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.heightEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.heightEditBox.Complex = false;
            this.heightEditBox.ComplexSeparator = "\u00A0";
            this.heightEditBox.ComplexSpaceSeparator = false;
            this.heightEditBox.ComplexUnitOnEnd = false;
            this.heightEditBox.CorrectValue = "";
            this.heightEditBox.DataType = REX.Controls.Common.EControlType.ctDouble;
            this.heightEditBox.Epsilon = 0D;
            this.heightEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.heightEditBox, "heightEditBox");
            this.heightEditBox.MaxTokens = 0;
            this.heightEditBox.MinTokens = 0;
            this.heightEditBox.Name = "heightEditBox";
            this.heightEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.showStandardColor;
            this.heightEditBox.OriginalTextOnEnter = true;
            this.heightEditBox.RangeMax = 0D;
            this.heightEditBox.RangeMin = 0D;
            this.heightEditBox.RememberCorrect = true;
            this.heightEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.frNone;
            this.heightEditBox.RoundingIncrement = 0.01;
            this.heightEditBox.Separator = ",";
            this.heightEditBox.Tag = "UC_SectionDim";
            this.heightEditBox.LostFocus += new System.EventHandler(this.heightEditBox_LostFocus);
            this.heightEditBox.Validated += new System.EventHandler(this.heightEditBox_Validated);
            // 
            // heightLabel
            // 
            resources.ApplyResources(this.heightLabel, "heightLabel");
            this.heightLabel.Name = "heightLabel";
            // 
            // materialLabel
            // 
            resources.ApplyResources(this.materialLabel, "materialLabel");
            this.materialLabel.Name = "materialLabel";
            // 
            // materialComboBox
            // 
            this.materialComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.materialComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.materialComboBox, "materialComboBox");
            this.materialComboBox.Name = "materialComboBox";
            // 
            // thicknessEditBox
            // 
            this.thicknessEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.thicknessEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.thicknessEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.thicknessEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.thicknessEditBox.Complex = false;
            this.thicknessEditBox.ComplexSeparator = "\u00A0";
            this.thicknessEditBox.ComplexSpaceSeparator = false;
            this.thicknessEditBox.ComplexUnitOnEnd = false;
            this.thicknessEditBox.CorrectValue = "";
            this.thicknessEditBox.DataType = REX.Controls.Common.EControlType.ctDouble;
            this.thicknessEditBox.Epsilon = 0D;
            this.thicknessEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.thicknessEditBox, "thicknessEditBox");
            this.thicknessEditBox.MaxTokens = 0;
            this.thicknessEditBox.MinTokens = 0;
            this.thicknessEditBox.Name = "thicknessEditBox";
            this.thicknessEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.showStandardColor;
            this.thicknessEditBox.OriginalTextOnEnter = true;
            this.thicknessEditBox.RangeMax = 0D;
            this.thicknessEditBox.RangeMin = 0D;
            this.thicknessEditBox.RememberCorrect = true;
            this.thicknessEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.frNone;
            this.thicknessEditBox.RoundingIncrement = 0.01;
            this.thicknessEditBox.Separator = ",";
            this.thicknessEditBox.Tag = "UC_SectionDim";
            // 
            // thicknessLabel
            // 
            resources.ApplyResources(this.thicknessLabel, "thicknessLabel");
            this.thicknessLabel.Name = "thicknessLabel";
            // 
            // lengthEditBox
            // 
            this.lengthEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.lengthEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.lengthEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.lengthEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.lengthEditBox.Complex = false;
            this.lengthEditBox.ComplexSeparator = "\u00A0";
            this.lengthEditBox.ComplexSpaceSeparator = false;
            this.lengthEditBox.ComplexUnitOnEnd = false;
            this.lengthEditBox.CorrectValue = "";
            this.lengthEditBox.DataType = REX.Controls.Common.EControlType.ctDouble;
            this.lengthEditBox.Epsilon = 0D;
            this.lengthEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.lengthEditBox, "lengthEditBox");
            this.lengthEditBox.MaxTokens = 0;
            this.lengthEditBox.MinTokens = 0;
            this.lengthEditBox.Name = "lengthEditBox";
            this.lengthEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.showStandardColor;
            this.lengthEditBox.OriginalTextOnEnter = true;
            this.lengthEditBox.RangeMax = 0D;
            this.lengthEditBox.RangeMin = 0D;
            this.lengthEditBox.RememberCorrect = true;
            this.lengthEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.frNone;
            this.lengthEditBox.RoundingIncrement = 0.01;
            this.lengthEditBox.Separator = ",";
            this.lengthEditBox.Tag = "UC_SectionDim";
            this.lengthEditBox.LostFocus += new System.EventHandler(this.lengthEditBox_LostFocus);
            this.lengthEditBox.Validated += new System.EventHandler(this.lengthEditBox_Validated);
            // 
            // lengthLabel
            // 
            resources.ApplyResources(this.lengthLabel, "lengthLabel");
            this.lengthLabel.Name = "lengthLabel";
            // 
            // UserControlPlates
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.varyingLoadsCheckBox);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.platesParamsGroup);
            this.Name = "UserControlPlates";
            this.VisibleChanged += new System.EventHandler(this.UserControlPlates_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.platesParamsGroup.ResumeLayout(false);
            this.platesParamsGroup.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion // Component Designer generated code
    } // class UserControlPlates
} // namespace REX.DSteelConnTie.Resources.Dialogs
