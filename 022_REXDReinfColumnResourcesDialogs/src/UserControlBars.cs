/*
 * Edits the main longitudinal bars of a column section: bar counts along each side or around a
 * circle, start and end hooks, the bar with its steel parameter, bundling, and whether bars exist
 * at all. SetDialog copies the stored Data.UserCntrlBars values into the controls while bStarted
 * is false, so most change handlers skip their side effects during loading. SetData copies the
 * control values and the selected objects back. The m_ fields hold the current selections; the
 * combo handlers update them and SetData persists them. Changes here reach other panels of the
 * extension: dowel types, dowel stirrups and the additional-stirrup layout.
 */
#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.ObjectModel;

using REX.Common;
using REX.Common.Engine.Controls;
using REX.Common.Reinforcement;
using REX.Common.Structural.Concrete;
using REX.Controls;
using REX.Controls.Forms;
using REX.DReinfColumn.Resources;
using REX.DReinfColumn.Resources.Images;
using REX.DReinfColumn.Resources.Dialogs;

#endregion Using directives

namespace REX.DReinfColumn.Resources.Dialogs
{
  internal partial class UserControlBars : REXExtensionControl
  {
    #region Private Variables

    /// <summary>
    /// Taken from the extension on every SetDialog call, and the same object that SetData writes
    /// back to.
    /// </summary>
    private Data m_Data;

    private REXHook m_HookMainStr;
    private REXBar m_RebarMain;
    private REXBarParam m_ParamMain;
    private REXHook m_HookMainEnd;

    private REXDFM m_Dfm;

    /// <summary>
    /// Stays false while SetDialog loads values, so the count, end-hook and bars-exist handlers
    /// skip their cross-panel effects; ReInitSection also does nothing until it is true.
    /// </summary>
    private bool bStarted;
    private bool bAsd;

    #endregion Private Variables

    #region Constructor

    //=========================================================================
    public UserControlBars(REXExtension Ext)
      : base(Ext)
    {
      InitializeComponent();

      this.groupBox1.Text = "       " + this.groupBox1.Text;
      grpBundles.Text = "       " + grpBundles.Text;

      this.bStarted = false;

      // Check, if product is Autodesk...
      this.bAsd = (Ext.ThisApplication.Context2.Product.Type == Autodesk.REX.Framework.REXInterfaceType.ADSK);

      this.m_Dfm = this.ThisExtension.DFM;
    }
    //=========================================================================

    #endregion Constructor

    #region Events

    //=========================================================================
    public void SetLayout()
    {
      //Add Functions Code
      REXTools.UpdateUnitName((Extension)this.ThisExtension, this);
    }
    //=========================================================================
    public void SetDialog()
    {
      Extension mExtension = (Extension)this.ThisExtension;
      this.m_Data = mExtension.Data;
      this.bStarted = false;

      Data.UserCntrlBars forms = this.m_Data.FormsRnfB;


      this.m_Dfm.AddUnitObject(editBox5,
                Autodesk.REX.Framework.EUnitType.LENGTH_LARGE, 1);

      // Minimum and Maximum are set before Value because NumericUpDown throws
      // ArgumentOutOfRangeException for a value outside its range; the designer's maximum of 27 is
      // raised to 1000 here. Stored counts are doubles truncated to int, so a stored circle count
      // of 3 would fall below the minimum of 4 and throw.
      this.numericUpDown1.Minimum = 2;
      this.numericUpDown2.Minimum = 2;
      this.numericUpDown3.Minimum = 4;
      this.updnBundleCount.Minimum = 2;

      this.numericUpDown1.Maximum = 1000;
      this.numericUpDown2.Maximum = 1000;
      this.numericUpDown3.Maximum = 1000;
      this.updnBundleCount.Maximum = 4;

      this.numericUpDown1.Value = (Decimal)(int)forms.NumberB;
      this.numericUpDown2.Value = (Decimal)(int)forms.NumberH;
      this.numericUpDown3.Value = (Decimal)(int)forms.NumberCirc;
      this.updnBundleCount.Value = (Decimal)(int)forms.NumberBundles;

      // Changing Checked here fires chkBundles_CheckedChanged, which is not gated by bStarted, so
      // dowel types and the picture already update during loading.
      this.chkBundles.Checked = forms.BundlesChecked;

      // InitializeComboBoxes empties every list, so the selections below must come after it;
      // InitializeBundles may untick chkBundles again for non-rectangular sections.
      InitializeComboBoxes();
      InitializeTextBoxes();
      InitializePicture();
      InitializeBundles();

      // m_ParamMain must be set before comboBox2 is selected: that selection fires
      // comboBox2_SelectedIndexChanged, which refills comboBox4 and reselects this stored
      // parameter.
      this.m_HookMainStr = forms.HookMainStr;
      this.m_HookMainEnd = forms.HookMainEnd;
      this.m_RebarMain = forms.RebarMain;
      this.m_ParamMain = forms.ParamMain;

      if (this.comboBox1.Items.Count > 0)
        this.comboBox1.SelectedItem = (object)this.m_HookMainStr;
      if (this.comboBox2.Items.Count > 0)
        this.comboBox2.SelectedItem = (object)this.m_RebarMain;
      if (this.comboBox9.Items.Count > 0)
        this.comboBox9.SelectedItem = (object)this.m_HookMainEnd;

      bool bBarsWereChecked = this.chkBarsExist.Checked;
      this.chkBarsExist.Checked = forms.BarsExist;

      this.bStarted = true;

      // CheckedChanged fires only when the state changes, and it was ignored above while bStarted
      // was false. Calling it here disables the group and limits dowels to type 3 when no bars are
      // stored, and re-enables the group when the box was unticked before loading.
      if (!forms.BarsExist || !bBarsWereChecked)
        chkBarsExist_CheckedChanged(this, new EventArgs());
    }
    //=========================================================================
    public void SetData()
    {
      // Also makes SetData do nothing if it is called before SetDialog has loaded m_Data.
      if (null != this.m_Data && this.m_Dfm != null)
      {
        // Update data in memory... 
        Data.UserCntrlBars forms = this.m_Data.FormsRnfB;

        forms.NumberB = (double)this.numericUpDown1.Value;
        forms.NumberH = (double)this.numericUpDown2.Value;
        forms.NumberCirc = (double)this.numericUpDown3.Value;
        forms.NumberBundles = (double)this.updnBundleCount.Value;
        forms.BundlesChecked = chkBundles.Checked;

        // The Cntrl_ values are positions of the selected objects in their collections, and the
        // Cntrl_Families values are their names. The name lines need a selected start hook, end
        // hook, bar and parameter, because a null one throws NullReferenceException.
        forms.Cntrl_ComboMainHookStr = this.GetHooksStart;
        forms.Cntrl_ComboRebarMain = this.GetRebarMain;
        forms.Cntrl_ComboSteelMain = this.GetParamBar;
        forms.Cntrl_ComboMainHookEnd = this.GetHooksEnd;

        forms.ParamMain = this.m_ParamMain;
        forms.HookMainStr = this.m_HookMainStr;
        forms.HookMainEnd = this.m_HookMainEnd;
        forms.RebarMain = this.m_RebarMain;

        forms.Cntrl_FamiliesMainHookStr = this.m_HookMainStr.Name;
        forms.Cntrl_FamiliesMainHookEnd = this.m_HookMainEnd.Name;
        forms.Cntrl_FamiliesRebarMain = this.m_RebarMain.Name;
        forms.Cntrl_FamiliesSteelMain = this.m_ParamMain.Material.Name;

        forms.BarsExist = chkBarsExist.Checked;
      }
    }
    //=========================================================================
    public int GetBarNumberAlongB { get { return (int)this.numericUpDown1.Value; } }
    public int GetBarNumberAlongH { get { return (int)this.numericUpDown2.Value; } }

    /// <summary>
    /// Recomputed on every read from the currently held hook; the end-hook and bar properties below
    /// work the same way.
    /// </summary>
    private Int32 GetHooksStart
    {
      get { return this.m_Data.InfoData.Get_ReinfHook(m_HookMainStr); }
    }
    private Int32 GetHooksEnd
    {
      get { return this.m_Data.InfoData.Get_ReinfHook(m_HookMainEnd); }
    }
    private Int32 GetRebarMain
    {
      get { return this.m_Data.InfoData.Get_ReinfBar(this.m_RebarMain); }
    }
    private Int32 GetParamBar
    {
      // A position within the selected bar's own parameter list, not within InfoData.
      get { return this.m_RebarMain.GetParameter(m_ParamMain); }
    }
    //=========================================================================
    public void SetBarsCount()
    {
      // Minimums come from the stirrup panel first and are then overridden by the section shape.
      // For example, a four-leg stirrup on a rectangle needs 4 bars along B, a U-shaped one needs
      // 4 along H, and a T section needs 4 by 3 whatever the stirrup.
      UserControlStirrup cntrlS = ((Extension)this.ThisExtension).userControlStirrup;

      int MinH = 2;
      int MinV = 2;

      if (cntrlS.GetTypeStirrups == RnfStirType.FOUR_LEG)
        MinH = 4;
      else if (cntrlS.GetTypeStirrups == RnfStirType.U_LETTER)
        MinV = 4;

      switch (((Extension)this.ThisExtension).Data.GeomData.SectType)
      {
        case (int)Data.SectionType.TSECT: MinH = 4; MinV = 3; break;
        case (int)Data.SectionType.LSECT: MinH = 3; MinV = 3; break;
      }


      // Raising a value fires its ValueChanged handler, which for a rectangle clears additional
      // stirrups when the count differs from the stored one. For example, U_LETTER on a rectangle
      // with 3 bars along H raises numericUpDown2 to 4. A lowered minimum leaves the current value
      // unchanged.
      if (this.numericUpDown1.Value < MinH)
        this.numericUpDown1.Value = MinH;
      if (this.numericUpDown2.Value < MinV)
        this.numericUpDown2.Value = MinV;

      this.numericUpDown1.Minimum = MinH;
      this.numericUpDown2.Minimum = MinV;
    }
    #endregion Events

    #region Private Functions

    private void InitializeComboBoxes()
    {
      // Resetting the index first fires the SelectedIndexChanged handlers with -1, which they
      // ignore; comboBox9's handler also skips the dowel recalculation while bStarted is false.
      comboBox1.SelectedIndex = -1;
      comboBox2.SelectedIndex = -1;
      comboBox4.SelectedIndex = -1;
      comboBox9.SelectedIndex = -1;

      this.comboBox1.Items.Clear();
      this.comboBox2.Items.Clear();
      this.comboBox4.Items.Clear();
      this.comboBox9.Items.Clear();

      // The diameter box is display-only; ControlComboSteel writes the selected bar's diameter
      // into it.
      editBox5.Enabled = false;

      // The steel list can be chosen from only when the content generator is used; otherwise it
      // stays disabled with a window-coloured background.
      if (this.m_Data.UsingContentGenerator)
        this.comboBox4.Enabled = true;
      else
      {
        this.comboBox4.Enabled = false;
        this.comboBox4.BackColor = SystemColors.Window;
      }

      // Both hook lists share one collection. comboBox4 is not filled here; ControlComboSteel
      // fills it once a bar is selected.
      ReadOnlyCollection<REXHook> coll = this.m_Data.InfoData.CollectionReinfHook;
      this.comboBox1.AddToItemHook = coll;
      this.comboBox9.AddToItemHook = coll;

      ReadOnlyCollection<REXBar> coll2 = this.m_Data.InfoData.CollectionReinfBar;
      this.comboBox2.AddToItemBar = coll2;
    }
    //=========================================================================
    private void InitializeTextBoxes()
    {
      // A circular section shows only the perimeter count (numericUpDown3 with label23); every
      // other shape shows the two side counts and their labels instead.
      Boolean bVisib = true;
      if (this.m_Data.GeomData.SectType == (int)Data.SectionType.CIRCLE) bVisib = false;

      this.label23.Visible = !bVisib;
      this.label8.Visible = bVisib;
      this.label10.Visible = bVisib;
      this.label12.Visible = bVisib;
      this.label9.Visible = bVisib;
      this.label11.Visible = bVisib;
      this.label13.Visible = bVisib;
      this.numericUpDown1.Visible = bVisib;
      this.numericUpDown2.Visible = bVisib;
      this.numericUpDown3.Visible = !bVisib;
    }
    //=========================================================================
    private void InitializePicture()
    {
      // Draws onto a fresh bitmap the size of the box on each call; a section type not listed
      // below leaves the bitmap blank.
      Bitmap bitMap = new Bitmap(this.pictureBox1.Width, this.pictureBox1.Height);
      Graphics grBitMap = Graphics.FromImage(bitMap);

      switch (this.m_Data.GeomData.SectType)
      {
        case (int)Data.SectionType.CIRCLE:
          grBitMap.DrawImage(Images.Images.BMP_shapebar2_walec, 0, 0);
          break;
        case (int)Data.SectionType.RECTANGLE:
          // Rectangles show a bundle drawing while bundles are ticked, which is why
          // chkBundles_CheckedChanged redraws the picture.
          if (this.chkBundles.Checked)
            grBitMap.DrawImage(Images.Images.BMP_shapebar2_bundles, 0, 0);
          else
            grBitMap.DrawImage(Images.Images.BMP_shapebar2, 0, 0);
          break;
        case (int)Data.SectionType.TSECT:
          grBitMap.DrawImage(Images.Images.BMP_shapebar2_T, 0, 0);
          break;
        case (int)Data.SectionType.LSECT:
          grBitMap.DrawImage(Images.Images.BMP_shapebar2_L, 0, 0);
          break;
      }

      this.pictureBox1.Image = (Image)bitMap;
    }
    //=========================================================================
    private void InitializeBundles()
    {
      // For other shapes the box is unticked first, which fires chkBundles_CheckedChanged and
      // restores all dowel types, and then it and the count controls are disabled. For rectangles
      // only the box is enabled; the count controls follow its state through
      // chkBundles_CheckedChanged.
      Int32 nSType = this.m_Data.GeomData.SectType;

      if (nSType == (Int32)Data.SectionType.RECTANGLE)
        chkBundles.Enabled = true;
      else
      {
        if (chkBundles.Checked)
          chkBundles.Checked = false;

        chkBundles.Enabled = false;
        this.lblBundle.Enabled = false;
        this.updnBundleCount.Enabled = false;
      }
    }
    //=========================================================================
    private void ControlComboSteel(UserComboBox ComboBoxMain, UserComboBox ComboBoxSteel,
                                   REXBarParam ComboBoxSteelIndx, REXEditBox CurEditBox)
    {
      // Rebuilds the steel list for the bar chosen in ComboBoxMain and passes its diameter to
      // CurEditBox through the DFM. Dia stays 0 when InfoData holds no bars. Selecting an item
      // fires comboBox4's handler, which updates m_ParamMain.
      REXBar Rebar = ComboBoxMain.SelectedItem as REXBar;
      ComboBoxSteel.Items.Clear();
      if (Rebar != null)
      {
        Double Dia = 0;
        if (this.m_Data.InfoData.Count_ReinfBar > 0)
        {
          Dia = Rebar.Diameter;

          ComboBoxSteel.AddToItemParam = Rebar.CollectionParameter;
        }
        this.m_Dfm.SetDataBase(CurEditBox, Dia);

        // The given parameter is preferred. If the new bar's list does not contain it, nothing is
        // selected and the first entry is taken instead, so changing the bar can replace
        // m_ParamMain.
        if ((ComboBoxSteelIndx != null) && ComboBoxSteel.Items.Count > 0)
          ComboBoxSteel.SelectedItem = ComboBoxSteelIndx;
        if (ComboBoxSteel.SelectedItem == null && ComboBoxSteel.Items.Count > 0)
          ComboBoxSteel.SelectedIndex = 0;
      }
    }
    public void ReInitSection()
    {
      // Re-applies shape-dependent visibility and bundle state after the section changes, but only
      // once SetDialog has finished; the picture is redrawn only for the ADSK product type.
      if (this.bStarted)
      {
        InitializeTextBoxes();
        InitializeBundles();

        if (((Extension)this.ThisExtension).ThisApplication.Context2.Product.Type == Autodesk.REX.Framework.REXInterfaceType.ADSK)
          InitializePicture();
      }
    }
    /// <summary>
    /// Returns 0 when no bar is held; GetBarHookBendDiam below does the same when no parameter is
    /// held.
    /// </summary>
    public Double GetBarDiam
    {
      get
      {
        if (this.m_RebarMain != null)
          return this.m_RebarMain.Diameter;
        return 0;
      }
    }

    public Double GetBarHookBendDiam
    {
      get
      {
        if (this.m_ParamMain != null)
          return this.m_ParamMain.BendHookDiameter;
        return 0;
      }
    }

    public REXHook GetHookEnd
    {
      get { return this.m_HookMainEnd; }
    }
    #endregion Private Functions

    #region Events

    //=========================================================================
    private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Index -1 comes from the resets and clears in InitializeComboBoxes and ControlComboSteel
      // and is ignored, so the held selection survives them.
      if (this.comboBox1.SelectedIndex >= 0)
      {
        this.m_HookMainStr = this.comboBox1.SelectedItem as REXHook;
      }
    }
    //=========================================================================
    private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (this.comboBox2.SelectedIndex >= 0)
      {
        this.m_RebarMain = this.comboBox2.SelectedItem as REXBar;
        // Passing the current parameter keeps the steel grade across bar changes whenever the new
        // bar offers it.
        ControlComboSteel(this.comboBox2, this.comboBox4, this.m_ParamMain, this.editBox5);
      }
    }
    //=========================================================================
    private void comboBox9_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (this.comboBox9.SelectedIndex >= 0)
      {
        this.m_HookMainEnd = this.comboBox9.SelectedItem as REXHook;
      }

      // This runs whenever bStarted is true, even for index -1, so the dowel stirrups follow the
      // end hook.
      if (this.bStarted)
        ( (Extension) this.ThisExtension ).userControlDowels.CalculateDowelStirrups();
    }
    //=========================================================================
    private void comboBox4_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (this.comboBox4.SelectedIndex >= 0)
      {
        this.m_ParamMain = this.comboBox4.SelectedItem as REXBarParam;
      }
    }
    //=========================================================================

    public void EnableControls(Boolean Enable)
    {
      // The designer adds only pictureBox1 and groupBox1 here, and the controls inside the group
      // follow its Enabled state. Enabling also calls SetDialog, which reloads every control from
      // FormsRnfB and drops any edits not yet saved by SetData.
      if (Enable == true)
      {
        foreach (Control CurrentControl in this.Controls)
        {
          CurrentControl.Enabled = true;
        }
        this.SetDialog();
      }
      else
      {
        foreach (Control CurrentControl in this.Controls)
        {
          CurrentControl.Enabled = false;

          if (!(CurrentControl is GroupBox))
            CurrentControl.BackColor = SystemColors.Window;
        }
      }
    }
    //=========================================================================
    public void EnableControls(Boolean Enable, GroupBox grp)
    {
      // Works on grp's direct children only, so controls inside grpBundles keep their own Enabled
      // values and follow grpBundles. After enabling, the diameter box and steel list are set
      // again by the same rules as in InitializeComboBoxes.
      if (Enable == true)
      {
        foreach (Control CurrentControl in grp.Controls)
        {
          CurrentControl.Enabled = true;

          if (CurrentControl is ComboBox)
            CurrentControl.BackColor = SystemColors.Window;
        }

        this.editBox5.Enabled = false;

        if (this.m_Data.UsingContentGenerator)
          this.comboBox4.Enabled = true;
        else
        {
          this.comboBox4.Enabled = false;
          if (this.comboBox2.Enabled == true)
            this.comboBox4.BackColor = SystemColors.Window;
        }
      }
      else
      {
        foreach (Control CurrentControl in grp.Controls)
        {
          CurrentControl.Enabled = false;

          if (!(CurrentControl is GroupBox))
          {
            // Labels and combo boxes take the control colour, check boxes keep theirs, and other
            // controls get the window colour.
            if (CurrentControl is Label)
              CurrentControl.BackColor = SystemColors.Control;
            else if (CurrentControl is ComboBox)
              CurrentControl.BackColor = SystemColors.Control;
            else if (!(CurrentControl is CheckBox))
              CurrentControl.BackColor = SystemColors.Window;
          }
        }
      }
    }
    //=========================================================================
    private void chkBarsExist_CheckedChanged(object sender, EventArgs e)
    {
      if (bStarted == true)
      {
        // Disabling groupBox1's children also disables chkBarsExist itself, so it is re-enabled at
        // once to let bars be switched back on.
        EnableControls(chkBarsExist.Checked, groupBox1);
        chkBarsExist.Enabled = true;

        Extension mExt = (Extension)this.ThisExtension;
        // Dowel types follow three cases: bars with bundles get the reduced set, bars without
        // bundles get all types, and no bars gives type 3 only. InitializeBundles runs first
        // because re-enabling the group enables chkBundles even for non-rectangular sections.
        if (chkBarsExist.Checked)
        {
          InitializeBundles();

          if (this.chkBundles.Checked)
            mExt.userControlDowels.ReduceDowelTypesForBundles();
          else
            mExt.userControlDowels.SetAllDowelTypes();
        }
        else
        {
          mExt.userControlDowels.SetDowelType3Only();
        }
      }
    }
    #endregion Events

    private void chkBundles_CheckedChanged(object sender, EventArgs e)
    {
      // Not gated by bStarted, so this also runs when SetDialog or InitializeBundles changes the
      // box.
      Boolean bChcked = chkBundles.Checked;
      this.lblBundle.Enabled = bChcked;
      this.updnBundleCount.Enabled = bChcked;

      Extension mExt = ((Extension)this.ThisExtension);

      if (bChcked)
        mExt.userControlDowels.ReduceDowelTypesForBundles();
      else
        mExt.userControlDowels.SetAllDowelTypes();

      InitializePicture();
    }

    private void numericUpDown2_ValueChanged(object sender, EventArgs e)
    {
      if (this.bStarted)
      {
        // Additional stirrups are cleared only for rectangles and only when the count differs from
        // the stored FormsRnfB value, which changes only in SetData. For example, with NumberH
        // stored as 3, changing to 4 clears them, and stepping back to 3 clears nothing more.
        if ((this.m_Data.GeomData.SectType == (Int32)Data.SectionType.RECTANGLE) &&
            (this.numericUpDown2.Value != (Decimal)(int)this.m_Data.FormsRnfB.NumberH))
          this.RemoveAddStirrups();

        this.ShowHideAddStirrup();
      }
    }
    private void numericUpDown1_ValueChanged(object sender, EventArgs e)
    {
      if (this.bStarted)
      {
        if ((this.m_Data.GeomData.SectType == (Int32)Data.SectionType.RECTANGLE) &&
            (this.numericUpDown1.Value != (Decimal)(int)this.m_Data.FormsRnfB.NumberB))
          this.RemoveAddStirrups();

        this.ShowHideAddStirrup();
      }
    }
    private void ShowHideAddStirrup()
    {
      Extension mExt = (Extension)this.ThisExtension;

      Boolean bAdd = true;
      if (mExt.userControlStirrup != null)
      {
        if (mExt.userControlStirrup.GetTypeStirrups == RnfStirType.FOUR_LEG || mExt.userControlStirrup.GetTypeStirrups == RnfStirType.U_LETTER)
          bAdd = false;
      }

      // For example, a rectangle with 2 by 3 bars and a stirrup type other than FOUR_LEG or
      // U_LETTER shows the layout, while 2 by 2 hides it. A missing stirrup panel leaves bAdd
      // true.
      Boolean bShow = (this.m_Data.GeomData.SectType == (Int32)Data.SectionType.RECTANGLE &&
                       (this.numericUpDown1.Value > 2 || this.numericUpDown2.Value > 2)) &&
                       bAdd;
      mExt.IsStirrupAdd = bShow;
      mExt.ShowStirrupAddLayout(bShow);
    }
    private void RemoveAddStirrups()
    {
      // The stored list is always emptied, but the visible control is cleared only while its
      // layout is shown and the control exists.
      this.m_Data.FormsRnfSAdd.Stirrups.Clear();

      Extension mExt = (Extension)this.ThisExtension;
      if (mExt.IsStirrupAdd)
      {
        if (mExt.userControlStirrupAdd != null)
          mExt.userControlStirrupAdd.ClearStirrups();
      }
    }
  }
}
