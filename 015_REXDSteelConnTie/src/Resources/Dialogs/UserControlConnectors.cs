/*
 * Tab control for the connector parameters: it hosts a nested bolts control, a welds group box
 * holding bar and stiffener weld sizes and weld types, and a picture box that draws the
 * connection. InitializeControl_Common passes the extension to the bolts control, registers the
 * two weld edit boxes as length units and creates the ImageDrawing that both controls share.
 * SetLayout_Common fills the weld-type combo boxes, SetDialog_Common copies Data into the controls
 * and SetData_Common copies the controls back into Data. Each of these methods first calls the
 * method of the same name on the bolts control. The stiffener weld controls are enabled only while
 * the stiffener type is something other than No.
 */
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Engine.Controls;
using REX.Common.Revit;
using REX.Controls.Common;
using REX.Controls.Forms;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using REX.DSteelConnTie.Resources.Strings;

namespace REX.DSteelConnTie.Resources.Dialogs
{
  class UserControlConnectors : UserControlBaseClass
  {
    /// <summary>
    /// Stays null until InitializeControl_Common runs; AdjustControls, the visibility handler and
    /// SetDialog_Common dereference it, so they must only be called after initialization.
    /// </summary>
    private ImageDrawing connImage = null;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private REXPictureBox pictureBox;
    private UserControlBolts boltsParametersControl;
    private System.Windows.Forms.GroupBox weldsParamsGroupBox;
    private REX.Controls.Forms.REXEditBox asEditBox;
    private REX.Controls.Forms.REXEditBox awEditBox;
    private System.Windows.Forms.Label stiffenersLabel;
    private System.Windows.Forms.Label barsLabel;
    private REXIndexLabel asIndexLabel;
    private REXIndexLabel awIndexLabel;
    private REX.Common.Engine.Controls.REXIndexLabel stiffsWeldsTypeLabel;
    private System.Windows.Forms.ComboBox stiffsWeldsTypeComboBox;
    private REX.Common.Engine.Controls.REXIndexLabel barsWeldsTypeLabel;
    private System.Windows.Forms.ComboBox barsWeldsTypeComboBox;

    /// <summary>
    /// Order matters: index 0 is Fillet and index 1 is Butt, and both SetData_Common and
    /// SetDialog_Common map the WeldType enum through these positions.
    /// </summary>
    string[] weldsTypes = new string[] { Texts.WeldsType_Fillet, Texts.WeldsType_Butt };
    string[] weldsCalcTypes = new string[] { Texts.WeldsCalculationType_SectionCapacity, Texts.WeldsCalculationType_InternalForces };

    #region Constructor

    public UserControlConnectors(REXExtension Ext) : base(Ext)
    {
      // Creates the child controls that the initialization steps use, so it must come before
      // InitializeControl.
      InitializeComponent();
      InitializeControl();
    }

    #endregion

    #region Public methods

    /// <summary>
    /// Adjusts the bolts control, then redraws the shared connection image.
    /// </summary>
    public void AdjustControls()
    {
      boltsParametersControl.AdjustControls();
      connImage.Draw();
    }

    public void OnPlatesChanged()
    {
      boltsParametersControl.OnPlatesChanged();
    }

    public void SetArrangement(Data.BoltsParams.ArrangementType arrangement)
    {
      boltsParametersControl.SetArrangement(arrangement);
    }

    public void SetStiffenersType()
    {
      boltsParametersControl.SetStiffenersType();
    }
    #endregion

    #region Private methods
    #region Events
    /// <summary>
    /// Wired to both VisibleChanged and Enter; reads the stiffener type from the image parameters
    /// rather than from Data, then redraws.
    /// </summary>
    private void UserControlConnectors_VisibleChanged(object sender, EventArgs e)
    {
      EnableWeldsControls(connImage.Params.stiffenersType != Data.StiffenersParams.Type.No);

      connImage.ReDraw();
    }

    #endregion
    #region Initialization 

    protected override void InitializeControl_Common() 
    {
      // The nested control must receive the extension before its own initialization runs.
      boltsParametersControl.ThisExtension = this.ThisExtension;
      boltsParametersControl.InitializeControl_Common();

      REXDFM DFM = ThisExtension.DFM;
      EUnitType E = EUnitType.UT_General_Length;
      DFM.AddUnitObject(awEditBox, E, 1);
      DFM.AddUnitObject(asEditBox, E, 1);
      // Sets a lower bound of 1e-12 in base units so that a weld size stays above zero.
      DFM.SetBaseMinValue(awEditBox, true, 1e-12);
      DFM.SetBaseMinValue(asEditBox, true, 1e-12);

      //  Images
      connImage = new ImageDrawing(pictureBox, ImageDrawing.TabType.Connectors);

      // Gives the bolts control the same ImageDrawing, so both controls draw into this picture
      // box.
      boltsParametersControl.ConnImage = connImage;
    }

    #endregion
    #region GUI -> Data 

    protected override void SetData_Common() 
    {
      boltsParametersControl.SetData_Common();

      //  Local variables
      REXDFM DFM = ThisExtension.DFM;
      // Throws InvalidCastException if the extension is not an Extension.
      Extension Ext = (Extension)ThisExtension;
      Data Data = Ext.ThisData;

      //  Weld 
      Data.Welds.a_w = DFM.GetDataBase(awEditBox);
      Data.Welds.a_s = DFM.GetDataBase(asEditBox);

      // Any text other than the Fillet string, including an empty selection, is stored as Butt.
      if (barsWeldsTypeComboBox.Text == weldsTypes[0])
        Data.Welds.barsType = Data.WeldsParams.WeldType.Fillet;
      else
        Data.Welds.barsType = Data.WeldsParams.WeldType.Butt;
      
      if (stiffsWeldsTypeComboBox.Text == weldsTypes[0])
        Data.Welds.stiffenersType = Data.WeldsParams.WeldType.Fillet;
      else
        Data.Welds.stiffenersType = Data.WeldsParams.WeldType.Butt;
    }
    #endregion
    #region Data -> GUI 
    protected override void SetDialog_Common() 
    {
      boltsParametersControl.SetDialog_Common();

      //  Local variables
      Extension Ext = (Extension)ThisExtension;
      Data Data = Ext.ThisData;
      REXDFM DFM = Ext.DFM;

      //  Welds
      DFM.SetDataBase(awEditBox, Data.Welds.a_w);
      DFM.SetDataBase(asEditBox, Data.Welds.a_s);

      string welds = "";
      // Enum values other than Fillet and Butt fall back to the Fillet text.
      switch (Data.Welds.barsType)
      {
        case Data.WeldsParams.WeldType.Fillet: welds = weldsTypes[0]; break;
        case Data.WeldsParams.WeldType.Butt: welds = weldsTypes[1]; break;
        default: welds = weldsTypes[0]; break;
      }
      var index = barsWeldsTypeComboBox.Items.IndexOf(welds);
      // IndexOf returns -1 when SetLayout_Common has not yet filled the items; in that case the
      // current selection and Tag stay as they are. Tag keeps the applied index.
      if (index > -1) { barsWeldsTypeComboBox.SelectedIndex = index; barsWeldsTypeComboBox.Tag = index; }
      
      switch (Data.Welds.stiffenersType)
      {
        case Data.WeldsParams.WeldType.Fillet: welds = weldsTypes[0]; break;
        case Data.WeldsParams.WeldType.Butt: welds = weldsTypes[1]; break;
        default: welds = weldsTypes[0]; break;
      }
      index = stiffsWeldsTypeComboBox.Items.IndexOf(welds);
      if (index > -1) { stiffsWeldsTypeComboBox.SelectedIndex = index; stiffsWeldsTypeComboBox.Tag = index; }
      
      // Here the enabled state comes from Data.Stiffeners, whereas the visibility handler reads it
      // from the image parameters.
      EnableWeldsControls(Data.Stiffeners.type != Data.StiffenersParams.Type.No);

      connImage.Draw();
    }

    protected override void SetLayout_Common() 
    {
      boltsParametersControl.SetLayout_Common();

      //barsWeldsTypeComboBox
      barsWeldsTypeComboBox.Items.AddRange(weldsTypes);
      // Selects Fillet as the default.
      if (barsWeldsTypeComboBox.Items.Count > 0) barsWeldsTypeComboBox.SelectedIndex = 0;

      //stiffsWeldsTypeComboBox
      stiffsWeldsTypeComboBox.Items.AddRange(weldsTypes);
      if (stiffsWeldsTypeComboBox.Items.Count > 0) stiffsWeldsTypeComboBox.SelectedIndex = 0;
    }
    #endregion
    #region GUI functions 

    void EnableWeldsControls(bool enable)
    {
      stiffenersLabel.Enabled = enable;
      asIndexLabel.Enabled = enable;
      asEditBox.Enabled = enable;
      // Enabled boxes use SetZero as their on-disable action; when the box is disabled here, the
      // action switches to ResetDefault.
      asEditBox.OnDisableAction = (enable) ? EOnDisable.SetZero : EOnDisable.ResetDefault;
      stiffsWeldsTypeLabel.Enabled = enable;
      stiffsWeldsTypeComboBox.Enabled = enable;
    }

    #endregion
    #endregion
    #region Component Designer code

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
        components.Dispose();

      base.Dispose(disposing);
    }

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlConnectors));
      this.pictureBox = new REX.Controls.Forms.REXPictureBox();
      this.boltsParametersControl = new REX.DSteelConnTie.Resources.Dialogs.UserControlBolts();
      this.weldsParamsGroupBox = new System.Windows.Forms.GroupBox();
      this.stiffsWeldsTypeLabel = new REX.Common.Engine.Controls.REXIndexLabel();
      this.stiffsWeldsTypeComboBox = new System.Windows.Forms.ComboBox();
      this.barsWeldsTypeLabel = new REX.Common.Engine.Controls.REXIndexLabel();
      this.barsWeldsTypeComboBox = new System.Windows.Forms.ComboBox();
      this.asIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
      this.awIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
      this.asEditBox = new REX.Controls.Forms.REXEditBox();
      this.awEditBox = new REX.Controls.Forms.REXEditBox();
      this.stiffenersLabel = new System.Windows.Forms.Label();
      this.barsLabel = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
      this.weldsParamsGroupBox.SuspendLayout();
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
      // boltsParametersControl
      // 
      this.boltsParametersControl.ConnImage = null;
      resources.ApplyResources(this.boltsParametersControl, "boltsParametersControl");
      this.boltsParametersControl.Name = "boltsParametersControl";
      this.boltsParametersControl.ThisExtension = null;
      // 
      // weldsParamsGroupBox
      // 
      this.weldsParamsGroupBox.Controls.Add(this.stiffsWeldsTypeLabel);
      this.weldsParamsGroupBox.Controls.Add(this.stiffsWeldsTypeComboBox);
      this.weldsParamsGroupBox.Controls.Add(this.barsWeldsTypeLabel);
      this.weldsParamsGroupBox.Controls.Add(this.barsWeldsTypeComboBox);
      this.weldsParamsGroupBox.Controls.Add(this.asIndexLabel);
      this.weldsParamsGroupBox.Controls.Add(this.awIndexLabel);
      this.weldsParamsGroupBox.Controls.Add(this.asEditBox);
      this.weldsParamsGroupBox.Controls.Add(this.awEditBox);
      this.weldsParamsGroupBox.Controls.Add(this.stiffenersLabel);
      this.weldsParamsGroupBox.Controls.Add(this.barsLabel);
      resources.ApplyResources(this.weldsParamsGroupBox, "weldsParamsGroupBox");
      this.weldsParamsGroupBox.Name = "weldsParamsGroupBox";
      this.weldsParamsGroupBox.TabStop = false;
      // 
      // stiffsWeldsTypeLabel
      // 
      resources.ApplyResources(this.stiffsWeldsTypeLabel, "stiffsWeldsTypeLabel");
      this.stiffsWeldsTypeLabel.IndexCoeff = 0.9D;
      this.stiffsWeldsTypeLabel.LeftAlign = false;
      this.stiffsWeldsTypeLabel.Name = "stiffsWeldsTypeLabel";
      // 
      // stiffsWeldsTypeComboBox
      // 
      this.stiffsWeldsTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.stiffsWeldsTypeComboBox.FormattingEnabled = true;
      resources.ApplyResources(this.stiffsWeldsTypeComboBox, "stiffsWeldsTypeComboBox");
      this.stiffsWeldsTypeComboBox.Name = "stiffsWeldsTypeComboBox";
      // 
      // barsWeldsTypeLabel
      // 
      resources.ApplyResources(this.barsWeldsTypeLabel, "barsWeldsTypeLabel");
      this.barsWeldsTypeLabel.IndexCoeff = 0.9D;
      this.barsWeldsTypeLabel.LeftAlign = false;
      this.barsWeldsTypeLabel.Name = "barsWeldsTypeLabel";
      // 
      // barsWeldsTypeComboBox
      // 
      this.barsWeldsTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.barsWeldsTypeComboBox.FormattingEnabled = true;
      resources.ApplyResources(this.barsWeldsTypeComboBox, "barsWeldsTypeComboBox");
      this.barsWeldsTypeComboBox.Name = "barsWeldsTypeComboBox";
      // 
      // asIndexLabel
      // 
      resources.ApplyResources(this.asIndexLabel, "asIndexLabel");
      this.asIndexLabel.IndexCoeff = 0.9D;
      this.asIndexLabel.LeftAlign = false;
      this.asIndexLabel.Name = "asIndexLabel";
      // 
      // awIndexLabel
      // 
      resources.ApplyResources(this.awIndexLabel, "awIndexLabel");
      this.awIndexLabel.IndexCoeff = 0.9D;
      this.awIndexLabel.LeftAlign = false;
      this.awIndexLabel.Name = "awIndexLabel";
      // 
      // asEditBox
      // 
      this.asEditBox.BackColor = System.Drawing.SystemColors.Window;
      this.asEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
      this.asEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.asEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
      this.asEditBox.Complex = false;
      this.asEditBox.ComplexSeparator = "\u00A0";
      this.asEditBox.ComplexSpaceSeparator = false;
      this.asEditBox.ComplexUnitOnEnd = false;
      this.asEditBox.CorrectValue = "";
      this.asEditBox.DataType = REX.Controls.Common.EControlType.Double;
      this.asEditBox.Epsilon = 0D;
      this.asEditBox.InvalidCharacters = "";
      resources.ApplyResources(this.asEditBox, "asEditBox");
      this.asEditBox.MaxTokens = 0;
      this.asEditBox.MinTokens = 0;
      this.asEditBox.Name = "asEditBox";
      this.asEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.SetZero;
      this.asEditBox.OriginalTextOnEnter = true;
      this.asEditBox.RangeMax = 0D;
      this.asEditBox.RangeMin = 0D;
      this.asEditBox.RememberCorrect = true;
      this.asEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Math;
      this.asEditBox.RoundingIncrement = 0.01D;
      this.asEditBox.Separator = ",";
      this.asEditBox.Tag = "UC_SectionDim";
      // 
      // awEditBox
      // 
      this.awEditBox.BackColor = System.Drawing.SystemColors.Window;
      this.awEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
      this.awEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.awEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
      this.awEditBox.Complex = false;
      this.awEditBox.ComplexSeparator = "\u00A0";
      this.awEditBox.ComplexSpaceSeparator = false;
      this.awEditBox.ComplexUnitOnEnd = false;
      this.awEditBox.CorrectValue = "";
      this.awEditBox.DataType = REX.Controls.Common.EControlType.Double;
      this.awEditBox.Epsilon = 0D;
      this.awEditBox.InvalidCharacters = "";
      resources.ApplyResources(this.awEditBox, "awEditBox");
      this.awEditBox.MaxTokens = 0;
      this.awEditBox.MinTokens = 0;
      this.awEditBox.Name = "awEditBox";
      this.awEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.SetZero;
      this.awEditBox.OriginalTextOnEnter = true;
      this.awEditBox.RangeMax = 0D;
      this.awEditBox.RangeMin = 0D;
      this.awEditBox.RememberCorrect = true;
      this.awEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Math;
      this.awEditBox.RoundingIncrement = 0.01D;
      this.awEditBox.Separator = ",";
      this.awEditBox.Tag = "UC_SectionDim";
      // 
      // stiffenersLabel
      // 
      resources.ApplyResources(this.stiffenersLabel, "stiffenersLabel");
      this.stiffenersLabel.Name = "stiffenersLabel";
      // 
      // barsLabel
      // 
      resources.ApplyResources(this.barsLabel, "barsLabel");
      this.barsLabel.Name = "barsLabel";
      // 
      // UserControlConnectors
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.weldsParamsGroupBox);
      this.Controls.Add(this.boltsParametersControl);
      this.Controls.Add(this.pictureBox);
      this.Name = "UserControlConnectors";
      this.VisibleChanged += new System.EventHandler(this.UserControlConnectors_VisibleChanged);
      this.Enter += new System.EventHandler(this.UserControlConnectors_VisibleChanged);
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
      this.weldsParamsGroupBox.ResumeLayout(false);
      this.weldsParamsGroupBox.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion
  }
}
