/*
 * Presents the connecting-element choices (plate, angle, stiffener, seats) as checkboxes and keeps
 * them consistent with the shared selection data. Each checkbox handler applies exclusion rules,
 * writes the four states into m_Data.Selection and then refreshes layouts, bitmaps and combo
 * visibility in that order. A flag suppresses the handlers while states are changed from code,
 * since each programmatic change raises CheckedChanged again. SetDialog loads the data into the
 * controls, SetData writes it back, and GetElemType turns the current selection into a connection
 * element type used by the combo handler.
 */
using System;
using System.Windows.Forms;

using REX.Controls.Forms;
using REX.Common;
using System.Resources;
using REX.Common.Robot.Tools;
using REX.Common.Engine.Controls;
using REX.DSteelConnBeamData;
using REX.DSteelConnB2G;

namespace REX.DSteelConnB2G.Resources.Dialogs
{
  internal partial class UsrCtrlComponentType : REXExtensionControl, RassExtensionDialInterface
  {
    /// <summary>
    /// Shared project data read and written by the handlers; taken from the extension in the
    /// two-argument constructor and left null by the parameterless one.
    /// </summary>
    private Data m_Data = null;
    private REXDFM dfm = null;
    private Extension ext = null;

    /// <summary>
    /// Set while checkbox states are changed from code, so the CheckedChanged handlers raised by
    /// those changes return at once instead of recursing or reapplying the exclusion rules.
    /// </summary>
    private bool checkBoxHandlerFlag = false;
    /// <summary>
    /// Same guard for the image combo's SelectedIndexChanged handler.
    /// </summary>
    private bool comboHandlerFlag = false;

    /// <summary>
    /// Bitmap manager shared with the parent selection control, which passes the same instance to
    /// this control and to the beams-number control.
    /// </summary>
    private BitmapManagerSelection bMgr;

    /// <summary>
    /// Used by the parent's designer code; ext, m_Data and bMgr stay null here, and the parent
    /// replaces this instance with one built by the other constructor.
    /// </summary>
    public UsrCtrlComponentType()
    {
      InitializeComponent();
      ElementsComboBoxImage.AdjustToCurrentResolution();
    }

    public UsrCtrlComponentType(REXExtension Ext, BitmapManagerSelection bMgr)
      : base(Ext)
    {
      InitializeComponent();
      //Bitmaps 
      this.bMgr = bMgr;
      ext = (Extension)ThisExtension;
      m_Data = ext.Data;
      ElementsComboBoxImage.AdjustToCurrentResolution();
    }

    #region RassExtensionDialInterface

    public void SetLayout()
    {
      REXTools.UpdateUnitName(ThisExtension, this);
      // Passes the combo field by reference to the manager.
      bMgr.Initialize(ref ElementsComboBoxImage);
    }
    public void SetDialog()
    {
      ShowCombo();
      // Stiffeners and seats are offered only for the web beam type; for flange they are hidden,
      // but their states are still loaded below.
      StiffenerCheckBox.Visible = (m_Data.Selection.beamType == Data.SelectionParams.BeamType.web);
      SeatsCheckBox.Visible = (m_Data.Selection.beamType == Data.SelectionParams.BeamType.web);

      // Suppresses the handlers while loading, so the four assignments are not subject to the
      // exclusion rules and do not write partial state back to the data.
      checkBoxHandlerFlag = true;
      PlateCheckBox.Checked = m_Data.Selection.plate;
      AngleCheckBox.Checked = m_Data.Selection.angle;
      StiffenerCheckBox.Checked = m_Data.Selection.stiff;
      SeatsCheckBox.Checked = m_Data.Selection.seat;
      checkBoxHandlerFlag = false;
      comboHandlerFlag = false;

      bMgr.ManageBitmaps();
      ext.SetVisibleLayouts();

      // Plate, stiffener and seats are enabled only for these design codes; the angle checkbox
      // stays enabled for every code.
      bool anyNeww = (m_Data.Global.code == Data.JointCodeNumber.EURO2004
                      || m_Data.Global.code == Data.JointCodeNumber.EURO2004_POL
                      || m_Data.Global.code == Data.JointCodeNumber.EURO2004_FRA
                      || m_Data.Global.code == Data.JointCodeNumber.EURO2004_SWE
                      || m_Data.Global.code == Data.JointCodeNumber.PN03200);

      PlateCheckBox.Enabled = anyNeww;
      StiffenerCheckBox.Enabled = anyNeww;
      SeatsCheckBox.Enabled = anyNeww;

    }
    /// <summary>
    /// Writes only the four checkbox states; the per-side exist flags are set by the checkbox
    /// handlers instead.
    /// </summary>
    public void SetData()
    {
      SetData_ComponentCheckBoxes();
    }
    public bool IsVisible()
    {
      return true;
    }
    /// <summary>
    /// For a symmetrical selection, copies right-side choices to the left: the stiffener type, and
    /// angle or plate existence when combined with seats. If the right side lacks the angle or
    /// plate, that component flag itself is cleared, leaving seats alone. SetDialog then reloads
    /// the checkboxes from the data.
    /// </summary>
    public void CopyRightToLeft()
    {
      Data.SelectionParams sp = m_Data.Selection;
      if (sp.symmetrical)
      {
        if (sp.stiff) sp.stiffLeft = sp.stiffRight;
        if (sp.angle && sp.seat)
        {
          m_Data.AngleLeft.exist = m_Data.AngleRight.exist;
          if (!m_Data.AngleRight.exist) sp.angle = false;
        }
        if (sp.plate && sp.seat)
        {
          m_Data.PlateLeft.exist = m_Data.PlateRight.exist;
          if (!m_Data.PlateRight.exist) sp.plate = false;
        }
      }
      SetDialog();
    }

    #endregion

    #region Data transfer

    /// <summary>
    /// Web without a left beam yields single-side r_ types; web with a left beam yields l_..._r_...
    /// types using per-side exist flags and stiffener types; flange allows only angles or plates.
    /// Branch order matters: angle is tested before plate, and both before stiffener. Example: web,
    /// no left beam, angle and seat set gives r_seats_angles.
    /// </summary>
    public Data.ElemTypeG GetElemType()
    {
      if (m_Data.Selection.beamType == Data.SelectionParams.BeamType.web && !m_Data.Selection.beamExistLeft)
      {
        if (m_Data.Selection.angle && !m_Data.Selection.seat)
          return Data.ElemTypeG.r_angles_web;
        else if (m_Data.Selection.angle && m_Data.Selection.seat)
          return Data.ElemTypeG.r_seats_angles;
        else if (m_Data.Selection.plate && !m_Data.Selection.seat)
          return Data.ElemTypeG.r_plates_web;
        else if (m_Data.Selection.plate && m_Data.Selection.seat)
          return Data.ElemTypeG.r_seats_plates;
        else if (m_Data.Selection.stiff && (m_Data.Selection.stiffRight == Data.SelectionParams.StiffType.none))
          return Data.ElemTypeG.r_stiff_long;
        else if (m_Data.Selection.stiff && (m_Data.Selection.stiffRight == Data.SelectionParams.StiffType.short_s))
          return Data.ElemTypeG.r_stiff_short;
        else if (m_Data.Selection.seat && !m_Data.Selection.angle)
          return Data.ElemTypeG.r_seats;
      }
      else if (m_Data.Selection.beamType == Data.SelectionParams.BeamType.web && m_Data.Selection.beamExistLeft)
      {
        // Example: angle and seat set with AngleLeft.exist true and AngleRight.exist false gives
        // l_seats_angles_r_seats. If both exist flags are false, no branch matches (the last one
        // needs angle unset) and the exception below is thrown.
        if (m_Data.Selection.angle && !m_Data.Selection.seat)
          return Data.ElemTypeG.l_angles_r_angles_web;
        else if (m_Data.Selection.angle && m_Data.AngleLeft.exist && m_Data.AngleRight.exist && m_Data.Selection.seat)
          return Data.ElemTypeG.l_seats_angles_r_seats_angles;
        else if (m_Data.Selection.angle && m_Data.AngleLeft.exist && !m_Data.AngleRight.exist && m_Data.Selection.seat)
          return Data.ElemTypeG.l_seats_angles_r_seats;
        else if (m_Data.Selection.angle && !m_Data.AngleLeft.exist && m_Data.AngleRight.exist && m_Data.Selection.seat)
          return Data.ElemTypeG.l_seats_r_seats_angles;
        else if (m_Data.Selection.plate && !m_Data.Selection.seat)
          return Data.ElemTypeG.l_plates_r_plates_web;
        else if (m_Data.Selection.plate && m_Data.PlateLeft.exist && m_Data.PlateRight.exist && m_Data.Selection.seat)
          return Data.ElemTypeG.l_seats_plates_r_seats_plates;
        else if (m_Data.Selection.plate && m_Data.PlateLeft.exist && !m_Data.PlateRight.exist && m_Data.Selection.seat)
          return Data.ElemTypeG.l_seats_plates_r_seats;
        else if (m_Data.Selection.plate && !m_Data.PlateLeft.exist && m_Data.PlateRight.exist && m_Data.Selection.seat)
          return Data.ElemTypeG.l_seats_r_seats_plates;
        else if (m_Data.Selection.stiff && (m_Data.Selection.stiffLeft == Data.SelectionParams.StiffType.none)
          && (m_Data.Selection.stiffRight == Data.SelectionParams.StiffType.none))
          return Data.ElemTypeG.l_stiff_long_r_stiff_long;
        else if (m_Data.Selection.stiff && (m_Data.Selection.stiffLeft == Data.SelectionParams.StiffType.none)
          && (m_Data.Selection.stiffRight == Data.SelectionParams.StiffType.short_s))
          return Data.ElemTypeG.l_stiff_long_r_stiff_short;
        else if (m_Data.Selection.stiff && (m_Data.Selection.stiffLeft == Data.SelectionParams.StiffType.short_s)
          && (m_Data.Selection.stiffRight == Data.SelectionParams.StiffType.none))
          return Data.ElemTypeG.l_stiff_short_r_stiff_long;
        else if (m_Data.Selection.stiff && (m_Data.Selection.stiffLeft == Data.SelectionParams.StiffType.short_s)
          && (m_Data.Selection.stiffRight == Data.SelectionParams.StiffType.short_s))
          return Data.ElemTypeG.l_stiff_short_r_stiff_short;
        else if (m_Data.Selection.seat && !m_Data.Selection.angle)
          return Data.ElemTypeG.l_seats_r_seats;
      }
      else
      {
        if (m_Data.Selection.beamType == Data.SelectionParams.BeamType.flange)
        {
          if (m_Data.Selection.angle)
            return Data.ElemTypeG.r_angles_flange;
          else if (m_Data.Selection.plate)
            return Data.ElemTypeG.r_plates;
        }
      }
      // Reached for any unlisted combination, e.g. flange with neither angle nor plate checked.
      throw new Exception("Incoherent Data.Selection fields");
    }

    private void SetData_ComponentCheckBoxes()
    {
      m_Data.Selection.plate = PlateCheckBox.Checked;
      m_Data.Selection.angle = AngleCheckBox.Checked;
      m_Data.Selection.stiff = StiffenerCheckBox.Checked;
      m_Data.Selection.seat = SeatsCheckBox.Checked;
    }


    #endregion

    #region Images, Diagnostic

    /// <summary>
    /// The combo and its label are shown or hidden together, as reported by the manager.
    /// </summary>
    public void ShowCombo()
    {
      bool anyComboVisible = bMgr.IsComboVisible();
      ElementsComboBoxImage.Visible = anyComboVisible;
      TypeConnectionLabel.Visible = anyComboVisible;

      ShowDebugInfo();
    }

    private void ShowDebugInfo()
    {

    }

    #endregion

    #region Controls handlers

    /// <summary>
    /// Checking plate clears angle and stiffener and marks plates as existing on both sides and
    /// angles on neither. Unchecking is reverted unless seats is checked, so at least one component
    /// remains; e.g. plate plus seats, then unchecking plate, leaves only seats.
    /// </summary>
    private void PlateCheckBox_CheckedChanged(object sender, EventArgs e)
    {
      if(checkBoxHandlerFlag)
        return;
      checkBoxHandlerFlag = true;
      var cb = (sender as CheckBox);
      if(cb.Checked)
      {
        AngleCheckBox.Checked = false;
        StiffenerCheckBox.Checked = false;
        m_Data.AngleLeft.exist = false;
        m_Data.AngleRight.exist = false;
        m_Data.PlateLeft.exist = true;
        m_Data.PlateRight.exist = true;
      }
      else 
      {
        if(!SeatsCheckBox.Checked)
          cb.Checked = true;
      }
           // Refresh sequence shared by every checkbox handler: data is written first so layouts,
           // bitmaps and combo visibility read the new selection.
           SetData_ComponentCheckBoxes();
           ext.SetVisibleLayouts();
           bMgr.ManageBitmaps();
           ShowCombo();
      checkBoxHandlerFlag = false;
    }

    /// <summary>
    /// Mirror of the plate handler with angles and plates swapped.
    /// </summary>
    private void AngleCheckBox_CheckedChanged(object sender, EventArgs e)
    {
      if(checkBoxHandlerFlag)
        return;
      checkBoxHandlerFlag = true;
      var cb = (sender as CheckBox);
      if(cb.Checked)
      {
        PlateCheckBox.Checked = false;
        StiffenerCheckBox.Checked = false;
        m_Data.AngleLeft.exist = true;
        m_Data.AngleRight.exist = true;
        m_Data.PlateLeft.exist = false;
        m_Data.PlateRight.exist = false;
      }
      else
      {
        if(!SeatsCheckBox.Checked)
          cb.Checked = true;
      }
      SetData_ComponentCheckBoxes();
      ext.SetVisibleLayouts();
      bMgr.ManageBitmaps();
      ShowCombo();
      checkBoxHandlerFlag = false;
    }

    /// <summary>
    /// Stiffener excludes all other components. Unchecking it directly is always reverted, so it is
    /// switched off only by checking plate, angle or seats, whose handlers clear it.
    /// </summary>
    private void StiffenerCheckBox_CheckedChanged(object sender, EventArgs e)
    {
      if (checkBoxHandlerFlag)
        return;
      checkBoxHandlerFlag = true;
      var cb = (sender as CheckBox);
      if (cb.Checked)
      {
        PlateCheckBox.Checked = false;
        AngleCheckBox.Checked = false;
        SeatsCheckBox.Checked = false;
        m_Data.PlateLeft.exist = false;
        m_Data.PlateRight.exist = false;
        m_Data.AngleLeft.exist = false;
        m_Data.AngleRight.exist = false;
      }
      else
        cb.Checked = true;
      SetData_ComponentCheckBoxes();
      ext.SetVisibleLayouts();
      bMgr.ManageBitmaps();
      ShowCombo();
      checkBoxHandlerFlag = false;
    }

    private void SeatsCheckBox_CheckedChanged(object sender, EventArgs e)
    {
      if (checkBoxHandlerFlag)
        return;
      checkBoxHandlerFlag = true;
      var cb = (sender as CheckBox);
      // Seats may combine with plate or angle but not with stiffener; unchecking is reverted only
      // when neither plate nor angle is checked.
      if (cb.Checked)
        StiffenerCheckBox.Checked = false;
      else if (!PlateCheckBox.Checked && !AngleCheckBox.Checked)
        cb.Checked = true;
      
      SetData_ComponentCheckBoxes();
      ext.SetVisibleLayouts();
      bMgr.ManageBitmaps();
      ShowCombo();
      checkBoxHandlerFlag = false;
    }

    /// <summary>
    /// After the manager processes the new combo choice, stiffener widths are recomputed for the
    /// single-side stiffener types; every other type leaves the widths unchanged.
    /// </summary>
    private void ElementsComboBoxImage_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (comboHandlerFlag)
        return;
      comboHandlerFlag = true;
      bMgr.ElementsComboChanged();
      ShowDebugInfo();

      if(StiffenerCheckBox.Checked)
      {
        switch (GetElemType())
        {
          case Data.ElemTypeG.r_stiff_short:
            // Short stiffener width is beam depth minus top and bottom cuts, per side; e.g. h=300,
            // cutUp=20, cutDown=10 gives 270.
            m_Data.StiffRight.width.val = m_Data.BeamRight.Dimens.h - m_Data.BeamParamsRight.cutUp - m_Data.BeamParamsRight.cutDown;
            m_Data.StiffLeft.width.val = m_Data.BeamLeft.Dimens.h - m_Data.BeamParamsLeft.cutUp - m_Data.BeamParamsLeft.cutDown;
            
            break;
          case Data.ElemTypeG.r_stiff_long:
            // Long stiffener width is girder depth minus both flange thicknesses and the
            // stiffener's own cuts; e.g. h=400, tf=15, top=10, bottom=10 gives 400-30-20 = 350.
            m_Data.StiffRight.width.val = m_Data.Girder.Dimens.h - 2 * (m_Data.Girder.Dimens.tf) - m_Data.StiffRight.cutsParams.top - m_Data.StiffRight.cutsParams.bottom;
            m_Data.StiffLeft.width.val = m_Data.Girder.Dimens.h - 2 * (m_Data.Girder.Dimens.tf) - m_Data.StiffLeft.cutsParams.top - m_Data.StiffLeft.cutsParams.bottom;

            break;
        }
      
        ((RassExtensionInterface)ThisExtension).SetE1();
      }
      comboHandlerFlag = false;
    }
    #endregion
  }
}
