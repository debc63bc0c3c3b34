/*
 * Provides the wedge page of a column-base connection dialog: a three-entry type combo, four
 * length edit boxes and an embedded section and material control, all read from and written back
 * to ThisData.Wedge. Only one embedded control exists, created by whichever InitializeControl_
 * override the base class runs: the Revit profile control in the CodeIndependent path or the Robot
 * profile control in the Robot path. SetLayout_ fills the combos, SetDialog_ pushes the data into
 * the controls and selects the type, and SetData_ reads the controls back into ThisData.Wedge.
 * Type changes from the combo go through EnableControls, which sets the shared edit boxes and then
 * sends a query string so the context-specific Query_ override enables its own section and
 * material controls. The constructor builds the controls before InitializeControl, and the profile
 * control must exist before any SetLayout_, SetDialog_ or SetData_ call.
 */
using Autodesk.REX.Framework;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using REX.Common;
using REX.Common.Engine.Controls;
using REX.Common.Robot.Components;
using REX.Common.Robot.Tools;
using REX.Controls;
using REX.Controls.Common;
using REX.Controls.Forms;
using static REX.DSteelConnColumnB.Data;
using REX.DSteelConnColumnB.Resources.Dialogs.Revit;
using ColumnBResources = REX.DSteelConnColumnB.Properties.Resources;

namespace REX.DSteelConnColumnB.Resources.Dialogs
{
  /// <summary>
  /// Each lifecycle override below is a Common part plus a CodeIndependent variant that drives
  /// revitCtrlProfile and a Robot variant that drives usrCtrlProfile, and each variant calls the
  /// Common part first.
  /// </summary>
  internal class UsrCtrlWedge : UserControlBaseClass
  {
    /// <summary>
    /// InitializeComponent must run first so that sectionPanel and the edit boxes exist when
    /// InitializeControl registers units and docks the profile control.
    /// </summary>
    public UsrCtrlWedge(REXExtension Ext) : base(Ext)
    {
      InitializeComponent();
      InitializeControl();
      TypeComboBoxImage.AdjustToCurrentResolution();
    }

    //queries
    private const string queryComboInitialize = "ComboInitialize";
    /// <summary>
    /// ComboInitialize and EnableControls pass these strings to Query, and both Query_ overrides
    /// switch on the same constants, so a new query needs a case in each override.
    /// </summary>
    private const string queryEnableNoControls = "EnableNoControls";
    private const string queryEnableXControls = "EnableXControls";
    private const string queryEnableProfControls = "EnableProfControls";

    //controls
    private UserCtrlProfileWithLabels usrCtrlProfile = null;
    /// <summary>
    /// Only one of these two fields is assigned, by the InitializeControl_ override that runs, and
    /// the other stays null, so code that touches one may only be reached in the matching context.
    /// </summary>
    private Revit.UserCtrlProfile revitCtrlProfile = null;

    /// <summary>
    /// Owns TypeImageList through the ImageList constructor and is disposed in Dispose.
    /// </summary>
    private IContainer components = null;
    private ComponentResourceManager resources = null;
    private REXPictureBox pictureBox;
    private GroupBox WedgeGroupBox;
    private Label ThickLabel;
    private Label WidthLabel;
    private Label LengthLabel;
    private REXEditBox bwEditBox;
    private REXEditBox lwEditBox;
    private REXIndexLabel twIndexLabel;
    private REXIndexLabel bwIndexLabel;
    private REXIndexLabel lwIndexLabel;
    private Label TypeLabel;
    private ComboBoxImage TypeComboBoxImage;
    public REXEditBox twEditBox;
    private ImageList TypeImageList;
    private Panel sectionPanel;
    private REXEditBox hwEditBox;
    private REXIndexLabel hwIndexLabel;
    private Label hwLabel;

    //interface
    protected override void InitializeControl_Common()
    {
      // The same boxes are later filled and read through DFM.SetDataBase and GetDataBase, so they
      // are registered here as lengths before any of those calls.
      EUnitType unit = EUnitType.mLength;

      DFM.AddUnitObject(hwEditBox, unit, 1);
      DFM.AddUnitObject(lwEditBox, unit, 1);
      DFM.AddUnitObject(bwEditBox, unit, 1);
      DFM.AddUnitObject(twEditBox, unit, 1);



    }

    protected override void InitializeControl_CodeIndependent()
    {
      InitializeControl_Common();
        // Docked to fill sectionPanel, so the Revit section and material combos take the panel's
        // whole area.
        revitCtrlProfile = new Revit.UserCtrlProfile(ThisMainExtension);
        sectionPanel.Controls.Add(revitCtrlProfile);
        
        revitCtrlProfile.Dock = DockStyle.Fill;
    }

    protected override void InitializeControl_Robot()
    {
      InitializeControl_Common();
        // The Robot control is tied to the wedge joint component type through SetParameters before
        // it is docked into sectionPanel.
        usrCtrlProfile = new UserCtrlProfileWithLabels();
        usrCtrlProfile.Name = "userCtrlProfile";
        if (resources != null) resources.ApplyResources(usrCtrlProfile, "usrCtrlProfile");
        usrCtrlProfile.SetParameters(ThisExtension, RobotOM.IRJointComponentType.I_wedge);
        sectionPanel.Controls.Add(usrCtrlProfile);
        usrCtrlProfile.Dock = DockStyle.Fill;
    }

    protected override void SetLayout_Common()
    {
      // The type combo is filled before EnableControls, and EnableControls switches on
      // ThisData.Wedge.type, not on the combo's selection.
      ComboInitialize();
      EnableControls();
    }

    protected override void SetLayout_CodeIndependent()
    {
      SetLayout_Common();
        // OnProfileChanged is handed over as the callback that refreshes the dimension boxes when
        // the profile control changes the section.
        revitCtrlProfile.SetLayout(ThisData.Wedge.section, OnProfileChanged);
    }

    protected override void SetLayout_Robot()
    {
      SetLayout_Common();
      usrCtrlProfile.SetLayout(ThisData.Wedge.section, OnProfileChanged);
    }

    protected override void SetDialog_Common()
    {

      // The pairing is hw with length, lw with height, bw with width and tw with thick, and
      // SetData_Common reads the boxes back with the same pairing.
      DFM.SetDataBase(hwEditBox, ThisData.Wedge.length);
      DFM.SetDataBase(lwEditBox, ThisData.Wedge.height);
      DFM.SetDataBase(bwEditBox, ThisData.Wedge.width);
      DFM.SetDataBase(twEditBox, ThisData.Wedge.thick);

      // For the X type the lw box mirrors the bw text, whatever height is stored, and
      // bwEditBox_TextChanged keeps that mirror up to date afterwards.
      if(ThisData.Wedge.type == WedgeParams.Types.x)
      {
        lwEditBox.Text = bwEditBox.Text;
      }
      
      
    }

    protected override void SetDialog_CodeIndependent()
    {
      SetDialog_Common();
      // The combos are refilled before the type index is set, because setting SelectedIndex can
      // raise TypeComboBoxImage_SelectedIndexChanged, which enables controls and selects items in
      // these combos.
      ComboRevitInitialize();
      switch (ThisData.Wedge.type)
      {
        case WedgeParams.Types.prof:
          // Index 0 is profile, 1 is X and 2 is none, matching the image order in ComboInitialize
          // and the mapping in SetData_Common.
          TypeComboBoxImage.SelectedIndex = 0;

          // These copies of the section's b and tf change only ThisData, because SetDialog_Common
          // filled the edit boxes earlier.
          ThisData.Wedge.width = ThisData.Wedge.section.Dimens.b;
          ThisData.Wedge.thick = ThisData.Wedge.section.Dimens.tf;

          break;

        case WedgeParams.Types.x:
          TypeComboBoxImage.SelectedIndex = 1;
          break;

        case WedgeParams.Types.no:
          TypeComboBoxImage.SelectedIndex = 2;
          break;
      }
        revitCtrlProfile.SetDialog();
    }

    protected override void SetDialog_Robot()
    {
      SetDialog_Common();
      // The Robot factory supplies the wedge profile and joint info that the Robot profile control
      // shows.
      RobotColumnBFactory robFactory = (ThisExtension as Extension).RobotFactory;
      usrCtrlProfile.SetDialog(robFactory.WedgeProfile, robFactory.JointInfo);
      switch (ThisData.Wedge.type)
      {
        case WedgeParams.Types.prof:
          // The section is refilled by reference from the Robot joint profile first, so the h, b
          // and tf copied below, and shown by the type combo's handler, belong to the profile shown.
          RobotDataManagers.ReadSectionData(robFactory.WedgeProfile, ref ThisData.Wedge.section, robFactory.RobotApp, ThisExtension.Units, robFactory.JointInfo.DefType);
          TypeComboBoxImage.SelectedIndex = 0;
          ThisData.Wedge.height = ThisData.Wedge.section.Dimens.h;
          ThisData.Wedge.width  = ThisData.Wedge.section.Dimens.b;
          ThisData.Wedge.thick  = ThisData.Wedge.section.Dimens.tf;
          break;

        case WedgeParams.Types.x:
          TypeComboBoxImage.SelectedIndex = 1;
          break;

        case WedgeParams.Types.no:
          TypeComboBoxImage.SelectedIndex = 2;
          break;
      }
    }

    protected override void SetData_Common()
    {
      // A SelectedIndex of -1 matches no case, so the stored type is left unchanged.
      switch (TypeComboBoxImage.SelectedIndex)
      {
        case 0:
          ThisData.Wedge.type = WedgeParams.Types.prof;
          break;

        case 1:
          ThisData.Wedge.type = WedgeParams.Types.x;
          break;

        case 2:
          ThisData.Wedge.type = WedgeParams.Types.no;
          break;
      }

     
      // Reads the four boxes with the same pairing SetDialog_Common used to fill them.
      ThisData.Wedge.length = DFM.GetDataBase(hwEditBox);
      ThisData.Wedge.height = DFM.GetDataBase(lwEditBox);
      ThisData.Wedge.width = DFM.GetDataBase(bwEditBox);
      ThisData.Wedge.thick = DFM.GetDataBase(twEditBox);

    }

    protected override void SetData_CodeIndependent()
    {
      SetData_Common();
        revitCtrlProfile.SetData();
    }

    protected override void SetData_Robot()
    {
      SetData_Common();
      // With the profile type the Robot control writes its section back. With X only the material
      // text is copied into its section. With none nothing is written.
      if (ThisData.Wedge.type == WedgeParams.Types.prof)
        usrCtrlProfile.SetData();

      if (WedgeParams.Types.x == ThisData.Wedge.type)
      {
        usrCtrlProfile.m_Section.materialName = usrCtrlProfile.materialCombo.Text;
      }
    }

    protected override object Query_CodeIndependent(string query, params object[] args)
    {
      // An unknown query does nothing, and both overrides return null whatever the query.
      switch (query)
      {
        case queryComboInitialize:
          ComboRevitInitialize();
          break;

        case queryEnableNoControls:
          EnableRevitNoControls();
          break;

        case queryEnableProfControls:
          EnableRevitProfControls();
          break;

        case queryEnableXControls:
          EnableRevitXControls();
          break;

      }

      return null;
    }

    protected override object Query_Robot(string query, params object[] args)
    {
      switch (query)
      {
        case queryComboInitialize:
          ComboRobotInitialize();
          break;

        case queryEnableNoControls:
          EnableRobotNoControls();
          break;

        case queryEnableProfControls:
          EnableRobotProfControls();
          break;

        case queryEnableXControls:
          EnableRobotXControls();
          break;
      }

      return null;
    }

    //local handlers
    private void OnProfileChanged()
    {
      // The context step runs first, so the profile type or the section button is updated before
      // the boxes are refreshed from the section dimensions.
      if (ThisMainExtension.IsRobotContext)
        OnRobotProfileChanged();
      else if (ThisMainExtension.IsRevitContext)
        OnRevitProfileChanged();
      // lw and bw follow the section's h and b for every type, while tw takes the flange thickness
      // only for the profile type and otherwise keeps the stored thick.
      DFM.SetDataBase(lwEditBox, ThisData.Wedge.section.Dimens.h);
      DFM.SetDataBase(bwEditBox, ThisData.Wedge.section.Dimens.b);
      if (ThisData.Wedge.type == WedgeParams.Types.prof)
      {
        DFM.SetDataBase(twEditBox, ThisData.Wedge.section.Dimens.tf);
      }
      else
      {
        DFM.SetDataBase(twEditBox, ThisData.Wedge.thick);
      }
    }


    private void OnRevitProfileChanged()
    {
        // A section name that IsLSection accepts sets prof_L, and any other name sets prof_I.
        String s = revitCtrlProfile.SectionCombo.SelectedItem.ToString();
        if (ThisMainExtension.RevitFactory.RevitData.IsLSection(s))
        {
            ThisData.Wedge.profType = WedgeParams.ProfTypes.prof_L;
        }
        else
        {
            ThisData.Wedge.profType = WedgeParams.ProfTypes.prof_I;
        }
    }

    private void OnRobotProfileChanged()
    {
      // Shows the current section name of the factory's wedge profile on the section button.
      usrCtrlProfile.sectionButton.Text = (ThisExtension as Extension).RobotFactory.WedgeProfile.Section;
    }

    private void TypeComboBoxImage_SelectedIndexChanged(object sender, EventArgs e)
    {
      // A sender that is not a ComboBox is ignored.
      ComboBox combo = sender as ComboBox;
      if (combo == null) return;


      switch (combo.SelectedIndex)
      {
        case 0:
          ThisData.Wedge.type = WedgeParams.Types.prof;
          // Switching to the profile type overwrites lw, bw and tw with the section's h, b and tf,
          // so values the user typed for X are replaced.
          DFM.SetDataBase(lwEditBox, ThisData.Wedge.section.Dimens.h);
          DFM.SetDataBase(bwEditBox, ThisData.Wedge.section.Dimens.b);
          DFM.SetDataBase(twEditBox, ThisData.Wedge.section.Dimens.tf);
          break;

        case 1:
          ThisData.Wedge.type = WedgeParams.Types.x;
          // The same mirror of width into lw that SetDialog_Common applies for X.
          lwEditBox.Text = bwEditBox.Text;
          break;

        case 2:
          ThisData.Wedge.type = WedgeParams.Types.no;
          break;
      }

      // The type is stored before this call because EnableControls reads ThisData.Wedge.type, and
      // the welds control is notified only after the controls are updated.
      EnableControls();
      (ThisExtension as Extension).CtrlWelds.OnWedgeTypeChanged();
    }

    private void ComboInitialize()
    {
      // The image order fixes the combo indices: 0 profile, 1 X, 2 none. Clearing first stops
      // repeated SetLayout calls from adding duplicate images.
      TypeImageList.Images.Clear();
      TypeImageList.Images.Add(ColumnBResources.Combo_Wedge_Prof);
      TypeImageList.Images.Add(ColumnBResources.Combo_Wedge_X);
      TypeImageList.Images.Add(ColumnBResources.Combo_Wedge_No);

      TypeComboBoxImage.ImageList = TypeImageList;
      TypeComboBoxImage.Items.Clear();
      for (int i = 0; i < TypeImageList.Images.Count; i++)
      {
        TypeComboBoxImage.Items.Add(new ImageComboItem(i));
      }

      // Adds one ImageComboItem per image, three in all, then sends the query so the
      // context-specific material and section lists are filled.
      Query(queryComboInitialize);
    }

    private void ComboRevitInitialize()
    {
        // Both Revit combos are cleared and refilled, with the L-section family names added before
        // the I-section names.
        revitCtrlProfile.MaterialCombo.Items.Clear();
        revitCtrlProfile.MaterialCombo.Items.AddRange(ThisData.Global.availableMaterials);        
        revitCtrlProfile.SectionCombo.Items.Clear();
        revitCtrlProfile.sectionCombo_AddRange(ThisMainExtension.RevitFactory.RevitData.FamiliesLSection.Keys.ToArray());
        revitCtrlProfile.sectionCombo_AddRange(ThisMainExtension.RevitFactory.RevitData.FamiliesISection.Keys.ToArray());
    }

    private void ComboRobotInitialize()
    {
      // Appends the available materials to the Robot material combo.
      usrCtrlProfile.materialCombo.Items.AddRange(ThisData.Global.availableMaterials);
    }

    private void EnableControls()
    {
      // The profile type enables only hw plus section and material. X enables hw, bw, tw and
      // material but not section. None disables all four boxes with the Default disable action
      // instead of Standard. lw is disabled in all three cases, since its value comes from the
      // section or from bw.
      switch (ThisData.Wedge.type)
      {
        case WedgeParams.Types.prof:
          Query(queryEnableProfControls);

          hwLabel.Enabled = true;
          hwIndexLabel.Enabled = true;
          hwEditBox.Enabled = true;
          hwEditBox.OnDisableAction = EOnDisable.Standard;

          LengthLabel.Enabled = false;
          lwIndexLabel.Enabled = false;
          lwEditBox.Enabled = false;
          lwEditBox.OnDisableAction = EOnDisable.Standard;

          WidthLabel.Enabled = false;
          bwIndexLabel.Enabled = false;
          bwEditBox.Enabled = false;
          bwEditBox.OnDisableAction = EOnDisable.Standard;

          ThickLabel.Enabled = false;
          twIndexLabel.Enabled = false;
          twEditBox.Enabled = false;
          twEditBox.OnDisableAction = EOnDisable.Standard;

          break;

        case WedgeParams.Types.x:
          Query(queryEnableXControls);

          hwLabel.Enabled = true;
          hwIndexLabel.Enabled = true;
          hwEditBox.Enabled = true;
          hwEditBox.OnDisableAction = EOnDisable.Standard;

          LengthLabel.Enabled = false;
          lwIndexLabel.Enabled = false;
          lwEditBox.Enabled = false;
          lwEditBox.OnDisableAction = EOnDisable.Standard;

          WidthLabel.Enabled = true;
          bwIndexLabel.Enabled = true;
          bwEditBox.Enabled = true;
          bwEditBox.OnDisableAction = EOnDisable.Standard;

          ThickLabel.Enabled = true;
          twIndexLabel.Enabled = true;
          twEditBox.Enabled = true;
          twEditBox.OnDisableAction = EOnDisable.Standard;
          break;

        case WedgeParams.Types.no:
          Query(queryEnableNoControls);

          hwLabel.Enabled = false;
          hwIndexLabel.Enabled = false;
          hwEditBox.Enabled = false;
          hwEditBox.OnDisableAction = EOnDisable.Default;

          LengthLabel.Enabled = false;
          lwIndexLabel.Enabled = false;
          lwEditBox.Enabled = false;
          lwEditBox.OnDisableAction = EOnDisable.Default;

          WidthLabel.Enabled = false;
          bwIndexLabel.Enabled = false;
          bwEditBox.Enabled = false;
          bwEditBox.OnDisableAction = EOnDisable.Default;

          ThickLabel.Enabled = false;
          twIndexLabel.Enabled = false;
          twEditBox.Enabled = false;
          twEditBox.OnDisableAction = EOnDisable.Default;
          break;
      }
    }


    private void EnableRevitNoControls()
    {
        // Clears both selections before disabling, so no section or material stays shown for the
        // none type.
        revitCtrlProfile.SectionCombo.SelectedIndex = -1;
        revitCtrlProfile.MaterialCombo.SelectedIndex = -1;

        revitCtrlProfile.SectionCombo.Enabled = false;
        revitCtrlProfile.MaterialCombo.Enabled = false;
    }

    private void EnableRobotNoControls()
    {
      // The material text is saved into the section before the selection is cleared, so a later
      // switch to X or profile can reselect it by name.
      usrCtrlProfile.sectionLabel.Enabled = false;
      usrCtrlProfile.sectionButton.Enabled = false;
      usrCtrlProfile.sectionButton.Text = "";

      usrCtrlProfile.materialLabel.Enabled = false;
      usrCtrlProfile.materialCombo.Enabled = false;
      ThisData.Wedge.section.materialName = usrCtrlProfile.materialCombo.Text;
      usrCtrlProfile.materialCombo.SelectedIndex = -1;
    }

    private void EnableRevitXControls()
    {
        // Only the section selection is cleared, and the material combo stays enabled and is
        // reselected from the stored name.
        revitCtrlProfile.SectionCombo.SelectedIndex = -1;

        revitCtrlProfile.SectionCombo.Enabled = false;
        revitCtrlProfile.MaterialCombo.Enabled = true;

        revitCtrlProfile.materialCombo_SelectItem(ThisData.Wedge.section.materialName);
    }

    private void EnableRobotXControls()
    {
      usrCtrlProfile.sectionLabel.Enabled = false;
      usrCtrlProfile.sectionButton.Enabled = false;
      usrCtrlProfile.sectionButton.Text = "";

      usrCtrlProfile.materialLabel.Enabled = true;
      usrCtrlProfile.materialCombo.Enabled = true;

      // Reselects only when nothing is selected, so the user's current choice is kept. If the
      // stored name is not in the list, IndexOf gives -1 and the combo stays empty.
      if (usrCtrlProfile.materialCombo.SelectedIndex < 0)
      {
        int index = usrCtrlProfile.materialCombo.Items.IndexOf(ThisData.Wedge.section.materialName);
        if (index >= 0)
          usrCtrlProfile.materialCombo.SelectedIndex = index;
      }
    }

    private void EnableRevitProfControls()
    {
        // Both combos are enabled, and the stored material and section names are selected again.
        revitCtrlProfile.SectionCombo.Enabled = true;
        revitCtrlProfile.MaterialCombo.Enabled = true;

        revitCtrlProfile.materialCombo_SelectItem(ThisData.Wedge.section.materialName);
        revitCtrlProfile.sectionCombo_SelectItem(ThisData.Wedge.section.name);
    }

    private void EnableRobotProfControls()
    {
      usrCtrlProfile.sectionLabel.Enabled = true;
      usrCtrlProfile.sectionButton.Enabled = true;
      // The button text comes from the stored section name, not from the factory profile.
      usrCtrlProfile.sectionButton.Text = ThisData.Wedge.section.name;

      usrCtrlProfile.materialLabel.Enabled = true;
      usrCtrlProfile.materialCombo.Enabled = true;

      //if no selection, select value stored in data if existing
      if (usrCtrlProfile.materialCombo.SelectedIndex < 0 && ThisData.Wedge.section.materialName.Length>0)
      {
        int index = usrCtrlProfile.materialCombo.Items.IndexOf(ThisData.Wedge.section.materialName);
        if (index >= 0)
          usrCtrlProfile.materialCombo.SelectedIndex = index;
      }

    }

    /// <summary>
    /// Keeps lw equal to bw while the type is X, so the two boxes read the same value.
    /// </summary>
    private void bwEditBox_TextChanged(object sender, EventArgs e)
    {
      if (ThisData.Wedge.type == WedgeParams.Types.x)
      {
        lwEditBox.Text = bwEditBox.Text;
      }
    }

    /// <summary>
    /// Disposes the components container, which holds TypeImageList, before the base control is
    /// disposed.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Shared settings for the tw, bw, lw and hw boxes: double values, no complex or token input, a
    /// period as the decimal separator, and the original text restored on enter.
    /// </summary>
    private void SetupEditBox(REXEditBox editBox, string name, ComponentResourceManager resourceManager)
    {
      editBox.BackColor = SystemColors.Window;
      editBox.ColorBackgroundDisabled = SystemColors.Control;
      editBox.ColorBackgroundNeutral = SystemColors.Window;
      editBox.ColorBackgroundStandard = SystemColors.Control;
      editBox.Complex = false;
      editBox.ComplexSpaceSeparator = false;
      editBox.ComplexUnitOnEnd = false;
      editBox.CorrectValue = "";
      editBox.DataType = EControlType.Double;
      editBox.Epsilon = 0d;
      editBox.InvalidCharacters = "";
      resourceManager.ApplyResources(editBox, name);
      editBox.MaxTokens = 0;
      editBox.MinTokens = 0;
      editBox.Name = name;
      editBox.OnDisableAction = EOnDisable.Standard;
      editBox.OriginalTextOnEnter = true;
      editBox.RangeMax = 0d;
      editBox.RangeMin = 0d;
      editBox.RememberCorrect = true;
      editBox.RoundingFractional = EFractialRound.Standard;
      editBox.RoundingIncrement = 1e-08;
      editBox.Separator = ".";
    }

    /// <summary>
    /// Used for the tw, bw and lw index labels, while hw's label gets the same values inline in
    /// InitializeComponent.
    /// </summary>
    private void SetupIndexLabel(REXIndexLabel indexLabel, string name, ComponentResourceManager resourceManager)
    {
      indexLabel.IndexCoeff = 0.9;
      indexLabel.LeftAlign = false;
      resourceManager.ApplyResources(indexLabel, name);
      indexLabel.Name = name;
    }

    /// <summary>
    /// Builds every control with layout suspended, puts fifteen of them in WedgeGroupBox, wires the
    /// type combo and bw TextChanged handlers, and resumes layout once the group box and picture
    /// box are added. It uses a local resource manager, not the resources field.
    /// </summary>
    private void InitializeComponent()
    {
      components = new Container();
      ComponentResourceManager resourceManager = new ComponentResourceManager(typeof(UsrCtrlWedge));
      WedgeGroupBox = new GroupBox();
      hwEditBox = new REXEditBox();
      hwIndexLabel = new REXIndexLabel();
      hwLabel = new Label();
      sectionPanel = new Panel();
      TypeLabel = new Label();
      TypeComboBoxImage = new ComboBoxImage();
      twEditBox = new REXEditBox();
      bwEditBox = new REXEditBox();
      lwEditBox = new REXEditBox();
      twIndexLabel = new REXIndexLabel();
      bwIndexLabel = new REXIndexLabel();
      lwIndexLabel = new REXIndexLabel();
      ThickLabel = new Label();
      WidthLabel = new Label();
      LengthLabel = new Label();
      TypeImageList = new ImageList(components);
      pictureBox = new REXPictureBox();
      WedgeGroupBox.SuspendLayout();
      ((ISupportInitialize)pictureBox).BeginInit();
      SuspendLayout();

      WedgeGroupBox.Controls.Add(hwEditBox);
      WedgeGroupBox.Controls.Add(hwIndexLabel);
      WedgeGroupBox.Controls.Add(hwLabel);
      WedgeGroupBox.Controls.Add(sectionPanel);
      WedgeGroupBox.Controls.Add(TypeLabel);
      WedgeGroupBox.Controls.Add(TypeComboBoxImage);
      WedgeGroupBox.Controls.Add(twEditBox);
      WedgeGroupBox.Controls.Add(bwEditBox);
      WedgeGroupBox.Controls.Add(lwEditBox);
      WedgeGroupBox.Controls.Add(twIndexLabel);
      WedgeGroupBox.Controls.Add(bwIndexLabel);
      WedgeGroupBox.Controls.Add(lwIndexLabel);
      WedgeGroupBox.Controls.Add(ThickLabel);
      WedgeGroupBox.Controls.Add(WidthLabel);
      WedgeGroupBox.Controls.Add(LengthLabel);
      resourceManager.ApplyResources(WedgeGroupBox, "WedgeGroupBox");
      WedgeGroupBox.Name = "WedgeGroupBox";
      WedgeGroupBox.TabStop = false;

      SetupEditBox(hwEditBox, "hwEditBox", resourceManager);

      resourceManager.ApplyResources(hwIndexLabel, "hwIndexLabel");
      hwIndexLabel.IndexCoeff = 0.9;
      hwIndexLabel.LeftAlign = false;
      hwIndexLabel.Name = "hwIndexLabel";

      resourceManager.ApplyResources(hwLabel, "hwLabel");
      hwLabel.Name = "hwLabel";

      resourceManager.ApplyResources(sectionPanel, "sectionPanel");
      sectionPanel.Name = "sectionPanel";

      resourceManager.ApplyResources(TypeLabel, "TypeLabel");
      TypeLabel.Name = "TypeLabel";

      TypeComboBoxImage.DrawMode = DrawMode.OwnerDrawFixed;
      TypeComboBoxImage.DropDownStyle = ComboBoxStyle.DropDownList;
      TypeComboBoxImage.FormattingEnabled = true;
      resourceManager.ApplyResources(TypeComboBoxImage, "TypeComboBoxImage");
      TypeComboBoxImage.Name = "TypeComboBoxImage";
      TypeComboBoxImage.SelectedIndexChanged += new EventHandler(TypeComboBoxImage_SelectedIndexChanged);

      SetupEditBox(twEditBox, "twEditBox", resourceManager);

      SetupEditBox(bwEditBox, "bwEditBox", resourceManager);
      bwEditBox.TextChanged += new EventHandler(bwEditBox_TextChanged);

      SetupEditBox(lwEditBox, "lwEditBox", resourceManager);

      SetupIndexLabel(twIndexLabel, "twIndexLabel", resourceManager);
      SetupIndexLabel(bwIndexLabel, "bwIndexLabel", resourceManager);
      SetupIndexLabel(lwIndexLabel, "lwIndexLabel", resourceManager);

      resourceManager.ApplyResources(ThickLabel, "ThickLabel");
      ThickLabel.Name = "ThickLabel";

      resourceManager.ApplyResources(WidthLabel, "WidthLabel");
      WidthLabel.Name = "WidthLabel";

      resourceManager.ApplyResources(LengthLabel, "LengthLabel");
      LengthLabel.Name = "LengthLabel";

      TypeImageList.ColorDepth = ColorDepth.Depth8Bit;
      resourceManager.ApplyResources(TypeImageList, "TypeImageList");
      TypeImageList.TransparentColor = Color.Transparent;

      pictureBox.BackColor = Color.White;
      pictureBox.BorderStyle = BorderStyle.FixedSingle;
      pictureBox.Image = ColumnBResources.BMP_Wedge;
      resourceManager.ApplyResources(pictureBox, "pictureBox");
      pictureBox.Name = "pictureBox";
      pictureBox.TabStop = false;

      resourceManager.ApplyResources(this, "$this");
      AutoScaleMode = AutoScaleMode.Font;
      Controls.Add(WedgeGroupBox);
      Controls.Add(pictureBox);
      Name = "UsrCtrlWedge";
      WedgeGroupBox.ResumeLayout(false);
      WedgeGroupBox.PerformLayout();
      ((ISupportInitialize)pictureBox).EndInit();
      ResumeLayout(false);
    }
  }
}
