/*
 * Hosts the beams-number and component-type child controls, an optional joint name control and the
 * shear plane options. The constructor builds one bitmap manager over this control's picture box
 * and hands it to both children, so they work on shared images and combos. SetLayout, SetDialog
 * and SetData forward to the children in a fixed order, and SetDialog also stacks them vertically
 * using a DPI-scaled margin. The shear plane checkbox and radio buttons write straight into the
 * global data.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Autodesk.REX.Framework;

using REX.Common;
using REX.Common.Robot.Components;
using REX.Common.Robot.Tools;
using REX.Controls.Forms;
using REX.DSteelConnBeamData;
using REX.DSteelConnB2G;
using REX.Common.Engine.Controls;

namespace REX.DSteelConnB2G.Resources.Dialogs
{
  public partial class UsrCtrlSelectElement : REXExtensionControl, RassExtensionDialInterface
  {
    public UserControlJointNoName m_UsrCtrlRobotJointNoName = null;
    private Data m_Data = null;

    private REXDFM dfm = null;
    private Extension ext = null;

    //Bitmaps & Combos
    private BitmapManagerSelection bMgr;

    /// <summary>
    /// img and combos are used only to build the bitmap manager.
    /// </summary>
    public UsrCtrlSelectElement(REXExtension Ext, string[] img, string[] combos)
      : base(Ext)
    {
      InitializeComponent();
      ext = (Extension)ThisExtension;
      m_Data = ext.Data;

      bMgr = new BitmapManagerSelection(Ext,pictureBox,img,combos);

      // The designer-built children have no extension or data, so they are removed and replaced by
      // instances built on the extension and the shared manager.
      this.Controls.Remove(ctrlComponentType);
      this.Controls.Remove(ctrlBeamsNumber);
      ctrlBeamsNumber = new UsrCtrlBeamsNumber(Ext, bMgr);
      ctrlComponentType = new UsrCtrlComponentType(Ext,bMgr);
      this.Controls.Add(ctrlComponentType);
      this.Controls.Add(ctrlBeamsNumber);

      // The joint name control exists only outside Robot; in Robot the field stays null, and every
      // later call to it sits behind the same check.
      if (REXInterfaceType.REX_INTERFACE_ROBOT != base.ThisExtension.ThisApplication.Context2.Product.Type)
      {
        m_UsrCtrlRobotJointNoName = new UserControlJointNoName(base.ThisExtension);
        m_UsrCtrlRobotJointNoName.Location = jointNoNamePanel.Location;
        jointNoNamePanel.Controls.Add(m_UsrCtrlRobotJointNoName);
      }
      // Screen factor
      Graphics g = Graphics.FromHwnd(IntPtr.Zero);
      // Ratio of vertical DPI to 96, used to scale margins; 144 DPI gives 1.5.
      screenFactorY = g.DpiY / 96d;
    }

    #region RassExtensionDialInterface

    /// <summary>
    /// The initializer runs before the constructor body, so the measured factor replaces 1.0.
    /// </summary>
    private double screenFactorY = 1.0;

    public void SetLayout()
    {
      REXTools.UpdateUnitName(this.ThisExtension, this);
      ctrlBeamsNumber.SetLayout();
      ctrlComponentType.SetLayout();
      if (REXInterfaceType.REX_INTERFACE_ROBOT != base.ThisExtension.ThisApplication.Context2.Product.Type)
      {
        this.m_UsrCtrlRobotJointNoName.SetLayout();
      }
    }

    public void SetDialog()
    {
      ctrlBeamsNumber.Visible = m_Data.Selection.beamType == Data.SelectionParams.BeamType.web;
      
      // Example: factor 1.5 gives margin (int)4.5 = 4; panel at Y=10 with height 30 puts the beams
      // control at 44, and a beams height of 50 puts the component type at 98 for web. For flange
      // the beams control is hidden and the component type moves up to 44.
      int screenMarge = (int)(this.screenFactorY * 3);
      int ctrPNNY = jointNoNamePanel.Location.Y + jointNoNamePanel.Size.Height + screenMarge;
      int ctrBNY = ctrPNNY + ctrlBeamsNumber.Size.Height + screenMarge;

      ctrlBeamsNumber.Location =
         new Point(0, ctrPNNY);
      ctrlComponentType.Location =
        m_Data.Selection.beamType == Data.SelectionParams.BeamType.web ?
           new Point(0, ctrBNY) : new Point(0, ctrPNNY);

      ctrlBeamsNumber.SetDialog();
      ctrlComponentType.SetDialog();

      if(REXInterfaceType.REX_INTERFACE_ROBOT != base.ThisExtension.ThisApplication.Context2.Product.Type)
      {
        this.m_UsrCtrlRobotJointNoName.SetDialog();
      }

      this.SherPlaneGroupBox.Enabled = m_Data.Global.isAllShearPortion;
      this.ShearPlaneCheckBox.Checked = m_Data.Global.isAllShearPortion;

      // Any other value leaves both radio buttons as they are.
      switch (m_Data.Global.allShearPortion)
      {
        case Data.ShearPortionType.unthreaded:
          UnthreadedRadioButton.Checked = true;
          break;
        case Data.ShearPortionType.threaded:
          ThreadedRadioButton.Checked = true;
          break;
      }
    }

    public void SetData()
    {
      ctrlBeamsNumber.SetData();
      ctrlComponentType.SetData();
      if (REXInterfaceType.REX_INTERFACE_ROBOT != base.ThisExtension.ThisApplication.Context2.Product.Type)
      {
        this.m_UsrCtrlRobotJointNoName.SetData();
      }
    }

    public bool IsVisible()
    {
      return true;
    }

    #endregion

    /// <summary>
    /// Disabling the group keeps the radio selection and the stored shear portion type unchanged.
    /// </summary>
    private void ShearPlaneCheckBox_CheckedChanged(object sender, EventArgs e)
    {
      CheckBox cb = sender as CheckBox;
      m_Data.Global.isAllShearPortion = cb.Checked;
      this.SherPlaneGroupBox.Enabled = cb.Checked;
    }

    private void UnthreadedRadioButton_CheckedChanged(object sender, EventArgs e)
    {
      m_Data.Global.allShearPortion = Data.ShearPortionType.unthreaded;
    }

    private void ThreadedRadioButton_CheckedChanged(object sender, EventArgs e)
    {
      m_Data.Global.allShearPortion = Data.ShearPortionType.threaded;
    }

  }
}
