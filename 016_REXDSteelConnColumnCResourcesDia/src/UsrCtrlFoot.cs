/*
 * A WinForms user control edits a spread footing held in the extension's shared Data object:
 * twelve length values, the footing type and the concrete name. The constructor registers the
 * twelve edit boxes with the extension's DFM as length unit objects that have a small lower bound.
 * SetDialog copies values from Data into the boxes and fills both combos, and SetData writes the
 * boxes and the concrete choice back. Changing the type combo updates the stored footing type,
 * swaps the picture here and on the plate and column controls, and enables or disables the
 * second-level dimension boxes. SetDialog must run before SetData or any type change, because it
 * is the only place m_Data is assigned.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using REX.Common;
using REX.Common.Engine.Controls;
using REX.Controls.Forms;
using REX.DSteelConnColumnC.Properties;
using REX.Controls.Common;
using Autodesk.REX.Framework;
using REX.DSteelConnColumnC.DData;


namespace REX.DSteelConnColumnC.Resources.Dialogs
{
    /// <summary>
    /// Base foundation dialog
    /// </summary>
    public class UsrCtrlFoot : REXExtensionControl
    {
        /// <summary>
        /// The extension's shared Data object. It is null until SetDialog runs, and SetData and the
        /// type-change handler read and write through it.
        /// </summary>
        private Data m_Data;
        /// <summary>
        /// The extension's DFM, cached by the constructor. It converts between the edit boxes and
        /// the base values stored in Data.
        /// </summary>
        private REXDFM dfm;
        private IContainer components;
        private REXPictureBox pictureBox;
        /// <summary>
        /// Refilled on each SetDialog with three footing images, whose positions 0, 1 and 2 are the
        /// indices the type combo items point at.
        /// </summary>
        private ImageList FootTypeImageList;
        private GroupBox ReinforcementGroupBox;
        private REXEditBox a1EditBox;
        private REXIndexLabel a1IndexLabel;
        private Label CoverLabel;
        private GroupBox DimensionsGroupBox;
        private REXIndexLabel h2IndexLabel;
        private REXEditBox h2EditBox;
        private REXIndexLabel h1IndexLabel;
        private REXEditBox h1EditBox;
        private Label label1;
        private Label label8;
        private REXIndexLabel oyIndexLabel;
        private REXIndexLabel ozIndexLabel;
        private REXEditBox o2EditBox;
        private REXEditBox o1EditBox;
        private Label Width2Label;
        private REXIndexLabel b2IndexLabel;
        private Label Length2Label;
        private Label Width1Label;
        private REXEditBox b2EditBox;
        private REXIndexLabel l2IndexLabel;
        private REXIndexLabel b1IndexLabel;
        private REXIndexLabel l1IndexLabel;
        private REXIndexLabel HIndexLabel;
        private REXIndexLabel BIndexLabel;
        private REXIndexLabel LIndexLabel;
        private REXEditBox l2EditBox;
        private REXEditBox b1EditBox;
        private REXEditBox l1EditBox;
        private REXEditBox HEditBox;
        private REXEditBox BEditBox;
        private REXEditBox LEditBox;
        private Label Length1Label;
        private Label HeightLabel;
        private Label WidthLabel;
        private Label LengthLabel;
        private ComboBox concretesCombo;
        private Label ConcreteLabel;
        private ComboBoxImage TypeComboBoxImage;
        private Label TypeLabel;
        private Label Height1Label;
        private Label Height2Label;
        /// <summary>
        /// Constructor
        /// </summary>
        public UsrCtrlFoot(REXExtension Ext)
            : base(Ext)
        {
            // The designer-created controls exist only after InitializeComponent, so every call
            // below depends on it running first.
            InitializeComponent();
            TypeComboBoxImage.AdjustToCurrentResolution();
            // Every box on this control is registered with the same length unit type and a factor
            // of 1.
            EUnitType eut = EUnitType.L;
            this.dfm = ((Extension)ThisExtension).DFM;
            // These are the same twelve boxes that SetDialog fills and SetData reads, in the same
            // order.
            dfm.AddUnitObject(this.LEditBox, eut, 1);
            dfm.AddUnitObject(this.BEditBox, eut, 1);
            dfm.AddUnitObject(this.HEditBox, eut, 1);
            dfm.AddUnitObject(this.l1EditBox, eut, 1);
            dfm.AddUnitObject(this.b1EditBox, eut, 1);
            dfm.AddUnitObject(this.h1EditBox, eut, 1);
            dfm.AddUnitObject(this.l2EditBox, eut, 1);
            dfm.AddUnitObject(this.b2EditBox, eut, 1);
            dfm.AddUnitObject(this.h2EditBox, eut, 1);
            dfm.AddUnitObject(this.o1EditBox, eut, 1);
            dfm.AddUnitObject(this.o2EditBox, eut, 1);
            dfm.AddUnitObject(this.a1EditBox, eut, 1);

            // Each box gets a base-unit lower bound of 1e-12, so values at or below zero fall
            // outside the range DFM is told about.
            dfm.SetBaseMinValue(this.LEditBox, true, 0.000000000001);
            dfm.SetBaseMinValue(this.BEditBox, true, 0.000000000001);
            dfm.SetBaseMinValue(this.HEditBox, true, 0.000000000001);
            dfm.SetBaseMinValue(this.l1EditBox, true, 0.000000000001);
            dfm.SetBaseMinValue(this.b1EditBox, true, 0.000000000001);
            dfm.SetBaseMinValue(this.h1EditBox, true, 0.000000000001);
            dfm.SetBaseMinValue(this.l2EditBox, true, 0.000000000001);
            dfm.SetBaseMinValue(this.b2EditBox, true, 0.000000000001);
            dfm.SetBaseMinValue(this.h2EditBox, true, 0.000000000001);
            dfm.SetBaseMinValue(this.o1EditBox, true, 0.000000000001);//offsets
            dfm.SetBaseMinValue(this.o2EditBox, true, 0.000000000001);
            dfm.SetBaseMinValue(this.a1EditBox, true, 0.000000000001);
        }
        /// <summary>
        /// Set dialog layout
        /// </summary>
        public void SetLayout()
        {
            // Passes both the extension and this control to REXTools, which refreshes the unit
            // names shown on the control.
            REXTools.UpdateUnitName((Extension)ThisExtension, this);
        }
        /// <summary>
        /// Set values to dialog
        /// </summary>
        public void SetDialog()
        {
            // Caches the shared Data object; SetData and the type-change handler rely on this
            // assignment having happened.
            this.m_Data = ((Extension)ThisExtension).Data;

            // Values are passed in base units through DFM, matching the GetDataBase reads in
            // SetData.
            dfm.SetDataBase(LEditBox, m_Data.ColumnFoundation.L);
            dfm.SetDataBase(BEditBox, m_Data.ColumnFoundation.B);
            dfm.SetDataBase(HEditBox, m_Data.ColumnFoundation.H);
            dfm.SetDataBase(l1EditBox, m_Data.ColumnFoundation.l1);
            dfm.SetDataBase(b1EditBox, m_Data.ColumnFoundation.b1);
            dfm.SetDataBase(h1EditBox, m_Data.ColumnFoundation.h1);
            dfm.SetDataBase(l2EditBox, m_Data.ColumnFoundation.l2);
            dfm.SetDataBase(b2EditBox, m_Data.ColumnFoundation.b2);
            dfm.SetDataBase(h2EditBox, m_Data.ColumnFoundation.h2);
            dfm.SetDataBase(o1EditBox, m_Data.ColumnFoundation.o1);
            dfm.SetDataBase(o2EditBox, m_Data.ColumnFoundation.o2);
            dfm.SetDataBase(a1EditBox, m_Data.ColumnFoundation.a1);

            // The type combo is filled only after m_Data is set, because both the filling and the
            // selection event it triggers read the stored footing type.
            FootingTypeComboInitialize();

            // The list is rebuilt from scratch on every call, so calling SetDialog repeatedly does
            // not duplicate the entries.
            concretesCombo.Items.Clear();
            concretesCombo.Items.AddRange(m_Data.Global.availableConcrets);
            int index = concretesCombo.Items.IndexOf(m_Data.ConcrParams.concreteName);
            // If the stored concrete name is not among the available ones, it is appended and
            // selected so the stored value survives. For example, list {X, Y} with stored name Z
            // becomes {X, Y, Z} with index 2 selected.
            if (index < 0)
            {
                concretesCombo.Items.Add(m_Data.ConcrParams.concreteName);
                concretesCombo.SelectedIndex = concretesCombo.Items.IndexOf(m_Data.ConcrParams.concreteName);
            }
            else
                concretesCombo.SelectedIndex = index;            
        }
        /// <summary>
        /// Get global dialog values and set to model
        /// </summary>
        public void SetData()
        {
            // Reads the DFM again from the extension into a local variable that shadows the cached
            // field.
            REXDFM dfm = ((Extension)ThisExtension).DFM;

            // All twelve boxes are read back whatever their enabled state, so values in disabled
            // second-level boxes are written to Data too.
            m_Data.ColumnFoundation.L = dfm.GetDataBase(LEditBox);
            m_Data.ColumnFoundation.B = dfm.GetDataBase(BEditBox);
            m_Data.ColumnFoundation.H = dfm.GetDataBase(HEditBox);
            m_Data.ColumnFoundation.l1 = dfm.GetDataBase(l1EditBox);
            m_Data.ColumnFoundation.b1 = dfm.GetDataBase(b1EditBox);
            m_Data.ColumnFoundation.h1 = dfm.GetDataBase(h1EditBox);
            m_Data.ColumnFoundation.l2 = dfm.GetDataBase(l2EditBox);
            m_Data.ColumnFoundation.b2 = dfm.GetDataBase(b2EditBox);
            m_Data.ColumnFoundation.h2 = dfm.GetDataBase(h2EditBox);
            m_Data.ColumnFoundation.o1 = dfm.GetDataBase(o1EditBox);
            m_Data.ColumnFoundation.o2 = dfm.GetDataBase(o2EditBox);
            m_Data.ColumnFoundation.a1 = dfm.GetDataBase(a1EditBox);

            // With no selection, the previously stored concrete name is kept unchanged.
            if(concretesCombo.SelectedItem != null)
            {
                m_Data.ConcrParams.concreteName = concretesCombo.SelectedItem.ToString();
            }
        }

        #region Internals

        /// <summary>
        /// Image order, item indices and the switch below must all agree with the index-to-type
        /// mapping in TypeComboBoxImage_SelectedIndexChanged: 0 is rectangular, 1 is stepped, 2 is
        /// tapered.
        /// </summary>
        private void FootingTypeComboInitialize()
        {
            FootTypeImageList.Images.Clear();
            FootTypeImageList.Images.Add(Properties.Resources.Combo_Foot_rect);
            FootTypeImageList.Images.Add(Properties.Resources.Combo_Foot_stepped);
            FootTypeImageList.Images.Add(Properties.Resources.Combo_Foot_sloped);

            TypeComboBoxImage.ImageList = FootTypeImageList;
            TypeComboBoxImage.Items.Clear();
            TypeComboBoxImage.Items.Add(new ImageComboItem(0));
            TypeComboBoxImage.Items.Add(new ImageComboItem(1));
            TypeComboBoxImage.Items.Add(new ImageComboItem(2));

            // The items were just cleared, so setting SelectedIndex changes it and raises
            // SelectedIndexChanged, which applies the matching picture and enabled boxes.
            switch (this.m_Data.fType.spreadType)
            {
                case Data.FootingTypeParams.SpreadFootingType.rect_cross_sect:
                    TypeComboBoxImage.SelectedIndex = 0;
                    break;
                case Data.FootingTypeParams.SpreadFootingType.abrupt_changes_height:
                    TypeComboBoxImage.SelectedIndex = 1;
                    break;
                case Data.FootingTypeParams.SpreadFootingType.tapered:
                    TypeComboBoxImage.SelectedIndex = 2;
                    break;
                // A type outside the three known values leaves the combo without a selection, so
                // the picture and box states are not refreshed from here.
                default:
                    break;
            }
        }

        /// <summary>
        /// Rectangular disables all six second-level boxes, stepped enables only l1, b1 and h1, and
        /// tapered enables all six. The main dimensions, offsets and a1 are left untouched.
        /// </summary>
        private void ShowProperControls()
        {
            switch (m_Data.fType.spreadType)
            {
                case Data.FootingTypeParams.SpreadFootingType.rect_cross_sect:
                    // Each box has its OnDisableAction assigned just before its Enabled change.
                    // Disabled boxes get SetEnabled and enabled boxes get Clear.
                    l1EditBox.OnDisableAction = EOnDisable.SetEnabled;
                    l1EditBox.Enabled = false;
                    b1EditBox.OnDisableAction = EOnDisable.SetEnabled;
                    b1EditBox.Enabled = false;
                    h1EditBox.OnDisableAction = EOnDisable.SetEnabled;
                    h1EditBox.Enabled = false;
                    l2EditBox.OnDisableAction = EOnDisable.SetEnabled;
                    l2EditBox.Enabled = false;
                    b2EditBox.OnDisableAction = EOnDisable.SetEnabled;
                    b2EditBox.Enabled = false;
                    h2EditBox.OnDisableAction = EOnDisable.SetEnabled;
                    h2EditBox.Enabled = false;
                    break;
                case Data.FootingTypeParams.SpreadFootingType.abrupt_changes_height:
                    l1EditBox.OnDisableAction = EOnDisable.Clear; l1EditBox.Enabled = true;
                    b1EditBox.OnDisableAction = EOnDisable.Clear; b1EditBox.Enabled = true;
                    h1EditBox.OnDisableAction = EOnDisable.Clear; h1EditBox.Enabled = true;
                    l2EditBox.OnDisableAction = EOnDisable.SetEnabled; l2EditBox.Enabled = false;
                    b2EditBox.OnDisableAction = EOnDisable.SetEnabled; b2EditBox.Enabled = false;
                    h2EditBox.OnDisableAction = EOnDisable.SetEnabled; h2EditBox.Enabled = false;
                    break;
                case Data.FootingTypeParams.SpreadFootingType.tapered:
                    l1EditBox.OnDisableAction = EOnDisable.Clear; l1EditBox.Enabled = true;
                    b1EditBox.OnDisableAction = EOnDisable.Clear; b1EditBox.Enabled = true;
                    h1EditBox.OnDisableAction = EOnDisable.Clear; h1EditBox.Enabled = true;
                    l2EditBox.OnDisableAction = EOnDisable.Clear; l2EditBox.Enabled = true;
                    b2EditBox.OnDisableAction = EOnDisable.Clear; b2EditBox.Enabled = true;
                    h2EditBox.OnDisableAction = EOnDisable.Clear; h2EditBox.Enabled = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Chooses the footing picture from the stored type; an unknown type keeps the current
        /// image.
        /// </summary>
        private void SetProperPicture()
        {
            switch (m_Data.fType.spreadType)
            {
                case Data.FootingTypeParams.SpreadFootingType.rect_cross_sect:
                    pictureBox.Image = Properties.Resources.BMP_Foot_Rect;
                    break;
                case Data.FootingTypeParams.SpreadFootingType.abrupt_changes_height:
                    pictureBox.Image = Properties.Resources.BMP_Foot_Stepped;
                    break;
                case Data.FootingTypeParams.SpreadFootingType.tapered:
                    pictureBox.Image = Properties.Resources.BMP_Foot_Sloped;
                    break;
                default:
                    // The plate and column controls are asked to refresh their own pictures too,
                    // so both must already exist on the extension whenever the footing type
                    // changes.
                    break;
            }
            ((Extension)ThisExtension).CtrlPlate.SetProperPicture();
            ((Extension)ThisExtension).CtrlColumn.SetProperPicture();
        }

        /// <summary>
        /// Maps the combo index back to the footing type, the inverse of
        /// FootingTypeComboInitialize. An index of -1 matches no case and leaves the stored type
        /// unchanged.
        /// </summary>
        private void TypeComboBoxImage_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch ((sender as ComboBoxImage).SelectedIndex)
            {
                case 0:
                    m_Data.fType.spreadType = Data.FootingTypeParams.SpreadFootingType.rect_cross_sect;
                    break;
                case 1:
                    m_Data.fType.spreadType = Data.FootingTypeParams.SpreadFootingType.abrupt_changes_height;
                    break;
                case 2:
                    m_Data.fType.spreadType = Data.FootingTypeParams.SpreadFootingType.tapered;
                    break;
                default:
                    break;
            }
            // The stored type is updated before the picture and box states are refreshed, because
            // both refresh methods read it from m_Data.
            SetProperPicture();
            
            ShowProperControls();
        }
        #endregion
        #region Standard Dispose and InitializeComponent

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only components owned by the designer container are disposed here; the base class
            // handles the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsrCtrlFoot));
            this.pictureBox = new REX.Controls.Forms.REXPictureBox();
            this.FootTypeImageList = new System.Windows.Forms.ImageList(this.components);
            this.ReinforcementGroupBox = new System.Windows.Forms.GroupBox();
            this.a1EditBox = new REX.Controls.Forms.REXEditBox();
            this.a1IndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.CoverLabel = new System.Windows.Forms.Label();
            this.DimensionsGroupBox = new System.Windows.Forms.GroupBox();
            this.Height1Label = new System.Windows.Forms.Label();
            this.Height2Label = new System.Windows.Forms.Label();
            this.h2IndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.h2EditBox = new REX.Controls.Forms.REXEditBox();
            this.h1IndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.h1EditBox = new REX.Controls.Forms.REXEditBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.oyIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.ozIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.o2EditBox = new REX.Controls.Forms.REXEditBox();
            this.o1EditBox = new REX.Controls.Forms.REXEditBox();
            this.Width2Label = new System.Windows.Forms.Label();
            this.b2IndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.Length2Label = new System.Windows.Forms.Label();
            this.Width1Label = new System.Windows.Forms.Label();
            this.b2EditBox = new REX.Controls.Forms.REXEditBox();
            this.l2IndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.b1IndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.l1IndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.HIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.BIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.LIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.l2EditBox = new REX.Controls.Forms.REXEditBox();
            this.b1EditBox = new REX.Controls.Forms.REXEditBox();
            this.l1EditBox = new REX.Controls.Forms.REXEditBox();
            this.HEditBox = new REX.Controls.Forms.REXEditBox();
            this.BEditBox = new REX.Controls.Forms.REXEditBox();
            this.LEditBox = new REX.Controls.Forms.REXEditBox();
            this.Length1Label = new System.Windows.Forms.Label();
            this.HeightLabel = new System.Windows.Forms.Label();
            this.WidthLabel = new System.Windows.Forms.Label();
            this.LengthLabel = new System.Windows.Forms.Label();
            this.concretesCombo = new System.Windows.Forms.ComboBox();
            this.ConcreteLabel = new System.Windows.Forms.Label();
            this.TypeComboBoxImage = new REX.Common.Engine.Controls.ComboBoxImage();
            this.TypeLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.ReinforcementGroupBox.SuspendLayout();
            this.DimensionsGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox
            // 
            this.pictureBox.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.pictureBox, "pictureBox");
            this.pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.TabStop = false;
            // 
            // FootTypeImageList
            // 
            this.FootTypeImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            resources.ApplyResources(this.FootTypeImageList, "FootTypeImageList");
            this.FootTypeImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // ReinforcementGroupBox
            // 
            this.ReinforcementGroupBox.Controls.Add(this.a1EditBox);
            this.ReinforcementGroupBox.Controls.Add(this.a1IndexLabel);
            this.ReinforcementGroupBox.Controls.Add(this.CoverLabel);
            this.ReinforcementGroupBox.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.ReinforcementGroupBox, "ReinforcementGroupBox");
            this.ReinforcementGroupBox.Name = "ReinforcementGroupBox";
            this.ReinforcementGroupBox.TabStop = false;
            // 
            // a1EditBox
            // 
            this.a1EditBox.BackColor = System.Drawing.SystemColors.Window;
            this.a1EditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.a1EditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.a1EditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.a1EditBox.Complex = false;
            this.a1EditBox.ComplexSeparator = ",";
            this.a1EditBox.ComplexSpaceSeparator = false;
            this.a1EditBox.ComplexUnitOnEnd = false;
            this.a1EditBox.CorrectValue = "";
            this.a1EditBox.DataType = REX.Controls.Common.EControlType.Float;
            this.a1EditBox.Epsilon = 0D;
            this.a1EditBox.InvalidCharacters = "";
            resources.ApplyResources(this.a1EditBox, "a1EditBox");
            this.a1EditBox.MaxTokens = 0;
            this.a1EditBox.MinTokens = 0;
            this.a1EditBox.Name = "a1EditBox";
            this.a1EditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Clear;
            this.a1EditBox.OriginalTextOnEnter = true;
            this.a1EditBox.RangeMax = 0D;
            this.a1EditBox.RangeMin = 0D;
            this.a1EditBox.RememberCorrect = true;
            this.a1EditBox.RoundingFractional = REX.Controls.Common.EFractialRound.NoFracRound;
            this.a1EditBox.RoundingIncrement = 1E-08D;
            this.a1EditBox.Separator = ".";
            // 
            // a1IndexLabel
            // 
            this.a1IndexLabel.IndexCoeff = 0.9D;
            this.a1IndexLabel.LeftAlign = false;
            resources.ApplyResources(this.a1IndexLabel, "a1IndexLabel");
            this.a1IndexLabel.Name = "a1IndexLabel";
            // 
            // CoverLabel
            // 
            resources.ApplyResources(this.CoverLabel, "CoverLabel");
            this.CoverLabel.Name = "CoverLabel";
            // 
            // DimensionsGroupBox
            // 
            this.DimensionsGroupBox.Controls.Add(this.Height1Label);
            this.DimensionsGroupBox.Controls.Add(this.Height2Label);
            this.DimensionsGroupBox.Controls.Add(this.h2IndexLabel);
            this.DimensionsGroupBox.Controls.Add(this.h2EditBox);
            this.DimensionsGroupBox.Controls.Add(this.h1IndexLabel);
            this.DimensionsGroupBox.Controls.Add(this.h1EditBox);
            this.DimensionsGroupBox.Controls.Add(this.label1);
            this.DimensionsGroupBox.Controls.Add(this.label8);
            this.DimensionsGroupBox.Controls.Add(this.oyIndexLabel);
            this.DimensionsGroupBox.Controls.Add(this.ozIndexLabel);
            this.DimensionsGroupBox.Controls.Add(this.o2EditBox);
            this.DimensionsGroupBox.Controls.Add(this.o1EditBox);
            this.DimensionsGroupBox.Controls.Add(this.Width2Label);
            this.DimensionsGroupBox.Controls.Add(this.b2IndexLabel);
            this.DimensionsGroupBox.Controls.Add(this.Length2Label);
            this.DimensionsGroupBox.Controls.Add(this.Width1Label);
            this.DimensionsGroupBox.Controls.Add(this.b2EditBox);
            this.DimensionsGroupBox.Controls.Add(this.l2IndexLabel);
            this.DimensionsGroupBox.Controls.Add(this.b1IndexLabel);
            this.DimensionsGroupBox.Controls.Add(this.l1IndexLabel);
            this.DimensionsGroupBox.Controls.Add(this.HIndexLabel);
            this.DimensionsGroupBox.Controls.Add(this.BIndexLabel);
            this.DimensionsGroupBox.Controls.Add(this.LIndexLabel);
            this.DimensionsGroupBox.Controls.Add(this.l2EditBox);
            this.DimensionsGroupBox.Controls.Add(this.b1EditBox);
            this.DimensionsGroupBox.Controls.Add(this.l1EditBox);
            this.DimensionsGroupBox.Controls.Add(this.HEditBox);
            this.DimensionsGroupBox.Controls.Add(this.BEditBox);
            this.DimensionsGroupBox.Controls.Add(this.LEditBox);
            this.DimensionsGroupBox.Controls.Add(this.Length1Label);
            this.DimensionsGroupBox.Controls.Add(this.HeightLabel);
            this.DimensionsGroupBox.Controls.Add(this.WidthLabel);
            this.DimensionsGroupBox.Controls.Add(this.LengthLabel);
            this.DimensionsGroupBox.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.DimensionsGroupBox, "DimensionsGroupBox");
            this.DimensionsGroupBox.Name = "DimensionsGroupBox";
            this.DimensionsGroupBox.TabStop = false;
            // 
            // Height1Label
            // 
            resources.ApplyResources(this.Height1Label, "Height1Label");
            this.Height1Label.Name = "Height1Label";
            // 
            // Height2Label
            // 
            resources.ApplyResources(this.Height2Label, "Height2Label");
            this.Height2Label.Name = "Height2Label";
            // 
            // h2IndexLabel
            // 
            this.h2IndexLabel.IndexCoeff = 0.9D;
            this.h2IndexLabel.LeftAlign = false;
            resources.ApplyResources(this.h2IndexLabel, "h2IndexLabel");
            this.h2IndexLabel.Name = "h2IndexLabel";
            // 
            // h2EditBox
            // 
            this.h2EditBox.BackColor = System.Drawing.SystemColors.Window;
            this.h2EditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.h2EditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.h2EditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.h2EditBox.Complex = false;
            this.h2EditBox.ComplexSeparator = ",";
            this.h2EditBox.ComplexSpaceSeparator = false;
            this.h2EditBox.ComplexUnitOnEnd = false;
            this.h2EditBox.CorrectValue = "";
            this.h2EditBox.DataType = REX.Controls.Common.EControlType.Float;
            this.h2EditBox.Epsilon = 0D;
            this.h2EditBox.InvalidCharacters = "";
            resources.ApplyResources(this.h2EditBox, "h2EditBox");
            this.h2EditBox.MaxTokens = 0;
            this.h2EditBox.MinTokens = 0;
            this.h2EditBox.Name = "h2EditBox";
            this.h2EditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Clear;
            this.h2EditBox.OriginalTextOnEnter = true;
            this.h2EditBox.RangeMax = 0D;
            this.h2EditBox.RangeMin = 0D;
            this.h2EditBox.RememberCorrect = true;
            this.h2EditBox.RoundingFractional = REX.Controls.Common.EFractialRound.NoFracRound;
            this.h2EditBox.RoundingIncrement = 1E-08D;
            this.h2EditBox.Separator = ".";
            // 
            // h1IndexLabel
            // 
            this.h1IndexLabel.IndexCoeff = 0.9D;
            this.h1IndexLabel.LeftAlign = false;
            resources.ApplyResources(this.h1IndexLabel, "h1IndexLabel");
            this.h1IndexLabel.Name = "h1IndexLabel";
            // 
            // h1EditBox
            // 
            this.h1EditBox.BackColor = System.Drawing.SystemColors.Window;
            this.h1EditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.h1EditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.h1EditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.h1EditBox.Complex = false;
            this.h1EditBox.ComplexSeparator = ",";
            this.h1EditBox.ComplexSpaceSeparator = false;
            this.h1EditBox.ComplexUnitOnEnd = false;
            this.h1EditBox.CorrectValue = "";
            this.h1EditBox.DataType = REX.Controls.Common.EControlType.Float;
            this.h1EditBox.Epsilon = 0D;
            this.h1EditBox.InvalidCharacters = "";
            resources.ApplyResources(this.h1EditBox, "h1EditBox");
            this.h1EditBox.MaxTokens = 0;
            this.h1EditBox.MinTokens = 0;
            this.h1EditBox.Name = "h1EditBox";
            this.h1EditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Clear;
            this.h1EditBox.OriginalTextOnEnter = true;
            this.h1EditBox.RangeMax = 0D;
            this.h1EditBox.RangeMin = 0D;
            this.h1EditBox.RememberCorrect = true;
            this.h1EditBox.RoundingFractional = REX.Controls.Common.EFractialRound.NoFracRound;
            this.h1EditBox.RoundingIncrement = 1E-08D;
            this.h1EditBox.Separator = ".";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // oyIndexLabel
            // 
            this.oyIndexLabel.IndexCoeff = 0.9D;
            this.oyIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.oyIndexLabel, "oyIndexLabel");
            this.oyIndexLabel.Name = "oyIndexLabel";
            // 
            // ozIndexLabel
            // 
            this.ozIndexLabel.IndexCoeff = 0.9D;
            this.ozIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.ozIndexLabel, "ozIndexLabel");
            this.ozIndexLabel.Name = "ozIndexLabel";
            // 
            // o2EditBox
            // 
            this.o2EditBox.BackColor = System.Drawing.SystemColors.Window;
            this.o2EditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.o2EditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.o2EditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.o2EditBox.Complex = false;
            this.o2EditBox.ComplexSeparator = ",";
            this.o2EditBox.ComplexSpaceSeparator = false;
            this.o2EditBox.ComplexUnitOnEnd = false;
            this.o2EditBox.CorrectValue = "";
            this.o2EditBox.DataType = REX.Controls.Common.EControlType.Float;
            this.o2EditBox.Epsilon = 0D;
            this.o2EditBox.InvalidCharacters = "";
            resources.ApplyResources(this.o2EditBox, "o2EditBox");
            this.o2EditBox.MaxTokens = 0;
            this.o2EditBox.MinTokens = 0;
            this.o2EditBox.Name = "o2EditBox";
            this.o2EditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Clear;
            this.o2EditBox.OriginalTextOnEnter = true;
            this.o2EditBox.RangeMax = 0D;
            this.o2EditBox.RangeMin = 0D;
            this.o2EditBox.RememberCorrect = true;
            this.o2EditBox.RoundingFractional = REX.Controls.Common.EFractialRound.NoFracRound;
            this.o2EditBox.RoundingIncrement = 1E-08D;
            this.o2EditBox.Separator = ".";
            // 
            // o1EditBox
            // 
            this.o1EditBox.BackColor = System.Drawing.SystemColors.Window;
            this.o1EditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.o1EditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.o1EditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.o1EditBox.Complex = false;
            this.o1EditBox.ComplexSeparator = ",";
            this.o1EditBox.ComplexSpaceSeparator = false;
            this.o1EditBox.ComplexUnitOnEnd = false;
            this.o1EditBox.CorrectValue = "";
            this.o1EditBox.DataType = REX.Controls.Common.EControlType.Float;
            this.o1EditBox.Epsilon = 0D;
            this.o1EditBox.InvalidCharacters = "";
            resources.ApplyResources(this.o1EditBox, "o1EditBox");
            this.o1EditBox.MaxTokens = 0;
            this.o1EditBox.MinTokens = 0;
            this.o1EditBox.Name = "o1EditBox";
            this.o1EditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Clear;
            this.o1EditBox.OriginalTextOnEnter = true;
            this.o1EditBox.RangeMax = 0D;
            this.o1EditBox.RangeMin = 0D;
            this.o1EditBox.RememberCorrect = true;
            this.o1EditBox.RoundingFractional = REX.Controls.Common.EFractialRound.NoFracRound;
            this.o1EditBox.RoundingIncrement = 1E-08D;
            this.o1EditBox.Separator = ".";
            // 
            // Width2Label
            // 
            resources.ApplyResources(this.Width2Label, "Width2Label");
            this.Width2Label.Name = "Width2Label";
            // 
            // b2IndexLabel
            // 
            this.b2IndexLabel.IndexCoeff = 0.9D;
            this.b2IndexLabel.LeftAlign = false;
            resources.ApplyResources(this.b2IndexLabel, "b2IndexLabel");
            this.b2IndexLabel.Name = "b2IndexLabel";
            // 
            // Length2Label
            // 
            resources.ApplyResources(this.Length2Label, "Length2Label");
            this.Length2Label.Name = "Length2Label";
            // 
            // Width1Label
            // 
            resources.ApplyResources(this.Width1Label, "Width1Label");
            this.Width1Label.Name = "Width1Label";
            // 
            // b2EditBox
            // 
            this.b2EditBox.BackColor = System.Drawing.SystemColors.Window;
            this.b2EditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.b2EditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.b2EditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.b2EditBox.Complex = false;
            this.b2EditBox.ComplexSeparator = ",";
            this.b2EditBox.ComplexSpaceSeparator = false;
            this.b2EditBox.ComplexUnitOnEnd = false;
            this.b2EditBox.CorrectValue = "";
            this.b2EditBox.DataType = REX.Controls.Common.EControlType.Float;
            this.b2EditBox.Epsilon = 0D;
            this.b2EditBox.InvalidCharacters = "";
            resources.ApplyResources(this.b2EditBox, "b2EditBox");
            this.b2EditBox.MaxTokens = 0;
            this.b2EditBox.MinTokens = 0;
            this.b2EditBox.Name = "b2EditBox";
            this.b2EditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Clear;
            this.b2EditBox.OriginalTextOnEnter = true;
            this.b2EditBox.RangeMax = 0D;
            this.b2EditBox.RangeMin = 0D;
            this.b2EditBox.RememberCorrect = true;
            this.b2EditBox.RoundingFractional = REX.Controls.Common.EFractialRound.NoFracRound;
            this.b2EditBox.RoundingIncrement = 1E-08D;
            this.b2EditBox.Separator = ".";
            // 
            // l2IndexLabel
            // 
            this.l2IndexLabel.IndexCoeff = 0.9D;
            this.l2IndexLabel.LeftAlign = false;
            resources.ApplyResources(this.l2IndexLabel, "l2IndexLabel");
            this.l2IndexLabel.Name = "l2IndexLabel";
            // 
            // b1IndexLabel
            // 
            this.b1IndexLabel.IndexCoeff = 0.9D;
            this.b1IndexLabel.LeftAlign = false;
            resources.ApplyResources(this.b1IndexLabel, "b1IndexLabel");
            this.b1IndexLabel.Name = "b1IndexLabel";
            // 
            // l1IndexLabel
            // 
            this.l1IndexLabel.IndexCoeff = 0.9D;
            this.l1IndexLabel.LeftAlign = false;
            resources.ApplyResources(this.l1IndexLabel, "l1IndexLabel");
            this.l1IndexLabel.Name = "l1IndexLabel";
            // 
            // HIndexLabel
            // 
            this.HIndexLabel.IndexCoeff = 0.9D;
            this.HIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.HIndexLabel, "HIndexLabel");
            this.HIndexLabel.Name = "HIndexLabel";
            // 
            // BIndexLabel
            // 
            this.BIndexLabel.IndexCoeff = 0.9D;
            this.BIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.BIndexLabel, "BIndexLabel");
            this.BIndexLabel.Name = "BIndexLabel";
            // 
            // LIndexLabel
            // 
            this.LIndexLabel.IndexCoeff = 0.9D;
            this.LIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.LIndexLabel, "LIndexLabel");
            this.LIndexLabel.Name = "LIndexLabel";
            // 
            // l2EditBox
            // 
            this.l2EditBox.BackColor = System.Drawing.SystemColors.Window;
            this.l2EditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.l2EditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.l2EditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.l2EditBox.Complex = false;
            this.l2EditBox.ComplexSeparator = ",";
            this.l2EditBox.ComplexSpaceSeparator = false;
            this.l2EditBox.ComplexUnitOnEnd = false;
            this.l2EditBox.CorrectValue = "";
            this.l2EditBox.DataType = REX.Controls.Common.EControlType.Float;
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
            this.l2EditBox.RoundingFractional = REX.Controls.Common.EFractialRound.NoFracRound;
            this.l2EditBox.RoundingIncrement = 1E-08D;
            this.l2EditBox.Separator = ".";
            // 
            // b1EditBox
            // 
            this.b1EditBox.BackColor = System.Drawing.SystemColors.Window;
            this.b1EditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.b1EditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.b1EditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.b1EditBox.Complex = false;
            this.b1EditBox.ComplexSeparator = ",";
            this.b1EditBox.ComplexSpaceSeparator = false;
            this.b1EditBox.ComplexUnitOnEnd = false;
            this.b1EditBox.CorrectValue = "";
            this.b1EditBox.DataType = REX.Controls.Common.EControlType.Float;
            this.b1EditBox.Epsilon = 0D;
            this.b1EditBox.InvalidCharacters = "";
            resources.ApplyResources(this.b1EditBox, "b1EditBox");
            this.b1EditBox.MaxTokens = 0;
            this.b1EditBox.MinTokens = 0;
            this.b1EditBox.Name = "b1EditBox";
            this.b1EditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Clear;
            this.b1EditBox.OriginalTextOnEnter = true;
            this.b1EditBox.RangeMax = 0D;
            this.b1EditBox.RangeMin = 0D;
            this.b1EditBox.RememberCorrect = true;
            this.b1EditBox.RoundingFractional = REX.Controls.Common.EFractialRound.NoFracRound;
            this.b1EditBox.RoundingIncrement = 1E-08D;
            this.b1EditBox.Separator = ".";
            // 
            // l1EditBox
            // 
            this.l1EditBox.BackColor = System.Drawing.SystemColors.Window;
            this.l1EditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.l1EditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.l1EditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.l1EditBox.Complex = false;
            this.l1EditBox.ComplexSeparator = ",";
            this.l1EditBox.ComplexSpaceSeparator = false;
            this.l1EditBox.ComplexUnitOnEnd = false;
            this.l1EditBox.CorrectValue = "";
            this.l1EditBox.DataType = REX.Controls.Common.EControlType.Float;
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
            this.l1EditBox.RoundingFractional = REX.Controls.Common.EFractialRound.NoFracRound;
            this.l1EditBox.RoundingIncrement = 1E-08D;
            this.l1EditBox.Separator = ".";
            // 
            // HEditBox
            // 
            this.HEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.HEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.HEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.HEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.HEditBox.Complex = false;
            this.HEditBox.ComplexSeparator = ",";
            this.HEditBox.ComplexSpaceSeparator = false;
            this.HEditBox.ComplexUnitOnEnd = false;
            this.HEditBox.CorrectValue = "";
            this.HEditBox.DataType = REX.Controls.Common.EControlType.Float;
            this.HEditBox.Epsilon = 0D;
            this.HEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.HEditBox, "HEditBox");
            this.HEditBox.MaxTokens = 0;
            this.HEditBox.MinTokens = 0;
            this.HEditBox.Name = "HEditBox";
            this.HEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Clear;
            this.HEditBox.OriginalTextOnEnter = true;
            this.HEditBox.RangeMax = 0D;
            this.HEditBox.RangeMin = 0D;
            this.HEditBox.RememberCorrect = true;
            this.HEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.NoFracRound;
            this.HEditBox.RoundingIncrement = 1E-08D;
            this.HEditBox.Separator = ".";
            // 
            // BEditBox
            // 
            this.BEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.BEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.BEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.BEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.BEditBox.Complex = false;
            this.BEditBox.ComplexSeparator = ",";
            this.BEditBox.ComplexSpaceSeparator = false;
            this.BEditBox.ComplexUnitOnEnd = false;
            this.BEditBox.CorrectValue = "";
            this.BEditBox.DataType = REX.Controls.Common.EControlType.Float;
            this.BEditBox.Epsilon = 0D;
            this.BEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.BEditBox, "BEditBox");
            this.BEditBox.MaxTokens = 0;
            this.BEditBox.MinTokens = 0;
            this.BEditBox.Name = "BEditBox";
            this.BEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Clear;
            this.BEditBox.OriginalTextOnEnter = true;
            this.BEditBox.RangeMax = 0D;
            this.BEditBox.RangeMin = 0D;
            this.BEditBox.RememberCorrect = true;
            this.BEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.NoFracRound;
            this.BEditBox.RoundingIncrement = 1E-08D;
            this.BEditBox.Separator = ".";
            // 
            // LEditBox
            // 
            this.LEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.LEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.LEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.LEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.LEditBox.Complex = false;
            this.LEditBox.ComplexSeparator = ",";
            this.LEditBox.ComplexSpaceSeparator = false;
            this.LEditBox.ComplexUnitOnEnd = false;
            this.LEditBox.CorrectValue = "";
            this.LEditBox.DataType = REX.Controls.Common.EControlType.Float;
            this.LEditBox.Epsilon = 0D;
            this.LEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.LEditBox, "LEditBox");
            this.LEditBox.MaxTokens = 0;
            this.LEditBox.MinTokens = 0;
            this.LEditBox.Name = "LEditBox";
            this.LEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Clear;
            this.LEditBox.OriginalTextOnEnter = true;
            this.LEditBox.RangeMax = 0D;
            this.LEditBox.RangeMin = 0D;
            this.LEditBox.RememberCorrect = true;
            this.LEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.NoFracRound;
            this.LEditBox.RoundingIncrement = 1E-08D;
            this.LEditBox.Separator = ".";
            // 
            // Length1Label
            // 
            resources.ApplyResources(this.Length1Label, "Length1Label");
            this.Length1Label.Name = "Length1Label";
            // 
            // HeightLabel
            // 
            resources.ApplyResources(this.HeightLabel, "HeightLabel");
            this.HeightLabel.Name = "HeightLabel";
            // 
            // WidthLabel
            // 
            resources.ApplyResources(this.WidthLabel, "WidthLabel");
            this.WidthLabel.Name = "WidthLabel";
            // 
            // LengthLabel
            // 
            resources.ApplyResources(this.LengthLabel, "LengthLabel");
            this.LengthLabel.Name = "LengthLabel";
            // 
            // concretesCombo
            // 
            this.concretesCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.concretesCombo.FormattingEnabled = true;
            resources.ApplyResources(this.concretesCombo, "concretesCombo");
            this.concretesCombo.Name = "concretesCombo";
            // 
            // ConcreteLabel
            // 
            resources.ApplyResources(this.ConcreteLabel, "ConcreteLabel");
            this.ConcreteLabel.Name = "ConcreteLabel";
            // 
            // TypeComboBoxImage
            // 
            this.TypeComboBoxImage.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.TypeComboBoxImage.DropDownHeight = 200;
            this.TypeComboBoxImage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TypeComboBoxImage.DropDownWidth = 37;
            resources.ApplyResources(this.TypeComboBoxImage, "TypeComboBoxImage");
            this.TypeComboBoxImage.FormattingEnabled = true;
            this.TypeComboBoxImage.Name = "TypeComboBoxImage";
            this.TypeComboBoxImage.SelectedIndexChanged += new System.EventHandler(this.TypeComboBoxImage_SelectedIndexChanged);
            // 
            // TypeLabel
            // 
            resources.ApplyResources(this.TypeLabel, "TypeLabel");
            this.TypeLabel.Name = "TypeLabel";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.concretesCombo);
            this.Controls.Add(this.ConcreteLabel);
            this.Controls.Add(this.TypeComboBoxImage);
            this.Controls.Add(this.TypeLabel);
            this.Controls.Add(this.DimensionsGroupBox);
            this.Controls.Add(this.ReinforcementGroupBox);
            this.Controls.Add(this.pictureBox);
            this.Name = "UsrCtrlFoot";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ReinforcementGroupBox.ResumeLayout(false);
            this.ReinforcementGroupBox.PerformLayout();
            this.DimensionsGroupBox.ResumeLayout(false);
            this.DimensionsGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
