/*
 * Provides the stirrup page of a beam reinforcement dialog: main stirrup shape, hooks, bar and
 * material, concrete cover and lap length, plus optional additional bars and stirrups with their
 * own spacing. SetDialog loads the stored values from the extension's Data.FormsStrr into the
 * controls and private fields, and SetData writes them back. Between those two calls the combo and
 * edit-box handlers keep the fields in step with the selection. After SetDialog has run, several
 * handlers also ask sibling controls (stirrup zones, main and additional bars, drawing) to
 * recompute. The unit manager (DFM) converts the edit-box values to and from base units.
 */
using System;
using System.Drawing;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using REX.Common;
using REX.Common.Engine;
using REX.Common.Engine.Controls;
using REX.Common.Structural.Concrete;
using REX.Controls.Common;
using REX.Controls.Forms;
using REX.DReinfBeam.Resources.Images;
using REX.Common.Reinforcement;
using REX.DReinfColumn.Resources.Dialogs;

namespace REX.DReinfBeam.Resources.Dialogs
{
  internal class UserControlStirrup : REXExtensionControl					  
  {
    #region public UserControlStirrup(REXExtension Ext)
    /// <summary>
    /// Works out the host product once here, because InitializeComboBoxes reads bRcad later to
    /// decide whether the material combos can be edited. Unit registration waits until SetDialog,
    /// when the stored data is available.
    /// </summary>
    public UserControlStirrup(REXExtension Ext) : base(Ext)									  
    {
      // When the host is RCAD, the material (parameter) combos are enabled. SetDialog can also set
      // this flag when the content generator is in use.
      bRcad = ThisExtension.Context.Product.Type == Autodesk.REX.Framework.REXInterfaceType.RCAD;
      InitializeComponent();

      edMainStirCover.EditBox.TextAlign = HorizontalAlignment.Right;
      m_Dfm = ThisExtension.DFM;

      comboBoxImage1.AdjustToCurrentResolution();
    }
    #endregion
    #region public void SetLayout()
    public void SetLayout()
    {
      REXTools.UpdateUnitName((Extension)ThisExtension, this);
    }
    #endregion
    #region public void SetDialog()
    /// <summary>
    /// Loads FormsStrr into the page and must run before SetData or any handler that reads m_Data.
    /// The order matters: the combos are filled first, then the stored objects are copied into
    /// fields, then items are selected so that the change handlers pick them up. bInitialized is
    /// raised only at the end, so the selection changes made here do not make sibling controls
    /// update their zones.
    /// </summary>
    public void SetDialog()
    {
      Extension exn = (Extension)ThisExtension;
      m_Data = exn.Data;
      // Outside RCAD, the content generator also enables the material combos, just as RCAD does.
      if (ThisExtension.Context.Product.Type != Autodesk.REX.Framework.REXInterfaceType.RCAD && m_Data.UsingContentGenerator)
        bRcad = true;

      Data.UserCntrlStirr FormsStrr = m_Data.FormsStrr;
      m_NumberSpan = FormsStrr.SpanStirr;

      // RCAD and REA hosts (checked through Context2) use a free-typed cover value, so the cover
      // control works in text-box mode. Units and limits are then registered on its inner EditBox
      // rather than on the combo itself.
      if (exn.ThisApplication.Context2.Product.Type == Autodesk.REX.Framework.REXInterfaceType.RCAD || exn.ThisApplication.Context2.Product.Type == Autodesk.REX.Framework.REXInterfaceType.REA)
      {
        bASD = true;
        edMainStirCover.TextBoxMode = true;
        edMainStirCover.Size = new Size(85, 21);
        edMainStirCover.EditBox.TabIndex = edMainStirCover.TabIndex;
        ThisExtension.DFM.AddUnitObject(edMainStirCover.EditBox, Autodesk.REX.Framework.EUnitType.UT_LENGTH, 1);
        ThisExtension.DFM.SetBaseMaxValue(edMainStirCover.EditBox, true, FormsStrr.CoverMax);
        ThisExtension.DFM.SetBaseMinValue(edMainStirCover.EditBox, true, FormsStrr.CoverMin);
      }
      else
      {
        // Every other host picks the cover from a list. The combo is registered directly, and
        // FillCoverComboBox fills it below.
        edMainStirCover.TextBoxMode = false;
        edMainStirCover.Size = new Size(127, 21);
        ThisExtension.DFM.AddUnitObject(edMainStirCover, Autodesk.REX.Framework.EUnitType.UT_LENGTH, 1);
        ThisExtension.DFM.SetBaseMaxValue(edMainStirCover, true, FormsStrr.CoverMax);
        ThisExtension.DFM.SetBaseMinValue(edMainStirCover, true, FormsStrr.CoverMin);
      }

      // The lap field is dimensionless. The diameter boxes use rebar length units and the spacing
      // box uses mid-size length units, each with a scale of 1.
      m_Dfm.AddUnitObject(edMainStirA, Autodesk.REX.Framework.EUnitType.UT_NONE, 1);
      m_Dfm.AddUnitObject(edMainStirDiam, Autodesk.REX.Framework.EUnitType.UT_LENGTH_REBAR, 1);
      m_Dfm.AddUnitObject(edAddBarDiam, Autodesk.REX.Framework.EUnitType.UT_LENGTH_REBAR, 1);
      m_Dfm.AddUnitObject(edAddStirDiam, Autodesk.REX.Framework.EUnitType.UT_LENGTH_REBAR, 1);
      m_Dfm.AddUnitObject(edAddStirSa, Autodesk.REX.Framework.EUnitType.UT_LENGTH_MID, 1);

      m_Dfm.SetBaseMaxValue(edMainStirA, true, FormsStrr.LapSMax);
      m_Dfm.SetBaseMinValue(edMainStirA, true, FormsStrr.LapSMin);

      // In text mode the stored distance goes straight into the edit box. In list mode the stored
      // distance is written only when FillCoverComboBox returns false.
      if (bASD)
      {
        ThisExtension.DFM.SetDataBase(edMainStirCover.EditBox, FormsStrr.Cover);
      }
      else if (!m_Data.FillCoverComboBox(edMainStirCover, m_Data.InfoData.CollectionReinfCover, FormsStrr.NewCover))
        ThisExtension.DFM.SetDataBase(edMainStirCover, FormsStrr.Cover);
      
      m_Dfm.SetDataBase(edMainStirA, FormsStrr.LapS);
      m_Dfm.SetDataBase(edAddStirSa, FormsStrr.AddStirSpacing);
    

      // The combos must be filled before the stored items are selected below. Selecting an item
      // that is not in a combo's list has no effect.
      InitializeComboBoxes();
      ControlComboStirrups();

      // The hooks are copied after ControlComboStirrups has already run. The stored pair becomes
      // visible when the image combo's selection below changes and ControlComboStirrups runs
      // again.
      m_HooksStirrup1_1 = FormsStrr.HookStr1;
      m_HooksStirrup1_11 = FormsStrr.HookStr11;
      m_HooksStirrup1_2 = FormsStrr.HookStr2;
      m_HooksStirrup1_21 = FormsStrr.HookStr21;

      m_RebarStirrup = FormsStrr.RebarStr;
      // The parameters are loaded before their bar combos are selected. Selecting a bar runs
      // ControlComboSteel, which reselects the stored parameter from these fields.
      m_ParamStirrup = FormsStrr.ParamStirrup;

      m_RebarLong = FormsStrr.RebarAddBar;
      m_ParamLong = FormsStrr.ParamAddBar;

      m_RebarAddStirr = FormsStrr.RebarAddStr;
      m_ParamAddStirr = FormsStrr.ParamAddStr;
      m_HooksAddStirr = FormsStrr.HookAddStr;

      // In text mode the cover becomes a nameless REXCover built from the value just put in the
      // edit box. Otherwise the stored cover object is reused.
      if(bASD)
        m_Cover = new REXCover("", ThisExtension.DFM.GetDataBase(edMainStirCover.EditBox));
      else  
        m_Cover = FormsStrr.NewCover;


      // Setting SelectedItem raises SelectedIndexChanged. For example, this runs
      // comboBox2_SelectedIndexChanged, which fills comboBox4 and the diameter box.
      if (comboBox2.Items.Count > 0)
      {
        comboBox2.SelectedItem = m_RebarStirrup;
      }
      if (comboBox5.Items.Count > 0)
      {
        comboBox5.SelectedItem = m_RebarLong;
      }
      if (comboBox8.Items.Count > 0)
      {
        comboBox8.SelectedItem = m_RebarAddStirr;
      }
      if (comboBox11.Items.Count > 0)
      {
        comboBox11.SelectedItem = m_HooksAddStirr;
      }
      // The stored image index is used only when it is between 0 and Count-1 (0–3 after
      // InitializeComboBoxes). Otherwise m_ComboImageIndx1 keeps its current value, which is 0 on
      // first use.
      if (FormsStrr.Cntr_ComboImageIndx1 < comboBoxImage1.Items.Count && FormsStrr.Cntr_ComboImageIndx1 >= 0)
        m_ComboImageIndx1 = FormsStrr.Cntr_ComboImageIndx1;

      if (comboBoxImage1.Items.Count > 0)
        comboBoxImage1.SelectedIndex = m_ComboImageIndx1;

      // CheckedChanged fires only when the value changes. Setting true first, to match the
      // designer default, means a stored false still raises the event, so CheckAddBars greys out
      // the additional-bar controls.
      checkBox1.Checked = true;
      checkBox1.Checked = FormsStrr.CheckBox;

      chkDifAddStirDistr.Checked = FormsStrr.AddStirDistrDiffrent;
      bInitialized = true;
    }
    #endregion
    #region public void SetData()
    /// <summary>
    /// Copies the page state back into FormsStrr. It does nothing until SetDialog has set m_Data
    /// and the constructor has set m_Dfm. Each object is saved three ways: as the object itself, as
    /// its index in the InfoData collections, and, when the object is not null, by name (materials
    /// by their Material.Name).
    /// </summary>
    public void SetData()
    {
      if (null != m_Data && (null!=m_Dfm))
      {
        Data.UserCntrlStirr FormsStrr = m_Data.FormsStrr;
        FormsStrr.SpanStirr = m_NumberSpan;
        // The index getters look each current field up in InfoData. The numbers saved are
        // therefore positions in the shared collections, not positions in the combo lists.
        FormsStrr.Cntr_ComboIndx1_1 = GetHooksStirrpus1;
        FormsStrr.Cntr_ComboIndx1_2 = GetHooksStirrpus2;
        FormsStrr.Cntr_ComboIndx2 = GetBarsBarsStirr;

        FormsStrr.Cntr_ComboIndx3_1 = GetHooksStirrpus11;
        FormsStrr.Cntr_ComboIndx3_2 = GetHooksStirrpus21;

        FormsStrr.Cntr_ComboIndx4 = GetParamStirrups;

        FormsStrr.Cntr_ComboIndx5 = GetBarsBarsLong;
        FormsStrr.Cntr_ComboIndx7 = GetParamBarsLong;

        FormsStrr.Cntr_ComboIndx8 = GetBarsBarsAdd;
        FormsStrr.Cntr_ComboIndx10 = GetParamBarsAdd;
        FormsStrr.Cntr_ComboIndx11 = GetHooksAdd;

        FormsStrr.Cntr_ComboImageIndx1 = m_ComboImageIndx1;

        FormsStrr.TypeReinf = GetTypeStirrups;

        FormsStrr.HookStr1 = m_HooksStirrup1_1;
        FormsStrr.HookStr11 = m_HooksStirrup1_11;
        FormsStrr.HookStr2 = m_HooksStirrup1_2;
        FormsStrr.HookStr21 = m_HooksStirrup1_21;

        FormsStrr.HookAddStr = m_HooksAddStirr;

        FormsStrr.RebarStr = m_RebarStirrup;
        FormsStrr.RebarAddBar = m_RebarLong;
        FormsStrr.RebarAddStr = m_RebarAddStirr;

        FormsStrr.ParamStirrup = m_ParamStirrup;
        FormsStrr.ParamAddBar = m_ParamLong;
        FormsStrr.ParamAddStr = m_ParamAddStirr;

        FormsStrr.CheckBox = checkBox1.Checked;

        // Values in the edit boxes are read in base units through the DFM.
        FormsStrr.LapS = m_Dfm.GetDataBase(edMainStirA);

        // Text mode reads the typed value. List mode uses the selected cover's distance. If there
        // is no cover object, FormsStrr.Cover keeps its old value.
        if (bASD)
          FormsStrr.Cover = ThisExtension.DFM.GetDataBase(edMainStirCover.EditBox);
        else if (m_Cover != null)
          FormsStrr.Cover = m_Cover.Distance;

        FormsStrr.NewCover = m_Cover;
        FormsStrr.Cntr_ComboCover = GetCoverIdx;

        // The cover family name is saved only in list mode, because a typed cover has an empty
        // name.
        if(!bASD && m_Cover != null)
          FormsStrr.Cntr_FamiliesCover = m_Cover.Name;
          
        if (m_HooksStirrup1_1 != null)
        {
            FormsStrr.Cntr_FamiliesIndx1_1 = m_HooksStirrup1_1.Name;
        }
        if (m_HooksStirrup1_11 != null)
        {
          FormsStrr.Cntr_FamiliesIndx3_1 = m_HooksStirrup1_11.Name;
        }
        if (m_HooksStirrup1_2 != null)
        {
          FormsStrr.Cntr_FamiliesIndx1_2 = m_HooksStirrup1_2.Name;
        }
        if (m_HooksStirrup1_21 != null)
        {
          FormsStrr.Cntr_FamiliesIndx3_2 = m_HooksStirrup1_21.Name;
        }
        if (m_HooksAddStirr != null)
        {
            FormsStrr.Cntr_FamiliesIndx11 = m_HooksAddStirr.Name;
        }
        if (null != m_RebarStirrup)
        {
            FormsStrr.Cntr_FamiliesIndx2 = m_RebarStirrup.Name;
        }
        if (null != m_RebarLong)
        {
            FormsStrr.Cntr_FamiliesIndx5 = m_RebarLong.Name;
        }
        if (null != m_RebarAddStirr)
        {
            FormsStrr.Cntr_FamiliesIndx8 = m_RebarAddStirr.Name;
        }
        if (null != m_ParamStirrup)
        {
            FormsStrr.Cntr_FamiliesIndx4 = m_ParamStirrup.Material.Name;
        }
        if (null!= m_ParamLong)
        {
            FormsStrr.Cntr_FamiliesIndx7 = m_ParamLong.Material.Name;
        }
        if (null != m_ParamAddStirr)
        {
           FormsStrr.Cntr_FamiliesIndx10 = m_ParamAddStirr.Material.Name;
        }

        FormsStrr.AddStirDistrDiffrent = chkDifAddStirDistr.Checked;
        FormsStrr.AddStirSpacing = m_Dfm.GetDataBase(edAddStirSa);
      }
    }
    #endregion

    #region public void EnableControls(bool Enable)
    /// <summary>
    /// Enabling turns every top-level control back on and reruns SetDialog, which reloads all
    /// values from FormsStrr. Disabling turns off each top-level control and gives every
    /// non-GroupBox a Window background.
    /// </summary>
    public void EnableControls(bool Enable)
    {
      if (Enable)
      {
        foreach (object obj in Controls)
          ((Control)obj).Enabled = true;
        SetDialog();
        return;
      }
      foreach (Control thisControl in Controls)
      {
        thisControl.Enabled = false;
        if (!(thisControl is GroupBox))
          thisControl.BackColor = SystemColors.Window;
      }
    }
    #endregion

    #region private int GetParamStirrups
    /// <summary>
    /// Each getter asks the current bar for the position of its chosen parameter. SetData stores
    /// these positions as Cntr_ComboIndx4, 7 and 10.
    /// </summary>
    private int GetParamStirrups
    {
      get { return m_RebarStirrup.GetParameter(m_ParamStirrup); }
    }
    private int GetParamBarsLong
    {
      get { return m_RebarLong.GetParameter(m_ParamLong); }
    }
    private int GetParamBarsAdd
    {
      get { return m_RebarAddStirr.GetParameter(m_ParamAddStirr); }
    }
    #endregion
    #region private int GetHooksStirrpus1
    /// <summary>
    /// Each hook getter maps a hook object to its index in InfoData's stirrup/tie hook collection.
    /// The same lookup serves all five hook fields.
    /// </summary>
    private int GetHooksStirrpus1
    {
      get { return m_Data.InfoData.Get_ReinfStirrupTieHook(m_HooksStirrup1_1); }
    }

    private int GetHooksStirrpus2
    {
      get { return m_Data.InfoData.Get_ReinfStirrupTieHook(m_HooksStirrup1_2);  }
    }
    #endregion
    #region private int GetHooksStirrpus11
    private int GetHooksStirrpus11
    {
      get { return m_Data.InfoData.Get_ReinfStirrupTieHook(m_HooksStirrup1_11);}
    }
    #endregion
    #region private int GetHooksStirrpus21
    private int GetHooksStirrpus21
    {
      get { return m_Data.InfoData.Get_ReinfStirrupTieHook(m_HooksStirrup1_21); }
    }
    #endregion
    #region private int GetHooksAdd
    private int GetHooksAdd
    {
      get { return m_Data.InfoData.Get_ReinfStirrupTieHook(m_HooksAddStirr); }
    }
    #endregion
    #region private int GetBarsBarsStirr
    /// <summary>
    /// Bar lookups return the position in InfoData's rebar collection. All three bar combos are
    /// filled from that one collection.
    /// </summary>
    private int GetBarsBarsStirr
    {
      get { return m_Data.InfoData.Get_ReinfBar(m_RebarStirrup); }
    }
    #endregion
    #region private int GetBarsBarsLong
    private int GetBarsBarsLong
    {
      get { return m_Data.InfoData.Get_ReinfBar(m_RebarLong); }
    }
    #endregion
    #region private int GetBarsBarsAdd
    private int GetBarsBarsAdd
    {
      get { return m_Data.InfoData.Get_ReinfBar(m_RebarAddStirr); }
    }
    #endregion
    #region private int GetCoverIdx
    /// <summary>
    /// The cover lookup uses the current m_Cover, which may be a nameless object built from typed
    /// text.
    /// </summary>
    private int GetCoverIdx
    {
      get { return m_Data.InfoData.Get_ReinfCover(m_Cover); }
    }
    #endregion

    #region public REXBar BarsStirrpus
    public REXBar GetBarsStirrpus
    {
      get { return m_RebarStirrup; }
    }
    #endregion
    #region public RnfStirType TypeStirrups
    /// <summary>
    /// Maps the image combo position to a stirrup type: 1 gives SEISMIC, 2 FOUR_LEG, 3 U_LETTER,
    /// and 0 or any other value gives CLOSED. For example, choosing the third picture (index 2) is
    /// saved as FOUR_LEG.
    /// </summary>
    public RnfStirType GetTypeStirrups
    {
      get
      {
        switch (m_ComboImageIndx1)
        {
          case 1:
            return RnfStirType.SEISMIC;
          case 2:
            return RnfStirType.FOUR_LEG;
          case 3:
             return RnfStirType.U_LETTER;
          default:
            return RnfStirType.CLOSED;
        }
      }
    }
    #endregion	
    #region public double Cover
    /// <summary>
    /// Returns the current cover in base units, clamped to FormsStrr's limits. For example, with
    /// CoverMin 0.02 and CoverMax 0.1, a typed 0.15 returns 0.1 and 0.01 returns 0.02. Before
    /// SetDialog has run (m_Data is null) it returns 0.0.
    /// </summary>
    public double GetCover
    {
      get
      {
        if (m_Data != null)
        {
          Data.UserCntrlStirr FormsStrr = m_Data.FormsStrr;
          double mCover;
          // The source depends on the mode. Text mode reads the edit box. List mode uses the
          // selected cover, or reads the combo's value when no cover is set.
          if (edMainStirCover.TextBoxMode)
            mCover = ThisExtension.DFM.GetDataBase(edMainStirCover.EditBox);
          else if (m_Cover != null)
            mCover = m_Cover.Distance;
          else
            mCover = ThisExtension.DFM.GetDataBase(edMainStirCover);

          if (mCover > FormsStrr.CoverMax)
            mCover = FormsStrr.CoverMax;
          if (mCover < FormsStrr.CoverMin)
            mCover = FormsStrr.CoverMin;

          return mCover;
        }
        return 0.0;
      }
    }
    #endregion	
    #region public bool AntiShrinkage
    public bool GetAntiShrinkage
    {
      get { return checkBox1.Checked; }
    }

    public bool GetDifAddStirDistr
    {
      get { return chkDifAddStirDistr.Checked; }
    }
    #endregion	
    #region public REXBar GetBarsAntiShrinkageStirrpus
    public REXBar GetBarsAntiShrinkageStirrpus
    {
      get { return m_RebarAddStirr; }
    }
    #endregion

    #region private bool GetCurrentSpan(out int span)
    /// <summary>
    /// Converts the one-based span number into a zero-based index. It returns false when the number
    /// is 0 or negative. For example, span 1 gives index 0 and true.
    /// </summary>
    private bool GetCurrentSpan(out int span)
    {
      span = m_NumberSpan - 1;
      if (0 <= span)
        return true;
      return false;
    }
    #endregion

    #region   
    #region     
    #region private void InitializeComboBoxes()
    /// <summary>
    /// Rebuilds the image lists and empties the combos before SetDialog selects the stored items.
    /// The four images in imageList1 line up with ImageComboItems 0–3, which GetTypeStirrups maps
    /// to stirrup types.
    /// </summary>
    private void InitializeComboBoxes()
    {
      imageList1.Images.Clear();
      imageList2.Images.Clear();
      imageList1.Images.Add(REX.DReinfBeam.Resources.Images.Images.Combo_Stirr1);
      imageList1.Images.Add(REX.DReinfBeam.Resources.Images.Images.Combo_Stirr2);
      imageList1.Images.Add(REX.DReinfBeam.Resources.Images.Images.Combo_Stirr3);
      imageList1.Images.Add(REX.DReinfBeam.Resources.Images.Images.Combo_Stirr4);

      imageList2.Images.Add(REX.DReinfBeam.Resources.Images.Images.BMP_StirrAdd11);
      imageList2.Images.Add(REX.DReinfBeam.Resources.Images.Images.BMP_StirrAdd12);

      imageList2.Images.Add(REX.DReinfBeam.Resources.Images.Images.BMP_StirrAdd21);
      imageList2.Images.Add(REX.DReinfBeam.Resources.Images.Images.BMP_StirrAdd22);

      imageList2.Images.Add(REX.DReinfBeam.Resources.Images.Images.BMP_StirrAdd31);
      imageList2.Images.Add(REX.DReinfBeam.Resources.Images.Images.BMP_StirrAdd32);

      imageList2.Images.Add(REX.DReinfBeam.Resources.Images.Images.BMP_StirrAdd42);
      imageList2.Images.Add(REX.DReinfBeam.Resources.Images.Images.BMP_StirrAdd42);

      comboBox2.Items.Clear();
      comboBox4.Items.Clear();

      comboBox5.Items.Clear();
      comboBox7.Items.Clear();

      comboBox8.Items.Clear();
      comboBox10.Items.Clear();

      comboBoxImage1.Items.Clear();

      comboBoxImage1.ImageList = imageList1;
      comboBoxImage1.Items.Add(new ImageComboItem(0));
      comboBoxImage1.Items.Add(new ImageComboItem(1));
      comboBoxImage1.Items.Add(new ImageComboItem(2));
      comboBoxImage1.Items.Add(new ImageComboItem(3));

      // The diameter boxes are display-only. ControlComboSteel fills them from the selected bar's
      // diameter.
      edMainStirDiam.Enabled = false;
      edAddBarDiam.Enabled = false;
      edAddStirDiam.Enabled = false;

      // The material combos can be edited only when bRcad is true. In ASD mode CheckAddBars can
      // still change comboBox7 and comboBox10.
      comboBox4.Enabled = bRcad;
      comboBox7.Enabled = bRcad;
      comboBox10.Enabled = bRcad;

      comboBox4.BackColor = System.Drawing.SystemColors.Window;
      comboBox7.BackColor = System.Drawing.SystemColors.Window;
      comboBox10.BackColor = System.Drawing.SystemColors.Window;

      label5.ForeColor = SystemColors.ControlText;
      label6.ForeColor = SystemColors.ControlText;
      // The additional-stirrup hook combo (comboBox11) and the three bar combos (comboBox2,
      // comboBox5, comboBox8) share the InfoData collections. This is why the bar and hook indices
      // saved by SetData can be matched across combos.
      ReadOnlyCollection<REXHook> _HooksTies = m_Data.InfoData.CollectionReinfStirrupTieHook;
      comboBox11.AddToItemHook = _HooksTies;

      ReadOnlyCollection<REXBar> _Bars = m_Data.InfoData.CollectionReinfBar;
      comboBox2.AddToItemBar = _Bars;
      comboBox5.AddToItemBar = _Bars;
      comboBox8.AddToItemBar = _Bars;
    }
    #endregion
    #region private void ControlComboImage1()
    /// <summary>
    /// Responds to a new stirrup shape by updating the lap field, the preview, the additional-bar
    /// area and the hook combos. Types 0 and 1 disable the lap field (edMainStirA) and grey its
    /// label. Types 2 and 3 leave it enabled.
    /// </summary>
    private void ControlComboImage1()
    {
      UserControlBarsMain ControUserControlBarsMain = ((Extension)ThisExtension).userControlBarsMain;
      edMainStirA.Enabled = true;
      label8.ForeColor = SystemColors.ControlText;

      // The preview is drawn at (0,0) onto a new bitmap sized to pictureBox2. An index outside 0–3
      // leaves the bitmap blank.
      Bitmap map = new Bitmap(pictureBox2.Width, pictureBox2.Height);
      Graphics graph = Graphics.FromImage(map);

      if (m_ComboImageIndx1 == 0)
      {
        edMainStirA.Enabled = false;
        label8.ForeColor = SystemColors.ControlDark;
        graph.DrawImage(REX.DReinfBeam.Resources.Images.Images.BMP_StirrType1, 0, 0);
      }
      else if (m_ComboImageIndx1 == 1)
      {
        edMainStirA.Enabled = false;
        label8.ForeColor = SystemColors.ControlDark;
        graph.DrawImage(REX.DReinfBeam.Resources.Images.Images.BMP_StirrType2, 0, 0);
      }
      else if (m_ComboImageIndx1 == 2)
        graph.DrawImage(REX.DReinfBeam.Resources.Images.Images.BMP_StirrType3, 0, 0);
      else if (m_ComboImageIndx1 == 3)
        graph.DrawImage(REX.DReinfBeam.Resources.Images.Images.BMP_StirrType4, 0, 0);

      pictureBox2.Image = map;
      // The order matters. CheckAddBars redraws the second preview for the new shape, and
      // ControlComboStirrups then switches the hook combos to the hook pair that matches the
      // shape.
      CheckAddBars();
      ControlComboStirrups();

      // The main bars control recounts its bars every time. Stirrup zones and the bottom and top
      // additional bars refresh only after SetDialog has finished.
      ControUserControlBarsMain.SetBarsCount();
      if (bInitialized)
      {
        ((Extension)ThisExtension).userControlStirrupZone.UpdateZones();
        ((Extension)ThisExtension).userControlBarsAdd.SetBarsCountBot();
        ((Extension)ThisExtension).userControlBarsAdd2.SetBarsCountTop();
      }
    }
    #endregion
    #region private void ControlComboSteel(UserComboBox ComboBoxMain, UserComboBox ComboBoxSteel, REXBarParam ComboBoxSteelIndx, REXEditBox CurEditBox)
    /// <summary>
    /// Refills a parameter combo from the bar selected in ComboBoxMain and shows that bar's
    /// diameter in CurEditBox. If no bar is selected, nothing changes. If InfoData has no bars, the
    /// parameter list stays empty and the diameter is set to 0.
    /// </summary>
    private void ControlComboSteel(UserComboBox ComboBoxMain, UserComboBox ComboBoxSteel, REXBarParam ComboBoxSteelIndx, REXEditBox CurEditBox)
    {
      REXBar Rebar = ComboBoxMain.SelectedItem as REXBar;

      ComboBoxSteel.Items.Clear();

      if (null != Rebar)
      {
        double mDiameter = 0.0;
        if (m_Data.InfoData.Count_ReinfBar > 0)
        {
          mDiameter = Rebar.Diameter;
          ComboBoxSteel.AddToItemParam = Rebar.CollectionParameter;
        }
        m_Dfm.SetDataBase(CurEditBox, mDiameter);

        // The stored parameter is selected first. If it is not in the new bar's list, the first
        // parameter is chosen, so a bar with parameters always ends up with one selected.
        if (ComboBoxSteelIndx != null)
        {
          if (ComboBoxSteel.Items.Count > 0)
            ComboBoxSteel.SelectedItem = ComboBoxSteelIndx;
        }
        if (ComboBoxSteel.SelectedItem == null && ComboBoxSteel.Items.Count > 0)
          ComboBoxSteel.SelectedIndex = 0;
      }
    }
    #endregion
    #region  private void ControlComboStirrups()
    /// <summary>
    /// Refills both hook combos from InfoData's hook collection and selects the hooks for the
    /// current shape. Type 3 uses the second pair (m_HooksStirrup1_2 and m_HooksStirrup1_21). Every
    /// other type uses m_HooksStirrup1_1 and m_HooksStirrup1_11.
    /// </summary>
    private void ControlComboStirrups()
    {
      comboBox1.Items.Clear();
      comboBox3.Items.Clear();

      if(m_ComboImageIndx1 != 3)
      {
        comboBox1.AddToItemHook = m_Data.InfoData.CollectionReinfStirrupTieHook;
        comboBox3.AddToItemHook = m_Data.InfoData.CollectionReinfStirrupTieHook;
      }

      // For type 3 the first block skips filling. The lists are filled here instead, so both
      // branches end with the same hook list.
      if (comboBox1.Items.Count == 0)
      {
        comboBox1.AddToItemHook = m_Data.InfoData.CollectionReinfStirrupTieHook;
        comboBox3.AddToItemHook = m_Data.InfoData.CollectionReinfStirrupTieHook;
      }
      
      if (m_ComboImageIndx1 != 3)
      {
        comboBox1.SelectedItem = m_HooksStirrup1_1;
        comboBox3.SelectedItem = m_HooksStirrup1_11;
      }

      else
      {
        comboBox1.SelectedItem = m_HooksStirrup1_2;
        comboBox3.SelectedItem = m_HooksStirrup1_21;
      }
    }
    #endregion
    #region private void comboBoxImage1_SelectedIndexChanged(object sender, System.EventArgs e)
    /// <summary>
    /// Stores the chosen shape index before ControlComboImage1 reads it. A cleared selection gives
    /// -1, which the preview code treats as blank and GetTypeStirrups treats as CLOSED.
    /// </summary>
    private void comboBoxImage1_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      m_ComboImageIndx1 = comboBoxImage1.SelectedIndex;
      ControlComboImage1();
    }
    #endregion
    #region private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
    /// <summary>
    /// Writes the chosen hook into the field for the current shape, using the same rule as
    /// ControlComboStirrups. A cleared selection (-1) leaves the stored hook as it was.
    /// </summary>
    private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      Data.UserCntrlStirr FormsStrr = m_Data.FormsStrr;

      if (comboBox1.SelectedIndex >= 0)
      {
        if (m_ComboImageIndx1 != 3)
          m_HooksStirrup1_1 = comboBox1.SelectedItem as REXHook;
        else
          m_HooksStirrup1_2 = comboBox1.SelectedItem as REXHook;
      }
    }
    #endregion
    #region private void comboBox2_SelectedIndexChanged(object sender, System.EventArgs e)
    /// <summary>
    /// Stores the chosen main stirrup bar and refreshes its materials and diameter. Bar lengths in
    /// the additional and main bars controls are recalculated only when those controls report
    /// Initialize. Stirrup zones are updated only after SetDialog has finished.
    /// </summary>
    private void comboBox2_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      UserControlBarsMain UControlMain = ((Extension)ThisExtension).userControlBarsMain;
      UserControlBarsAdd UControlAdd = ((Extension)ThisExtension).userControlBarsAdd;
      if (comboBox2.SelectedIndex >= 0)
      {
        m_RebarStirrup = comboBox2.SelectedItem as REXBar;
      }
      ControlComboSteel(comboBox2, comboBox4, m_ParamStirrup, edMainStirDiam);
      if (UControlAdd.Initialize)
        UControlAdd.SetBarsLength();
      if (UControlMain.Initialize)
        UControlMain.SetBarsLength();
      if (bInitialized)
        ((Extension)ThisExtension).userControlStirrupZone.UpdateZones();
    }
    #endregion
    #region private void comboBox3_SelectedIndexChanged(object sender, System.EventArgs e)
    /// <summary>
    /// The second hook combo follows the same rule as comboBox1: type 3 writes m_HooksStirrup1_21,
    /// and other types write m_HooksStirrup1_11.
    /// </summary>
    private void comboBox3_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      Data.UserCntrlStirr FormsStrr = m_Data.FormsStrr;
      if (comboBox3.SelectedIndex >= 0)
      {
        if (m_ComboImageIndx1 != 3)
          m_HooksStirrup1_11 = comboBox3.SelectedItem as REXHook;
        else
          m_HooksStirrup1_21 = comboBox3.SelectedItem as REXHook;
      }
    }
    #endregion
    #region private void comboBox5_SelectedIndexChanged(object sender, System.EventArgs e)
    /// <summary>
    /// Stores the additional longitudinal bar and refreshes comboBox7 and edAddBarDiam. Clearing
    /// the selection in CheckAddBars keeps the stored bar, because only indices of 0 or more are
    /// copied.
    /// </summary>
    private void comboBox5_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      if (comboBox5.SelectedIndex >= 0)
      {
        m_RebarLong = comboBox5.SelectedItem as REXBar;
      }
      ControlComboSteel(comboBox5, comboBox7, m_ParamLong, edAddBarDiam);
    }
    #endregion
    #region private void comboBox8_SelectedIndexChanged(object sender, System.EventArgs e)
    /// <summary>
    /// Stores the additional stirrup bar and refreshes comboBox10 and edAddStirDiam, following the
    /// same rule as comboBox5.
    /// </summary>
    private void comboBox8_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      if (comboBox8.SelectedIndex >= 0)
      {
        m_RebarAddStirr = comboBox8.SelectedItem as REXBar;
      }
      ControlComboSteel(comboBox8, comboBox10, m_ParamAddStirr, edAddStirDiam);
    }
    #endregion
    #region private void comboBox11_SelectedIndexChanged(object sender, System.EventArgs e)
    private void comboBox11_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      if (comboBox11.SelectedIndex >= 0)
      {
        m_HooksAddStirr = comboBox11.SelectedItem as REXHook;
      }
    }
    #endregion
    #region private void comboBox4_SelectedIndexChanged(object sender, System.EventArgs e)
    /// <summary>
    /// Parameter combos store their selection only when an item is chosen. When ControlComboSteel
    /// clears a combo, the previous parameter stays in the field, ready to be reselected.
    /// </summary>
    private void comboBox4_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      if (comboBox4.SelectedIndex >= 0)
      {
        m_ParamStirrup = comboBox4.SelectedItem as REXBarParam;
      }
    }
    #endregion
    #region private void comboBox7_SelectedIndexChanged(object sender, System.EventArgs e)
    private void comboBox7_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      if (comboBox7.SelectedIndex >= 0)
      {
        m_ParamLong = comboBox7.SelectedItem as REXBarParam;
      }
    }
    #endregion
    #region private void comboBox10_SelectedIndexChanged(object sender, System.EventArgs e)
    private void comboBox10_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      if (comboBox10.SelectedIndex >= 0)
      {
        m_ParamAddStirr = comboBox10.SelectedItem as REXBarParam;
      }
    }
    #endregion
    #region private void checkBoxAddBars_CheckedChanged(object sender, System.EventArgs e)
    /// <summary>
    /// Stirrup zones are recomputed only when the box is checked and after initialisation.
    /// Unchecking only greys the additional-bar controls.
    /// </summary>
    private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
    {
      CheckAddBars();
      if (bInitialized)
        if(checkBox1.Checked)
          ((Extension)ThisExtension).userControlStirrupZone.UpdateZones();
    }
    #endregion
    #region private void edMainStirCover_SelectedIndexChanged(object sender, System.EventArgs e)
    /// <summary>
    /// Used only in list mode. The selected position is mapped to a cover object in InfoData. After
    /// initialisation, FormsStrr.Cover and the stirrup zones are updated only when the distance has
    /// actually changed, so reselecting the same value costs nothing.
    /// </summary>
    private void edMainStirCover_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      if(!(Disposing) && !edMainStirCover.TextBoxMode && edMainStirCover.SelectedIndex >= 0)
      {
        m_Cover = m_Data.InfoData.Get_ReinfCover(edMainStirCover.SelectedIndex);

        if (bInitialized)
          if (m_Data.FormsStrr.Cover != m_Cover.Distance)
          {
            m_Data.FormsStrr.Cover = m_Cover.Distance;
            ((Extension)ThisExtension).userControlStirrupZone.UpdateZones();
          }     
      }
    }
    #endregion
    #region private void edMainStirCover_TextChanged(object sender, System.EventArgs e)
    /// <summary>
    /// Handles typed changes in either mode. A value of 0.0001 or less in base units is ignored, so
    /// an empty or partly typed entry keeps the previous cover. A larger value becomes a new
    /// nameless cover and immediately triggers bar length recalculation.
    /// </summary>
    private void edMainStirCover_TextChanged(object sender, System.EventArgs e)
    {
      if (!(Disposing))
      {
        if(bASD)
        {
          if (ThisExtension.DFM.GetDataBase(edMainStirCover.EditBox) > 0.0001)
          {
            m_Cover = new REXCover("", ThisExtension.DFM.GetDataBase(edMainStirCover.EditBox));
            UserControlBarsMain UControlMain = ((Extension)ThisExtension).userControlBarsMain;
            UserControlBarsAdd UControlAdd = ((Extension)ThisExtension).userControlBarsAdd;
            // Marks that the cover changed. The Leave handler uses this to redraw the layout once
            // when focus moves away, rather than on every keystroke.
            m_ChangeValue = true;
            if (UControlAdd.Initialize)
              UControlAdd.SetBarsLength();
            if (UControlMain.Initialize)
              UControlMain.SetBarsLength();
          }
        }
        else if (ThisExtension.DFM.GetDataBase(edMainStirCover) > 0.0001)
        {
          m_Cover = new REXCover("", ThisExtension.DFM.GetDataBase(edMainStirCover));
          UserControlBarsMain UControlMain = ((Extension)ThisExtension).userControlBarsMain;
          UserControlBarsAdd UControlAdd = ((Extension)ThisExtension).userControlBarsAdd;
          m_ChangeValue = true;
          if (UControlAdd.Initialize)
            UControlAdd.SetBarsLength();
          if (UControlMain.Initialize)
            UControlMain.SetBarsLength();
        }

        // As in the list handler, zones are recomputed only after initialisation and only when the
        // distance differs from FormsStrr.Cover.
        if (m_Cover!=null && bInitialized)
          if (m_Data.FormsStrr.Cover != m_Cover.Distance)
          {
            m_Data.FormsStrr.Cover = m_Cover.Distance;
            ((Extension)ThisExtension).userControlStirrupZone.UpdateZones();
          }
      }
    }
    #endregion
    #region private void edMainStirCover_Leave(object sender, System.EventArgs e)
    /// <summary>
    /// Redraws the layout (SetLayout(1) on the drawing control) only if a typed cover was accepted
    /// since the last time focus left, then clears the flag.
    /// </summary>
    private void edMainStirCover_Leave(object sender, System.EventArgs e)
    {
      if (!(Disposing))
      {
        if (m_ChangeValue)
        {
          ((Extension)ThisExtension).userControlDraw.SetLayout(1);
        }
        m_ChangeValue = false;
      }
    }
    #endregion
    #endregion
    #region    
    #region private void ControlCheckAddBars()
    /// <summary>
    /// Turns the additional bars and stirrups on or off from checkBox1 and draws a preview that
    /// matches the current shape. The first-column image is used when enabled and the second when
    /// disabled.
    /// </summary>
    private void CheckAddBars()
    {
      bool mAdd = checkBox1.Checked;
      edAddStirSa.OnDisableAction = EOnDisable.DISABLE_CONTENT;
      Bitmap map = new Bitmap(pictureBox1.Width, pictureBox1.Height);
      Graphics graph = System.Drawing.Graphics.FromImage(map);
      if (mAdd)
      {
        if (m_ComboImageIndx1 == 0)
          graph.DrawImage(REX.DReinfBeam.Resources.Images.Images.BMP_StirrAdd11, 0, 0);

        if (m_ComboImageIndx1 == 1)
          graph.DrawImage(REX.DReinfBeam.Resources.Images.Images.BMP_StirrAdd21, 0, 0);

        if (m_ComboImageIndx1 == 2)
          graph.DrawImage(REX.DReinfBeam.Resources.Images.Images.BMP_StirrAdd31, 0, 0);

        if (m_ComboImageIndx1 == 3)
          graph.DrawImage(REX.DReinfBeam.Resources.Images.Images.BMP_StirrAdd41, 0, 0);

        label2.ForeColor = SystemColors.ControlText;
        label20.ForeColor = SystemColors.ControlText;
        label24.ForeColor = SystemColors.ControlText;

        label18.ForeColor = SystemColors.ControlText;
        label19.ForeColor = SystemColors.ControlText;

        label21.ForeColor = SystemColors.ControlText;
        label22.ForeColor = SystemColors.ControlText;

        edAddBarDiam.OnDisableAction = EOnDisable.DISABLE_NONE;
        edAddStirDiam.OnDisableAction = EOnDisable.DISABLE_NONE;

        comboBox5.Enabled = true;
        comboBox8.Enabled = true;
        comboBox11.Enabled = true;

        // The material combos are toggled here only in ASD mode. In other modes their enabled
        // state stays as InitializeComboBoxes set it from bRcad.
        if (bASD)
        {
          comboBox7.Enabled = true;
          comboBox10.Enabled = true;
        }
          
        // The stored items are selected again because disabling cleared the combos to -1. The
        // fields still hold the previous choices.
        if (comboBox5.Items.Count > 0)
        {
          comboBox5.SelectedItem = m_RebarLong;
        }
        if (comboBox8.Items.Count > 0)
        {
          comboBox8.SelectedItem = m_RebarAddStirr;
        }
        if (comboBox11.Items.Count > 0)
        {
          comboBox11.SelectedItem = m_HooksAddStirr;
        }

        comboBox5.BackColor = System.Drawing.SystemColors.Window;
        comboBox8.BackColor = System.Drawing.SystemColors.Window;
        comboBox11.BackColor = System.Drawing.SystemColors.Window;

        comboBox7.BackColor = System.Drawing.SystemColors.Window;
        comboBox10.BackColor = System.Drawing.SystemColors.Window;

        chkDifAddStirDistr.Enabled = true;
        grpAntiShrinkDistr.Enabled = true;
        // The spacing box and its label are active only when a different distribution for the
        // additional stirrups is requested.
        if (chkDifAddStirDistr.Checked)
        {
          edAddStirSa.Enabled = true;
          rexIndexLabel1.Enabled = true;
        }
        else
        {
          edAddStirSa.Enabled = false;
          rexIndexLabel1.Enabled = false;
        }
      }
      else
      {

        if (m_ComboImageIndx1 == 0)
          graph.DrawImage(REX.DReinfBeam.Resources.Images.Images.BMP_StirrAdd12, 0, 0);

        if (m_ComboImageIndx1 == 1)
          graph.DrawImage(REX.DReinfBeam.Resources.Images.Images.BMP_StirrAdd22, 0, 0);

        if (m_ComboImageIndx1 == 2)
          graph.DrawImage(REX.DReinfBeam.Resources.Images.Images.BMP_StirrAdd32, 0, 0);

        if (m_ComboImageIndx1 == 3)
          graph.DrawImage(REX.DReinfBeam.Resources.Images.Images.BMP_StirrAdd42, 0, 0);
        
        label2.ForeColor = SystemColors.ControlDark;
        label20.ForeColor = SystemColors.ControlDark;
        label24.ForeColor = SystemColors.ControlDark;

        label18.ForeColor = SystemColors.ControlDark;
        label19.ForeColor = SystemColors.ControlDark;

        label21.ForeColor = SystemColors.ControlDark;
        label22.ForeColor = SystemColors.ControlDark;

        edAddBarDiam.OnDisableAction = EOnDisable.DISABLE_CONTENT;
        edAddStirDiam.OnDisableAction = EOnDisable.DISABLE_CONTENT;

        comboBox5.BackColor = System.Drawing.SystemColors.Control;
        comboBox8.BackColor = System.Drawing.SystemColors.Control;
        comboBox11.BackColor = System.Drawing.SystemColors.Control;

        comboBox7.BackColor = System.Drawing.SystemColors.Control;
        comboBox10.BackColor = System.Drawing.SystemColors.Control;

        comboBox5.Enabled = false;
        comboBox8.Enabled = false;
        comboBox11.Enabled = false;

        if (bASD)
        {
          comboBox7.Enabled = false;
          comboBox10.Enabled = false;
        }	

        // Clearing to -1 fires the handlers, but they copy only indices of 0 or more. As a result,
        // the stored bar and hook objects survive and SetData still saves them.
        comboBox5.SelectedIndex = -1;
        comboBox8.SelectedIndex = -1;
        comboBox11.SelectedIndex = -1;
        edAddStirSa.Enabled = false;

        chkDifAddStirDistr.Enabled = false;
        grpAntiShrinkDistr.Enabled = false;
      }
      pictureBox1.Image = map;
    }
    #endregion
    #region private void AddStirDistrDifferent_CheckedChanged(object sender, EventArgs e)
    /// <summary>
    /// Links the spacing box to the checkbox, as CheckAddBars does. Stirrup zones are recomputed
    /// only after SetDialog has finished.
    /// </summary>
    private void chkDifAddStirDistr_CheckedChanged(object sender, EventArgs e)
    {
      if (chkDifAddStirDistr.Checked)
      {
        edAddStirSa.Enabled = true;
        rexIndexLabel1.Enabled = true;
      }
      else
      {
        edAddStirSa.Enabled = false;
        rexIndexLabel1.Enabled = false;
      }

      if (bInitialized)
      {
        ((Extension)ThisExtension).userControlStirrupZone.UpdateZones();
      }
    }
    #endregion
    #endregion

    #region   
    #region protected override void Dispose(bool disposing)
    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Only managed disposal releases the designer container, which owns the two image lists.
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }
    #endregion
    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlStirrup));
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.comboBox3 = new REX.DReinfColumn.Resources.Dialogs.UserComboBox();
      this.edMainStirDiam = new REX.Controls.Forms.REXEditBox();
      this.edMainStirA = new REX.Controls.Forms.REXEditBox();
      this.edMainStirCover = new REX.Controls.Forms.REXComboBox();
      this.pictureBox2 = new REX.Controls.Forms.REXPictureBox();
      this.comboBoxImage1 = new REX.Common.Engine.Controls.ComboBoxImage();
      this.label8 = new System.Windows.Forms.Label();
      this.label7 = new System.Windows.Forms.Label();
      this.label6 = new System.Windows.Forms.Label();
      this.label5 = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.comboBox4 = new REX.DReinfColumn.Resources.Dialogs.UserComboBox();
      this.comboBox1 = new REX.DReinfColumn.Resources.Dialogs.UserComboBox();
      this.comboBox2 = new REX.DReinfColumn.Resources.Dialogs.UserComboBox();
      this.label3 = new System.Windows.Forms.Label();
      this.label9 = new System.Windows.Forms.Label();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.grpAntiShrinkDistr = new System.Windows.Forms.GroupBox();
      this.rexIndexLabel1 = new REX.Common.Engine.Controls.REXIndexLabel();
      this.chkDifAddStirDistr = new System.Windows.Forms.CheckBox();
      this.edAddStirSa = new REX.Controls.Forms.REXEditBox();
      this.edAddStirDiam = new REX.Controls.Forms.REXEditBox();
      this.edAddBarDiam = new REX.Controls.Forms.REXEditBox();
      this.label24 = new System.Windows.Forms.Label();
      this.comboBox11 = new REX.DReinfColumn.Resources.Dialogs.UserComboBox();
      this.pictureBox1 = new REX.Controls.Forms.REXPictureBox();
      this.label22 = new System.Windows.Forms.Label();
      this.label21 = new System.Windows.Forms.Label();
      this.label20 = new System.Windows.Forms.Label();
      this.label19 = new System.Windows.Forms.Label();
      this.label18 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.comboBox10 = new REX.DReinfColumn.Resources.Dialogs.UserComboBox();
      this.comboBox8 = new REX.DReinfColumn.Resources.Dialogs.UserComboBox();
      this.comboBox7 = new REX.DReinfColumn.Resources.Dialogs.UserComboBox();
      this.comboBox5 = new REX.DReinfColumn.Resources.Dialogs.UserComboBox();
      this.checkBox1 = new System.Windows.Forms.CheckBox();
      this.imageList1 = new System.Windows.Forms.ImageList(this.components);
      this.imageList2 = new System.Windows.Forms.ImageList(this.components);
      this.groupBox1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
      this.groupBox2.SuspendLayout();
      this.grpAntiShrinkDistr.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
      this.SuspendLayout();
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.comboBox3);
      this.groupBox1.Controls.Add(this.edMainStirDiam);
      this.groupBox1.Controls.Add(this.edMainStirA);
      this.groupBox1.Controls.Add(this.edMainStirCover);
      this.groupBox1.Controls.Add(this.pictureBox2);
      this.groupBox1.Controls.Add(this.comboBoxImage1);
      this.groupBox1.Controls.Add(this.label8);
      this.groupBox1.Controls.Add(this.label7);
      this.groupBox1.Controls.Add(this.label6);
      this.groupBox1.Controls.Add(this.label5);
      this.groupBox1.Controls.Add(this.label4);
      this.groupBox1.Controls.Add(this.label1);
      this.groupBox1.Controls.Add(this.comboBox4);
      this.groupBox1.Controls.Add(this.comboBox1);
      this.groupBox1.Controls.Add(this.comboBox2);
      this.groupBox1.Controls.Add(this.label3);
      this.groupBox1.Controls.Add(this.label9);
      resources.ApplyResources(this.groupBox1, "groupBox1");
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.TabStop = false;
      // 
      // comboBox3
      // 
      this.comboBox3.BackColor = System.Drawing.SystemColors.Window;
      this.comboBox3.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
      this.comboBox3.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.comboBox3.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
      this.comboBox3.Complex = false;
      this.comboBox3.ComplexSpaceSeparator = false;
      this.comboBox3.ComplexUnitOnEnd = false;
      this.comboBox3.CorrectValue = "";
      this.comboBox3.DataType = REX.Controls.Common.EControlType.Text;
      this.comboBox3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.comboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBox3.DropDownWidthLimit = 400;
      this.comboBox3.Epsilon = 0D;
      this.comboBox3.FormattingEnabled = true;
      this.comboBox3.InvalidCharacters = "";
      this.comboBox3.ListValidation = false;
      resources.ApplyResources(this.comboBox3, "comboBox3");
      this.comboBox3.MaxTokens = 0;
      this.comboBox3.MinTokens = 0;
      this.comboBox3.Name = "comboBox3";
      this.comboBox3.OnDisableAction = REX.Controls.Common.EOnDisable.DISABLE_NONE;
      this.comboBox3.OriginalTextOnEnter = false;
      this.comboBox3.RangeMax = 0D;
      this.comboBox3.RangeMin = 0D;
      this.comboBox3.RememberCorrect = false;
      this.comboBox3.RoundingFractional = REX.Controls.Common.EFractialRound.Hundredth;
      this.comboBox3.RoundingIncrement = 1E-08D;
      this.comboBox3.Separator = ".";
      this.comboBox3.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
      this.comboBox3.TextBoxMode = false;
      this.comboBox3.SelectedIndexChanged += new System.EventHandler(this.comboBox3_SelectedIndexChanged);
      // 
      // edMainStirDiam
      // 
      this.edMainStirDiam.BackColor = System.Drawing.SystemColors.Window;
      this.edMainStirDiam.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
      this.edMainStirDiam.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.edMainStirDiam.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
      this.edMainStirDiam.Complex = false;
      this.edMainStirDiam.ComplexSpaceSeparator = false;
      this.edMainStirDiam.ComplexUnitOnEnd = false;
      this.edMainStirDiam.CorrectValue = "";
      this.edMainStirDiam.DataType = REX.Controls.Common.EControlType.Double;
      this.edMainStirDiam.Epsilon = 0D;
      this.edMainStirDiam.InvalidCharacters = "";
      resources.ApplyResources(this.edMainStirDiam, "edMainStirDiam");
      this.edMainStirDiam.MaxTokens = 0;
      this.edMainStirDiam.MinTokens = 0;
      this.edMainStirDiam.Name = "edMainStirDiam";
      this.edMainStirDiam.OnDisableAction = REX.Controls.Common.EOnDisable.DISABLE_NONE;
      this.edMainStirDiam.OriginalTextOnEnter = false;
      this.edMainStirDiam.RangeMax = 0D;
      this.edMainStirDiam.RangeMin = 0D;
      this.edMainStirDiam.RememberCorrect = true;
      this.edMainStirDiam.RoundingFractional = REX.Controls.Common.EFractialRound.Hundredth;
      this.edMainStirDiam.RoundingIncrement = 0.01D;
      this.edMainStirDiam.Separator = ".";
      this.edMainStirDiam.Tag = "UC_BarDiameter";
      // 
      // edMainStirA
      // 
      this.edMainStirA.BackColor = System.Drawing.SystemColors.Window;
      this.edMainStirA.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
      this.edMainStirA.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.edMainStirA.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
      this.edMainStirA.Complex = false;
      this.edMainStirA.ComplexSpaceSeparator = false;
      this.edMainStirA.ComplexUnitOnEnd = false;
      this.edMainStirA.CorrectValue = "";
      this.edMainStirA.DataType = REX.Controls.Common.EControlType.Double;
      this.edMainStirA.Epsilon = 0D;
      this.edMainStirA.InvalidCharacters = "";
      resources.ApplyResources(this.edMainStirA, "edMainStirA");
      this.edMainStirA.MaxTokens = 0;
      this.edMainStirA.MinTokens = 0;
      this.edMainStirA.Name = "edMainStirA";
      this.edMainStirA.OnDisableAction = REX.Controls.Common.EOnDisable.DISABLE_CONTENT;
      this.edMainStirA.OriginalTextOnEnter = false;
      this.edMainStirA.RangeMax = 0D;
      this.edMainStirA.RangeMin = 0D;
      this.edMainStirA.RememberCorrect = true;
      this.edMainStirA.RoundingFractional = REX.Controls.Common.EFractialRound.Hundredth;
      this.edMainStirA.RoundingIncrement = 0.01D;
      this.edMainStirA.Separator = ".";
      this.edMainStirA.Tag = "UC_SectionDim";
      // 
      // edMainStirCover
      // 
      this.edMainStirCover.BackColor = System.Drawing.SystemColors.Window;
      this.edMainStirCover.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
      this.edMainStirCover.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.edMainStirCover.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
      this.edMainStirCover.Complex = false;
      this.edMainStirCover.ComplexSeparator = ",";
      this.edMainStirCover.ComplexSpaceSeparator = false;
      this.edMainStirCover.ComplexUnitOnEnd = false;
      this.edMainStirCover.CorrectValue = "";
      this.edMainStirCover.DataType = REX.Controls.Common.EControlType.Double;
      this.edMainStirCover.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.edMainStirCover.DropDownWidthLimit = 400;
      this.edMainStirCover.Epsilon = 0D;
      this.edMainStirCover.InvalidCharacters = "";
      this.edMainStirCover.ListValidation = false;
      resources.ApplyResources(this.edMainStirCover, "edMainStirCover");
      this.edMainStirCover.MaxTokens = 0;
      this.edMainStirCover.MinTokens = 0;
      this.edMainStirCover.Name = "edMainStirCover";
      this.edMainStirCover.OnDisableAction = REX.Controls.Common.EOnDisable.DISABLE_NONE;
      this.edMainStirCover.OriginalTextOnEnter = false;
      this.edMainStirCover.RangeMax = 0D;
      this.edMainStirCover.RangeMin = 0D;
      this.edMainStirCover.RememberCorrect = true;
      this.edMainStirCover.RoundingFractional = REX.Controls.Common.EFractialRound.Hundredth;
      this.edMainStirCover.RoundingIncrement = 0.01D;
      this.edMainStirCover.Separator = ".";
      this.edMainStirCover.Tag = "UC_CoverChar";
      this.edMainStirCover.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
      this.edMainStirCover.TextBoxMode = false;
      this.edMainStirCover.SelectedIndexChanged += new System.EventHandler(this.edMainStirCover_SelectedIndexChanged);
      this.edMainStirCover.TextChanged += new System.EventHandler(this.edMainStirCover_TextChanged);
      this.edMainStirCover.Leave += new System.EventHandler(this.edMainStirCover_Leave);
      // 
      // pictureBox2
      // 
      this.pictureBox2.BackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.pictureBox2, "pictureBox2");
      this.pictureBox2.Name = "pictureBox2";
      this.pictureBox2.TabStop = false;
      // 
      // comboBoxImage1
      // 
      this.comboBoxImage1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.comboBoxImage1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxImage1.FormattingEnabled = true;
      resources.ApplyResources(this.comboBoxImage1, "comboBoxImage1");
      this.comboBoxImage1.Name = "comboBoxImage1";
      this.comboBoxImage1.SelectedIndexChanged += new System.EventHandler(this.comboBoxImage1_SelectedIndexChanged);
      // 
      // label8
      // 
      resources.ApplyResources(this.label8, "label8");
      this.label8.Name = "label8";
      // 
      // label7
      // 
      resources.ApplyResources(this.label7, "label7");
      this.label7.Name = "label7";
      // 
      // label6
      // 
      resources.ApplyResources(this.label6, "label6");
      this.label6.Name = "label6";
      // 
      // label5
      // 
      resources.ApplyResources(this.label5, "label5");
      this.label5.Name = "label5";
      // 
      // label4
      // 
      resources.ApplyResources(this.label4, "label4");
      this.label4.Name = "label4";
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
      // 
      // comboBox4
      // 
      this.comboBox4.BackColor = System.Drawing.SystemColors.Window;
      this.comboBox4.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
      this.comboBox4.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.comboBox4.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
      this.comboBox4.Complex = false;
      this.comboBox4.ComplexSpaceSeparator = false;
      this.comboBox4.ComplexUnitOnEnd = false;
      this.comboBox4.CorrectValue = "";
      this.comboBox4.DataType = REX.Controls.Common.EControlType.Text;
      this.comboBox4.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.comboBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBox4.DropDownWidthLimit = 400;
      this.comboBox4.Epsilon = 0D;
      this.comboBox4.FormattingEnabled = true;
      this.comboBox4.InvalidCharacters = "";
      this.comboBox4.ListValidation = false;
      resources.ApplyResources(this.comboBox4, "comboBox4");
      this.comboBox4.MaxTokens = 0;
      this.comboBox4.MinTokens = 0;
      this.comboBox4.Name = "comboBox4";
      this.comboBox4.OnDisableAction = REX.Controls.Common.EOnDisable.DISABLE_NONE;
      this.comboBox4.OriginalTextOnEnter = false;
      this.comboBox4.RangeMax = 0D;
      this.comboBox4.RangeMin = 0D;
      this.comboBox4.RememberCorrect = false;
      this.comboBox4.RoundingFractional = REX.Controls.Common.EFractialRound.Hundredth;
      this.comboBox4.RoundingIncrement = 1E-08D;
      this.comboBox4.Separator = ".";
      this.comboBox4.Tag = "Material";
      this.comboBox4.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
      this.comboBox4.TextBoxMode = false;
      this.comboBox4.SelectedIndexChanged += new System.EventHandler(this.comboBox4_SelectedIndexChanged);
      // 
      // comboBox1
      // 
      this.comboBox1.BackColor = System.Drawing.SystemColors.Window;
      this.comboBox1.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
      this.comboBox1.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.comboBox1.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
      this.comboBox1.Complex = false;
      this.comboBox1.ComplexSpaceSeparator = false;
      this.comboBox1.ComplexUnitOnEnd = false;
      this.comboBox1.CorrectValue = "";
      this.comboBox1.DataType = REX.Controls.Common.EControlType.Text;
      this.comboBox1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBox1.DropDownWidthLimit = 400;
      this.comboBox1.Epsilon = 0D;
      this.comboBox1.FormattingEnabled = true;
      this.comboBox1.InvalidCharacters = "";
      this.comboBox1.ListValidation = false;
      resources.ApplyResources(this.comboBox1, "comboBox1");
      this.comboBox1.MaxTokens = 0;
      this.comboBox1.MinTokens = 0;
      this.comboBox1.Name = "comboBox1";
      this.comboBox1.OnDisableAction = REX.Controls.Common.EOnDisable.DISABLE_NONE;
      this.comboBox1.OriginalTextOnEnter = false;
      this.comboBox1.RangeMax = 0D;
      this.comboBox1.RangeMin = 0D;
      this.comboBox1.RememberCorrect = false;
      this.comboBox1.RoundingFractional = REX.Controls.Common.EFractialRound.Hundredth;
      this.comboBox1.RoundingIncrement = 1E-08D;
      this.comboBox1.Separator = ".";
      this.comboBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
      this.comboBox1.TextBoxMode = false;
      this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
      // 
      // comboBox2
      // 
      this.comboBox2.BackColor = System.Drawing.SystemColors.Window;
      this.comboBox2.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
      this.comboBox2.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.comboBox2.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
      this.comboBox2.Complex = false;
      this.comboBox2.ComplexSpaceSeparator = false;
      this.comboBox2.ComplexUnitOnEnd = false;
      this.comboBox2.CorrectValue = "";
      this.comboBox2.DataType = REX.Controls.Common.EControlType.Text;
      this.comboBox2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBox2.DropDownWidthLimit = 400;
      this.comboBox2.Epsilon = 0D;
      this.comboBox2.FormattingEnabled = true;
      this.comboBox2.InvalidCharacters = "";
      this.comboBox2.ListValidation = false;
      resources.ApplyResources(this.comboBox2, "comboBox2");
      this.comboBox2.MaxTokens = 0;
      this.comboBox2.MinTokens = 0;
      this.comboBox2.Name = "comboBox2";
      this.comboBox2.OnDisableAction = REX.Controls.Common.EOnDisable.DISABLE_NONE;
      this.comboBox2.OriginalTextOnEnter = false;
      this.comboBox2.RangeMax = 0D;
      this.comboBox2.RangeMin = 0D;
      this.comboBox2.RememberCorrect = false;
      this.comboBox2.RoundingFractional = REX.Controls.Common.EFractialRound.Hundredth;
      this.comboBox2.RoundingIncrement = 1E-08D;
      this.comboBox2.Separator = ".";
      this.comboBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
      this.comboBox2.TextBoxMode = false;
      this.comboBox2.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
      // 
      // label3
      // 
      resources.ApplyResources(this.label3, "label3");
      this.label3.Name = "label3";
      // 
      // label9
      // 
      resources.ApplyResources(this.label9, "label9");
      this.label9.Name = "label9";
      // 
      // groupBox2
      // 
      this.groupBox2.Controls.Add(this.grpAntiShrinkDistr);
      this.groupBox2.Controls.Add(this.edAddStirDiam);
      this.groupBox2.Controls.Add(this.edAddBarDiam);
      this.groupBox2.Controls.Add(this.label24);
      this.groupBox2.Controls.Add(this.comboBox11);
      this.groupBox2.Controls.Add(this.pictureBox1);
      this.groupBox2.Controls.Add(this.label22);
      this.groupBox2.Controls.Add(this.label21);
      this.groupBox2.Controls.Add(this.label20);
      this.groupBox2.Controls.Add(this.label19);
      this.groupBox2.Controls.Add(this.label18);
      this.groupBox2.Controls.Add(this.label2);
      this.groupBox2.Controls.Add(this.comboBox10);
      this.groupBox2.Controls.Add(this.comboBox8);
      this.groupBox2.Controls.Add(this.comboBox7);
      this.groupBox2.Controls.Add(this.comboBox5);
      this.groupBox2.Controls.Add(this.checkBox1);
      resources.ApplyResources(this.groupBox2, "groupBox2");
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.TabStop = false;
      // 
      // grpAntiShrinkDistr
      // 
      this.grpAntiShrinkDistr.Controls.Add(this.rexIndexLabel1);
      this.grpAntiShrinkDistr.Controls.Add(this.chkDifAddStirDistr);
      this.grpAntiShrinkDistr.Controls.Add(this.edAddStirSa);
      resources.ApplyResources(this.grpAntiShrinkDistr, "grpAntiShrinkDistr");
      this.grpAntiShrinkDistr.Name = "grpAntiShrinkDistr";
      this.grpAntiShrinkDistr.TabStop = false;
      // 
      // rexIndexLabel1
      // 
      resources.ApplyResources(this.rexIndexLabel1, "rexIndexLabel1");
      this.rexIndexLabel1.IndexCoeff = 0.9D;
      this.rexIndexLabel1.LeftAlign = false;
      this.rexIndexLabel1.Name = "rexIndexLabel1";
      // 
      // chkDifAddStirDistr
      // 
      resources.ApplyResources(this.chkDifAddStirDistr, "chkDifAddStirDistr");
      this.chkDifAddStirDistr.Name = "chkDifAddStirDistr";
      this.chkDifAddStirDistr.UseVisualStyleBackColor = true;
      this.chkDifAddStirDistr.CheckedChanged += new System.EventHandler(this.chkDifAddStirDistr_CheckedChanged);
      // 
      // edAddStirSa
      // 
      this.edAddStirSa.BackColor = System.Drawing.SystemColors.Window;
      this.edAddStirSa.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
      this.edAddStirSa.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.edAddStirSa.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
      this.edAddStirSa.Complex = false;
      this.edAddStirSa.ComplexSpaceSeparator = false;
      this.edAddStirSa.ComplexUnitOnEnd = false;
      this.edAddStirSa.CorrectValue = "";
      this.edAddStirSa.DataType = REX.Controls.Common.EControlType.Double;
      this.edAddStirSa.Epsilon = 0D;
      this.edAddStirSa.InvalidCharacters = "";
      resources.ApplyResources(this.edAddStirSa, "edAddStirSa");
      this.edAddStirSa.MaxTokens = 0;
      this.edAddStirSa.MinTokens = 0;
      this.edAddStirSa.Name = "edAddStirSa";
      this.edAddStirSa.OnDisableAction = REX.Controls.Common.EOnDisable.DISABLE_NONE;
      this.edAddStirSa.OriginalTextOnEnter = false;
      this.edAddStirSa.RangeMax = 0D;
      this.edAddStirSa.RangeMin = 0D;
      this.edAddStirSa.RememberCorrect = true;
      this.edAddStirSa.RoundingFractional = REX.Controls.Common.EFractialRound.Hundredth;
      this.edAddStirSa.RoundingIncrement = 0.01D;
      this.edAddStirSa.Separator = ".";
      this.edAddStirSa.Tag = "UC_Spacing";
      // 
      // edAddStirDiam
      // 
      this.edAddStirDiam.BackColor = System.Drawing.SystemColors.Window;
      this.edAddStirDiam.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
      this.edAddStirDiam.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.edAddStirDiam.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
      this.edAddStirDiam.Complex = false;
      this.edAddStirDiam.ComplexSpaceSeparator = false;
      this.edAddStirDiam.ComplexUnitOnEnd = false;
      this.edAddStirDiam.CorrectValue = "";
      this.edAddStirDiam.DataType = REX.Controls.Common.EControlType.Double;
      this.edAddStirDiam.Epsilon = 0D;
      this.edAddStirDiam.InvalidCharacters = "";
      resources.ApplyResources(this.edAddStirDiam, "edAddStirDiam");
      this.edAddStirDiam.MaxTokens = 0;
      this.edAddStirDiam.MinTokens = 0;
      this.edAddStirDiam.Name = "edAddStirDiam";
      this.edAddStirDiam.OnDisableAction = REX.Controls.Common.EOnDisable.DISABLE_CONTENT;
      this.edAddStirDiam.OriginalTextOnEnter = false;
      this.edAddStirDiam.RangeMax = 0D;
      this.edAddStirDiam.RangeMin = 0D;
      this.edAddStirDiam.RememberCorrect = true;
      this.edAddStirDiam.RoundingFractional = REX.Controls.Common.EFractialRound.Hundredth;
      this.edAddStirDiam.RoundingIncrement = 0.01D;
      this.edAddStirDiam.Separator = ".";
      this.edAddStirDiam.Tag = "UC_BarDiameter";
      // 
      // edAddBarDiam
      // 
      this.edAddBarDiam.BackColor = System.Drawing.SystemColors.Window;
      this.edAddBarDiam.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
      this.edAddBarDiam.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.edAddBarDiam.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
      this.edAddBarDiam.Complex = false;
      this.edAddBarDiam.ComplexSpaceSeparator = false;
      this.edAddBarDiam.ComplexUnitOnEnd = false;
      this.edAddBarDiam.CorrectValue = "";
      this.edAddBarDiam.DataType = REX.Controls.Common.EControlType.Double;
      this.edAddBarDiam.Epsilon = 0D;
      this.edAddBarDiam.InvalidCharacters = "";
      resources.ApplyResources(this.edAddBarDiam, "edAddBarDiam");
      this.edAddBarDiam.MaxTokens = 0;
      this.edAddBarDiam.MinTokens = 0;
      this.edAddBarDiam.Name = "edAddBarDiam";
      this.edAddBarDiam.OnDisableAction = REX.Controls.Common.EOnDisable.DISABLE_CONTENT;
      this.edAddBarDiam.OriginalTextOnEnter = false;
      this.edAddBarDiam.RangeMax = 0D;
      this.edAddBarDiam.RangeMin = 0D;
      this.edAddBarDiam.RememberCorrect = true;
      this.edAddBarDiam.RoundingFractional = REX.Controls.Common.EFractialRound.Hundredth;
      this.edAddBarDiam.RoundingIncrement = 0.01D;
      this.edAddBarDiam.Separator = ".";
      this.edAddBarDiam.Tag = "UC_BarDiameter";
      // 
      // label24
      // 
      resources.ApplyResources(this.label24, "label24");
      this.label24.Name = "label24";
      // 
      // comboBox11
      // 
      this.comboBox11.BackColor = System.Drawing.SystemColors.Window;
      this.comboBox11.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
      this.comboBox11.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.comboBox11.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
      this.comboBox11.Complex = false;
      this.comboBox11.ComplexSpaceSeparator = false;
      this.comboBox11.ComplexUnitOnEnd = false;
      this.comboBox11.CorrectValue = "";
      this.comboBox11.DataType = REX.Controls.Common.EControlType.Text;
      this.comboBox11.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.comboBox11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBox11.DropDownWidthLimit = 400;
      this.comboBox11.Epsilon = 0D;
      this.comboBox11.FormattingEnabled = true;
      this.comboBox11.InvalidCharacters = "";
      this.comboBox11.ListValidation = false;
      resources.ApplyResources(this.comboBox11, "comboBox11");
      this.comboBox11.MaxTokens = 0;
      this.comboBox11.MinTokens = 0;
      this.comboBox11.Name = "comboBox11";
      this.comboBox11.OnDisableAction = REX.Controls.Common.EOnDisable.DISABLE_NONE;
      this.comboBox11.OriginalTextOnEnter = false;
      this.comboBox11.RangeMax = 0D;
      this.comboBox11.RangeMin = 0D;
      this.comboBox11.RememberCorrect = false;
      this.comboBox11.RoundingFractional = REX.Controls.Common.EFractialRound.Hundredth;
      this.comboBox11.RoundingIncrement = 1E-08D;
      this.comboBox11.Separator = ".";
      this.comboBox11.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
      this.comboBox11.TextBoxMode = false;
      this.comboBox11.SelectedIndexChanged += new System.EventHandler(this.comboBox11_SelectedIndexChanged);
      // 
      // pictureBox1
      // 
      this.pictureBox1.BackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.pictureBox1, "pictureBox1");
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.TabStop = false;
      // 
      // label22
      // 
      resources.ApplyResources(this.label22, "label22");
      this.label22.Name = "label22";
      // 
      // label21
      // 
      resources.ApplyResources(this.label21, "label21");
      this.label21.Name = "label21";
      // 
      // label20
      // 
      resources.ApplyResources(this.label20, "label20");
      this.label20.Name = "label20";
      // 
      // label19
      // 
      resources.ApplyResources(this.label19, "label19");
      this.label19.Name = "label19";
      // 
      // label18
      // 
      resources.ApplyResources(this.label18, "label18");
      this.label18.Name = "label18";
      // 
      // label2
      // 
      resources.ApplyResources(this.label2, "label2");
      this.label2.Name = "label2";
      // 
      // comboBox10
      // 
      this.comboBox10.BackColor = System.Drawing.SystemColors.Window;
      this.comboBox10.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
      this.comboBox10.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.comboBox10.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
      this.comboBox10.Complex = false;
      this.comboBox10.ComplexSpaceSeparator = false;
      this.comboBox10.ComplexUnitOnEnd = false;
      this.comboBox10.CorrectValue = "";
      this.comboBox10.DataType = REX.Controls.Common.EControlType.Text;
      this.comboBox10.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.comboBox10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBox10.DropDownWidthLimit = 400;
      this.comboBox10.Epsilon = 0D;
      this.comboBox10.FormattingEnabled = true;
      this.comboBox10.InvalidCharacters = "";
      this.comboBox10.ListValidation = false;
      resources.ApplyResources(this.comboBox10, "comboBox10");
      this.comboBox10.MaxTokens = 0;
      this.comboBox10.MinTokens = 0;
      this.comboBox10.Name = "comboBox10";
      this.comboBox10.OnDisableAction = REX.Controls.Common.EOnDisable.DISABLE_NONE;
      this.comboBox10.OriginalTextOnEnter = false;
      this.comboBox10.RangeMax = 0D;
      this.comboBox10.RangeMin = 0D;
      this.comboBox10.RememberCorrect = false;
      this.comboBox10.RoundingFractional = REX.Controls.Common.EFractialRound.Hundredth;
      this.comboBox10.RoundingIncrement = 1E-08D;
      this.comboBox10.Separator = ".";
      this.comboBox10.Tag = "Material";
      this.comboBox10.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
      this.comboBox10.TextBoxMode = false;
      this.comboBox10.SelectedIndexChanged += new System.EventHandler(this.comboBox10_SelectedIndexChanged);
      // 
      // comboBox8
      // 
      this.comboBox8.BackColor = System.Drawing.SystemColors.Window;
      this.comboBox8.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
      this.comboBox8.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.comboBox8.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
      this.comboBox8.Complex = false;
      this.comboBox8.ComplexSpaceSeparator = false;
      this.comboBox8.ComplexUnitOnEnd = false;
      this.comboBox8.CorrectValue = "";
      this.comboBox8.DataType = REX.Controls.Common.EControlType.Text;
      this.comboBox8.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.comboBox8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBox8.DropDownWidthLimit = 400;
      this.comboBox8.Epsilon = 0D;
      this.comboBox8.FormattingEnabled = true;
      this.comboBox8.InvalidCharacters = "";
      this.comboBox8.ListValidation = false;
      resources.ApplyResources(this.comboBox8, "comboBox8");
      this.comboBox8.MaxTokens = 0;
      this.comboBox8.MinTokens = 0;
      this.comboBox8.Name = "comboBox8";
      this.comboBox8.OnDisableAction = REX.Controls.Common.EOnDisable.DISABLE_NONE;
      this.comboBox8.OriginalTextOnEnter = false;
      this.comboBox8.RangeMax = 0D;
      this.comboBox8.RangeMin = 0D;
      this.comboBox8.RememberCorrect = false;
      this.comboBox8.RoundingFractional = REX.Controls.Common.EFractialRound.Hundredth;
      this.comboBox8.RoundingIncrement = 1E-08D;
      this.comboBox8.Separator = ".";
      this.comboBox8.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
      this.comboBox8.TextBoxMode = false;
      this.comboBox8.SelectedIndexChanged += new System.EventHandler(this.comboBox8_SelectedIndexChanged);
      // 
      // comboBox7
      // 
      this.comboBox7.BackColor = System.Drawing.SystemColors.Window;
      this.comboBox7.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
      this.comboBox7.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.comboBox7.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
      this.comboBox7.Complex = false;
      this.comboBox7.ComplexSpaceSeparator = false;
      this.comboBox7.ComplexUnitOnEnd = false;
      this.comboBox7.CorrectValue = "";
      this.comboBox7.DataType = REX.Controls.Common.EControlType.Text;
      this.comboBox7.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.comboBox7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBox7.DropDownWidthLimit = 400;
      this.comboBox7.Epsilon = 0D;
      this.comboBox7.FormattingEnabled = true;
      this.comboBox7.InvalidCharacters = "";
      this.comboBox7.ListValidation = false;
      resources.ApplyResources(this.comboBox7, "comboBox7");
      this.comboBox7.MaxTokens = 0;
      this.comboBox7.MinTokens = 0;
      this.comboBox7.Name = "comboBox7";
      this.comboBox7.OnDisableAction = REX.Controls.Common.EOnDisable.DISABLE_NONE;
      this.comboBox7.OriginalTextOnEnter = false;
      this.comboBox7.RangeMax = 0D;
      this.comboBox7.RangeMin = 0D;
      this.comboBox7.RememberCorrect = false;
      this.comboBox7.RoundingFractional = REX.Controls.Common.EFractialRound.Hundredth;
      this.comboBox7.RoundingIncrement = 1E-08D;
      this.comboBox7.Separator = ".";
      this.comboBox7.Tag = "Material";
      this.comboBox7.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
      this.comboBox7.TextBoxMode = false;
      this.comboBox7.SelectedIndexChanged += new System.EventHandler(this.comboBox7_SelectedIndexChanged);
      // 
      // comboBox5
      // 
      this.comboBox5.BackColor = System.Drawing.SystemColors.Window;
      this.comboBox5.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
      this.comboBox5.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.comboBox5.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
      this.comboBox5.Complex = false;
      this.comboBox5.ComplexSpaceSeparator = false;
      this.comboBox5.ComplexUnitOnEnd = false;
      this.comboBox5.CorrectValue = "";
      this.comboBox5.DataType = REX.Controls.Common.EControlType.Text;
      this.comboBox5.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.comboBox5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBox5.DropDownWidthLimit = 400;
      this.comboBox5.Epsilon = 0D;
      this.comboBox5.FormattingEnabled = true;
      this.comboBox5.InvalidCharacters = "";
      this.comboBox5.ListValidation = false;
      resources.ApplyResources(this.comboBox5, "comboBox5");
      this.comboBox5.MaxTokens = 0;
      this.comboBox5.MinTokens = 0;
      this.comboBox5.Name = "comboBox5";
      this.comboBox5.OnDisableAction = REX.Controls.Common.EOnDisable.DISABLE_NONE;
      this.comboBox5.OriginalTextOnEnter = false;
      this.comboBox5.RangeMax = 0D;
      this.comboBox5.RangeMin = 0D;
      this.comboBox5.RememberCorrect = false;
      this.comboBox5.RoundingFractional = REX.Controls.Common.EFractialRound.Hundredth;
      this.comboBox5.RoundingIncrement = 1E-08D;
      this.comboBox5.Separator = ".";
      this.comboBox5.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
      this.comboBox5.TextBoxMode = false;
      this.comboBox5.SelectedIndexChanged += new System.EventHandler(this.comboBox5_SelectedIndexChanged);
      // 
      // checkBox1
      // 
      resources.ApplyResources(this.checkBox1, "checkBox1");
      this.checkBox1.Checked = true;
      this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkBox1.Name = "checkBox1";
      this.checkBox1.UseVisualStyleBackColor = true;
      this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
      // 
      // imageList1
      // 
      this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
      resources.ApplyResources(this.imageList1, "imageList1");
      this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
      // 
      // imageList2
      // 
      this.imageList2.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
      resources.ApplyResources(this.imageList2, "imageList2");
      this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
      // 
      // UserControlStirrup
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.groupBox2);
      this.Controls.Add(this.groupBox1);
      this.Name = "UserControlStirrup";
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
      this.groupBox2.ResumeLayout(false);
      this.groupBox2.PerformLayout();
      this.grpAntiShrinkDistr.ResumeLayout(false);
      this.grpAntiShrinkDistr.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
      this.ResumeLayout(false);
    }
    #endregion
    #endregion
    #endregion

    #region

    #region private Extension.Data m_Data;
    /// <summary>
    /// The one-based span number taken from FormsStrr.SpanStirr. SetData writes it back unchanged.
    /// </summary>
    private int m_NumberSpan;
    /// <summary>
    /// Set by the cover text handler and cleared on Leave. It limits layout redraws to one per
    /// edit.
    /// </summary>
    private bool m_ChangeValue;
    /// <summary>
    /// Set in SetDialog. Null until then, which is why SetData and GetCover check it.
    /// </summary>
    private Data m_Data;
    private REXDFM m_Dfm;
    /// <summary>
    /// Enables the material combos. It comes from the host product type, or from the content
    /// generator setting.
    /// </summary>
    private bool bRcad;
    /// <summary>
    /// True for RCAD and REA hosts. The cover is then typed into an edit box instead of being
    /// picked from a list.
    /// </summary>
    private bool bASD;
    /// <summary>
    /// False until the end of SetDialog. While it is false, handlers leave sibling controls alone.
    /// </summary>
    private bool bInitialized;
    #endregion

    #region     
    #region private int m_ComboImageIndx1
    /// <summary>
    /// The chosen stirrup shape, 0–3, matching the image combo and the preview images.
    /// </summary>
    private int m_ComboImageIndx1;
    #endregion
    #endregion

    #region    
    #region private REXHook m_HooksStirrup1_1
    /// <summary>
    /// The first hook pair, shown for shapes 0–2. The second pair (_2 and _21) is shown only for
    /// shape 3. Both pairs are kept and saved.
    /// </summary>
    private REXHook m_HooksStirrup1_1;
    #endregion
    #region private REXHook m_HooksStirrup1_11;
    private REXHook m_HooksStirrup1_11;
    #endregion
    #region private REXHook m_HooksStirrup1_2
    private REXHook m_HooksStirrup1_2;
    #endregion
    #region private REXHook m_HooksStirrup1_21;
    private REXHook m_HooksStirrup1_21;
    #endregion
    #region private REXBar m_RebarStirrup
    /// <summary>
    /// The main stirrup bar and its material. Selecting the bar refills the parameter combo that
    /// m_ParamStirrup is chosen from.
    /// </summary>
    private REXBar m_RebarStirrup;
    #endregion
    #region private REXBarParam m_ParamStirrup
    private REXBarParam m_ParamStirrup;
    #endregion
    #region private REXBar m_RebarLong
    /// <summary>
    /// The additional longitudinal bar and its material, used when checkBox1 is checked.
    /// </summary>
    private REXBar m_RebarLong;
    #endregion
    #region private REXBarParam m_ParamLong
    private REXBarParam m_ParamLong;
    #endregion
    #region private REXBar m_RebarAddStirr
    /// <summary>
    /// The additional stirrup's bar, material and hook. Like the longitudinal bar, they are kept
    /// while the additional controls are disabled.
    /// </summary>
    private REXBar m_RebarAddStirr;
    #endregion
    #region private REXBarParam m_ParamAddStirr
    private REXBarParam m_ParamAddStirr;
    #endregion
    #region private REXHook m_HooksAddStirr;
    private REXHook m_HooksAddStirr;
    #endregion
    /// <summary>
    /// The current cover. In list mode it comes from InfoData. In text mode it is created from the
    /// typed value with an empty name.
    /// </summary>
    private REXCover m_Cover;
    #endregion

    #endregion
    #region private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Controls created by InitializeComponent. The container owns the image lists, and Dispose
    /// releases it.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.GroupBox groupBox1;
    private ComboBoxImage comboBoxImage1;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label1;
    private UserComboBox comboBox4;
    private UserComboBox comboBox1;
    private UserComboBox comboBox2;
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.CheckBox checkBox1;
    private UserComboBox comboBox10;
    private UserComboBox comboBox8;
    private UserComboBox comboBox7;
    private UserComboBox comboBox5;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label22;
    private System.Windows.Forms.Label label21;
    private System.Windows.Forms.Label label20;
    private System.Windows.Forms.Label label19;
    private System.Windows.Forms.Label label18;
    private REXPictureBox pictureBox1;
    private System.Windows.Forms.ImageList imageList1;
    private System.Windows.Forms.ImageList imageList2;
    private REXPictureBox pictureBox2;
    private System.Windows.Forms.Label label24;
    private UserComboBox comboBox11;
    private REXComboBox edMainStirCover;
    private REXEditBox edMainStirA;
    private REXEditBox edMainStirDiam;
    private REXEditBox edAddStirDiam;
    private REXEditBox edAddBarDiam;
    private System.Windows.Forms.GroupBox grpAntiShrinkDistr;
    private System.Windows.Forms.CheckBox chkDifAddStirDistr;
    private REXEditBox edAddStirSa;
    private System.Windows.Forms.Label label9;
    private UserComboBox comboBox3;
    private REXIndexLabel rexIndexLabel1;
    #endregion
  }
}
