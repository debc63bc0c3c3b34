/*
 * Edits how the top and bottom bars of a beam are divided, either by lap splices with per-segment
 * lengths shown in a grid or by a length over supports, and keeps the settings in the shared
 * Data.UserCntrlBarDivision object. SetDialog copies stored settings into the controls and then
 * sets _started, which every event handler checks, so changes made while loading trigger no
 * recalculation. SetLayout reacts to changes on the main bars control (diameter, A and B lengths)
 * by resetting the lap splice division, and SetData writes the controls back. User edits call
 * RecalculateDivision, which runs the extension's data update and the factory, and then refresh
 * the grids, pictures and 3D viewer. The top and bottom sides follow the same logic with their own
 * fields and controls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using REX.Common;
using REX.Common.Engine.Controls;
using REX.Common.Geometry;
using REX.DReinfBeam.Resources.Images;
using REX.DReinfBeam.Resources.Strings;
using REX.Common.Structural.Concrete;
using REX.Common.Structural;
using Autodesk.REX.Framework;

using REX.Controls.Common;
using REX.DReinfBeam;

namespace REX.DReinfBeam.Resources.Dialogs
{
  /// <summary>
  /// Control for division of top and bottom bars.
  /// </summary>
  public partial class uctrBarDivision : REXExtensionControl
  {
    #region Fields ===============================================================================

    private const double _minSegmentLength = 1.0;
    private Extension _ext;
    private Data _data;
    /// <summary>
    /// Division settings taken from _data.FormsBarDivision; SetDialog fetches it again so it
    /// follows the current data object.
    /// </summary>
    private Data.UserCntrlBarDivision _bardiv;
    /// <summary>
    /// False while SetDialog fills the controls; every event handler does nothing until it is true,
    /// so programmatic Checked and Text changes cause no recalculation.
    /// </summary>
    private bool _started;
    /// <summary>
    /// Set while UpdateTopGrid or UpdateBottomGrid write cells, so the CellEndEdit, TextChanged and
    /// Validated handlers ignore those writes. One flag serves both grids.
    /// </summary>
    private bool _blockEvent;
    /// <summary>
    /// Bars from the main bars control as of the last SetLayout or SetDialog; SetLayout compares
    /// their diameter with the current bars before replacing them.
    /// </summary>
    private REXBar _topBar;
    private REXBar _bottomBar;
    private REXBarParam _topParam;
    private REXBarParam _bottomParam;
    /// <summary>
    /// Receive the output of Factory.GetReinforcementParameters, passed by reference in
    /// RecalculateDivision.
    /// </summary>
    private RnfBeamBarParam _barParam;
    private RnfBeamReinforcement _reinf;
    /// <summary>
    /// Number of visible grid columns, 2n - 1 for n segments, set by UpdateTopGrid/UpdateBottomGrid
    /// and read by GetTopSegments/GetBottonSegments; 0 until a grid has been filled, so reading
    /// then gives an empty list.
    /// </summary>
    private int _topGridColumnCount;
    private int _bottomGridColumnCount;
    /// <summary>
    /// Keeps the message about added top support bars to one showing per control instance.
    /// </summary>
    private bool _addTopBarsMessageWasShown;
    /// <summary>
    /// Set when the stored division was reset; the next SetData then keeps the stored segment list
    /// instead of reading the grid, which still holds the old values, and clears the flag.
    /// </summary>
    private bool _notReadTopGrid;
    private bool _notReadBottomGrid;
    /// <summary>
    /// Total grid columns: InitializeGrids builds (int)(0.5 * 121) + 1 = 61 L columns and 60 S
    /// columns, 121 in all, so column indices 0 to 120 exist.
    /// </summary>
    private int _maxColumn = 121;
    /// <summary>
    /// Bar lengths A and B last seen by SetLayout; -1 means not yet recorded, and any value not
    /// above zero is simply recorded again on the next call.
    /// </summary>
    private double _topBarLengthA = -1.0;
    private double _topBarLengthB = -1.0;
    private double _bottomBarLengthA = -1.0;
    private double _bottomBarLengthB = -1.0;
    /// <summary>
    /// DPI scale relative to 96 DPI, used for grid column width and header height.
    /// </summary>
    private double screenFactorX = 1.0;
    private double screenFactorY = 1.0;

    #endregion // Fields +

    #region Constructor ==========================================================================

    /// <summary>
    /// Constructor.
    /// </summary>
    public uctrBarDivision(REXExtension ext)
      : base(ext)
    {
      // The cast requires ext to be this program's Extension; any other REXExtension throws
      // InvalidCastException.
      _ext = (Extension)ext;
      _data = _ext.Data;
      // get structures from data
      _bardiv = _data.FormsBarDivision;

      // Must run before the following lines, which change designer-created controls and register
      // them with the unit manager.
      InitializeComponent();

      // shift label by 5 pixels to have correct alignment with radio button
      grpTopBarDivision.Text = "       " + grpTopBarDivision.Text;
      grpBottomBarDivision.Text = "       " + grpBottomBarDivision.Text;

      // Set unit manager for fields
      _ext.DFM.AddUnitObject(edTopLmax, EUnitType.Length);
      // Registering the edit boxes lets DFM.GetDataBase and SetDataBase convert between display
      // units and base values; the multiplier carries no unit.
      _ext.DFM.AddUnitObject(edTopLength, EUnitType.Length);
      _ext.DFM.AddUnitObject(edTopMultiplier, EUnitType.NonDimensional);
      _ext.DFM.AddUnitObject(edOverSupportTopLength, EUnitType.Length);

      // Lmax is held at no less than 1.0 in base units, the other values at no less than 0;
      // SetData enforces the same 1.0 floor on Lmax again.
      _ext.DFM.SetBaseMinValue(edTopLmax, true, 1.0);
      _ext.DFM.SetBaseMinValue(edTopLength, true, 0.0);
      _ext.DFM.SetBaseMinValue(edOverSupportTopLength, true, 0.0);
      _ext.DFM.SetBaseMinValue(edTopMultiplier, true, 0.0);
      // top multiplier should not be higher than 200
      _ext.DFM.SetBaseMaxValue(edTopMultiplier, true, 200.0);

      // Bottom edit boxes get the same units and limits as the top ones.
      _ext.DFM.AddUnitObject(edBottomLmax, EUnitType.Length);
      _ext.DFM.AddUnitObject(edBottomLength, EUnitType.Length);
      _ext.DFM.AddUnitObject(edBottomMultiplier, EUnitType.NonDimensional);
      _ext.DFM.AddUnitObject(edOverSupportBottomLength, EUnitType.Length);

      _ext.DFM.SetBaseMinValue(edBottomLmax, true, 1.0);
      _ext.DFM.SetBaseMinValue(edBottomLength, true, 0.0);
      _ext.DFM.SetBaseMinValue(edOverSupportBottomLength, true, 0.0);
      _ext.DFM.SetBaseMinValue(edBottomMultiplier, true, 0.0);
      // bottom multiplier should not be higher than 200
      _ext.DFM.SetBaseMaxValue(edBottomMultiplier, true, 200.0);

      // Screen factors for DPI settings
      System.Drawing.Graphics device = System.Drawing.Graphics.FromHwnd(System.IntPtr.Zero);
      // DpiX is a float, so this is float division: at 144 DPI the factor is 1.5, giving
      // InitializeGrids columns of (int)(70 * 1.5) = 105 pixels and a header height of (int)(21 *
      // 1.5) = 31.
      screenFactorX = device.DpiX / 96;
      screenFactorY = device.DpiY / 96;
      // Runs last because it needs screenFactorX for the column width.
      InitializeGrids();
    }
    #endregion // Constructor +

    #region Methods ==============================================================================

    #region Internal -------------------------------------------------------------------------------

    /// <summary>
    /// Set layout data exchange.
    /// </summary>
    public void SetLayout()
    {
      // Update unit type in labels
      REXTools.UpdateUnitName(base.ThisExtension, this);

      // Collects any reason found below to recompute the division once at the end.
      bool divisionChanged = false;
      // remove division if bar diameter has been changed
      if ((_bardiv.TopBarDivision) && (_bardiv.TopBarDivisionType == (int)BarDivisionType.kLapSplice))
      {
        // division when bar diameter is changed
        if ((_topBar != null) && (Math.Abs(_topBar.Diameter - _ext.userControlBarsMain.TopBar.Diameter) > 0.001))
        {
          // The stored lap splice division no longer fits the new diameter; marking the grid
          // unread stops SetData from copying the old grid values back over the reset. On the
          // first call _topBar is null and nothing is compared.
          _bardiv.ResetTopLapSpliceDivision();
          _notReadTopGrid = true;
          divisionChanged = true;
        }

        // if no segment length, then update is necessary
        if (_bardiv.TopSegmentLength.Count == 0) 
        {
          // An empty segment list has nothing to show, so a recalculation is requested.
          _notReadTopGrid = true;
          divisionChanged = true;
        }
        
        // division when A or B is changed
        if (_topBarLengthA > 0.0)
        {
          // The A length is captured when still unset. From then on it is compared, and a
          // difference above 0.001 discards the division and stores the new length.
          if (Math.Abs(_topBarLengthA - _ext.userControlBarsMain.GetLenghtATop) > 0.001)
          {
            _bardiv.ResetTopLapSpliceDivision();
            _topBarLengthA = _ext.userControlBarsMain.GetLenghtATop;
            _notReadTopGrid = true;
            divisionChanged = true;
          }
        }
        else
          _topBarLengthA = _ext.userControlBarsMain.GetLenghtATop;

        // B follows the same rule as A: the first call records the length, and later differences
        // above 0.001 reset the division.
        if (_topBarLengthB > 0.0)
        {
          if (Math.Abs(_topBarLengthB - _ext.userControlBarsMain.GetLenghtBTop) > 0.001)
          {
            _bardiv.ResetTopLapSpliceDivision();
            _topBarLengthB = _ext.userControlBarsMain.GetLenghtBTop;
            _notReadTopGrid = true;
            divisionChanged = true;
          }
        }
        else
          _topBarLengthB = _ext.userControlBarsMain.GetLenghtBTop;
      }

      // Bottom side mirrors the top checks against BottomBar and the bottom A and B lengths.
      if ((_bardiv.BottomBarDivision) &&
         (_bardiv.BottomBarDivisionType == (int)BarDivisionType.kLapSplice))
      {

        if ((_bottomBar != null) && 
          (Math.Abs(_bottomBar.Diameter - _ext.userControlBarsMain.BottomBar.Diameter) > 0.001))
        {
          _bardiv.ResetBottomLapSpliceDivision();
          _notReadBottomGrid = true;
          divisionChanged = true;
        }

        // if no segment length, then update is necessary
        if (_bardiv.BottomSegmentLength.Count == 0)
        {
          _notReadBottomGrid = true;
          divisionChanged = true;
        }

        // division when A or B is changed
        if (_bottomBarLengthA > 0.0)
        {
          if (Math.Abs(_bottomBarLengthA - _ext.userControlBarsMain.GetLengthABottom) > 0.001)
          {
            _bardiv.ResetBottomLapSpliceDivision();
            _bottomBarLengthA = _ext.userControlBarsMain.GetLengthABottom;
            _notReadBottomGrid = true;
            divisionChanged = true;
          }
        }
        else
          _bottomBarLengthA = _ext.userControlBarsMain.GetLengthABottom;

        if (_bottomBarLengthB > 0.0)
        {
          if (Math.Abs(_bottomBarLengthB - _ext.userControlBarsMain.GetLengthBBottom) > 0.001)
          {
            _bardiv.ResetBottomLapSpliceDivision();
            _bottomBarLengthB = _ext.userControlBarsMain.GetLengthBBottom;
            _notReadBottomGrid = true;
            divisionChanged = true;
          }
        }
        else
          _bottomBarLengthB = _ext.userControlBarsMain.GetLengthBBottom;
      }

      // Updated only after the comparisons above, so the next call compares against the values
      // seen in this call.
      _topBar = _ext.userControlBarsMain.TopBar;
      _topParam = _ext.userControlBarsMain.TopParam;
      _bottomBar = _ext.userControlBarsMain.BottomBar;
      _bottomParam = _ext.userControlBarsMain.BottomParam;

      // get max length when is finite length and has not been defined yet
      if (_ext.ThisApplication.Context2.Product.Type == REXInterfaceType.kRevit)
      {
        // Only in the Revit product; a MaxLength below epsilon counts as undefined and is filled
        // from the factory for the current bar.
        ReinfFactoryRevit factory = _ext.Factory as ReinfFactoryRevit;

        if ((_topParam != null) && (_topParam.MaxLength < REXGeometry.EpsilonDouble))
          _topParam.MaxLength = factory.GetMaxLength(_topBar);
        if ((_bottomParam != null) && (_bottomParam.MaxLength < REXGeometry.EpsilonDouble))
          _bottomParam.MaxLength = factory.GetMaxLength(_bottomBar);
      }

      // get new division, because diameter of bar changed
      if (divisionChanged)
      {
        // Before SetDialog has finished, the other controls are not asked to store their data;
        // afterwards the main bars control and, in ASD, the geometry control are saved first so
        // the recalculation uses their current values.
        if (_started)
        {
          _ext.userControlBarsMain.SetData();

          if (_ext.ThisApplication.Context2.Product.Type == REXInterfaceType.kASD)
          {
            _ext.userControlGeomAsd.SetData();
          }
        }

        // Runs the extension's data update and asks the factory for fresh reinforcement
        // parameters.
        RecalculateDivision(); 
      }

      if (_started)
      {
        // Reapplies the check states, which refreshes the grids, pictures and Lmax edit boxes
        // after a possible recalculation.
        SetTopDivision(chkTopBarDivision.Checked);
        SetBottomDivision(chkBottomBarDivision.Checked);
      }

      // recalculate max length in grid
      UpdateGridMaxLength();
    }

    /// <summary>
    /// Restore dialog data from data class.
    /// </summary>
    public void SetDialog()
    {
      // Handlers stay inactive while the radio buttons and check boxes below are set.
      _started = false;
   
      _bardiv = _data.FormsBarDivision;

      // shape from data
      if (_bardiv.TopBarDivisionType == (int)BarDivisionType.kLengthOverSupport)
        rdoTopOverSupports.Checked = true;
      else
        rdoTopLapSplice.Checked = true;
      // Both buttons share grpTopLapSplice, so checking one clears the other; if both stored flags
      // are true the length button ends up checked, and if both are false neither is set here.
      rdoTopMultiplier.Checked = _bardiv.TopLapSpliceMultiplierSet;
      rdoTopLength.Checked = _bardiv.TopLapSpliceLengthSet;

      if (_bardiv.BottomBarDivisionType == (int)BarDivisionType.kLengthOverSupport)
        rdoBottomOverSupports.Checked = true;
      else
        rdoBottomLapSplice.Checked = true;
      rdoBottomMultiplier.Checked = _bardiv.BottomLapSpliceMultiplierSet;
      rdoBottomLength.Checked = _bardiv.BottomLapSpliceLengthSet;

      // SetTopDivision and SetBottomDivision read these bar parameters to fill the Lmax edit
      // boxes.
      _topBar = _ext.userControlBarsMain.TopBar;
      _topParam = _ext.userControlBarsMain.TopParam;
      _bottomBar = _ext.userControlBarsMain.BottomBar;
      _bottomParam = _ext.userControlBarsMain.BottomParam;

      // set division
      SetTopDivision(_bardiv.TopBarDivision);
      // SetTopDivision has already filled edTopLmax from the bar's MaxLength when positive, else
      // from stored TopLmax, else 12.192; the stored Lmax below is written only when the bar has
      // no finite maximum.
      SetTopLapSpliceControls();
      SetTopOverSupportControls();
      SetBottomDivision(_bardiv.BottomBarDivision);
      SetBottomLapSpliceControls();
      SetBottomOverSupportControls();

      // get max length when is finite length
      if ((_topParam == null) || (_topParam.MaxLength < REXGeometry.EpsilonDouble))
        _ext.DFM.SetDataBase(edTopLmax, _bardiv.TopLmax);
      _ext.DFM.SetDataBase(edTopLength, _bardiv.TopLapSpliceLength);
      _ext.DFM.SetDataBase(edTopMultiplier, _bardiv.TopLapSpliceMultiplier);
      _ext.DFM.SetDataBase(edOverSupportTopLength, _bardiv.TopLengthOverSupport);

      // bottom
      if ((_bottomParam == null) || (_bottomParam.MaxLength < REXGeometry.EpsilonDouble)) 
        _ext.DFM.SetDataBase(edBottomLmax, _bardiv.BottomLmax);
      _ext.DFM.SetDataBase(edBottomLength, _bardiv.BottomLapSpliceLength);
      _ext.DFM.SetDataBase(edBottomMultiplier, _bardiv.BottomLapSpliceMultiplier);
      _ext.DFM.SetDataBase(edOverSupportBottomLength, _bardiv.BottomLengthOverSupport);

      // UpdateGridMaxLength reads the Lmax edit boxes, so it must follow their filling; the grids
      // are then refilled from _bardiv.
      UpdateGridMaxLength();

      UpdateTopGrid();
      UpdateBottomGrid();

      // From here on, user changes in the controls trigger recalculation.
      _started = true;
    }

    /// <summary>
    /// Reads and stores user data from dialog.
    /// </summary>
    public void SetData()
    {
      // Without a division object nothing is stored.
      if (_bardiv != null)
      {
        _bardiv.TopBarDivision = chkTopBarDivision.Checked;
        if (rdoTopLapSplice.Checked)
          _bardiv.TopBarDivisionType = (int)BarDivisionType.kLapSplice;
        else
          _bardiv.TopBarDivisionType = (int)BarDivisionType.kLengthOverSupport;
        // At the end of this block TopLapSplice becomes multiplier times _topBar.Diameter when the
        // multiplier button is checked, e.g. 40 × 0.016 = 0.64, otherwise the length edit value;
        // the multiplier case requires _topBar to be set.
        _bardiv.TopLapSpliceMultiplierSet = rdoTopMultiplier.Checked;
        _bardiv.TopLapSpliceLengthSet = rdoTopLength.Checked;
        _bardiv.TopLapSpliceLength = _ext.DFM.GetDataBase(edTopLength);
        _bardiv.TopLapSpliceMultiplier = _ext.DFM.GetDataBase(edTopMultiplier);
        double topLmax = _ext.DFM.GetDataBase(edTopLmax);
        // An Lmax under 1.0 is stored as 1.0, e.g. 0.5 becomes 1.0.
        if (topLmax < 1.0)
          _bardiv.TopLmax = 1.0;
        else
          _bardiv.TopLmax = topLmax; 
        _bardiv.TopLengthOverSupport = _ext.DFM.GetDataBase(edOverSupportTopLength);
        // After a reset the grid holds outdated values, so the stored segment list is kept for
        // this one call.
        if (!_notReadTopGrid)
          _bardiv.TopSegmentLength = GetTopSegments();
        // Cleared so the next SetData reads the grid again.
        _notReadTopGrid = false;
        // lap splice
        if (_bardiv.TopLapSpliceMultiplierSet)
          _bardiv.TopLapSplice = _bardiv.TopLapSpliceMultiplier * _topBar.Diameter;
        else
          _bardiv.TopLapSplice = _bardiv.TopLapSpliceLength;

        // Bottom values are stored with the same rules as the top, including the 1.0 Lmax floor
        // and the multiplier times _bottomBar.Diameter.
        _bardiv.BottomBarDivision = chkBottomBarDivision.Checked;
        if (rdoBottomLapSplice.Checked)
          _bardiv.BottomBarDivisionType = (int)BarDivisionType.kLapSplice;
        else
          _bardiv.BottomBarDivisionType = (int)BarDivisionType.kLengthOverSupport;
        _bardiv.BottomLapSpliceMultiplierSet = rdoBottomMultiplier.Checked;
        _bardiv.BottomLapSpliceLengthSet = rdoBottomLength.Checked;
        _bardiv.BottomLapSpliceLength = _ext.DFM.GetDataBase(edBottomLength);
        _bardiv.BottomLapSpliceMultiplier = _ext.DFM.GetDataBase(edBottomMultiplier);
        double bottomLmax = _ext.DFM.GetDataBase(edBottomLmax);
        if (bottomLmax < 1.0)
          _bardiv.BottomLmax = 1.0;
        else
          _bardiv.BottomLmax = bottomLmax;
        _bardiv.BottomLengthOverSupport = _ext.DFM.GetDataBase(edOverSupportBottomLength);
        if (!_notReadBottomGrid)
          _bardiv.BottomSegmentLength = GetBottonSegments();
        _notReadBottomGrid = false;
        // lap splice
        if (_bardiv.BottomLapSpliceMultiplierSet)
          _bardiv.BottomLapSplice = _bardiv.BottomLapSpliceMultiplier * _bottomBar.Diameter;
        else
          _bardiv.BottomLapSplice = _bardiv.BottomLapSpliceLength;
      }
    }

    /// <summary>
    /// Function for structural design. True, if top bars are divided over supports.
    /// </summary>
    public bool TopBarsDividedOverSupport
    {
      // Read from the controls, not from _bardiv, so unsaved edits count.
      get { return (this.chkTopBarDivision.Checked && this.rdoTopOverSupports.Checked); }
    }

    /// <summary>
    /// Function for structural design. Length of top bars over support.
    /// </summary>
    public double GetTopSupportLength
    {
      // Returns the edit value even when over-support division is not selected; callers combine it
      // with TopBarsDividedOverSupport.
      get { return _ext.DFM.GetDataBase(edOverSupportTopLength); }
    }

    /// <summary>
    /// Function for structural design. True, if bottom bars are divided over supports.
    /// </summary>
    public bool BottomBarsDividedOverSupport
    {
      get { return (this.chkBottomBarDivision.Checked && this.rdoBottomOverSupports.Checked); }
    }

    /// <summary>
    /// Function for structural design. Length of bottom bars over support.
    /// </summary>
    public double GetBottomSupportLength
    {
      get { return _ext.DFM.GetDataBase(edOverSupportBottomLength); }
    }

    #endregion // Internal ---------------------------------------------------------------------------

    #region Private --------------------------------------------------------------------------------

    /// <summary>
    /// Sets top division of bars.
    /// </summary>
    private void SetTopDivision(bool enabled)
    {
      // After start, a changed value raises chkTopBarDivision_CheckedChanged, which calls this
      // method again with the same value; that second assignment raises no further event.
      chkTopBarDivision.Checked = enabled;
      // Disables or enables every direct child of the group, then re-enables the check box so the
      // user can switch division back on.
      EnableControls(grpTopBarDivision, enabled);
      chkTopBarDivision.Enabled = true;

      UpdateTopGrid();
      UpdateTopPicture();

      // get max length when is finite length
      if ((_topParam != null) && (_topParam.MaxLength >  REXGeometry.EpsilonDouble))
      {
        // A finite bar maximum length overrides the stored Lmax and locks the edit box.
        _ext.DFM.SetDataBase(edTopLmax, _topParam.MaxLength);
        edTopLmax.Enabled = false;
      }
      else
      {
        // Otherwise the stored TopLmax is shown when positive, else the default 12.192.
        if ((_topParam == null) || (_topParam.MaxLength < REXGeometry.EpsilonLength))
        {
          if (_bardiv.TopLmax > REXGeometry.EpsilonLength)
            _ext.DFM.SetDataBase(edTopLmax, _bardiv.TopLmax);
          else
            _ext.DFM.SetDataBase(edTopLmax, 12.192);
        }
        // Without a finite bar maximum the edit box follows the division check box.
        edTopLmax.Enabled = enabled;
      }
    }

    /// <summary>
    /// Sets bottom division of bars.
    /// </summary>
    private void SetBottomDivision(bool enabled)
    {
      // Same steps as SetTopDivision for the bottom controls and BottomLmax.
      chkBottomBarDivision.Checked = enabled;
      EnableControls(grpBottomBarDivision, enabled);
      chkBottomBarDivision.Enabled = true;

      UpdateBottomGrid();
      UpdateBottomPicture();
      
      // get max length when is finite length
      if ((_bottomParam != null) && (_bottomParam.MaxLength > REXGeometry.EpsilonDouble))
      {
        _ext.DFM.SetDataBase(edBottomLmax, _bottomParam.MaxLength);
        edBottomLmax.Enabled = false;
      }
      else
      {
        if ((_bottomParam == null) || (_bottomParam.MaxLength < REXGeometry.EpsilonLength))
        {
          if (_bardiv.BottomLmax > REXGeometry.EpsilonLength)
            _ext.DFM.SetDataBase(edBottomLmax, _bardiv.BottomLmax);
          else
            _ext.DFM.SetDataBase(edBottomLmax, 12.192);
        }
        edBottomLmax.Enabled = enabled;
      }
    }

    /// <summary>
    /// Update division picture.
    /// </summary>
    private void UpdateTopPicture()
    {
      // A new bitmap of the picture box size receives the over-support top image or the lap splice
      // image drawn at the origin, so a larger image is cropped.
      Bitmap bmp = new Bitmap(picTopDivision.Width, picTopDivision.Height);
      System.Drawing.Graphics bmpG = System.Drawing.Graphics.FromImage(bmp);

      if (rdoTopOverSupports.Checked)
        bmpG.DrawImage(Images.Images.LengthOverSupportTop, 0, 0);
      else
        bmpG.DrawImage(Images.Images.LapSplice, 0, 0);
      
      picTopDivision.Image = bmp;
    }

    /// <summary>
    /// Update division picture.
    /// </summary>
    private void UpdateBottomPicture()
    {
      // Same drawing as UpdateTopPicture, with the bottom over-support image.
      Bitmap bmp = new Bitmap(picBottomDivision.Width, picBottomDivision.Height);
      System.Drawing.Graphics bmpG = System.Drawing.Graphics.FromImage(bmp);

      if (rdoBottomOverSupports.Checked)
        bmpG.DrawImage(Images.Images.LengthOverSupportBottom, 0, 0);
      else
        bmpG.DrawImage(Images.Images.LapSplice, 0, 0);

      picBottomDivision.Image = bmp;
    }

    /// <summary>
    /// Initialize grids with bar length and lap splice columns.
    /// </summary>
    private void InitializeGrids()
    {
      // Passed to every L column and, halved to 6.0, to every S column; UpdateGridMaxLength later
      // sets the L cells' Max to the Lmax edit value.
      double max = 12.0;
      int width = (int)(70 * screenFactorX);

      // 61 for 121 columns: one L column per segment and an S column between each pair.
      int maxGridLength = (int)(0.5 * _maxColumn) + 1;

      #region Top grid

      // clear old stuf in grids
      dgvTopDivision.Rows.Clear();
      // Removes the designer columns so the grid holds only the columns built here.
      dgvTopDivision.Columns.Clear();
      // add columns with needed length
      for (int i = 0; i < maxGridLength; i++)
      {
        // bar length
        DataGridViewREXEditBoxColumn _L = new DataGridViewREXEditBoxColumn(
          "L" + (i + 1).ToString(), _ext, EUnitType.Length, true, max, true, 1.0);
        _L.Width = width;
        _L.Resizable = DataGridViewTriState.True;
        _L.ReadOnly = false;
        dgvTopDivision.Columns.Add(_L);
        // No S column follows the last L, so columns run L1, S1, ..., S60, L61, with L columns at
        // even indices 2i and S columns at odd indices 2i + 1.
        if (i < (maxGridLength - 1))
        {
          // space
          DataGridViewREXEditBoxColumn _S = new DataGridViewREXEditBoxColumn(
            "S" + (i + 1).ToString(), _ext, EUnitType.Length, true, 0.5 * max, true, 0.0);
          _S.Width = width;
          _S.Resizable = DataGridViewTriState.True;
          _S.ReadOnly = false;
          dgvTopDivision.Columns.Add(_S);
        }
      }
      // Zero makes GetTopSegments return an empty list until UpdateTopGrid shows segments.
      _topGridColumnCount = 0;

      // add default row with 1.0 values
      dgvTopDivision.Rows.Add();
      // Every one of the 121 cells starts as a boxed double 1.0, which GetTopSegments can cast
      // back.
      for (int i = 0; i < _maxColumn; i++)
        dgvTopDivision.Rows[0].Cells[i].Value = 1.0;
      #endregion

      #region Bottom grid

      // clear old stuf in grids
      dgvBottomDivision.Rows.Clear();
      // Bottom grid is built exactly like the top grid.
      dgvBottomDivision.Columns.Clear();
      // add columns with needed length
      for (int i = 0; i < maxGridLength; i++)
      {
        // bar length
        DataGridViewREXEditBoxColumn _L = new DataGridViewREXEditBoxColumn(
          "L" + (i + 1).ToString(), _ext, EUnitType.Length, true, max, true, 1.0);
        _L.Width = width;
        _L.Resizable = DataGridViewTriState.True;
        _L.ReadOnly = false;
        dgvBottomDivision.Columns.Add(_L);
        if (i < maxGridLength - 1)
        {
          // space
          DataGridViewREXEditBoxColumn _S = new DataGridViewREXEditBoxColumn(
            "S" + (i + 1).ToString(), _ext, EUnitType.Length, true, 0.5 * max, true, 0.0);
          _S.Width = width;
          _S.Resizable = DataGridViewTriState.True;
          _S.ReadOnly = false;
          dgvBottomDivision.Columns.Add(_S);
        }
      }
      // Zero until UpdateBottomGrid shows segments.
      _bottomGridColumnCount = 0;

      // add default row with 1.0 values
      dgvBottomDivision.Rows.Add();
      for (int i = 0; i < _maxColumn; i++)
        dgvBottomDivision.Rows[0].Cells[i].Value = 1.0;
      #endregion
    }

    /// <summary>
    /// Update Max length in grid.
    /// </summary>
    private void UpdateGridMaxLength()
    {
      // 61 L cells at even indices 0, 2, ..., 120.
      int maxGridLength = (int)(0.5 * _maxColumn) + 1;

      #region Top grid
      
      if (dgvTopDivision.Rows.Count > 0)
      {
        // Lmax in base units becomes the Max of each L cell; S cells keep their limits.
        double Lmax = _ext.DFM.GetDataBase(edTopLmax);
        // update Max in bar lengths
        for (int i = 0; i < maxGridLength; i++)
        {
          // Cells that are not DataGridViewREXEditBoxCell are skipped.
          DataGridViewREXEditBoxCell cell = dgvTopDivision.Rows[0].Cells[i * 2] as DataGridViewREXEditBoxCell;
          if (cell != null)
            cell.Max = Lmax;
        }
      }
      // fix scaling problems ("bug" in Windows)
      dgvTopDivision.ColumnHeadersHeight = (int)(21 * screenFactorY);
      dgvTopDivision.Refresh();
      #endregion

      #region Bottom grid

      if (dgvBottomDivision.Rows.Count > 0)
      {
        // Bottom L cells take their Max from edBottomLmax.
        double Lmax = _ext.DFM.GetDataBase(edBottomLmax);
        // update Max in bar lengths
        for (int i = 0; i < maxGridLength; i++)
        {
          DataGridViewREXEditBoxCell cell = dgvBottomDivision.Rows[0].Cells[i * 2] as DataGridViewREXEditBoxCell;
          if (cell != null)
            cell.Max = Lmax;
        }
      }
      // fix scaling problems ("bug" in Windows)
      dgvBottomDivision.ColumnHeadersHeight = (int)(21 * screenFactorY);
      dgvBottomDivision.Refresh();
      #endregion
    }

    /// <summary>
    /// Update top grid with enabling controls.
    /// </summary>
    private void UpdateTopGrid()
    {
      // Cell writes below must not reach dgvTopDivision_CellEndEdit or the edit handlers.
      _blockEvent = true;

      // E.g. 3 segments give 5 columns (L1 S1 L2 S2 L3); an empty list gives -1 and leads to the
      // hide branch.
      int columnCount = 2 * _bardiv.TopSegmentLength.Count - 1;
      if ((columnCount > 0) && chkTopBarDivision.Checked
        && rdoTopLapSplice.Checked)
      {
        #region Set grid

        // Shows L column 2i for each segment and the S column 2i + 1 after every segment but the
        // last.
        for (int i = 0; i < _bardiv.TopSegmentLength.Count; i++)
        {
          dgvTopDivision.Columns[i * 2].Visible = true;
          if (i < (_bardiv.TopSegmentLength.Count - 1))
            dgvTopDivision.Columns[i * 2 + 1].Visible = true;
        }
        // set zero to first cell, to avoid displaying of datagridcombobox editor
        if ((dgvTopDivision.Rows.Count > 0) && (_bardiv.TopSegmentLength.Count == 1))
          dgvTopDivision.CurrentCell = dgvTopDivision.Rows[0].Cells[0];

        // Hides from index 2n - 1 onward, e.g. 3 segments hide columns 5 to 120.
        for (int i = (_bardiv.TopSegmentLength.Count - 1) * 2 + 1; i < _maxColumn; i++)
        {
          dgvTopDivision.Columns[i].Visible = false;
        }
        // GetTopSegments reads exactly this many columns.
        _topGridColumnCount = columnCount;

        if (dgvTopDivision.Rows.Count == 0)
          dgvTopDivision.Rows.Add();

        // Segment lengths go to the even cells and the same TopLapSplice value to each S cell
        // between them.
        for (int i = 0; i < _bardiv.TopSegmentLength.Count; i++)
        {
          dgvTopDivision.Rows[0].Cells[i * 2].Value = _bardiv.TopSegmentLength[i];
          if (i < (_bardiv.TopSegmentLength.Count - 1))
            dgvTopDivision.Rows[0].Cells[i * 2 + 1].Value = _bardiv.TopLapSplice;
        }
        dgvTopDivision.Update();
        #endregion
      }
      else if ((dgvTopDivision.Columns.Count > 0) && (dgvTopDivision.Columns[0].Visible))
      {
        #region Hide grid
        
        // Runs only when the first column is visible, so an already hidden grid is not touched
        // again.
        for (int i = 0; i < _maxColumn; i++)
        {
          dgvTopDivision.Columns[i].Visible = false;
        }
        #endregion
      }
      // Released at the end so later user edits are handled again.
      _blockEvent = false;
    }

    /// <summary>
    /// Update bottom grid with enabling controls.
    /// </summary>
    private void UpdateBottomGrid()
    {
      _blockEvent = true;

      // Same column rule as the top grid: 2n - 1 columns for n segments.
      int columnCount = 2 * _bardiv.BottomSegmentLength.Count - 1;
      if ((columnCount > 0) && chkBottomBarDivision.Checked
        && rdoBottomLapSplice.Checked)
      {
        #region Set grid

        for (int i = 0; i < _bardiv.BottomSegmentLength.Count; i++)
        {
          dgvBottomDivision.Columns[i * 2].Visible = true;
          if (i < (_bardiv.BottomSegmentLength.Count - 1))
            dgvBottomDivision.Columns[i * 2 + 1].Visible = true;
        }
        for (int i = (_bardiv.BottomSegmentLength.Count - 1) * 2 + 1; i < _maxColumn; i++)
        {
          // Selected cells are deselected before their columns are hidden.
          if ((dgvBottomDivision.Rows.Count > 0) && (dgvBottomDivision.Rows[0].Cells[i].Selected))
            dgvBottomDivision.Rows[0].Cells[i].Selected = false;
          dgvBottomDivision.Columns[i].Visible = false;
        }
        // GetBottonSegments reads exactly this many columns.
        _bottomGridColumnCount = columnCount;

        if (dgvBottomDivision.Rows.Count == 0)
          dgvBottomDivision.Rows.Add();

        for (int i = 0; i < _bardiv.BottomSegmentLength.Count; i++)
        {
          dgvBottomDivision.Rows[0].Cells[i * 2].Value = _bardiv.BottomSegmentLength[i];
          if (i < (_bardiv.BottomSegmentLength.Count - 1))
            dgvBottomDivision.Rows[0].Cells[i * 2 + 1].Value = _bardiv.BottomLapSplice;
        }
        dgvBottomDivision.Update();
        #endregion
      }
      else if ((dgvBottomDivision.Columns.Count > 0) && (dgvBottomDivision.Columns[0].Visible))
      {
        #region Hide grid

        // Hides all columns after deselecting any selected cell.
        for (int i = 0; i < _maxColumn; i++)
        {
          if ((dgvBottomDivision.Rows.Count > 0) && (dgvBottomDivision.Rows[0].Cells[i].Selected))
            dgvBottomDivision.Rows[0].Cells[i].Selected = false;
          dgvBottomDivision.Columns[i].Visible = false;
        }
        #endregion
      }
      _blockEvent = false;
    }

    /// <summary>
    /// Read segmnet Length values from top grid.
    /// </summary>
    private List<double> GetTopSegments()
    {
      // Reads the even cells below the column count, e.g. count 5 reads cells 0, 2 and 4, giving
      // three lengths; each cell value must be a boxed double for the cast.
      List<double> retValue = new List<double>();
      if (_topGridColumnCount > 0)
      {
        for (int i = 0; i < _topGridColumnCount; i += 2)
          retValue.Add((double)dgvTopDivision.Rows[0].Cells[i].Value);
      }
      return retValue;
    }

    /// <summary>
    /// Read segmnet Length values from bottom grid.
    /// </summary>
    private List<double> GetBottonSegments()
    {
      // Same reading as GetTopSegments for the bottom grid.
      List<double> retValue = new List<double>();
      if (_bottomGridColumnCount > 0)
      {
        for (int i = 0; i < _bottomGridColumnCount; i += 2)
          retValue.Add((double)dgvBottomDivision.Rows[0].Cells[i].Value);
      }
      return retValue;
    }

    /// <summary>
    /// Recalculate bars in viewer 3D.
    /// </summary>
    private void RecalculateDivision()
    {
      // Shows a wait cursor until the block ends.
      using (new WaitCursor())
      {
        // The extension's data update runs first, then the factory fills _barParam and _reinf by
        // reference.
        _ext.OnSetData();
        _ext.Factory.GetReinforcementParameters(ref _barParam, ref _reinf);
      }
    }

    /// <summary>
    /// Enables or disables group controls.
    /// </summary>
    private void EnableControls(GroupBox group, bool enable)
    {
      // Only direct children are visited; controls inside a nested group box are reached through
      // that group's own Enabled state.
      foreach (Control ctr in group.Controls)
        ctr.Enabled = enable;
    }

    /// <summary>
    /// Recalculation of top bars.
    /// </summary>
    private void RecalculateTopBars()
    {
      // Nothing happens while top division is off.
      if (chkTopBarDivision.Checked)
      {
        if (rdoTopLapSplice.Checked)
        {
          // A lap splice division is recalculated immediately.
          RecalculateDivision();
        }
        else if (rdoTopOverSupports.Checked)
        {
          // Over-support division uses no lap splice values, so that group and its controls are
          // disabled.
          EnableControls(grpTopLapSplice, false);
          grpTopLapSplice.Enabled = false;

          // On the first switch after start, support bars are turned on in the additional bars
          // control and the user is told once.
          if ((_started) && (!_addTopBarsMessageWasShown))
          {
            _ext.userControlBarsAdd2.SetSupportBarsOn();
            _ext.ShowMessageBox(Texts.MSG_AddTopBarsAdded);
            _addTopBarsMessageWasShown = true;
          }
        }

        // update grid
        UpdateTopGrid();      
      }
    }

    /// <summary>
    /// Recalculation of bottom bars.
    /// </summary>
    private void RecalculateBottomBars()
    {
      // Same as RecalculateTopBars for the bottom, without the support bar message.
      if (chkBottomBarDivision.Checked)
      {
        if (rdoBottomLapSplice.Checked)
        {
          RecalculateDivision();
        }
        else if (rdoBottomOverSupports.Checked)
        {
          EnableControls(grpBottomLapSplice, false);
          grpBottomLapSplice.Enabled = false;
        }     
          
        // update grid
        UpdateBottomGrid();      
      }
    }

    /// <summary>
    /// Sets layout of lap splice controls.
    /// </summary>
    private void SetTopLapSpliceControls()
    {
      // The lap splice group is visible only for lap splice division; inside it the multiplier or
      // the length inputs are enabled according to the checked button, and with neither checked
      // their states stay as they were.
      if (rdoTopLapSplice.Checked)
      {
        grpTopLapSplice.Visible = true;

        // update controls
        if (rdoTopMultiplier.Checked)
        {
          // multiplier
          lblTopLength.Enabled = false;
          edTopLength.Enabled = false;
          lblTopMultiplier.Enabled = true;
          edTopMultiplier.Enabled = true;
          lblTopMultiplier2.Enabled = true;
        }
        else if (rdoTopLength.Checked)
        {
          // length
          lblTopMultiplier.Enabled = false;
          edTopMultiplier.Enabled = false;
          lblTopMultiplier2.Enabled = false;
          lblTopLength.Enabled = true;
          edTopLength.Enabled = true;
        }
      }
      else
      {
        // no lap splice
        EnableControls(grpTopLapSplice, false);
        grpTopLapSplice.Visible = false;
      }
    }

    /// <summary>
    /// Sets layout of lap splice controls.
    /// </summary>
    private void SetBottomLapSpliceControls()
    {
      // Same layout rules as SetTopLapSpliceControls for the bottom controls.
      if (rdoBottomLapSplice.Checked)
      {
        grpBottomLapSplice.Visible = true;

        // update controls
        if (rdoBottomMultiplier.Checked)
        {
          // multiplier
          lblBottomLength.Enabled = false;
          edBottomLength.Enabled = false;
          lblBottomMultiplier.Enabled = true;
          edBottomMultiplier.Enabled = true;
          lblBottomMultiplier2.Enabled = true;
        }
        else if (rdoBottomLength.Checked)
        {
          // length
          lblBottomMultiplier.Enabled = false;
          edBottomMultiplier.Enabled = false;
          lblBottomMultiplier2.Enabled = false;
          lblBottomLength.Enabled = true;
          edBottomLength.Enabled = true;
        }
      }
      else
      {
        // no lap splice
        EnableControls(grpBottomLapSplice, false);
        grpBottomLapSplice.Visible = false;
      }
    }

    /// <summary>
    /// Sets layout of over support controls.
    /// </summary>
    private void SetTopOverSupportControls()
    {
      // Exactly one pair is visible: the over-support length for over-support division, Lmax for
      // lap splice.
      if (rdoTopOverSupports.Checked)
      {
        lblOverSupportTopLength.Visible = true;
        edOverSupportTopLength.Visible = true;
        lblTopLmax.Visible = false;
        edTopLmax.Visible = false;
      }
      else
      {
        lblOverSupportTopLength.Visible = false;
        edOverSupportTopLength.Visible = false;
        lblTopLmax.Visible = true;
        edTopLmax.Visible = true;
      }
    }

    /// <summary>
    /// Sets layout of over support controls.
    /// </summary>
    private void SetBottomOverSupportControls()
    {
      // Same swap as SetTopOverSupportControls for the bottom controls.
      if (rdoBottomOverSupports.Checked)
      {
        lblOverSupportBottomLength.Visible = true;
        edOverSupportBottomLength.Visible = true;
        lblBottomLmax.Visible = false;
        edBottomLmax.Visible = false;
      }
      else
      {
        lblOverSupportBottomLength.Visible = false;
        edOverSupportBottomLength.Visible = false;
        lblBottomLmax.Visible = true;
        edBottomLmax.Visible = true;
      }
    }

    /// <summary>
    /// Updates the viewer.
    /// </summary>
    private void UpdateViewer()
    {
      // Asks the drawing control to refresh its layout with argument 3.
      _ext.userControlDraw.SetLayout(3);
    }
    #endregion // Private  ------------------------------------------------------------------------------

    #region Events ---------------------------------------------------------------------------------

    #region Private Events ---------------------------------------------------------------------------

    /// <summary>
    /// Division changed event handler for top bars.
    /// </summary>
    private void rdoTopDivision_CheckedChanged(object sender, EventArgs e)
    {
      // Only rdoTopLapSplice is wired to this handler; it raises CheckedChanged both when checked
      // and when unchecked, so switching in either direction reaches here once.
      if (_started)
      {
        if (rdoTopLapSplice.Checked)
        {
          grpTopLapSplice.Enabled = true;
          EnableControls(grpTopLapSplice, true);
          RecalculateDivision();
        }
        else if (rdoTopOverSupports.Checked)
        {
          EnableControls(grpTopLapSplice, false);
          grpTopLapSplice.Enabled = false;

          // The support bar message appears at most once per control instance, shared with
          // RecalculateTopBars.
          if (!_addTopBarsMessageWasShown)
          {
            _ext.userControlBarsAdd2.SetSupportBarsOn();
            _ext.ShowMessageBox(Texts.MSG_AddTopBarsAdded);
            _addTopBarsMessageWasShown = true;
          }
        }
        // controls
        SetTopOverSupportControls();
        // Visibility and enabling are set before the grid and picture refresh, and the viewer
        // redraws last.
        SetTopLapSpliceControls();
        UpdateTopGrid();
        UpdateTopPicture();
        UpdateViewer();
      }
    }

    /// <summary>
    /// Division changed event handler for bottom bars.
    /// </summary>
    private void rdoBottomDivision_CheckedChanged(object sender, EventArgs e)
    {
      // Wired to both bottom division buttons, so a switch runs it twice, once per button, each
      // time checking which one is now checked.
      if (_started)
      {
        if (rdoBottomLapSplice.Checked)
        {
          grpBottomLapSplice.Enabled = true;
          EnableControls(grpBottomLapSplice, true);
          RecalculateDivision();
        }
        else if (rdoBottomOverSupports.Checked)
        {
          EnableControls(grpBottomLapSplice, false);
          grpBottomLapSplice.Enabled = false;
        }
        // controls
        SetBottomLapSpliceControls();
        SetBottomOverSupportControls();
        UpdateBottomGrid();
        UpdateBottomPicture();
        UpdateViewer();
      }
    }

    /// <summary>
    /// Division changed event handler.
    /// </summary>
    private void rdoTopLapSplice_CheckedChanged(object sender, EventArgs e)
    {
      // Wired to both rdoTopLength and rdoTopMultiplier, so a switch between them runs it twice.
      if (_started)
      {
        SetTopLapSpliceControls();
        RecalculateTopBars();
      }
    }

    /// <summary>
    /// Division changed event handler.
    /// </summary>
    private void rdoBottomLapSplice_CheckedChanged(object sender, EventArgs e)
    {
      // Wired to both bottom lap splice buttons, so a switch runs it twice.
      if (_started)
      {
        SetBottomLapSpliceControls();
        RecalculateBottomBars();
      }
    }

    /// <summary>
    /// Division changed event handler.
    /// </summary>
    private void chkTopBarDivision_CheckedChanged(object sender, EventArgs e)
    {
      // Enables or disables the top group, updates lap splice inputs, recalculates and redraws.
      if (_started)
      {
        SetTopDivision(chkTopBarDivision.Checked);
        SetTopLapSpliceControls();
        RecalculateTopBars();
        UpdateViewer();
      }
    }

    /// <summary>
    /// Division changed event handler.
    /// </summary>
    private void chkBottomBarDivision_CheckedChanged(object sender, EventArgs e)
    {
      // Same sequence as chkTopBarDivision_CheckedChanged for the bottom side.
      if (_started)
      {
        SetBottomDivision(chkBottomBarDivision.Checked);
        SetBottomLapSpliceControls();
        RecalculateBottomBars();
        UpdateViewer();
      }
    }

    /// <summary>
    /// Division changed event handler.
    /// </summary>
    private void dgvTopDivision_CellEndEdit(object sender, DataGridViewCellEventArgs e)
    {
      // Ignored while UpdateTopGrid writes cells; after the recalculation the grid is refilled
      // from _bardiv so it shows the stored segments and lap splice.
      if (_started && (!_blockEvent))
      {
        RecalculateDivision();
        this.dgvTopDivision.EndEdit();
        UpdateTopGrid();
      }
    }

    /// <summary>
    /// Division changed event handler.
    /// </summary>
    private void dgvBottomDivision_CellEndEdit(object sender, DataGridViewCellEventArgs e)
    {
      // Same as dgvTopDivision_CellEndEdit for the bottom grid.
      if (_started && (!_blockEvent))
      {
        RecalculateDivision();
        this.dgvBottomDivision.EndEdit();
        UpdateBottomGrid();
      }
    }

    /// <summary>
    /// Value of Lap splice changed event handler.
    /// </summary>
    private void edTopLapSplice_TextChanged(object sender, EventArgs e)
    {
      // Shared by the length, multiplier and Lmax edits; it acts only when all three report
      // EControlState.Neutral.
      if (_started && (!_blockEvent) 
        && (edTopLength.GetState() == EControlState.Neutral)
        && (edTopMultiplier.GetState() == EControlState.Neutral)
        && (edTopLmax.GetState() == EControlState.Neutral))
      {
        if (chkTopBarDivision.Checked && rdoTopLapSplice.Checked)
        {
          // With lap splice division active, the stored division is discarded so it is recomputed,
          // and the grid is marked unread for the next SetData.
          _bardiv.ResetTopLapSpliceDivision();
          _notReadTopGrid = true;
        }
        RecalculateDivision();
        UpdateTopGrid();
      }
    }

    /// <summary>
    /// Value of Lap splice changed event handler.
    /// </summary>
    private void edBottomLapSplice_TextChanged(object sender, EventArgs e)
    {
      // Same rules as edTopLapSplice_TextChanged for the bottom edit boxes.
      if (_started && (!_blockEvent) 
        && (edBottomLength.GetState() == EControlState.Neutral)
        && (edBottomMultiplier.GetState() == EControlState.Neutral)
        && (edBottomLmax.GetState() == EControlState.Neutral))
      {
        if (chkBottomBarDivision.Checked && rdoBottomLapSplice.Checked)
        {
          // Bottom division is discarded and its grid marked unread, as on the top side.
          _bardiv.ResetBottomLapSpliceDivision();
          _notReadBottomGrid = true;
        }
        RecalculateDivision();
        UpdateBottomGrid();
      }
    }

    /// <summary>
    /// When edit box loose focus event handler.
    /// </summary>
    private void edOverSupportTopLength_Validated(object sender, EventArgs e)
    {
      // Validated is raised after focus leaves and validation succeeds; only the viewer is
      // redrawn, with no recalculation.
      if (_started && (!_blockEvent))
        UpdateViewer();
    }

    /// <summary>
    ///  When edit box loose focus event handler.
    /// </summary>
    private void edOverSupportBottomLength_Validated(object sender, EventArgs e)
    {
      // Same as edOverSupportTopLength_Validated for the bottom length.
      if (_started && (!_blockEvent))
        UpdateViewer();
    }
    #endregion // Private Events +

    #endregion // Events +

    #endregion // Methods +

  }

}
