using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using static REX.DSteelConnSplice.Data;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Engine.Controls;
using REX.Common.Robot;
using REX.Common.Robot.Components;
using REX.Common.Robot.Tools;
using REX.Common.Steel.Connections;
using REX.Controls.Common;
using REX.Controls.Forms;
using REX.DSteelConnSplice.Properties;
using REX.DSteelConnSplice.Resources.Strings;
using RobotOM;

namespace REX.DSteelConnSplice.Resources.Dialogs
{
  using Resources = REX.DSteelConnSplice.Properties.Resources;

  internal class UserControlGeom : UserControlBaseClass
  {
    private const double EPS_H = 0.001;
    public UserControlJointNoName controlRobotJointNoName;
    private UserControlGeom.OnWebPlateOneSidedOnly onWebPlateOneSidedOnly;
    private UserControlRobotElemWithLabels controlSecondaryBar;
    private UserControlRobotElemWithLabels controlPrimaryBar;
    private bool onSetFlag;
    private ImageDrawing connImage;
    private IContainer components;
    private ImageList connectingPlatesImageList;
    private GroupBox secondaryBarGroup;
    private Panel secondaryBarPanel;
    
    private REXPictureBox pictureBox;
    private GroupBox primaryBarGroup;
    private REXEditBox s1EditBox;
    private Label distanceBetweenBarsEdgesLabel;
    private Label secondaryUpperFlangesJointTypeLabel;
    private Panel primaryBarPanel;
    private CheckBox symmetricalCheckBox;
    private REXIndexLabel s1Label;
    private Panel jointNoNamePanel;
    private CheckBox alignUpperBarsEdgesCheckBox;
    private REXIndexLabel s2Label;
    private REXEditBox s2EditBox;
    private Label distanceFromBarAxisLabel;
    private Label connectingPlatesLabel;
    public ComboBox secondaryUpperFlangeJointTypeComboBox;
    public Label leftUpperPlatesConnectionTypeLabel;
    public ComboBox secondaryLowerFlangeJointTypeComboBox;
    public Label leftLowerPlatesConnectionTypeLabel;
    public ComboBox secondaryWebJointTypeComboBox;
    public Label leftWebPlatesConnectionTypeLabel;
    public ComboBox primaryLowerFlangeJointTypeComboBox;
    public Label rightLowerPlatesConnectionTypeLabel;
    public ComboBox primaryWebJointTypeComboBox;
    public Label rightWebPlatesConnectionTypeLabel;
    public ComboBox primaryUpperFlangeJointTypeComboBox;
    public Label rightUpperPlatesConnectionTypeLabel;
    private ComboBoxImage connectingPlatesCombo;
    private bool webPlatesCanExist = true;
    private bool internalFlangePlatesCanExist = true;
    private bool externalFlangePlatesCanExist = true;

    public UserControlGeom(REXExtension Ext)
      : base(Ext)
    {
      this.InitializeComponent();
      this.InitializeControl();
      this.connectingPlatesCombo.AdjustToCurrentResolution();
    }

    protected override void InitializeControl_Common()
    {
      EUnitType nDL = EUnitType.UT_DOUBLE_LENGTH;
      this.DFM.AddUnitObject((IUnitObject) this.s1EditBox, nDL, 1);
      this.DFM.AddUnitObject((IUnitObject) this.s2EditBox, nDL, 1);
      this.connImage = new ImageDrawing(this.pictureBox, ImageDrawing.TabType.Geometry);
      this.SetTextControls();
    }

    protected override void InitializeControl_CodeIndependent()
    {
      this.InitializeControl_Common();
    }

    protected override void InitializeControl_Robot()
    {
      this.InitializeControl_Common();

      this.controlRobotJointNoName = new UserControlJointNoName(this.ThisExtension);
      this.jointNoNamePanel.Controls.Add((Control) this.controlRobotJointNoName);

      this.controlSecondaryBar = new UserControlRobotElemWithLabels(this.ThisExtension, RobotOM.IRJointComponentType.I_JCMT_SPLICE);
      this.secondaryBarPanel.Controls.Add((Control) this.controlSecondaryBar);

      this.controlPrimaryBar = new UserControlRobotElemWithLabels(this.ThisExtension, RobotOM.IRJointComponentType.I_JCMT_SPLICE);
      this.primaryBarPanel.Controls.Add((Control) this.controlPrimaryBar);
    }

    public void SetOnWebPlateOneSidedOnly(UserControlGeom.OnWebPlateOneSidedOnly onWebPlateOneSidedOnly)
    {
      this.onWebPlateOneSidedOnly += onWebPlateOneSidedOnly;
    }

    public bool Symmetrical()
    {
      return this.symmetricalCheckBox.Checked;
    }

    public double GetDistanceBetweenBarsEdge()
    {
      return this.DFM.GetDataBase((IUnitObject) this.s1EditBox);
    }

    public void SetTheSameMaterial(string materialName)
    {
      int index1 = this.controlPrimaryBar.usrCtrlProfileLabels.materialCombo.Items.IndexOf((object) materialName);
      if (index1 > -1)
        this.controlPrimaryBar.usrCtrlProfileLabels.materialCombo.SelectedIndex = index1;
      int index2 = this.controlSecondaryBar.usrCtrlProfileLabels.materialCombo.Items.IndexOf((object) materialName);
      if (index2 > -1)
        this.controlSecondaryBar.usrCtrlProfileLabels.materialCombo.SelectedIndex = index2;
      RobotSpliceFactory currentFactory = (RobotSpliceFactory) this.CurrentFactory;
      if (currentFactory == null)
        return;
      currentFactory.JointSplice.PrimaryProfile.Material = materialName;
      currentFactory.JointSplice.SecondaryProfile.Material = materialName;
    }

    public void SetCodeNumber(JointCodeNumber code)
    {
      if (code == JointCodeNumber.SPLICE_ON_W_UP_EC3_3_2_1_PNT90)
        this.connImage.Params.CalcCode = ImageDrawing.Parameters.Calc_Code.Code_PN90;
      else
        this.connImage.Params.CalcCode = ImageDrawing.Parameters.Calc_Code.Code_EC32;
    }

    protected override object Query_Common(string query, params object[] args)
    {
      return (object) null;
    }

    protected override void SetData_Common()
    {
      this.ThisData.General.symmetrical = this.symmetricalCheckBox.Checked;
      this.ThisData.General.alignUpperBarsEdge = this.alignUpperBarsEdgesCheckBox.Checked;
      this.ThisData.General.distanceBetweenBarsEdge = this.DFM.GetDataBase((IUnitObject) this.s1EditBox);
      this.ThisData.General.distanceFromBarAxis = this.DFM.GetDataBase((IUnitObject) this.s2EditBox);
      this.ThisData.Plates[0].exist = (this.connImage.Params.PlatesExist & ImageDrawing.Parameters.WEB_PLATE_EXIST) > 0;
      if (this.ThisData.General.subType == GeneralParams.SubType.beam2beam)
      {
        this.ThisData.Plates[3].exist = (this.connImage.Params.PlatesExist & ImageDrawing.Parameters.EXTERNAL_DOWN_PLATE_EXIST) > 0;
        this.ThisData.Plates[4].exist = (this.connImage.Params.PlatesExist & ImageDrawing.Parameters.INTERNAL_DOWN_PLATE_EXIST) > 0;
        this.ThisData.Plates[1].exist = (this.connImage.Params.PlatesExist & ImageDrawing.Parameters.EXTERNAL_UP_PLATE_EXIST) > 0;
        this.ThisData.Plates[2].exist = (this.connImage.Params.PlatesExist & ImageDrawing.Parameters.INTERNAL_UP_PLATE_EXIST) > 0;
      }
      else
      {
        this.ThisData.Plates[3].exist = (this.connImage.Params.PlatesExist & ImageDrawing.Parameters.EXTERNAL_LEFT_PLATE_EXIST) > 0;
        this.ThisData.Plates[4].exist = (this.connImage.Params.PlatesExist & ImageDrawing.Parameters.INTERNAL_LEFT_PLATE_EXIST) > 0;
        this.ThisData.Plates[1].exist = (this.connImage.Params.PlatesExist & ImageDrawing.Parameters.EXTERNAL_RIGHT_PLATE_EXIST) > 0;
        this.ThisData.Plates[2].exist = (this.connImage.Params.PlatesExist & ImageDrawing.Parameters.INTERNAL_RIGHT_PLATE_EXIST) > 0;
      }
      if ((this.connImage.Params.PlatesExist & ImageDrawing.Parameters.WEB_PLATE_EXIST) > 0)
      {
        switch (this.connImage.Params.WebJoint[1])
        {
          case ImageDrawing.Parameters.JointType.Bolted:
            this.ThisData.General.secondaryWebJointType = GeneralParams.JointType.Bolted;
            break;
          case ImageDrawing.Parameters.JointType.Welded:
            this.ThisData.General.secondaryWebJointType = GeneralParams.JointType.Welded;
            break;
        }
      }
      else
      {
        switch (this.connImage.Params.FlangeUpJoint[1])
        {
          case ImageDrawing.Parameters.JointType.Bolted:
            this.ThisData.General.secondaryWebJointType = GeneralParams.JointType.Bolted;
            break;
          case ImageDrawing.Parameters.JointType.Welded:
            this.ThisData.General.secondaryWebJointType = GeneralParams.JointType.Welded;
            break;
        }
      }
      if ((this.connImage.Params.PlatesExist & ImageDrawing.Parameters.WEB_PLATE_EXIST) > 0)
      {
        switch (this.connImage.Params.WebJoint[0])
        {
          case ImageDrawing.Parameters.JointType.Bolted:
            this.ThisData.General.primaryWebJointType = GeneralParams.JointType.Bolted;
            break;
          case ImageDrawing.Parameters.JointType.Welded:
            this.ThisData.General.primaryWebJointType = GeneralParams.JointType.Welded;
            break;
        }
      }
      else
      {
        switch (this.connImage.Params.FlangeUpJoint[0])
        {
          case ImageDrawing.Parameters.JointType.Bolted:
            this.ThisData.General.primaryWebJointType = GeneralParams.JointType.Bolted;
            break;
          case ImageDrawing.Parameters.JointType.Welded:
            this.ThisData.General.primaryWebJointType = GeneralParams.JointType.Welded;
            break;
        }
      }
      if ((this.connImage.Params.PlatesExist & (ImageDrawing.Parameters.EXTERNAL_DOWN_PLATE_EXIST | ImageDrawing.Parameters.INTERNAL_DOWN_PLATE_EXIST)) > 0)
      {
        switch (this.connImage.Params.FlangeDownJoint[1])
        {
          case ImageDrawing.Parameters.JointType.Bolted:
            this.ThisData.General.secondaryLowerFlangeJointType = GeneralParams.JointType.Bolted;
            break;
          case ImageDrawing.Parameters.JointType.Welded:
            this.ThisData.General.secondaryLowerFlangeJointType = GeneralParams.JointType.Welded;
            break;
        }
      }
      else
      {
        switch (this.connImage.Params.WebJoint[1])
        {
          case ImageDrawing.Parameters.JointType.Bolted:
            this.ThisData.General.secondaryLowerFlangeJointType = GeneralParams.JointType.Bolted;
            break;
          case ImageDrawing.Parameters.JointType.Welded:
            this.ThisData.General.secondaryLowerFlangeJointType = GeneralParams.JointType.Welded;
            break;
        }
      }
      if ((this.connImage.Params.PlatesExist & (ImageDrawing.Parameters.EXTERNAL_DOWN_PLATE_EXIST | ImageDrawing.Parameters.INTERNAL_DOWN_PLATE_EXIST)) > 0)
      {
        switch (this.connImage.Params.FlangeDownJoint[0])
        {
          case ImageDrawing.Parameters.JointType.Bolted:
            this.ThisData.General.primaryLowerFlangeJointType = GeneralParams.JointType.Bolted;
            break;
          case ImageDrawing.Parameters.JointType.Welded:
            this.ThisData.General.primaryLowerFlangeJointType = GeneralParams.JointType.Welded;
            break;
        }
      }
      else
      {
        switch (this.connImage.Params.WebJoint[0])
        {
          case ImageDrawing.Parameters.JointType.Bolted:
            this.ThisData.General.primaryLowerFlangeJointType = GeneralParams.JointType.Bolted;
            break;
          case ImageDrawing.Parameters.JointType.Welded:
            this.ThisData.General.primaryLowerFlangeJointType = GeneralParams.JointType.Welded;
            break;
        }
      }
      if ((this.connImage.Params.PlatesExist & (ImageDrawing.Parameters.EXTERNAL_UP_PLATE_EXIST | ImageDrawing.Parameters.INTERNAL_UP_PLATE_EXIST)) > 0)
      {
        switch (this.connImage.Params.FlangeUpJoint[1])
        {
          case ImageDrawing.Parameters.JointType.Bolted:
            this.ThisData.General.secondaryUpperFlangeJointType = GeneralParams.JointType.Bolted;
            break;
          case ImageDrawing.Parameters.JointType.Welded:
            this.ThisData.General.secondaryUpperFlangeJointType = GeneralParams.JointType.Welded;
            break;
        }
      }
      else
      {
        switch (this.connImage.Params.WebJoint[1])
        {
          case ImageDrawing.Parameters.JointType.Bolted:
            this.ThisData.General.secondaryUpperFlangeJointType = GeneralParams.JointType.Bolted;
            break;
          case ImageDrawing.Parameters.JointType.Welded:
            this.ThisData.General.secondaryUpperFlangeJointType = GeneralParams.JointType.Welded;
            break;
        }
      }
      if ((this.connImage.Params.PlatesExist & (ImageDrawing.Parameters.EXTERNAL_UP_PLATE_EXIST | ImageDrawing.Parameters.INTERNAL_UP_PLATE_EXIST)) > 0)
      {
        switch (this.connImage.Params.FlangeUpJoint[0])
        {
          case ImageDrawing.Parameters.JointType.Bolted:
            this.ThisData.General.primaryUpperFlangeJointType = GeneralParams.JointType.Bolted;
            return;
          case ImageDrawing.Parameters.JointType.Welded:
            this.ThisData.General.primaryUpperFlangeJointType = GeneralParams.JointType.Welded;
            return;
          default:
            return;
        }
      }
      else
      {
        switch (this.connImage.Params.WebJoint[0])
        {
          case ImageDrawing.Parameters.JointType.Bolted:
            this.ThisData.General.primaryUpperFlangeJointType = GeneralParams.JointType.Bolted;
            return;
          case ImageDrawing.Parameters.JointType.Welded:
            this.ThisData.General.primaryUpperFlangeJointType = GeneralParams.JointType.Welded;
            return;
          default:
            return;
        }
      }
    }

    protected override void SetData_CodeIndependent()
    {
      this.SetData_Common();
    }

    protected override void SetData_Robot()
    {
      this.SetData_Common();
      this.controlRobotJointNoName.SetData();

      this.controlSecondaryBar.SetData();
      this.controlPrimaryBar.SetData();
    }

    protected override void SetDialog_Common()
    {
      this.onSetFlag = true;
      this.symmetricalCheckBox.Checked = this.ThisData.General.symmetrical;
      this.alignUpperBarsEdgesCheckBox.Checked = this.ThisData.General.alignUpperBarsEdge;
      this.DFM.SetDataBase((IUnitObject) this.s1EditBox, this.ThisData.General.distanceBetweenBarsEdge);
      this.DFM.SetDataBase((IUnitObject) this.s2EditBox, this.ThisData.General.distanceFromBarAxis);
      this.connImage.Params.PlatesExist = 0;
      if (this.ThisData.Plates[0].exist)
        this.connImage.Params.PlatesExist |= ImageDrawing.Parameters.WEB_PLATE_EXIST;
      if (this.ThisData.General.subType == GeneralParams.SubType.beam2beam)
      {
        if (this.ThisData.Plates[3].exist)
        {
          this.connImage.Params.PlatesExist |= ImageDrawing.Parameters.EXTERNAL_DOWN_PLATE_EXIST;
        }
        if (this.ThisData.Plates[4].exist)
        {
          this.connImage.Params.PlatesExist |= ImageDrawing.Parameters.INTERNAL_DOWN_PLATE_EXIST;
        }
        if (this.ThisData.Plates[1].exist)
        {
          this.connImage.Params.PlatesExist |= ImageDrawing.Parameters.EXTERNAL_UP_PLATE_EXIST;
        }
        if (this.ThisData.Plates[2].exist)
        {
          this.connImage.Params.PlatesExist |= ImageDrawing.Parameters.INTERNAL_UP_PLATE_EXIST;
        }
      }
      else
      {
        if (this.ThisData.Plates[3].exist)
        {
          this.connImage.Params.PlatesExist |= ImageDrawing.Parameters.EXTERNAL_LEFT_PLATE_EXIST;
        }
        if (this.ThisData.Plates[4].exist)
        {
          this.connImage.Params.PlatesExist |= ImageDrawing.Parameters.INTERNAL_LEFT_PLATE_EXIST;
        }
        if (this.ThisData.Plates[1].exist)
        {
          this.connImage.Params.PlatesExist |= ImageDrawing.Parameters.EXTERNAL_RIGHT_PLATE_EXIST;
        }
        if (this.ThisData.Plates[2].exist)
        {
          this.connImage.Params.PlatesExist |= ImageDrawing.Parameters.INTERNAL_RIGHT_PLATE_EXIST;
        }
      }
      if (this.ThisData.General.secondaryWebJointType == GeneralParams.JointType.Bolted)
      {
        this.connImage.Params.WebJoint[1] = ImageDrawing.Parameters.JointType.Bolted;
        this.Select(this.secondaryWebJointTypeComboBox, Texts.ConnectionTypeBolted);
      }
      else
      {
        this.connImage.Params.WebJoint[1] = ImageDrawing.Parameters.JointType.Welded;
        this.Select(this.secondaryWebJointTypeComboBox, Texts.ConnectionTypeWelded);
      }
      if (this.ThisData.General.primaryWebJointType == GeneralParams.JointType.Bolted)
      {
        this.connImage.Params.WebJoint[0] = ImageDrawing.Parameters.JointType.Bolted;
        this.Select(this.primaryWebJointTypeComboBox, Texts.ConnectionTypeBolted);
      }
      else
      {
        this.connImage.Params.WebJoint[0] = ImageDrawing.Parameters.JointType.Welded;
        this.Select(this.primaryWebJointTypeComboBox, Texts.ConnectionTypeWelded);
      }
      if (this.ThisData.General.secondaryLowerFlangeJointType == GeneralParams.JointType.Bolted)
      {
        this.connImage.Params.FlangeDownJoint[1] = ImageDrawing.Parameters.JointType.Bolted;
        this.Select(this.secondaryLowerFlangeJointTypeComboBox, Texts.ConnectionTypeBolted);
      }
      else
      {
        this.connImage.Params.FlangeDownJoint[1] = ImageDrawing.Parameters.JointType.Welded;
        this.Select(this.secondaryLowerFlangeJointTypeComboBox, Texts.ConnectionTypeWelded);
      }
      if (this.ThisData.General.primaryLowerFlangeJointType == GeneralParams.JointType.Bolted)
      {
        this.connImage.Params.FlangeDownJoint[0] = ImageDrawing.Parameters.JointType.Bolted;
        this.Select(this.primaryLowerFlangeJointTypeComboBox, Texts.ConnectionTypeBolted);
      }
      else
      {
        this.connImage.Params.FlangeDownJoint[0] = ImageDrawing.Parameters.JointType.Welded;
        this.Select(this.primaryLowerFlangeJointTypeComboBox, Texts.ConnectionTypeWelded);
      }
      if (this.ThisData.General.secondaryUpperFlangeJointType == GeneralParams.JointType.Bolted)
      {
        this.connImage.Params.FlangeUpJoint[1] = ImageDrawing.Parameters.JointType.Bolted;
        this.Select(this.secondaryUpperFlangeJointTypeComboBox, Texts.ConnectionTypeBolted);
      }
      else
      {
        this.connImage.Params.FlangeUpJoint[1] = ImageDrawing.Parameters.JointType.Welded;
        this.Select(this.secondaryUpperFlangeJointTypeComboBox, Texts.ConnectionTypeWelded);
      }
      if (this.ThisData.General.primaryUpperFlangeJointType == GeneralParams.JointType.Bolted)
      {
        this.connImage.Params.FlangeUpJoint[0] = ImageDrawing.Parameters.JointType.Bolted;
        this.Select(this.primaryUpperFlangeJointTypeComboBox, Texts.ConnectionTypeBolted);
      }
      else
      {
        this.connImage.Params.FlangeUpJoint[0] = ImageDrawing.Parameters.JointType.Welded;
        this.Select(this.primaryUpperFlangeJointTypeComboBox, Texts.ConnectionTypeWelded);
      }
      this.s1EditBox.Enabled = this.ThisData.General.subType == GeneralParams.SubType.beam2beam;
      this.s1EditBox.OnDisableAction = this.s1EditBox.Enabled ? EOnDisable.MAINTAIN : EOnDisable.CLEAR;
      this.s1Label.Enabled = this.s1EditBox.Enabled;
      this.distanceBetweenBarsEdgesLabel.Enabled = this.s1EditBox.Enabled;
      this.DifferentBarsFunctionality();
      if (this.ThisData.General.subType == GeneralParams.SubType.beam2beam)
      {
        this.primaryBarGroup.Text = Texts.GeometryRightSide;
        this.secondaryBarGroup.Text = Texts.GeometryLeftSide;
        this.leftLowerPlatesConnectionTypeLabel.Text = Texts.GeometryLowerPlates;
        this.leftUpperPlatesConnectionTypeLabel.Text = Texts.GeometryUpperPlates;
        this.rightLowerPlatesConnectionTypeLabel.Text = Texts.GeometryLowerPlates;
        this.rightUpperPlatesConnectionTypeLabel.Text = Texts.GeometryUpperPlates;
      }
      else
      {
        this.primaryBarGroup.Text = Texts.GeometryLowerSide;
        this.secondaryBarGroup.Text = Texts.GeometryUpperSide;
        this.leftLowerPlatesConnectionTypeLabel.Text = Texts.GeometryLeftPlates;
        this.rightLowerPlatesConnectionTypeLabel.Text = Texts.GeometryLeftPlates;
        this.leftUpperPlatesConnectionTypeLabel.Text = Texts.GeometryRightPlates;
        this.rightUpperPlatesConnectionTypeLabel.Text = Texts.GeometryRightPlates;
      }
      this.FillConnectingPlatesCombo();
      this.connectingPlatesCombo.SelectedIndex = this.ConnectingPlatesIndex();
      this.ShowProperTabs();
      this.connImage.Draw(this.ThisData.General.subType);
      this.SetTextControls();
      this.onSetFlag = false;
    }

    protected override void SetDialog_CodeIndependent()
    {
      this.SetDialog_Common();
    }

    protected override void SetDialog_Robot()
    {
      switch (RobotSpliceFactory.SpliceTypeSec(this.ThisData.PrimaryBar.Section.shapeType))
      {
        case RobotSpliceFactory.TypeSec.I:
          this.connImage.Params.TypeSec = ImageDrawing.Parameters.TYPE_SECTION.TYPE_I;
          break;
        case RobotSpliceFactory.TypeSec.R:
          this.connImage.Params.TypeSec = ImageDrawing.Parameters.TYPE_SECTION.TYPE_R;
          break;
      }
      this.SetDialog_Common();

      this.controlRobotJointNoName.SetDialog();

      RobotSpliceFactory currentFactory = (RobotSpliceFactory) this.CurrentFactory;
      this.controlPrimaryBar.SetDialog(currentFactory.JointSplice.PrimaryProfile, currentFactory.JointInfo);
      if (this.ThisData.General.isFromStructure)
        this.controlPrimaryBar.SetSecondProfile(this.ThisData.SecondaryBar.Section, currentFactory.JointSplice.SecondaryProfile, currentFactory.m_RobotApp, ((REXExtension) this.ThisExtension).Units);
      this.controlSecondaryBar.SetDialog(currentFactory.JointSplice.SecondaryProfile, currentFactory.JointInfo);
      if (this.ThisData.General.isFromStructure)
        this.controlSecondaryBar.SetSecondProfile(this.ThisData.PrimaryBar.Section, currentFactory.JointSplice.PrimaryProfile, currentFactory.m_RobotApp, ((REXExtension) this.ThisExtension).Units);
      this.controlPrimaryBar.usrCtrlProfileLabels.materialCombo.SelectedIndexChanged += new System.EventHandler(primaryMaterialCombo_SelectedIndexChanged);
      this.controlSecondaryBar.usrCtrlProfileLabels.materialCombo.SelectedIndexChanged += new System.EventHandler(secondaryMaterialCombo_SelectedIndexChanged);
    }

    protected override void SetLayout_Common()
    {
      this.onSetFlag = true;
      string[] items = new string[2]
      {
        Texts.ConnectionTypeBolted,
        Texts.ConnectionTypeWelded
      };
      this.secondaryWebJointTypeComboBox.Items.AddRange((object[]) items);
      this.secondaryWebJointTypeComboBox.SelectedIndex = -1;
      this.primaryWebJointTypeComboBox.Items.AddRange((object[]) items);
      this.primaryWebJointTypeComboBox.SelectedIndex = -1;
      this.secondaryLowerFlangeJointTypeComboBox.Items.AddRange((object[]) items);
      this.secondaryLowerFlangeJointTypeComboBox.SelectedIndex = -1;
      this.primaryLowerFlangeJointTypeComboBox.Items.AddRange((object[]) items);
      this.primaryLowerFlangeJointTypeComboBox.SelectedIndex = -1;
      this.secondaryUpperFlangeJointTypeComboBox.Items.AddRange((object[]) items);
      this.secondaryUpperFlangeJointTypeComboBox.SelectedIndex = -1;
      this.primaryUpperFlangeJointTypeComboBox.Items.AddRange((object[]) items);
      this.primaryUpperFlangeJointTypeComboBox.SelectedIndex = -1;
      REXTools.UpdateUnitName((REXExtension) this.ThisExtension, (UserControl) this);
      this.onSetFlag = false;
    }

    protected override void SetLayout_CodeIndependent()
    {
      this.SetLayout_Common();
    }

    protected override void SetLayout_Robot()
    {
      this.controlRobotJointNoName.SetLayout();

      this.controlPrimaryBar.SetLayout(this.ThisData.PrimaryBar.Section, new SetDialogDelegate(this.PrimarySectionButtonAfterClick));
      this.controlSecondaryBar.SetLayout(this.ThisData.SecondaryBar.Section, new SetDialogDelegate(this.SecondarySectionButtonAfterClick));

      this.SetLayout_Common();
    }

    private void secondaryMaterialCombo_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      if (!this.ThisData.General.symmetrical)
        return;
      this.controlPrimaryBar.usrCtrlProfileLabels.materialCombo.SelectedIndex = this.controlSecondaryBar.usrCtrlProfileLabels.materialCombo.SelectedIndex;
    }

    private void primaryMaterialCombo_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      if (!this.ThisData.General.symmetrical)
        return;
      this.controlSecondaryBar.usrCtrlProfileLabels.materialCombo.SelectedIndex = this.controlPrimaryBar.usrCtrlProfileLabels.materialCombo.SelectedIndex;
    }

    private void PrimarySectionButtonAfterClick()
    {
      bool copyToOther = false;
      if (this.ThisData.General.symmetrical)
        copyToOther = true;
      else if (RobotSpliceFactory.SpliceTypeSec(this.ThisData.PrimaryBar.Section.shapeType) == RobotSpliceFactory.TypeSec.I && RobotSpliceFactory.SpliceTypeSec(this.ThisData.SecondaryBar.Section.shapeType) == RobotSpliceFactory.TypeSec.R || RobotSpliceFactory.SpliceTypeSec(this.ThisData.PrimaryBar.Section.shapeType) == RobotSpliceFactory.TypeSec.R && RobotSpliceFactory.SpliceTypeSec(this.ThisData.SecondaryBar.Section.shapeType) == RobotSpliceFactory.TypeSec.I)
        copyToOther = true;
      SectionParams sectionParams = new SectionParams();
      sectionParams.Copy(this.controlPrimaryBar.usrCtrlProfileLabels.Section);
      this.controlPrimaryBar.usrCtrlProfileLabels.sectionButton.Text = sectionParams.name;
      RobotSpliceFactory currentFactory = (RobotSpliceFactory) this.CurrentFactory;
      if (copyToOther)
      {
        this.ThisData.SecondaryBar.Section = sectionParams;
        this.controlSecondaryBar.usrCtrlProfileLabels.Section = sectionParams;
        this.controlSecondaryBar.usrCtrlProfileLabels.sectionButton.Text = sectionParams.name;
        int index = this.controlSecondaryBar.usrCtrlProfileLabels.materialCombo.Items.IndexOf((object) sectionParams.materialName);
        if (index > -1)
          this.controlSecondaryBar.usrCtrlProfileLabels.materialCombo.SelectedIndex = index;
        if (currentFactory != null)
        {
          currentFactory.JointSplice.SecondaryProfile.Section = sectionParams.name;
          currentFactory.JointSplice.SecondaryProfile.Material = sectionParams.materialName;
        }
      }
      this.DifferentBarsFunctionality(true);
      if (!this.ThisData.General.isFromStructure || currentFactory == null)
        return;
      this.controlPrimaryBar.SetDialog(currentFactory.JointSplice.PrimaryProfile, currentFactory.JointInfo);
      this.controlPrimaryBar.SetSecondProfile(this.ThisData.SecondaryBar.Section, currentFactory.JointSplice.SecondaryProfile, currentFactory.m_RobotApp, this.ThisExtension.Units);
      this.controlSecondaryBar.SetDialog(currentFactory.JointSplice.SecondaryProfile, currentFactory.JointInfo);
      this.controlSecondaryBar.SetSecondProfile(this.ThisData.PrimaryBar.Section, currentFactory.JointSplice.PrimaryProfile, currentFactory.m_RobotApp, this.ThisExtension.Units);
    }

    private void SecondarySectionButtonAfterClick()
    {
      bool copyToOther = false;
      if (this.ThisData.General.symmetrical)
        copyToOther = true;
      else if (RobotSpliceFactory.SpliceTypeSec(this.ThisData.SecondaryBar.Section.shapeType) == RobotSpliceFactory.TypeSec.I && RobotSpliceFactory.SpliceTypeSec(this.ThisData.PrimaryBar.Section.shapeType) == RobotSpliceFactory.TypeSec.R || RobotSpliceFactory.SpliceTypeSec(this.ThisData.SecondaryBar.Section.shapeType) == RobotSpliceFactory.TypeSec.R && RobotSpliceFactory.SpliceTypeSec(this.ThisData.PrimaryBar.Section.shapeType) == RobotSpliceFactory.TypeSec.I)
        copyToOther = true;
      SectionParams sectionParams = new SectionParams();
      sectionParams.Copy(this.controlSecondaryBar.usrCtrlProfileLabels.Section);
      this.controlSecondaryBar.usrCtrlProfileLabels.sectionButton.Text = sectionParams.name;
      RobotSpliceFactory currentFactory = (RobotSpliceFactory) this.CurrentFactory;
      if (copyToOther)
      {
        this.ThisData.PrimaryBar.Section = sectionParams;
        this.controlPrimaryBar.usrCtrlProfileLabels.Section = sectionParams;
        this.controlPrimaryBar.usrCtrlProfileLabels.sectionButton.Text = sectionParams.name;
        int index = this.controlPrimaryBar.usrCtrlProfileLabels.materialCombo.Items.IndexOf((object) sectionParams.materialName);
        if (index > -1)
          this.controlPrimaryBar.usrCtrlProfileLabels.materialCombo.SelectedIndex = index;
        if (currentFactory != null)
        {
          currentFactory.JointSplice.PrimaryProfile.Section = sectionParams.name;
          currentFactory.JointSplice.PrimaryProfile.Material = sectionParams.materialName;
        }
      }
      this.DifferentBarsFunctionality(true);
      if (!this.ThisData.General.isFromStructure || currentFactory == null)
        return;
      this.controlPrimaryBar.SetDialog(currentFactory.JointSplice.PrimaryProfile, currentFactory.JointInfo);
      this.controlPrimaryBar.SetSecondProfile(this.ThisData.SecondaryBar.Section, currentFactory.JointSplice.SecondaryProfile, currentFactory.m_RobotApp, this.ThisExtension.Units);
      this.controlSecondaryBar.SetDialog(currentFactory.JointSplice.SecondaryProfile, currentFactory.JointInfo);
      this.controlSecondaryBar.SetSecondProfile(this.ThisData.PrimaryBar.Section, currentFactory.JointSplice.PrimaryProfile, currentFactory.m_RobotApp, this.ThisExtension.Units);
    }

    private void symmetricalCheckBox_CheckedChanged(object sender, System.EventArgs e)
    {
      if (this.onSetFlag)
        return;
      this.ThisData.General.symmetrical = this.symmetricalCheckBox.Checked;
      this.FillConnectingPlatesCombo();
      this.connectingPlatesCombo.SelectedIndex = this.ConnectingPlatesIndex();
      this.ThisMainExtension.UpdateLayoutsListTexts(this.symmetricalCheckBox.Checked);
      if (this.symmetricalCheckBox.Checked)
      {
        this.ThisMainExtension.ControlWebPlates.Center();
        this.ThisMainExtension.ControlUpperFlangePlates.Center();
        this.ThisMainExtension.ControlLowerFlangePlates.Center();
        this.ThisMainExtension.ControlWebBolts.Symmetrical();
        this.ThisMainExtension.ControlUpperFlangeBolts.Symmetrical();
      }
      this.Select(this.secondaryWebJointTypeComboBox, this.primaryWebJointTypeComboBox.Text);
      this.Select(this.primaryLowerFlangeJointTypeComboBox, this.primaryUpperFlangeJointTypeComboBox.Text);
      this.Select(this.secondaryUpperFlangeJointTypeComboBox, this.primaryUpperFlangeJointTypeComboBox.Text);
      this.Select(this.secondaryLowerFlangeJointTypeComboBox, this.primaryUpperFlangeJointTypeComboBox.Text);
      this.ShowProperTabs();
      this.connImage.ReDraw();
    }

    private void alignUpperBarsEdgesCheckBox_CheckedChanged(object sender, System.EventArgs e)
    {
      if (this.onSetFlag)
        return;
      this.s2Label.Enabled = this.s2EditBox.Enabled = !this.alignUpperBarsEdgesCheckBox.Checked;
      this.s2EditBox.OnDisableAction = !this.s2EditBox.Enabled && !this.alignUpperBarsEdgesCheckBox.Enabled ? EOnDisable.CLEAR : EOnDisable.MAINTAIN;
      if (this.alignUpperBarsEdgesCheckBox.Checked)
        this.DFM.SetDataBase((IUnitObject) this.s2EditBox, (this.ThisData.PrimaryBar.Section.Dimens.h - this.ThisData.SecondaryBar.Section.Dimens.h) / 2.0);
      this.connImage.ReDraw();
    }

    private void connectingPlatesCombo_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      ComboBox comboBox = sender as ComboBox;
      this.OnConnectingPlates(comboBox.SelectedIndex);
      this.SetStatusControls();
      if (this.onSetFlag)
        return;
      this.ShowProperTabs();
      this.connImage.ReDraw();
    }

    private void secondaryWebJointTypeComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      if (this.onSetFlag)
        return;
      ComboBox comboBox = sender as ComboBox;
      this.connImage.Params.WebJoint[1] = comboBox.Text == Texts.ConnectionTypeBolted ? ImageDrawing.Parameters.JointType.Bolted : ImageDrawing.Parameters.JointType.Welded;
      if (this.symmetricalCheckBox.Checked)
      {
        this.connImage.Params.WebJoint[0] = this.connImage.Params.WebJoint[1];
        if (comboBox.Text == Texts.ConnectionTypeBolted)
          this.Select(this.primaryWebJointTypeComboBox, Texts.ConnectionTypeBolted);
        else
          this.Select(this.primaryWebJointTypeComboBox, Texts.ConnectionTypeWelded);
      }
      this.ShowProperTabs();
      this.connImage.ReDraw();
    }

    private void primaryWebJointTypeComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      if (this.onSetFlag)
        return;
      ComboBox comboBox = sender as ComboBox;
      this.connImage.Params.WebJoint[0] = comboBox.Text == Texts.ConnectionTypeBolted ? ImageDrawing.Parameters.JointType.Bolted : ImageDrawing.Parameters.JointType.Welded;
      if (this.symmetricalCheckBox.Checked)
      {
        this.connImage.Params.WebJoint[1] = this.connImage.Params.WebJoint[0];
        if (comboBox.Text == Texts.ConnectionTypeBolted)
          this.Select(this.secondaryWebJointTypeComboBox, Texts.ConnectionTypeBolted);
        else
          this.Select(this.secondaryWebJointTypeComboBox, Texts.ConnectionTypeWelded);
      }
      this.ShowProperTabs();
      this.connImage.ReDraw();
    }

    private void secondaryLowerFlangeJointTypeComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      if (this.onSetFlag)
        return;
      ComboBox comboBox = sender as ComboBox;
      this.connImage.Params.FlangeDownJoint[1] = comboBox.Text == Texts.ConnectionTypeBolted ? ImageDrawing.Parameters.JointType.Bolted : ImageDrawing.Parameters.JointType.Welded;
      if (this.symmetricalCheckBox.Checked)
      {
        this.connImage.Params.FlangeDownJoint[0] = this.connImage.Params.FlangeDownJoint[1];
        if (comboBox.Text == Texts.ConnectionTypeBolted)
        {
          this.Select(this.primaryLowerFlangeJointTypeComboBox, Texts.ConnectionTypeBolted);
          this.Select(this.primaryUpperFlangeJointTypeComboBox, Texts.ConnectionTypeBolted);
          this.Select(this.secondaryUpperFlangeJointTypeComboBox, Texts.ConnectionTypeBolted);
        }
        else
        {
          this.Select(this.primaryLowerFlangeJointTypeComboBox, Texts.ConnectionTypeWelded);
          this.Select(this.primaryUpperFlangeJointTypeComboBox, Texts.ConnectionTypeWelded);
          this.Select(this.secondaryUpperFlangeJointTypeComboBox, Texts.ConnectionTypeWelded);
        }
      }
      this.ShowProperTabs();
      this.connImage.ReDraw();
    }

    private void primaryLowerFlangeJointTypeComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      if (this.onSetFlag)
        return;
      ComboBox comboBox = sender as ComboBox;
      this.connImage.Params.FlangeDownJoint[0] = comboBox.Text == Texts.ConnectionTypeBolted ? ImageDrawing.Parameters.JointType.Bolted : ImageDrawing.Parameters.JointType.Welded;
      if (this.symmetricalCheckBox.Checked)
      {
        this.connImage.Params.FlangeDownJoint[1] = this.connImage.Params.FlangeDownJoint[0];
        if (comboBox.Text == Texts.ConnectionTypeBolted)
        {
          this.Select(this.secondaryLowerFlangeJointTypeComboBox, Texts.ConnectionTypeBolted);
          this.Select(this.secondaryUpperFlangeJointTypeComboBox, Texts.ConnectionTypeBolted);
          this.Select(this.primaryUpperFlangeJointTypeComboBox, Texts.ConnectionTypeBolted);
        }
        else
        {
          this.Select(this.secondaryLowerFlangeJointTypeComboBox, Texts.ConnectionTypeWelded);
          this.Select(this.secondaryUpperFlangeJointTypeComboBox, Texts.ConnectionTypeWelded);
          this.Select(this.primaryUpperFlangeJointTypeComboBox, Texts.ConnectionTypeWelded);
        }
      }
      this.ShowProperTabs();
      this.connImage.ReDraw();
    }

    private void secondaryUpperFlangeJointTypeComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      if (this.onSetFlag)
        return;
      ComboBox comboBox = sender as ComboBox;
      this.connImage.Params.FlangeUpJoint[1] = comboBox.Text == Texts.ConnectionTypeBolted ? ImageDrawing.Parameters.JointType.Bolted : ImageDrawing.Parameters.JointType.Welded;
      if (this.symmetricalCheckBox.Checked)
      {
        this.connImage.Params.FlangeUpJoint[0] = this.connImage.Params.FlangeUpJoint[1];
        if (comboBox.Text == Texts.ConnectionTypeBolted)
        {
          this.Select(this.primaryUpperFlangeJointTypeComboBox, Texts.ConnectionTypeBolted);
          this.Select(this.primaryLowerFlangeJointTypeComboBox, Texts.ConnectionTypeBolted);
          this.Select(this.secondaryLowerFlangeJointTypeComboBox, Texts.ConnectionTypeBolted);
        }
        else
        {
          this.Select(this.primaryUpperFlangeJointTypeComboBox, Texts.ConnectionTypeWelded);
          this.Select(this.primaryLowerFlangeJointTypeComboBox, Texts.ConnectionTypeWelded);
          this.Select(this.secondaryLowerFlangeJointTypeComboBox, Texts.ConnectionTypeWelded);
        }
      }
      this.ShowProperTabs();
      this.connImage.ReDraw();
    }

    private void primaryUpperFlangeJointTypeComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      if (this.onSetFlag)
        return;
      ComboBox comboBox = sender as ComboBox;
      this.connImage.Params.FlangeUpJoint[0] = comboBox.Text == Texts.ConnectionTypeBolted ? ImageDrawing.Parameters.JointType.Bolted : ImageDrawing.Parameters.JointType.Welded;
      if (this.symmetricalCheckBox.Checked)
      {
        this.connImage.Params.FlangeUpJoint[1] = this.connImage.Params.FlangeUpJoint[0];
        if (comboBox.Text == Texts.ConnectionTypeBolted)
        {
          this.Select(this.secondaryUpperFlangeJointTypeComboBox, Texts.ConnectionTypeBolted);
          this.Select(this.secondaryLowerFlangeJointTypeComboBox, Texts.ConnectionTypeBolted);
          this.Select(this.primaryLowerFlangeJointTypeComboBox, Texts.ConnectionTypeBolted);
        }
        else
        {
          this.Select(this.secondaryUpperFlangeJointTypeComboBox, Texts.ConnectionTypeWelded);
          this.Select(this.secondaryLowerFlangeJointTypeComboBox, Texts.ConnectionTypeWelded);
          this.Select(this.primaryLowerFlangeJointTypeComboBox, Texts.ConnectionTypeWelded);
        }
      }
      this.ShowProperTabs();
      this.connImage.ReDraw();
    }

    private void s1EditBox_Validated(object sender, System.EventArgs e)
    {
      this.ThisMainExtension.ControlWebPlates.SetLengthPlate();
      this.ThisMainExtension.ControlUpperFlangePlates.SetLengthPlates();
      this.ThisMainExtension.ControlLowerFlangePlates.SetLengthPlates();
    }

    private void FillConnectingPlatesCombo()
    {
      this.connectingPlatesImageList.Images.Clear();
      this.connectingPlatesCombo.ImageList = (System.Windows.Forms.ImageList) this.connectingPlatesImageList;
      this.connectingPlatesCombo.Items.Clear();
      int index = 0;
      switch (this.ThisData.General.subType)
      {
        case GeneralParams.SubType.column2column:
          if (this.webPlatesCanExist)
          {
            if (this.internalFlangePlatesCanExist && this.externalFlangePlatesCanExist && this.connImage.Params.TypeSec == ImageDrawing.Parameters.TYPE_SECTION.TYPE_I)
            {
              this.connectingPlatesImageList.Images.Add((Image) Resources.c2c_1);
              this.connectingPlatesCombo.Items.Add((object) new ImageComboItem("1", index++));
            }
            if (this.externalFlangePlatesCanExist)
            {
              this.connectingPlatesImageList.Images.Add((Image) Resources.c2c_2);
              this.connectingPlatesCombo.Items.Add((object) new ImageComboItem("2", index++));
            }
            if (this.internalFlangePlatesCanExist && this.connImage.Params.TypeSec == ImageDrawing.Parameters.TYPE_SECTION.TYPE_I)
            {
              this.connectingPlatesImageList.Images.Add((Image) Resources.c2c_3);
              this.connectingPlatesCombo.Items.Add((object) new ImageComboItem("3", index++));
            }
            if (this.internalFlangePlatesCanExist && this.externalFlangePlatesCanExist && (this.connImage.Params.TypeSec == ImageDrawing.Parameters.TYPE_SECTION.TYPE_I && !this.symmetricalCheckBox.Checked))
            {
              this.connectingPlatesImageList.Images.Add((Image) Resources.c2c_4);
              this.connectingPlatesImageList.Images.Add((Image) Resources.c2c_5);
              this.connectingPlatesImageList.Images.Add((Image) Resources.c2c_6);
              this.connectingPlatesImageList.Images.Add((Image) Resources.c2c_7);
              this.connectingPlatesImageList.Images.Add((Image) Resources.c2c_8);
              this.connectingPlatesImageList.Images.Add((Image) Resources.c2c_9);
              this.connectingPlatesCombo.Items.Add((object) new ImageComboItem("4", index++));
              this.connectingPlatesCombo.Items.Add((object) new ImageComboItem("5", index++));
              this.connectingPlatesCombo.Items.Add((object) new ImageComboItem("6", index++));
              this.connectingPlatesCombo.Items.Add((object) new ImageComboItem("7", index++));
              this.connectingPlatesCombo.Items.Add((object) new ImageComboItem("8", index++));
              this.connectingPlatesCombo.Items.Add((object) new ImageComboItem("9", index++));
            }
            this.connectingPlatesImageList.Images.Add((Image) Resources.c2c_10);
            this.connectingPlatesCombo.Items.Add((object) new ImageComboItem("10", index++));
          }
          if (this.internalFlangePlatesCanExist && this.externalFlangePlatesCanExist && this.connImage.Params.TypeSec == ImageDrawing.Parameters.TYPE_SECTION.TYPE_I)
          {
            this.connectingPlatesImageList.Images.Add((Image) Resources.c2c_11);
            this.connectingPlatesCombo.Items.Add((object) new ImageComboItem("11", index++));
          }
          if (this.externalFlangePlatesCanExist)
          {
            this.connectingPlatesImageList.Images.Add((Image) Resources.c2c_12);
            this.connectingPlatesCombo.Items.Add((object) new ImageComboItem("12", index++));
          }
          if (this.internalFlangePlatesCanExist && this.connImage.Params.TypeSec == ImageDrawing.Parameters.TYPE_SECTION.TYPE_I)
          {
            this.connectingPlatesImageList.Images.Add((Image) Resources.c2c_13);
            this.connectingPlatesCombo.Items.Add((object) new ImageComboItem("13", index++));
          }
          if (!this.internalFlangePlatesCanExist || !this.externalFlangePlatesCanExist || this.connImage.Params.TypeSec != ImageDrawing.Parameters.TYPE_SECTION.TYPE_I || this.symmetricalCheckBox.Checked)
            break;
          this.connectingPlatesImageList.Images.Add((Image) Resources.c2c_14);
          this.connectingPlatesImageList.Images.Add((Image) Resources.c2c_15);
          this.connectingPlatesImageList.Images.Add((Image) Resources.c2c_16);
          this.connectingPlatesImageList.Images.Add((Image) Resources.c2c_17);
          this.connectingPlatesImageList.Images.Add((Image) Resources.c2c_18);
          this.connectingPlatesImageList.Images.Add((Image) Resources.c2c_19);
          this.connectingPlatesCombo.Items.Add((object) new ImageComboItem("14", index++));
          this.connectingPlatesCombo.Items.Add((object) new ImageComboItem("15", index++));
          this.connectingPlatesCombo.Items.Add((object) new ImageComboItem("16", index++));
          this.connectingPlatesCombo.Items.Add((object) new ImageComboItem("17", index++));
          this.connectingPlatesCombo.Items.Add((object) new ImageComboItem("18", index++));
          this.connectingPlatesCombo.Items.Add((object) new ImageComboItem("19", index++));
          break;
        case GeneralParams.SubType.beam2beam:
          if (this.webPlatesCanExist)
          {
            if (this.internalFlangePlatesCanExist && this.externalFlangePlatesCanExist && this.connImage.Params.TypeSec == ImageDrawing.Parameters.TYPE_SECTION.TYPE_I)
            {
              this.connectingPlatesImageList.Images.Add((Image) Resources.b1);
              this.connectingPlatesCombo.Items.Add((object) new ImageComboItem("1", index++));
            }
            if (this.externalFlangePlatesCanExist)
            {
              this.connectingPlatesImageList.Images.Add((Image) Resources.b2);
              this.connectingPlatesCombo.Items.Add((object) new ImageComboItem("2", index++));
            }
            if (this.internalFlangePlatesCanExist && this.connImage.Params.TypeSec == ImageDrawing.Parameters.TYPE_SECTION.TYPE_I)
            {
              this.connectingPlatesImageList.Images.Add((Image) Resources.b3);
              this.connectingPlatesCombo.Items.Add((object) new ImageComboItem("3", index++));
            }
            if (this.internalFlangePlatesCanExist && this.externalFlangePlatesCanExist && (this.connImage.Params.TypeSec == ImageDrawing.Parameters.TYPE_SECTION.TYPE_I && !this.symmetricalCheckBox.Checked))
            {
              this.connectingPlatesImageList.Images.Add((Image) Resources.b4);
              this.connectingPlatesImageList.Images.Add((Image) Resources.b5);
              this.connectingPlatesImageList.Images.Add((Image) Resources.b6);
              this.connectingPlatesImageList.Images.Add((Image) Resources.b7);
              this.connectingPlatesImageList.Images.Add((Image) Resources.b8);
              this.connectingPlatesImageList.Images.Add((Image) Resources.b9);
              this.connectingPlatesCombo.Items.Add((object) new ImageComboItem("4", index++));
              this.connectingPlatesCombo.Items.Add((object) new ImageComboItem("5", index++));
              this.connectingPlatesCombo.Items.Add((object) new ImageComboItem("6", index++));
              this.connectingPlatesCombo.Items.Add((object) new ImageComboItem("7", index++));
              this.connectingPlatesCombo.Items.Add((object) new ImageComboItem("8", index++));
              this.connectingPlatesCombo.Items.Add((object) new ImageComboItem("9", index++));
            }
            this.connectingPlatesImageList.Images.Add((Image) Resources.b10);
            this.connectingPlatesCombo.Items.Add((object) new ImageComboItem("10", index++));
          }
          if (this.internalFlangePlatesCanExist && this.externalFlangePlatesCanExist && this.connImage.Params.TypeSec == ImageDrawing.Parameters.TYPE_SECTION.TYPE_I)
          {
            this.connectingPlatesImageList.Images.Add((Image) Resources.b11);
            this.connectingPlatesCombo.Items.Add((object) new ImageComboItem("11", index++));
          }
          if (this.externalFlangePlatesCanExist)
          {
            this.connectingPlatesImageList.Images.Add((Image) Resources.b12);
            this.connectingPlatesCombo.Items.Add((object) new ImageComboItem("12", index++));
          }
          if (this.internalFlangePlatesCanExist && this.connImage.Params.TypeSec == ImageDrawing.Parameters.TYPE_SECTION.TYPE_I)
          {
            this.connectingPlatesImageList.Images.Add((Image) Resources.b13);
            this.connectingPlatesCombo.Items.Add((object) new ImageComboItem("13", index++));
          }
          if (!this.internalFlangePlatesCanExist || !this.externalFlangePlatesCanExist || this.connImage.Params.TypeSec != ImageDrawing.Parameters.TYPE_SECTION.TYPE_I || this.symmetricalCheckBox.Checked)
            break;
          this.connectingPlatesImageList.Images.Add((Image) Resources.b14);
          this.connectingPlatesImageList.Images.Add((Image) Resources.b15);
          this.connectingPlatesImageList.Images.Add((Image) Resources.b16);
          this.connectingPlatesImageList.Images.Add((Image) Resources.b17);
          this.connectingPlatesImageList.Images.Add((Image) Resources.b18);
          this.connectingPlatesImageList.Images.Add((Image) Resources.b19);
          this.connectingPlatesCombo.Items.Add((object) new ImageComboItem("14", index++));
          this.connectingPlatesCombo.Items.Add((object) new ImageComboItem("15", index++));
          this.connectingPlatesCombo.Items.Add((object) new ImageComboItem("16", index++));
          this.connectingPlatesCombo.Items.Add((object) new ImageComboItem("17", index++));
          this.connectingPlatesCombo.Items.Add((object) new ImageComboItem("18", index++));
          this.connectingPlatesCombo.Items.Add((object) new ImageComboItem("19", index++));
          break;
      }
    }

    private void OnConnectingPlates(int index)
    {
      ImageComboItem imageComboItem = (ImageComboItem) this.connectingPlatesCombo.Items[index];
      if (imageComboItem == null || imageComboItem.Text == "")
        return;
      if (this.connImage.Params.TypeSec == ImageDrawing.Parameters.TYPE_SECTION.TYPE_I)
      {
        this.connImage.Params.PlatesExist = int.Parse(imageComboItem.Text) >= 11 ? 0 : ImageDrawing.Parameters.WEB_PLATE_EXIST;
        switch (this.ThisData.General.subType)
        {
          case GeneralParams.SubType.column2column:
            switch (imageComboItem.Text)
            {
              case "1":
                this.connImage.Params.PlatesExist = ImageDrawing.Parameters.C2C_ALL_PLATES_EXIST;
                return;
              case "2":
              case "12":
                this.connImage.Params.PlatesExist |= ImageDrawing.Parameters.EXTERNAL_RIGHT_PLATE_EXIST | ImageDrawing.Parameters.EXTERNAL_LEFT_PLATE_EXIST;
                return;
              case "3":
              case "13":
                this.connImage.Params.PlatesExist |= ImageDrawing.Parameters.INTERNAL_RIGHT_PLATE_EXIST | ImageDrawing.Parameters.INTERNAL_LEFT_PLATE_EXIST;
                return;
              case "4":
              case "14":
                this.connImage.Params.PlatesExist |= ImageDrawing.Parameters.EXTERNAL_RIGHT_PLATE_EXIST | ImageDrawing.Parameters.INTERNAL_RIGHT_PLATE_EXIST | ImageDrawing.Parameters.INTERNAL_LEFT_PLATE_EXIST;
                return;
              case "5":
              case "15":
                this.connImage.Params.PlatesExist |= ImageDrawing.Parameters.EXTERNAL_RIGHT_PLATE_EXIST | ImageDrawing.Parameters.INTERNAL_LEFT_PLATE_EXIST;
                return;
              case "6":
              case "16":
                this.connImage.Params.PlatesExist |= ImageDrawing.Parameters.INTERNAL_RIGHT_PLATE_EXIST | ImageDrawing.Parameters.INTERNAL_LEFT_PLATE_EXIST | ImageDrawing.Parameters.EXTERNAL_LEFT_PLATE_EXIST;
                return;
              case "7":
              case "17":
                this.connImage.Params.PlatesExist |= ImageDrawing.Parameters.INTERNAL_RIGHT_PLATE_EXIST | ImageDrawing.Parameters.EXTERNAL_LEFT_PLATE_EXIST;
                return;
              case "8":
              case "18":
                this.connImage.Params.PlatesExist |= ImageDrawing.Parameters.EXTERNAL_RIGHT_PLATE_EXIST | ImageDrawing.Parameters.INTERNAL_RIGHT_PLATE_EXIST | ImageDrawing.Parameters.EXTERNAL_LEFT_PLATE_EXIST;
                return;
              case "9":
              case "19":
                this.connImage.Params.PlatesExist |= ImageDrawing.Parameters.EXTERNAL_RIGHT_PLATE_EXIST | ImageDrawing.Parameters.INTERNAL_LEFT_PLATE_EXIST | ImageDrawing.Parameters.EXTERNAL_LEFT_PLATE_EXIST;
                return;
              case "11":
                this.connImage.Params.PlatesExist |= ImageDrawing.Parameters.EXTERNAL_RIGHT_PLATE_EXIST | ImageDrawing.Parameters.INTERNAL_RIGHT_PLATE_EXIST | ImageDrawing.Parameters.INTERNAL_LEFT_PLATE_EXIST | ImageDrawing.Parameters.EXTERNAL_LEFT_PLATE_EXIST;
                return;
              default:
                return;
            }
          case GeneralParams.SubType.beam2beam:
            switch (imageComboItem.Text)
            {
              case "1":
                this.connImage.Params.PlatesExist = ImageDrawing.Parameters.B2B_ALL_PLATES_EXIST;
                return;
              case "2":
              case "12":
                this.connImage.Params.PlatesExist |= ImageDrawing.Parameters.EXTERNAL_UP_PLATE_EXIST | ImageDrawing.Parameters.EXTERNAL_DOWN_PLATE_EXIST;
                return;
              case "3":
              case "13":
                this.connImage.Params.PlatesExist |= ImageDrawing.Parameters.INTERNAL_UP_PLATE_EXIST | ImageDrawing.Parameters.INTERNAL_DOWN_PLATE_EXIST;
                return;
              case "4":
              case "14":
                this.connImage.Params.PlatesExist |= ImageDrawing.Parameters.EXTERNAL_UP_PLATE_EXIST | ImageDrawing.Parameters.INTERNAL_UP_PLATE_EXIST | ImageDrawing.Parameters.INTERNAL_DOWN_PLATE_EXIST;
                return;
              case "5":
              case "15":
                this.connImage.Params.PlatesExist |= ImageDrawing.Parameters.EXTERNAL_UP_PLATE_EXIST | ImageDrawing.Parameters.INTERNAL_DOWN_PLATE_EXIST;
                return;
              case "6":
              case "16":
                this.connImage.Params.PlatesExist |= ImageDrawing.Parameters.INTERNAL_UP_PLATE_EXIST | ImageDrawing.Parameters.INTERNAL_DOWN_PLATE_EXIST | ImageDrawing.Parameters.EXTERNAL_DOWN_PLATE_EXIST;
                return;
              case "7":
              case "17":
                this.connImage.Params.PlatesExist |= ImageDrawing.Parameters.INTERNAL_UP_PLATE_EXIST | ImageDrawing.Parameters.EXTERNAL_DOWN_PLATE_EXIST;
                return;
              case "8":
              case "18":
                this.connImage.Params.PlatesExist |= ImageDrawing.Parameters.EXTERNAL_UP_PLATE_EXIST | ImageDrawing.Parameters.INTERNAL_UP_PLATE_EXIST | ImageDrawing.Parameters.EXTERNAL_DOWN_PLATE_EXIST;
                return;
              case "9":
              case "19":
                this.connImage.Params.PlatesExist |= ImageDrawing.Parameters.EXTERNAL_UP_PLATE_EXIST | ImageDrawing.Parameters.INTERNAL_DOWN_PLATE_EXIST | ImageDrawing.Parameters.EXTERNAL_DOWN_PLATE_EXIST;
                return;
              case "11":
                this.connImage.Params.PlatesExist |= ImageDrawing.Parameters.EXTERNAL_UP_PLATE_EXIST | ImageDrawing.Parameters.INTERNAL_UP_PLATE_EXIST | ImageDrawing.Parameters.INTERNAL_DOWN_PLATE_EXIST | ImageDrawing.Parameters.EXTERNAL_DOWN_PLATE_EXIST;
                return;
              default:
                return;
            }
        }
      }
      else
      {
        if (this.connImage.Params.TypeSec != ImageDrawing.Parameters.TYPE_SECTION.TYPE_R)
          return;
        this.connImage.Params.PlatesExist = int.Parse(imageComboItem.Text) > 10 ? 0 : ImageDrawing.Parameters.WEB_PLATE_EXIST;
        switch (this.ThisData.General.subType)
        {
          case GeneralParams.SubType.column2column:
            if (!(imageComboItem.Text == "2") && !(imageComboItem.Text == "12"))
              break;
            this.connImage.Params.PlatesExist |= ImageDrawing.Parameters.EXTERNAL_RIGHT_PLATE_EXIST | ImageDrawing.Parameters.EXTERNAL_LEFT_PLATE_EXIST;
            break;
          case GeneralParams.SubType.beam2beam:
            if (!(imageComboItem.Text == "2") && !(imageComboItem.Text == "12"))
              break;
            this.connImage.Params.PlatesExist |= ImageDrawing.Parameters.EXTERNAL_UP_PLATE_EXIST | ImageDrawing.Parameters.EXTERNAL_DOWN_PLATE_EXIST;
            break;
        }
      }
    }

    private int ConnectingPlatesIndex()
    {
      int webPlate = 0;
      int number = 0;
      for (int index = 0; index < this.connectingPlatesCombo.Items.Count; ++index)
      {
        ImageComboItem imageComboItem = (ImageComboItem) this.connectingPlatesCombo.Items[index];
        number = int.Parse(imageComboItem.Text);
        if (imageComboItem == null || imageComboItem.Text == "")
          continue;
        if (number <= 10 && (this.connImage.Params.PlatesExist & ImageDrawing.Parameters.WEB_PLATE_EXIST) == 0)
          continue;
        webPlate = number <= 10 ? ImageDrawing.Parameters.WEB_PLATE_EXIST : 0;
        if (this.connImage.Params.TypeSec == ImageDrawing.Parameters.TYPE_SECTION.TYPE_I)
        {
          switch (this.ThisData.General.subType)
          {
            case GeneralParams.SubType.beam2beam:
              switch (imageComboItem.Text)
              {
                case "1":
                  if (this.connImage.Params.PlatesExist != ImageDrawing.Parameters.B2B_ALL_PLATES_EXIST)
                    continue;
                  break;
                case "2":
                case "12":
                  if (this.connImage.Params.PlatesExist != (webPlate | ImageDrawing.Parameters.EXTERNAL_UP_PLATE_EXIST | ImageDrawing.Parameters.EXTERNAL_DOWN_PLATE_EXIST))
                    continue;
                  break;
                case "3":
                case "13":
                  if (this.connImage.Params.PlatesExist != (webPlate | ImageDrawing.Parameters.INTERNAL_UP_PLATE_EXIST | ImageDrawing.Parameters.INTERNAL_DOWN_PLATE_EXIST))
                    continue;
                  break;
                case "4":
                case "14":
                  if (this.connImage.Params.PlatesExist != (webPlate | ImageDrawing.Parameters.EXTERNAL_UP_PLATE_EXIST | ImageDrawing.Parameters.INTERNAL_UP_PLATE_EXIST | ImageDrawing.Parameters.INTERNAL_DOWN_PLATE_EXIST))
                    continue;
                  break;
                case "5":
                case "15":
                  if (this.connImage.Params.PlatesExist != (webPlate | ImageDrawing.Parameters.EXTERNAL_UP_PLATE_EXIST | ImageDrawing.Parameters.INTERNAL_DOWN_PLATE_EXIST))
                    continue;
                  break;
                case "6":
                case "16":
                  if (this.connImage.Params.PlatesExist != (webPlate | ImageDrawing.Parameters.INTERNAL_UP_PLATE_EXIST | ImageDrawing.Parameters.INTERNAL_DOWN_PLATE_EXIST | ImageDrawing.Parameters.EXTERNAL_DOWN_PLATE_EXIST))
                    continue;
                  break;
                case "7":
                case "17":
                  if (this.connImage.Params.PlatesExist != (webPlate | ImageDrawing.Parameters.INTERNAL_UP_PLATE_EXIST | ImageDrawing.Parameters.EXTERNAL_DOWN_PLATE_EXIST))
                    continue;
                  break;
                case "8":
                case "18":
                  if (this.connImage.Params.PlatesExist != (webPlate | ImageDrawing.Parameters.EXTERNAL_UP_PLATE_EXIST | ImageDrawing.Parameters.INTERNAL_UP_PLATE_EXIST | ImageDrawing.Parameters.EXTERNAL_DOWN_PLATE_EXIST))
                    continue;
                  break;
                case "9":
                case "19":
                  if (this.connImage.Params.PlatesExist != (webPlate | ImageDrawing.Parameters.EXTERNAL_UP_PLATE_EXIST | ImageDrawing.Parameters.INTERNAL_DOWN_PLATE_EXIST | ImageDrawing.Parameters.EXTERNAL_DOWN_PLATE_EXIST))
                    continue;
                  break;
                case "10":
                  if ((this.connImage.Params.PlatesExist & ImageDrawing.Parameters.WEB_PLATE_EXIST) == 0)
                    continue;
                  break;
                case "11":
                  if (this.connImage.Params.PlatesExist != (ImageDrawing.Parameters.EXTERNAL_UP_PLATE_EXIST | ImageDrawing.Parameters.INTERNAL_UP_PLATE_EXIST | ImageDrawing.Parameters.INTERNAL_DOWN_PLATE_EXIST | ImageDrawing.Parameters.EXTERNAL_DOWN_PLATE_EXIST))
                    continue;
                  break;
                default:
                  return 0;
              }
              return index;
            case GeneralParams.SubType.column2column:
              switch (imageComboItem.Text)
              {
                case "1":
                  if (this.connImage.Params.PlatesExist != ImageDrawing.Parameters.C2C_ALL_PLATES_EXIST)
                    continue;
                  break;
                case "2":
                case "12":
                  if (this.connImage.Params.PlatesExist != (webPlate | ImageDrawing.Parameters.EXTERNAL_RIGHT_PLATE_EXIST | ImageDrawing.Parameters.EXTERNAL_LEFT_PLATE_EXIST))
                    continue;
                  break;
                case "3":
                case "13":
                  if (this.connImage.Params.PlatesExist != (webPlate | ImageDrawing.Parameters.INTERNAL_RIGHT_PLATE_EXIST | ImageDrawing.Parameters.INTERNAL_LEFT_PLATE_EXIST))
                    continue;
                  break;
                case "4":
                case "14":
                  if (this.connImage.Params.PlatesExist != (webPlate | ImageDrawing.Parameters.EXTERNAL_RIGHT_PLATE_EXIST | ImageDrawing.Parameters.INTERNAL_RIGHT_PLATE_EXIST | ImageDrawing.Parameters.INTERNAL_LEFT_PLATE_EXIST))
                    continue;
                  break;
                case "5":
                case "15":
                  if (this.connImage.Params.PlatesExist != (webPlate | ImageDrawing.Parameters.EXTERNAL_RIGHT_PLATE_EXIST | ImageDrawing.Parameters.INTERNAL_LEFT_PLATE_EXIST))
                    continue;
                  break;
                case "6":
                case "16":
                  if (this.connImage.Params.PlatesExist != (webPlate | ImageDrawing.Parameters.INTERNAL_RIGHT_PLATE_EXIST | ImageDrawing.Parameters.INTERNAL_LEFT_PLATE_EXIST | ImageDrawing.Parameters.EXTERNAL_LEFT_PLATE_EXIST))
                    continue;
                  break;
                case "7":
                case "17":
                  if (this.connImage.Params.PlatesExist != (webPlate | ImageDrawing.Parameters.INTERNAL_RIGHT_PLATE_EXIST | ImageDrawing.Parameters.EXTERNAL_LEFT_PLATE_EXIST))
                    continue;
                  break;
                case "8":
                case "18":
                  if (this.connImage.Params.PlatesExist != (webPlate | ImageDrawing.Parameters.EXTERNAL_RIGHT_PLATE_EXIST | ImageDrawing.Parameters.INTERNAL_RIGHT_PLATE_EXIST | ImageDrawing.Parameters.EXTERNAL_LEFT_PLATE_EXIST))
                    continue;
                  break;
                case "9":
                case "19":
                  if (this.connImage.Params.PlatesExist != (webPlate | ImageDrawing.Parameters.EXTERNAL_RIGHT_PLATE_EXIST | ImageDrawing.Parameters.INTERNAL_LEFT_PLATE_EXIST | ImageDrawing.Parameters.EXTERNAL_LEFT_PLATE_EXIST))
                    continue;
                  break;
                case "10":
                  if ((this.connImage.Params.PlatesExist & ImageDrawing.Parameters.WEB_PLATE_EXIST) == 0)
                    continue;
                  break;
                case "11":
                  if (this.connImage.Params.PlatesExist != (ImageDrawing.Parameters.EXTERNAL_RIGHT_PLATE_EXIST | ImageDrawing.Parameters.INTERNAL_RIGHT_PLATE_EXIST | ImageDrawing.Parameters.INTERNAL_LEFT_PLATE_EXIST | ImageDrawing.Parameters.EXTERNAL_LEFT_PLATE_EXIST))
                    continue;
                  break;
                default:
                  return 0;
              }
              return index;
            default:
              continue;
          }
        }
        if (this.connImage.Params.TypeSec == ImageDrawing.Parameters.TYPE_SECTION.TYPE_R)
        {
          switch (this.ThisData.General.subType)
          {
            case GeneralParams.SubType.beam2beam:
              switch (imageComboItem.Text)
              {
                case "2":
                case "12":
                  if (this.connImage.Params.PlatesExist == (webPlate | ImageDrawing.Parameters.EXTERNAL_UP_PLATE_EXIST | ImageDrawing.Parameters.EXTERNAL_DOWN_PLATE_EXIST))
                    return index;
                  break;
                case "10":
                  return index;
                default:
                  return 0;
              }
              break;
            case GeneralParams.SubType.column2column:
              switch (imageComboItem.Text)
              {
                case "2":
                case "12":
                  if (this.connImage.Params.PlatesExist == (webPlate | ImageDrawing.Parameters.EXTERNAL_RIGHT_PLATE_EXIST | ImageDrawing.Parameters.EXTERNAL_LEFT_PLATE_EXIST))
                    return index;
                  break;
                case "10":
                  return index;
                default:
                  return 0;
              }
              break;
          }
        }
      }
      return 0;
    }

    private void SetStatusControls()
    {
      this.onSetFlag = true;
      bool webEnabled = (this.connImage.Params.PlatesExist & ImageDrawing.Parameters.WEB_PLATE_EXIST) > 0;
      this.leftWebPlatesConnectionTypeLabel.Enabled = webEnabled;
      this.rightWebPlatesConnectionTypeLabel.Enabled = webEnabled;
      ControlEnable.Enable(this.primaryWebJointTypeComboBox, webEnabled, false);
      ControlEnable.Enable(this.secondaryWebJointTypeComboBox, webEnabled, webEnabled && this.symmetricalCheckBox.Checked);
      bool lowerEnabled = (this.connImage.Params.PlatesExist & ImageDrawing.Parameters.INTERNAL_DOWN_PLATE_EXIST) > 0 || (this.connImage.Params.PlatesExist & ImageDrawing.Parameters.EXTERNAL_DOWN_PLATE_EXIST) > 0;
      this.leftLowerPlatesConnectionTypeLabel.Enabled = lowerEnabled;
      this.rightLowerPlatesConnectionTypeLabel.Enabled = lowerEnabled;
      ControlEnable.Enable(this.primaryLowerFlangeJointTypeComboBox, lowerEnabled, false);
      ControlEnable.Enable(this.secondaryLowerFlangeJointTypeComboBox, lowerEnabled, lowerEnabled && this.symmetricalCheckBox.Checked);
      bool upperEnabled = (this.connImage.Params.PlatesExist & ImageDrawing.Parameters.EXTERNAL_UP_PLATE_EXIST) > 0 || (this.connImage.Params.PlatesExist & ImageDrawing.Parameters.INTERNAL_UP_PLATE_EXIST) > 0;
      this.leftUpperPlatesConnectionTypeLabel.Enabled = upperEnabled;
      this.rightUpperPlatesConnectionTypeLabel.Enabled = upperEnabled;
      ControlEnable.Enable(this.primaryUpperFlangeJointTypeComboBox, upperEnabled, false);
      ControlEnable.Enable(this.secondaryUpperFlangeJointTypeComboBox, upperEnabled, upperEnabled && this.symmetricalCheckBox.Checked);
      this.onSetFlag = false;
    }

    private void ShowProperTabs()
    {
      if ((this.connImage.Params.PlatesExist & ImageDrawing.Parameters.WEB_PLATE_EXIST) > 0)
        this.ThisExtension.Layout.GetItem("L3").Visible = true;
      else
        this.ThisExtension.Layout.GetItem("L3").Visible = false;
      if ((this.connImage.Params.PlatesExist & ImageDrawing.Parameters.INTERNAL_UP_PLATE_EXIST) > 0 || (this.connImage.Params.PlatesExist & ImageDrawing.Parameters.EXTERNAL_UP_PLATE_EXIST) > 0)
        this.ThisExtension.Layout.GetItem("L4").Visible = true;
      else
        this.ThisExtension.Layout.GetItem("L4").Visible = false;
      if (!this.symmetricalCheckBox.Checked && ((this.connImage.Params.PlatesExist & ImageDrawing.Parameters.INTERNAL_DOWN_PLATE_EXIST) > 0 || (this.connImage.Params.PlatesExist & ImageDrawing.Parameters.EXTERNAL_DOWN_PLATE_EXIST) > 0))
        this.ThisExtension.Layout.GetItem("L5").Visible = true;
      else
        this.ThisExtension.Layout.GetItem("L5").Visible = false;
      bool webBolted = false;
      bool lowerBolted = false;
      bool upperBolted = false;
      bool anyWelded = true;
      if (this.ThisExtension.Layout.GetItem("L3").Visible && (this.secondaryWebJointTypeComboBox.Text == Texts.ConnectionTypeBolted || this.primaryWebJointTypeComboBox.Text == Texts.ConnectionTypeBolted))
        webBolted = true;
      this.ThisExtension.Layout.GetItem("L6").Visible = webBolted;
      if (this.ThisExtension.Layout.GetItem("L4").Visible && (this.secondaryUpperFlangeJointTypeComboBox.Text == Texts.ConnectionTypeBolted || this.primaryUpperFlangeJointTypeComboBox.Text == Texts.ConnectionTypeBolted))
        upperBolted = true;
      this.ThisExtension.Layout.GetItem("L7").Visible = upperBolted;
      if (this.ThisExtension.Layout.GetItem("L5").Visible && (this.secondaryLowerFlangeJointTypeComboBox.Text == Texts.ConnectionTypeBolted || this.primaryLowerFlangeJointTypeComboBox.Text == Texts.ConnectionTypeBolted))
        lowerBolted = true;
      this.ThisExtension.Layout.GetItem("L8").Visible = lowerBolted;
      if (!(this.ThisExtension.Layout.GetItem("L3").Visible && (this.secondaryWebJointTypeComboBox.Text == Texts.ConnectionTypeWelded || this.primaryWebJointTypeComboBox.Text == Texts.ConnectionTypeWelded)) && !(this.secondaryLowerFlangeJointTypeComboBox.Text == Texts.ConnectionTypeWelded || this.primaryLowerFlangeJointTypeComboBox.Text == Texts.ConnectionTypeWelded || (this.secondaryUpperFlangeJointTypeComboBox.Text == Texts.ConnectionTypeWelded || this.primaryUpperFlangeJointTypeComboBox.Text == Texts.ConnectionTypeWelded)))
        anyWelded = false;
      this.ThisExtension.Layout.GetItem("L9").Visible = anyWelded;
      this.ThisExtension.Layout.Setup();
    }

    private void DifferentBarsFunctionality(bool afterSectionChanging = false)
    {
      bool webPlateOneSided = false;
      this.webPlatesCanExist = false;
      this.internalFlangePlatesCanExist = false;
      this.externalFlangePlatesCanExist = false;
      if (Math.Abs(this.ThisData.PrimaryBar.Section.Dimens.h - this.ThisData.SecondaryBar.Section.Dimens.h) < 0.001)
        this.externalFlangePlatesCanExist = true;
      switch (RobotSpliceFactory.SpliceTypeSec(this.ThisData.PrimaryBar.Section.shapeType))
      {
        case RobotSpliceFactory.TypeSec.I:
          if (Math.Abs(this.ThisData.PrimaryBar.Section.Dimens.h - 2.0 * this.ThisData.PrimaryBar.Section.Dimens.tf - (this.ThisData.SecondaryBar.Section.Dimens.h - 2.0 * this.ThisData.SecondaryBar.Section.Dimens.tf)) < 0.001)
            this.internalFlangePlatesCanExist = true;
          this.webPlatesCanExist = true;
          if (Math.Abs(this.ThisData.PrimaryBar.Section.Dimens.tw - this.ThisData.SecondaryBar.Section.Dimens.tw) > 0.001)
          {
            webPlateOneSided = true;
            break;
          }
          break;
        case RobotSpliceFactory.TypeSec.R:
          if (Math.Abs(this.ThisData.PrimaryBar.Section.Dimens.b - this.ThisData.SecondaryBar.Section.Dimens.b) < 0.001)
          {
            this.webPlatesCanExist = true;
            break;
          }
          webPlateOneSided = true;
          break;
      }
      if (this.onWebPlateOneSidedOnly != null)
        this.onWebPlateOneSidedOnly(webPlateOneSided);
      if (afterSectionChanging)
      {
        if (!this.webPlatesCanExist)
        {
          this.connImage.Params.PlatesExist &= ~ImageDrawing.Parameters.WEB_PLATE_EXIST;
        }
        if (!this.internalFlangePlatesCanExist)
        {
          if (this.ThisData.General.subType == GeneralParams.SubType.beam2beam)
          {
            this.connImage.Params.PlatesExist &= ~ImageDrawing.Parameters.INTERNAL_UP_PLATE_EXIST;
            this.connImage.Params.PlatesExist &= ~ImageDrawing.Parameters.INTERNAL_DOWN_PLATE_EXIST;
          }
          else
          {
            this.connImage.Params.PlatesExist &= ~ImageDrawing.Parameters.INTERNAL_LEFT_PLATE_EXIST;
            this.connImage.Params.PlatesExist &= ~ImageDrawing.Parameters.INTERNAL_RIGHT_PLATE_EXIST;
          }
        }
        if (!this.externalFlangePlatesCanExist)
        {
          if (this.ThisData.General.subType == GeneralParams.SubType.beam2beam)
          {
            this.connImage.Params.PlatesExist &= ~ImageDrawing.Parameters.EXTERNAL_UP_PLATE_EXIST;
            this.connImage.Params.PlatesExist &= ~ImageDrawing.Parameters.EXTERNAL_DOWN_PLATE_EXIST;
          }
          else
          {
            this.connImage.Params.PlatesExist &= ~ImageDrawing.Parameters.EXTERNAL_LEFT_PLATE_EXIST;
            this.connImage.Params.PlatesExist &= ~ImageDrawing.Parameters.EXTERNAL_RIGHT_PLATE_EXIST;
          }
        }
        this.FillConnectingPlatesCombo();
        this.connectingPlatesCombo.SelectedIndex = this.ConnectingPlatesIndex();
        this.ShowProperTabs();
        this.connImage.ReDraw();
      }
      bool flangePlatesExist = false;
      if (this.ThisData.General.subType == GeneralParams.SubType.beam2beam)
      {
        if ((this.connImage.Params.PlatesExist & ImageDrawing.Parameters.EXTERNAL_DOWN_PLATE_EXIST) > 0 || (this.connImage.Params.PlatesExist & ImageDrawing.Parameters.INTERNAL_DOWN_PLATE_EXIST) > 0 || ((this.connImage.Params.PlatesExist & ImageDrawing.Parameters.EXTERNAL_UP_PLATE_EXIST) > 0 || (this.connImage.Params.PlatesExist & ImageDrawing.Parameters.INTERNAL_UP_PLATE_EXIST) > 0))
          flangePlatesExist = true;
      }
      else if ((this.connImage.Params.PlatesExist & ImageDrawing.Parameters.EXTERNAL_RIGHT_PLATE_EXIST) > 0 || (this.connImage.Params.PlatesExist & ImageDrawing.Parameters.INTERNAL_RIGHT_PLATE_EXIST) > 0 || ((this.connImage.Params.PlatesExist & ImageDrawing.Parameters.EXTERNAL_LEFT_PLATE_EXIST) > 0 || (this.connImage.Params.PlatesExist & ImageDrawing.Parameters.INTERNAL_LEFT_PLATE_EXIST) > 0))
        flangePlatesExist = true;
      if (flangePlatesExist || this.internalFlangePlatesCanExist || (this.externalFlangePlatesCanExist && !flangePlatesExist))
      {
        this.s2EditBox.Enabled = false;
        this.alignUpperBarsEdgesCheckBox.Enabled = false;
        this.connImage.FlangePlatesExist = true;
      }
      else
      {
        this.s2EditBox.Enabled = !this.alignUpperBarsEdgesCheckBox.Checked;
        this.alignUpperBarsEdgesCheckBox.Enabled = true;
        this.connImage.FlangePlatesExist = false;
      }
      this.DFM.SetDataBase((IUnitObject) this.s2EditBox, this.alignUpperBarsEdgesCheckBox.Checked ? (this.ThisData.PrimaryBar.Section.Dimens.h - this.ThisData.SecondaryBar.Section.Dimens.h) / 2.0 : 0.0);
      this.s2Label.Enabled = this.s2EditBox.Enabled;
      this.s2EditBox.OnDisableAction = this.s2EditBox.Enabled || this.alignUpperBarsEdgesCheckBox.Enabled ? EOnDisable.MAINTAIN : EOnDisable.CLEAR;
      this.distanceFromBarAxisLabel.Enabled = this.s2EditBox.Enabled;
    }

    private void Select(ComboBox comboBox, string itemText)
    {
      int num = comboBox.Items.IndexOf((object) itemText);
      if (num <= -1)
        return;
      comboBox.SelectedIndex = num;
      comboBox.Tag = (object) num;
    }

    private void SetTextControls()
    {
      switch (this.ThisData.General.subType)
      {
        case GeneralParams.SubType.column2column:
          this.distanceFromBarAxisLabel.Text = Texts.Title_DistanceFromLowerBarAxis;
          break;
        case GeneralParams.SubType.beam2beam:
          this.distanceFromBarAxisLabel.Text = Texts.Title_DistanceFromRightBarAxis;
          break;
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = (IContainer) new System.ComponentModel.Container();

      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (UserControlGeom));
      this.secondaryBarGroup = new System.Windows.Forms.GroupBox();
      this.secondaryUpperFlangeJointTypeComboBox = new System.Windows.Forms.ComboBox();
      this.leftUpperPlatesConnectionTypeLabel = new System.Windows.Forms.Label();
      this.secondaryLowerFlangeJointTypeComboBox = new System.Windows.Forms.ComboBox();
      this.leftLowerPlatesConnectionTypeLabel = new System.Windows.Forms.Label();
      this.secondaryWebJointTypeComboBox = new System.Windows.Forms.ComboBox();
      this.leftWebPlatesConnectionTypeLabel = new System.Windows.Forms.Label();
      this.secondaryBarPanel = new System.Windows.Forms.Panel();

      this.s1Label = new REX.Common.Engine.Controls.REXIndexLabel();
      this.distanceBetweenBarsEdgesLabel = new System.Windows.Forms.Label();
      this.s1EditBox = new REX.Controls.Forms.REXEditBox();
      this.primaryBarGroup = new System.Windows.Forms.GroupBox();
      this.primaryUpperFlangeJointTypeComboBox = new System.Windows.Forms.ComboBox();
      this.rightUpperPlatesConnectionTypeLabel = new System.Windows.Forms.Label();
      this.primaryLowerFlangeJointTypeComboBox = new System.Windows.Forms.ComboBox();
      this.rightLowerPlatesConnectionTypeLabel = new System.Windows.Forms.Label();
      this.primaryWebJointTypeComboBox = new System.Windows.Forms.ComboBox();
      this.rightWebPlatesConnectionTypeLabel = new System.Windows.Forms.Label();
      this.primaryBarPanel = new System.Windows.Forms.Panel();
      this.pictureBox = new REX.Controls.Forms.REXPictureBox();
      this.symmetricalCheckBox = new System.Windows.Forms.CheckBox();
      this.jointNoNamePanel = new System.Windows.Forms.Panel();
      this.alignUpperBarsEdgesCheckBox = new System.Windows.Forms.CheckBox();
      this.s2Label = new REX.Common.Engine.Controls.REXIndexLabel();
      this.s2EditBox = new REX.Controls.Forms.REXEditBox();
      this.distanceFromBarAxisLabel = new System.Windows.Forms.Label();
      this.connectingPlatesLabel = new System.Windows.Forms.Label();
      this.connectingPlatesCombo = new REX.Common.Engine.Controls.ComboBoxImage();
      this.connectingPlatesImageList = new System.Windows.Forms.ImageList(this.components);
      this.secondaryBarGroup.SuspendLayout();
      this.primaryBarGroup.SuspendLayout();
      ((ISupportInitialize) this.pictureBox).BeginInit();
      this.SuspendLayout();
      this.secondaryBarGroup.Controls.Add((System.Windows.Forms.Control) this.secondaryUpperFlangeJointTypeComboBox);
      this.secondaryBarGroup.Controls.Add((System.Windows.Forms.Control) this.leftUpperPlatesConnectionTypeLabel);
      this.secondaryBarGroup.Controls.Add((System.Windows.Forms.Control) this.secondaryLowerFlangeJointTypeComboBox);
      this.secondaryBarGroup.Controls.Add((System.Windows.Forms.Control) this.leftLowerPlatesConnectionTypeLabel);
      this.secondaryBarGroup.Controls.Add((System.Windows.Forms.Control) this.secondaryWebJointTypeComboBox);
      this.secondaryBarGroup.Controls.Add((System.Windows.Forms.Control) this.leftWebPlatesConnectionTypeLabel);
      this.secondaryBarGroup.Controls.Add((System.Windows.Forms.Control) this.secondaryBarPanel);
      this.secondaryBarGroup.ForeColor = System.Drawing.SystemColors.ControlText;
      resources.ApplyResources((object) this.secondaryBarGroup, "secondaryBarGroup");
      this.secondaryBarGroup.Name = "secondaryBarGroup";
      this.secondaryBarGroup.TabStop = false;
      this.secondaryUpperFlangeJointTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.secondaryUpperFlangeJointTypeComboBox.FormattingEnabled = true;
      resources.ApplyResources((object) this.secondaryUpperFlangeJointTypeComboBox, "secondaryUpperFlangeJointTypeComboBox");
      this.secondaryUpperFlangeJointTypeComboBox.Name = "secondaryUpperFlangeJointTypeComboBox";
      this.secondaryUpperFlangeJointTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.secondaryUpperFlangeJointTypeComboBox_SelectedIndexChanged);
      resources.ApplyResources((object) this.leftUpperPlatesConnectionTypeLabel, "leftUpperPlatesConnectionTypeLabel");
      this.leftUpperPlatesConnectionTypeLabel.Name = "leftUpperPlatesConnectionTypeLabel";
      this.leftUpperPlatesConnectionTypeLabel.UseWaitCursor = true;
      this.secondaryLowerFlangeJointTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.secondaryLowerFlangeJointTypeComboBox.FormattingEnabled = true;
      resources.ApplyResources((object) this.secondaryLowerFlangeJointTypeComboBox, "secondaryLowerFlangeJointTypeComboBox");
      this.secondaryLowerFlangeJointTypeComboBox.Name = "secondaryLowerFlangeJointTypeComboBox";
      this.secondaryLowerFlangeJointTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.secondaryLowerFlangeJointTypeComboBox_SelectedIndexChanged);
      resources.ApplyResources((object) this.leftLowerPlatesConnectionTypeLabel, "leftLowerPlatesConnectionTypeLabel");
      this.leftLowerPlatesConnectionTypeLabel.Name = "leftLowerPlatesConnectionTypeLabel";
      this.leftLowerPlatesConnectionTypeLabel.UseWaitCursor = true;
      this.secondaryWebJointTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.secondaryWebJointTypeComboBox.FormattingEnabled = true;
      resources.ApplyResources((object) this.secondaryWebJointTypeComboBox, "secondaryWebJointTypeComboBox");
      this.secondaryWebJointTypeComboBox.Name = "secondaryWebJointTypeComboBox";
      this.secondaryWebJointTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.secondaryWebJointTypeComboBox_SelectedIndexChanged);
      resources.ApplyResources((object) this.leftWebPlatesConnectionTypeLabel, "leftWebPlatesConnectionTypeLabel");
      this.leftWebPlatesConnectionTypeLabel.Name = "leftWebPlatesConnectionTypeLabel";
      this.leftWebPlatesConnectionTypeLabel.UseWaitCursor = true;
      resources.ApplyResources((object) this.secondaryBarPanel, "secondaryBarPanel");
      this.secondaryBarPanel.Name = "secondaryBarPanel";
      this.s1Label.BackColor = System.Drawing.SystemColors.Control;
      this.s1Label.IndexCoeff = 0.9;
      this.s1Label.LeftAlign = false;
      resources.ApplyResources((object) this.s1Label, "s1Label");
      this.s1Label.Name = "s1Label";
      resources.ApplyResources((object) this.distanceBetweenBarsEdgesLabel, "distanceBetweenBarsEdgesLabel");
      this.distanceBetweenBarsEdgesLabel.Name = "distanceBetweenBarsEdgesLabel";
      this.s1EditBox.BackColor = System.Drawing.SystemColors.Window;
      this.s1EditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
      this.s1EditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.s1EditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
      this.s1EditBox.Complex = false;
      this.s1EditBox.ComplexSeparator = "\u00A0";
      this.s1EditBox.ComplexSpaceSeparator = false;
      this.s1EditBox.ComplexUnitOnEnd = false;
      this.s1EditBox.CorrectValue = "";
      this.s1EditBox.DataType = REX.Controls.Common.EControlType.DOUBLE;
      resources.ApplyResources((object) this.s1EditBox, "s1EditBox");
      this.s1EditBox.Epsilon = 0.0;
      this.s1EditBox.InvalidCharacters = "";
      this.s1EditBox.MaxTokens = 0;
      this.s1EditBox.MinTokens = 0;
      this.s1EditBox.Name = "s1EditBox";
      this.s1EditBox.OnDisableAction = REX.Controls.Common.EOnDisable.MAINTAIN;
      this.s1EditBox.OriginalTextOnEnter = true;
      this.s1EditBox.RangeMax = 0.0;
      this.s1EditBox.RangeMin = 0.0;
      this.s1EditBox.RememberCorrect = true;
      this.s1EditBox.RoundingFractional = REX.Controls.Common.EFractialRound.round;
      this.s1EditBox.RoundingIncrement = 1E-08;
      this.s1EditBox.Separator = ".";
      this.s1EditBox.Tag = (object) "UC_SectionDim";
      this.s1EditBox.Validated += new System.EventHandler(this.s1EditBox_Validated);
      this.primaryBarGroup.Controls.Add((System.Windows.Forms.Control) this.primaryUpperFlangeJointTypeComboBox);
      this.primaryBarGroup.Controls.Add((System.Windows.Forms.Control) this.rightUpperPlatesConnectionTypeLabel);
      this.primaryBarGroup.Controls.Add((System.Windows.Forms.Control) this.primaryLowerFlangeJointTypeComboBox);
      this.primaryBarGroup.Controls.Add((System.Windows.Forms.Control) this.rightLowerPlatesConnectionTypeLabel);
      this.primaryBarGroup.Controls.Add((System.Windows.Forms.Control) this.primaryWebJointTypeComboBox);
      this.primaryBarGroup.Controls.Add((System.Windows.Forms.Control) this.rightWebPlatesConnectionTypeLabel);
      this.primaryBarGroup.Controls.Add((System.Windows.Forms.Control) this.primaryBarPanel);
      this.primaryBarGroup.ForeColor = System.Drawing.SystemColors.ControlText;
      resources.ApplyResources((object) this.primaryBarGroup, "primaryBarGroup");
      this.primaryBarGroup.Name = "primaryBarGroup";
      this.primaryBarGroup.TabStop = false;
      this.primaryUpperFlangeJointTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.primaryUpperFlangeJointTypeComboBox.FormattingEnabled = true;
      resources.ApplyResources((object) this.primaryUpperFlangeJointTypeComboBox, "primaryUpperFlangeJointTypeComboBox");
      this.primaryUpperFlangeJointTypeComboBox.Name = "primaryUpperFlangeJointTypeComboBox";
      this.primaryUpperFlangeJointTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.primaryUpperFlangeJointTypeComboBox_SelectedIndexChanged);
      resources.ApplyResources((object) this.rightUpperPlatesConnectionTypeLabel, "rightUpperPlatesConnectionTypeLabel");
      this.rightUpperPlatesConnectionTypeLabel.Name = "rightUpperPlatesConnectionTypeLabel";
      this.rightUpperPlatesConnectionTypeLabel.UseWaitCursor = true;
      this.primaryLowerFlangeJointTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.primaryLowerFlangeJointTypeComboBox.FormattingEnabled = true;
      resources.ApplyResources((object) this.primaryLowerFlangeJointTypeComboBox, "primaryLowerFlangeJointTypeComboBox");
      this.primaryLowerFlangeJointTypeComboBox.Name = "primaryLowerFlangeJointTypeComboBox";
      this.primaryLowerFlangeJointTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.primaryLowerFlangeJointTypeComboBox_SelectedIndexChanged);
      resources.ApplyResources((object) this.rightLowerPlatesConnectionTypeLabel, "rightLowerPlatesConnectionTypeLabel");
      this.rightLowerPlatesConnectionTypeLabel.Name = "rightLowerPlatesConnectionTypeLabel";
      this.rightLowerPlatesConnectionTypeLabel.UseWaitCursor = true;
      this.primaryWebJointTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.primaryWebJointTypeComboBox.FormattingEnabled = true;
      resources.ApplyResources((object) this.primaryWebJointTypeComboBox, "primaryWebJointTypeComboBox");
      this.primaryWebJointTypeComboBox.Name = "primaryWebJointTypeComboBox";
      this.primaryWebJointTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.primaryWebJointTypeComboBox_SelectedIndexChanged);
      resources.ApplyResources((object) this.rightWebPlatesConnectionTypeLabel, "rightWebPlatesConnectionTypeLabel");
      this.rightWebPlatesConnectionTypeLabel.Name = "rightWebPlatesConnectionTypeLabel";
      this.rightWebPlatesConnectionTypeLabel.UseWaitCursor = true;
      resources.ApplyResources((object) this.primaryBarPanel, "primaryBarPanel");
      this.primaryBarPanel.Name = "primaryBarPanel";
      this.pictureBox.BackColor = System.Drawing.Color.White;
      resources.ApplyResources((object) this.pictureBox, "pictureBox");
      this.pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.pictureBox.Name = "pictureBox";
      this.pictureBox.TabStop = false;
      resources.ApplyResources((object) this.symmetricalCheckBox, "symmetricalCheckBox");
      this.symmetricalCheckBox.Name = "symmetricalCheckBox";
      this.symmetricalCheckBox.UseVisualStyleBackColor = true;
      this.symmetricalCheckBox.CheckedChanged += new System.EventHandler(this.symmetricalCheckBox_CheckedChanged);
      resources.ApplyResources((object) this.jointNoNamePanel, "jointNoNamePanel");
      this.jointNoNamePanel.Name = "jointNoNamePanel";
      resources.ApplyResources((object) this.alignUpperBarsEdgesCheckBox, "alignUpperBarsEdgesCheckBox");
      this.alignUpperBarsEdgesCheckBox.Name = "alignUpperBarsEdgesCheckBox";
      this.alignUpperBarsEdgesCheckBox.UseVisualStyleBackColor = true;
      this.alignUpperBarsEdgesCheckBox.CheckedChanged += new System.EventHandler(this.alignUpperBarsEdgesCheckBox_CheckedChanged);
      this.s2Label.BackColor = System.Drawing.SystemColors.Control;
      resources.ApplyResources((object) this.s2Label, "s2Label");
      this.s2Label.IndexCoeff = 0.9;
      this.s2Label.LeftAlign = false;
      this.s2Label.Name = "s2Label";
      this.s2EditBox.BackColor = System.Drawing.SystemColors.Window;
      this.s2EditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
      this.s2EditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.s2EditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
      this.s2EditBox.Complex = false;
      this.s2EditBox.ComplexSeparator = "\u00A0";
      this.s2EditBox.ComplexSpaceSeparator = false;
      this.s2EditBox.ComplexUnitOnEnd = false;
      this.s2EditBox.CorrectValue = "";
      this.s2EditBox.DataType = REX.Controls.Common.EControlType.DOUBLE;
      resources.ApplyResources((object) this.s2EditBox, "s2EditBox");
      this.s2EditBox.Epsilon = 0.0;
      this.s2EditBox.InvalidCharacters = "";
      this.s2EditBox.MaxTokens = 0;
      this.s2EditBox.MinTokens = 0;
      this.s2EditBox.Name = "s2EditBox";
      this.s2EditBox.OnDisableAction = REX.Controls.Common.EOnDisable.MAINTAIN;
      this.s2EditBox.OriginalTextOnEnter = true;
      this.s2EditBox.RangeMax = 0.0;
      this.s2EditBox.RangeMin = 0.0;
      this.s2EditBox.RememberCorrect = true;
      this.s2EditBox.RoundingFractional = REX.Controls.Common.EFractialRound.round;
      this.s2EditBox.RoundingIncrement = 1E-08;
      this.s2EditBox.Separator = ".";
      this.s2EditBox.Tag = (object) "UC_SectionDim";
      resources.ApplyResources((object) this.distanceFromBarAxisLabel, "distanceFromBarAxisLabel");
      this.distanceFromBarAxisLabel.Name = "distanceFromBarAxisLabel";
      resources.ApplyResources((object) this.connectingPlatesLabel, "connectingPlatesLabel");
      this.connectingPlatesLabel.Name = "connectingPlatesLabel";
      this.connectingPlatesCombo.AllowDrop = true;
      this.connectingPlatesCombo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.connectingPlatesCombo.DropDownHeight = 240;
      this.connectingPlatesCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.connectingPlatesCombo.DropDownWidth = 42;
      this.connectingPlatesCombo.FormattingEnabled = true;
      resources.ApplyResources((object) this.connectingPlatesCombo, "connectingPlatesCombo");
      this.connectingPlatesCombo.Name = "connectingPlatesCombo";
      this.connectingPlatesCombo.SelectedIndexChanged += new System.EventHandler(this.connectingPlatesCombo_SelectedIndexChanged);
      this.connectingPlatesImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
      resources.ApplyResources((object) this.connectingPlatesImageList, "connectingPlatesImageList");
      this.connectingPlatesImageList.TransparentColor = System.Drawing.Color.Transparent;
      resources.ApplyResources((object) this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add((System.Windows.Forms.Control) this.connectingPlatesCombo);
      this.Controls.Add((System.Windows.Forms.Control) this.connectingPlatesLabel);
      this.Controls.Add((System.Windows.Forms.Control) this.s2Label);
      this.Controls.Add((System.Windows.Forms.Control) this.s2EditBox);
      this.Controls.Add((System.Windows.Forms.Control) this.distanceFromBarAxisLabel);
      this.Controls.Add((System.Windows.Forms.Control) this.alignUpperBarsEdgesCheckBox);
      this.Controls.Add((System.Windows.Forms.Control) this.jointNoNamePanel);
      this.Controls.Add((System.Windows.Forms.Control) this.symmetricalCheckBox);
      this.Controls.Add((System.Windows.Forms.Control) this.s1Label);
      this.Controls.Add((System.Windows.Forms.Control) this.primaryBarGroup);
      this.Controls.Add((System.Windows.Forms.Control) this.secondaryBarGroup);
      this.Controls.Add((System.Windows.Forms.Control) this.pictureBox);
      this.Controls.Add((System.Windows.Forms.Control) this.s1EditBox);
      this.Controls.Add((System.Windows.Forms.Control) this.distanceBetweenBarsEdgesLabel);
      this.Name = "UserControlGeom";
      this.secondaryBarGroup.ResumeLayout(false);
      this.primaryBarGroup.ResumeLayout(false);
      ((ISupportInitialize) this.pictureBox).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    public delegate void OnWebPlateOneSidedOnly(bool only);
  }
}
