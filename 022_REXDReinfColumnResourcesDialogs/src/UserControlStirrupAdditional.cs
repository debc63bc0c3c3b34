/*
 * Manages the additional stirrups of a column section through a grid, two image combos that apply
 * horizontal and vertical stirrup templates, and a section viewer that draws the column. SetDialog
 * loads the working list m_InterStirrList from m_Data.FormsRnfSAdd.Stirrups. Add, Modify, Delete
 * and the template combos change that list. SetData writes it back. After each change,
 * UpdateDataGrid rebuilds the rows and UpdateViewer queries the reinforcement factory and redraws
 * the section. m_bStarted stays false while SetDialog runs, so combo and grid events raised by
 * setup code do not apply templates. Grid and viewer selections follow each other, and a two-U
 * stirrup counts as two drawn elements.
 */
using System;
using System.Windows.Forms;  
using System.Drawing;
using System.ComponentModel;
using System.Collections.Generic;

using REX.Common;
using REX.Common.Engine;
using REX.Common.Engine.Controls;
using REX.Common.Geometry;
using REX.Common.Reinforcement;
using REX.DReinfColumn.Resources.Images;

namespace REX.DReinfColumn.Resources.Dialogs {
  /// <summary>
  /// User control for additional stirrups of the column section.
  /// </summary>
  public class UserControlStirrupAdditional : REXExtensionControl  {
    /// <summary>
    /// False while SetDialog fills the controls. The combo handlers, the grid selection handler and
    /// ClearStirrups do nothing until it becomes true.
    /// </summary>
    private bool m_bStarted = false;
    /// <summary>
    /// Templates are read from XML once and then kept until Reset clears this flag.
    /// </summary>
    private bool m_bTemplatesLoaded = false;
    /// <summary>
    /// Bar counts along B and H that were last used to filter templates. A change in either count
    /// refilters and rebuilds the combos, and a zero count disables the matching combo.
    /// </summary>
    private int m_prevBarNumB = 0;
    private int m_prevBarNumH = 0;
    /// <summary>
    /// Working list of additional stirrups. Entry i is shown in grid row i, so every handler uses a
    /// grid row index directly as a list index.
    /// </summary>
    private List<InternalStirrup> m_InterStirrList;    
    // Templates in the same order as the entries of the template combos.
    private List<Data.UserCntrlStirrAdd.StirrupTemplate> m_HorComboTemplates = new List<Data.UserCntrlStirrAdd.StirrupTemplate>();
    private List<Data.UserCntrlStirrAdd.StirrupTemplate> m_VerComboTemplates = new List<Data.UserCntrlStirrAdd.StirrupTemplate>();

    // Grid columns indexes
    private const int m_ColIndexIdx = 0;
    /// <summary>
    /// Indexes 0 to 5 follow the column order Index, colType, colBarNo, colTied, colHook1, colHook2
    /// passed to Columns.AddRange in InitializeComponent. Reordering the columns requires changing
    /// these values.
    /// </summary>
    private const int m_ColTypeIdx = 1;
    private const int m_ColBarNoIdx = 2;
    private const int m_ColTiedIdx = 3;
    private const int m_ColHook1Idx = 4;
    private const int m_ColHook2Idx = 5;
    private const int m_ColLapSpliceIdx = 6;
    private const int m_ColSeismicIdx = 7;

    /// <summary>
    /// Holds the result of the last UpdateViewer. gridAddStirrups_SelectionChanged reads its
    /// AddStir array to find the drawn element for a row.
    /// </summary>
    private RnfColReinforcement Colrebar = new RnfColReinforcement();
    /// <summary>
    /// DPI divided by 96, for example 1.25 at 120 DPI. UpdateViewer uses it to scale label size and
    /// label offsets.
    /// </summary>
    private double screenfactorX = 1;
    private double screenfactorY = 1;

    private Extension m_Ext = null;
    private Data m_Data = null;
    /// <summary>
    /// Additional stirrup layer count copied from the factory result in UpdateViewer. It stays 0
    /// until the first redraw.
    /// </summary>
    private int m_LayerCount = 0;

    #region Constructors
    public UserControlStirrupAdditional(REXExtension Ext)
      : base(Ext) {
      InitializeComponent();

      gridAddStirrups.MultiSelect = false;

      // The cast requires the hosting extension to be of type Extension, and m_Data is taken from
      // it once here.
      m_Ext = (Extension)ThisExtension;
      m_Data = m_Ext.Data;

      m_InterStirrList = new List<InternalStirrup>();

      SectionView.Viewer.TransFreeze = false;
      SectionView.Viewer.ZoomFreeze = false;

      cboHorTemplate.AdjustToCurrentResolution();
      cboVerTemplate.AdjustToCurrentResolution();

      // High DPI support
      Graphics MyGraph = Graphics.FromHwnd(IntPtr.Zero);
      // At 96 DPI both factors stay 1. At 144 DPI they become 1.5.
      screenfactorX = MyGraph.DpiX / 96.0;
      screenfactorY = MyGraph.DpiY / 96.0;
    }
    #endregion

    #region Entry points
    /// <summary>
    /// Resets the additional stirrup data to defaults, fills the controls from it, and then redraws
    /// the section view.
    /// </summary>
    public void SetLayout() {
      REXTools.UpdateUnitName(this.ThisExtension, this);
      m_Data.FormsRnfSAdd.SetDefault();
      SetDialog();
      UpdateViewer();
    }

    public void SetDialog() {
      // Cleared first so that the SelectedIndex changes made by UpdateTemplateCombo and
      // UpdateDataGrid below do not apply templates or move the viewer selection.
      m_bStarted = false;

      m_InterStirrList = m_Data.FormsRnfSAdd.Stirrups;

      UpdateDataGrid();

      if (m_bTemplatesLoaded == false) {
        m_Data.FormsRnfSAdd.LoadTemplatesFromXML();
        m_bTemplatesLoaded = true;
      }

      // The first call compares against 0, so nonzero bar counts trigger filtering. If both counts
      // are 0 the combos are not rebuilt and stay empty.
      if (m_prevBarNumB != m_Data.FormsRnfSAdd.BarNumB ||
        m_prevBarNumH != m_Data.FormsRnfSAdd.BarNumH) {
        m_prevBarNumB = m_Data.FormsRnfSAdd.BarNumB;
        m_prevBarNumH = m_Data.FormsRnfSAdd.BarNumH;
        m_Data.FormsRnfSAdd.FilterTemplates();
        UpdateTemplateCombo();
      }

      // Controls are enabled only when the data allows additional stirrups and, if the main
      // stirrup control exists, it reports stirrups as enabled.
      if (m_Data.FormsRnfSAdd.Allowed) {
        bool StirEnabled = true;
        if (m_Ext.userControlStirrup != null) {
          StirEnabled = StirEnabled && m_Ext.userControlStirrup.IsStirEnabled;
        }
        EnableControls(StirEnabled);
      }
      else {
        EnableControls(false);
      }

      // From here on, user changes to the combos and grid take effect.
      m_bStarted = true;
    }

    /// <summary>
    /// Writes the working list back as a new list of InternalStirrup objects, each built with the
    /// copy constructor from the matching entry.
    /// </summary>
    public void SetData() {
      if (null != m_Data) {
        Data.UserCntrlStirrAdd AddStir = m_Data.FormsRnfSAdd;
        AddStir.Stirrups = new List<InternalStirrup>();
        for (int i = 0; i < m_InterStirrList.Count; i++) {
          InternalStirrup AddStirrup = new InternalStirrup(m_InterStirrList[i]);
          AddStir.Stirrups.Add(AddStirrup);
        }
      }
    }

    /// <summary>
    /// Empties the list, the grid and both stored template IDs, then moves the combos to their
    /// first item. Because m_bStarted is true here, a combo that actually changes index raises
    /// SelectedIndexChanged, which applies its first template.
    /// </summary>
    public void ClearStirrups() {
      if (m_bStarted == true) {
        m_InterStirrList.Clear();
        gridAddStirrups.Rows.Clear();

        m_Data.FormsRnfSAdd.HorizontalTemplateID = "";
        m_Data.FormsRnfSAdd.VerticalTemplateID = "";
        DeselectTemplates();
      }
    }
    #endregion
    #region Property
    public int GetLayerCount {
      get { return m_LayerCount; }
    }
    #endregion

    #region Methods
    /// <summary>
    /// Forces the next SetDialog to reload templates from XML and, with both counts back at 0, to
    /// refilter them whenever either bar count is nonzero.
    /// </summary>
    public void Reset() {
      m_bTemplatesLoaded = false;
      m_prevBarNumB = 0;
      m_prevBarNumH = 0;
      m_bStarted = false;
    }

    /// <summary>
    /// The controls added in InitializeComponent are SectionView and the two group boxes. A
    /// disabled group box disables the controls inside it. Only SectionView gets the Window
    /// background on disable, and enabling does not change colors back.
    /// </summary>
    public void EnableControls(bool Enable) {
      if (true == Enable) {
        foreach (Control control in this.Controls) {
          control.Enabled = true;
        }
      }
      else {
        foreach (Control control in this.Controls) {
          control.Enabled = false;
          if ((control is GroupBox) == false) {
            control.BackColor = System.Drawing.SystemColors.Window;
          }
        }
      }
      // The main form's Add, Modify and Delete buttons follow the same state, but only while this
      // layout is the active one.
      if (m_Ext.IsStirrupAddLayoutActive) {
        m_Ext.MainForm.ShowAddModifyDeleteButtons(true, Enable);
      }
    }

    /// <summary>
    /// Rebuilds every row from the working list and keeps the selection. When the list has more
    /// entries than the grid has rows, the last entry is selected, for example 3 rows and 4 entries
    /// selects index 3.
    /// </summary>
    private void UpdateDataGrid() {
      int SelIndex = -1;
      // Get selected row index
      if (gridAddStirrups.SelectedRows.Count > 0) {
        SelIndex = gridAddStirrups.SelectedRows[0].Index;
      }
      if (m_InterStirrList.Count > gridAddStirrups.Rows.Count) {
        // If new added - selects last added stirrup
        SelIndex = m_InterStirrList.Count - 1;
      }

      // Clearing and adding rows raises RowsRemoved and RowsAdded, which renumber the header
      // cells.
      gridAddStirrups.Rows.Clear();

      for (int i = 0; i < m_InterStirrList.Count; i++) {
        gridAddStirrups.Rows.Add();
        gridAddStirrups.Rows[i].Cells[m_ColIndexIdx].Value = (i + 1).ToString();
        gridAddStirrups.Rows[i].Cells[m_ColBarNoIdx].Value = m_InterStirrList[i].GetOrginBarName();  // bar 
        gridAddStirrups.Rows[i].Cells[m_ColTiedIdx].Value = m_InterStirrList[i].GetTiedBarNumber().ToString();  // tied bar 
        gridAddStirrups.Rows[i].Cells[m_ColHook1Idx].Value = m_InterStirrList[i].GetHook1Name(); // hook 1
        gridAddStirrups.Rows[i].Cells[m_ColHook2Idx].Value = m_InterStirrList[i].GetHook2Name(); // hook 2

        // symbol
        switch (m_InterStirrList[i].Type) {
          // A Type that matches none of these five cases leaves the type cell without an image.
          case ((int)StirType.RNF_TYPE_STIRRUP): // sritrup
            gridAddStirrups.Rows[i].Cells[m_ColTypeIdx].Value = Images.Images.stirrup_small;
            break;
          case ((int)StirType.RNF_TYPE_PIN): // pin
            gridAddStirrups.Rows[i].Cells[m_ColTypeIdx].Value = Images.Images.pin_small;
            break;
          case ((int)StirType.RNF_TYPE_SHACKLE): // shackle
            gridAddStirrups.Rows[i].Cells[m_ColTypeIdx].Value = Images.Images.shackle_small;
            break;
          case ((int)StirType.RNF_TYPE_STIRRUPS2U): // stirrup of two U bars
            gridAddStirrups.Rows[i].Cells[m_ColTypeIdx].Value = Images.Images.stirrup2U_small;
            break;
          case ((int)StirType.RNF_TYPE_DIAMOND): // diamond tie
            gridAddStirrups.Rows[i].Cells[m_ColTypeIdx].Value = Images.Images.diamond_small;
            break;
        }

        Font font = null;

        // FromTemplate 0 marks a manual stirrup and is shown in italic. The value 1 marks the
        // horizontal template and 2 marks the vertical one.
        if (m_InterStirrList[i].FromTemplate == 0) {
          font = new Font(gridAddStirrups.Font, FontStyle.Italic);
        }
        else {
          font = new Font(gridAddStirrups.Font, FontStyle.Regular);
        }

        gridAddStirrups.Rows[i].Cells[m_ColIndexIdx].Style.Font = font;
        gridAddStirrups.Rows[i].Cells[m_ColBarNoIdx].Style.Font = font;
        gridAddStirrups.Rows[i].Cells[m_ColTiedIdx].Style.Font = font;
        gridAddStirrups.Rows[i].Cells[m_ColHook1Idx].Style.Font = font;
        gridAddStirrups.Rows[i].Cells[m_ColHook2Idx].Style.Font = font;
        gridAddStirrups.Rows[i].Cells[m_ColTypeIdx].Style.Font = font;
      }
      // Restore selected row
      if ((SelIndex >= 0) && (SelIndex < gridAddStirrups.Rows.Count)) {
        // The old index is reused only if it still fits the rebuilt grid, so after a delete of the
        // last row nothing is selected.
        gridAddStirrups.Rows[SelIndex].Selected = true;
      }
    }

    /// <summary>
    /// Writes 1 to n into the row header cells, in row order.
    /// </summary>
    private void NumerateRows() {
      // headers column
      for (int i = 1; i <= gridAddStirrups.Rows.Count; i++) {
        gridAddStirrups.Rows[i - 1].HeaderCell.Value = i.ToString();
      }
    }

    #region Drawing control
    /// <summary>
    /// Updates stirrup area for upper stirrups
    /// </summary>
    private void UpdateViewer() {
      m_Ext.OnSetData();

      AREXRnfColMngr RexRnfColMngr = new AREXRnfColMngr();
      Colrebar = new RnfColReinforcement();
      RnfColParam Colparameters = new RnfColParam();

      // Both arguments are filled by the factory. The drawing below uses Colrebar for geometry and
      // Colparameters for the outline and bar counts.
      m_Ext.ReinfFactory.GetColumnReinforcementParameters(ref Colparameters, ref Colrebar);
      m_LayerCount = Colrebar.intAddStirLayerCount;

      SectionView.Clear();

      for (int i = 0; i < Colrebar.intStirNum; i++) {
        // Main stirrups are drawn in gray. The last argument is false only when the main stirrup
        // type is U_LETTER.
        SectionView.DrawStirrup(Colrebar.Stir[i], Brushes.Gray, false, m_Ext.userControlStirrup.GetTypeStirrups != RnfStirType.U_LETTER);
      }

      for (int i = 0; i < Colrebar.intBarNum; i++) {
        SectionView.DrawBar(Colrebar.Bar[i], Brushes.Black, false);
      }

      // nFact maps drawn additional stirrups back to list indexes, and a two-U entry produces two
      // drawn elements that share one ID. For the list pin, two-U, stirrup, the IDs become 0, 1,
      // 1, 2. This loop expects AddStir to hold entries in list order.
      int nFact = 0;
      bool dividedByTwo = false;
      for (int i = 0; i < Colrebar.intAddStirNum; i++) {
        Colrebar.AddStir[i].intID = nFact;
        // Additional stirrups are drawn in dark red. The last argument is true when the shape has
        // more than three points.
        SectionView.DrawStirrup(Colrebar.AddStir[i], Brushes.DarkRed, true, Colrebar.AddStir[i].intNumPts > 3);
        if (dividedByTwo) {
          nFact++;
          dividedByTwo = false;
        }
        else {
          if (m_InterStirrList[nFact].Type == (int)StirType.RNF_TYPE_STIRRUPS2U) {
            dividedByTwo = true;
          }
          else {
            nFact++;
          }
        }
      }

      // dblOutline stores x, y, z values one after another, so 12 values give (12 + 1) / 3 = 4
      // points with integer division.
      int nPts = Colparameters.dblOutline.GetLength(0);
      //Divide by 3 because point has three coordinates (x,y,z)
      if (nPts > 0) nPts = (nPts + 1) / 3;

      List<REXxyz> Pts = new List<REXxyz>();
      for (int i = 0; i < nPts; i++) {
        Pts.Add(new REXxyz(REXGeometry.GetXYZ(Colparameters.dblOutline, i)));
      }
      SectionView.DrawSection(Pts, new Pen(Brushes.Black), Brushes.LightGray);

      // Label height is one twentieth of the drawn height, reduced by the DPI factor, for example
      // 600 / (20 * 1) = 30.
      double TextSize = (SectionView.BoundingBox.Max.y - SectionView.BoundingBox.Min.y) / (20 * screenfactorY);

      // Column labels are placed above the top edge of the bounding box, and row labels to the
      // left of its left edge.
      double Yposition = SectionView.BoundingBox.Max.y;
      double Xposition = SectionView.BoundingBox.Min.x;
      
      // Numbers label the bars along the first side, starting at Bar[intNumBundle]. Letters label
      // bars along the second side, taken backward from the end of Bar. Each side gets two fewer
      // labels than its bar count, which matches the minus 2 used in Add_Click.
      if (Colparameters.intNumBar != null) {
        // For intNumBar[0] = 5 this draws the labels 1, 2 and 3.
        for (int i = 0; i < Colparameters.intNumBar[0] - 2; i++) {
          REXxyz position = new REXxyz(REXGeometry.GetXYZ(Colrebar.Bar[Colparameters.intNumBundle + i].dblPoints, 0));
          position.x -= TextSize / (2 * screenfactorX);
          position.y = Yposition + 2 * screenfactorY * TextSize;
          SectionView.DrawText((i + 1).ToString(), position, TextSize, this.Font.Name, Brushes.Blue, FontStyle.Regular);
        }
        for (int i = 0; i < Colparameters.intNumBar[1] - 2; i++) {
          REXxyz position = new REXxyz(REXGeometry.GetXYZ(Colrebar.Bar[Colrebar.intBarNum - 1 - i].dblPoints, 0));
          position.x = Xposition - 2 * screenfactorX * TextSize;
          position.y = position.y + 0.7 * screenfactorX * TextSize;
          // i = 0 gives 'A' and i = 1 gives 'B'.
          SectionView.DrawText(((char)('A' + i)).ToString(), position, TextSize, this.Font.Name, Brushes.Blue, FontStyle.Regular);
        }
      }

      SectionView.ZoomAll();
      SectionView.SelectedItemChanged += new REX.Common.Reinforcement.REXReinfSectionViewer.EventSelectedItemChanged(SectionView_SelectedItemChanged);
    }

    /// <summary>
    /// Rebuilds both combos from the filtered templates and skips any template without an image.
    /// m_HorComboTemplates and m_VerComboTemplates keep the combo index to template mapping that
    /// the SelectedIndexChanged handlers rely on.
    /// </summary>
    private void UpdateTemplateCombo() {
      cboHorTemplate.Items.Clear();
      m_HorComboTemplates.Clear();
      imglstHorTemplate.Images.Clear();
      int i = 0;
      foreach (Data.UserCntrlStirrAdd.StirrupTemplate templ in m_Data.FormsRnfSAdd.HorizontalTemplates) {
        if (null != templ.Image) {
          // A new Bitmap is built from the template image, so the template's own image is left
          // unchanged.
          Bitmap image = new Bitmap(templ.Image);
          imglstHorTemplate.Images.Add(image);
          cboHorTemplate.Items.Add(new ImageComboItem(i));
          m_HorComboTemplates.Add(templ);
          if (templ.ID == m_Data.FormsRnfSAdd.HorizontalTemplateID) {
            cboHorTemplate.SelectedIndex = i;
          }
          i++;
        }
      }
      cboHorTemplate.MaxDropDownItems = 4;

      cboVerTemplate.Items.Clear();
      m_VerComboTemplates.Clear();
      imglstVerTemplate.Images.Clear();
      i = 0;
      foreach (Data.UserCntrlStirrAdd.StirrupTemplate templ in m_Data.FormsRnfSAdd.VerticalTemplates) {
        if (null != templ.Image) {
          Bitmap image = new Bitmap(templ.Image);
          // The bitmap is rotated a quarter turn before it goes into the vertical image list, so
          // vertical previews are turned relative to the stored image.
          image.RotateFlip(RotateFlipType.Rotate90FlipNone);
          imglstVerTemplate.Images.Add(image);
          cboVerTemplate.Items.Add(new ImageComboItem(i));
          m_VerComboTemplates.Add(templ);
          if (templ.ID == m_Data.FormsRnfSAdd.VerticalTemplateID) {
            cboVerTemplate.SelectedIndex = i;
          }
          i++;
        }
      }
      cboVerTemplate.MaxDropDownItems = 4;

      // If no template ID matched, the combo falls back to its first entry whenever it has any
      // entries.
      if (cboHorTemplate.Items.Count > 0 && cboHorTemplate.SelectedIndex == -1) {
        cboHorTemplate.SelectedIndex = 0;
      }
      if (cboVerTemplate.Items.Count > 0 && cboVerTemplate.SelectedIndex == -1) {
        cboVerTemplate.SelectedIndex = 0;
      }

      // A combo stays disabled when its side has no bars, even after EnableControls(true) enables
      // its group box.
      if (m_prevBarNumB > 0) cboHorTemplate.Enabled = true;
      else cboHorTemplate.Enabled = false;
      if (m_prevBarNumH > 0) cboVerTemplate.Enabled = true;
      else cboVerTemplate.Enabled = false;
    }

    private void DeselectTemplates() {
      DeselectHorTemplate();
      DeselectVerTemplate();
    }

    /// <summary>
    /// Resets to the first template rather than to no selection. Index -1 is used only when the
    /// combo is empty.
    /// </summary>
    private void DeselectHorTemplate() {
      if (cboHorTemplate.Items.Count > 0) {
        cboHorTemplate.SelectedIndex = 0;
      }
      else {
        cboHorTemplate.SelectedIndex = -1;
      }
    }

    private void DeselectVerTemplate() {
      if (cboVerTemplate.Items.Count > 0) {
        cboVerTemplate.SelectedIndex = 0;
      }
      else {
        cboVerTemplate.SelectedIndex = -1;
      }
    }

    /// <summary>
    /// Updates status of rebars if its not yet manual(all are consider as only one template)
    /// </summary>
    private void HorTemplateBarsToManual() {
      // All horizontal template stirrups are treated as one group, so editing or deleting one of
      // them turns every member into a manual stirrup.
      foreach (InternalStirrup stirr in m_InterStirrList) {
        if (stirr.FromTemplate == 1) {
          stirr.FromTemplate = 0;
        }
      }
    }

    /// <summary>
    /// Updates status of rebars if its not yet manual(all are consider as only one template)
    /// </summary>
    private void VerTemplateBarsToManual() {
      // Same as the horizontal case, but for entries with FromTemplate 2.
      foreach (InternalStirrup stirr in m_InterStirrList) {
        if (stirr.FromTemplate == 2) {
          stirr.FromTemplate = 0;
        }
      }
    }

    #endregion

    #endregion

    #region Events

    #region Button Events
    /// <summary>
    /// A new stirrup is sized from the bar counts along B and H minus 2 and starts as a pin. It is
    /// added only when LoadDialog returns true, and UpdateDataGrid then selects it as the last row.
    /// </summary>
    public void Add_Click(object sender, EventArgs e) {
      // openning the dialog
      StirrupsDefinitionDlg StirDefDlg = new StirrupsDefinitionDlg(this.ThisExtension);
      int BarNoAlongH = m_Ext.userControlBars.GetBarNumberAlongH - 2;
      InternalStirrup CurrentUserStirrup = new InternalStirrup(m_Ext.userControlBars.GetBarNumberAlongB - 2, BarNoAlongH);
      CurrentUserStirrup.Type = (int)StirType.RNF_TYPE_PIN;
      if (StirDefDlg.LoadDialog(ref CurrentUserStirrup)) { // if had been changed and OK had been clicked
        m_InterStirrList.Add(CurrentUserStirrup);
        UpdateDataGrid();
        UpdateViewer();
      }
    }

    /// <summary>
    /// The dialog edits a copy, so the list entry is replaced only when LoadDialog returns true.
    /// The second copy keeps the values from before the edit for comparison.
    /// </summary>
    public void Modify_Click(object sender, EventArgs e) {
      if (gridAddStirrups.SelectedRows.Count > 0) {
        int SelRow = gridAddStirrups.SelectedRows[0].Index;
        StirrupsDefinitionDlg StirDefDlg = new StirrupsDefinitionDlg(this.ThisExtension);
        InternalStirrup pDefaultDimensions = new InternalStirrup(m_InterStirrList[SelRow]); 
        InternalStirrup pOriginalDimensions = new InternalStirrup(m_InterStirrList[SelRow]);
        if (StirDefDlg.LoadDialog(ref pDefaultDimensions)) {
          m_InterStirrList.RemoveAt(SelRow);
          m_InterStirrList.Insert(SelRow, pDefaultDimensions);
          UpdateDataGrid();
          // When the edited stirrup compares unequal to the saved copy and came from a template,
          // its whole template group becomes manual. SetData then stores the change, and the
          // matching combo is reset before the redraw.
          if (pDefaultDimensions != pOriginalDimensions) {
            if (pDefaultDimensions.FromTemplate == 1) {
              HorTemplateBarsToManual(); // update type of stirsses
              SetData();
              DeselectHorTemplate();
            }
            else if (pDefaultDimensions.FromTemplate == 2) {
              VerTemplateBarsToManual(); // update type of stirsses
              SetData();
              DeselectVerTemplate();
            }
            UpdateViewer();
          }
        }
      }
    }

    /// <summary>
    /// FromTemplate is read before removal, because the entry is gone afterward. With MultiSelect
    /// off, the loop removes one entry at the shared grid and list index.
    /// </summary>
    public void Delete_Click(object sender, EventArgs e) {
      if (gridAddStirrups.SelectedRows.Count > 0)  {
        int SelRow = gridAddStirrups.SelectedRows[0].Index;
        int OldFromTemplate = m_InterStirrList[SelRow].FromTemplate;
        foreach (DataGridViewRow row in gridAddStirrups.SelectedRows) {
          m_InterStirrList.RemoveAt(row.Index);
        }
        UpdateDataGrid();
        if (OldFromTemplate == 1) {
          HorTemplateBarsToManual(); // update type of stirsses
          SetData();
          DeselectHorTemplate();
        }
        else if (OldFromTemplate == 2) {
          VerTemplateBarsToManual(); // update type of stirsses
          SetData();
          DeselectVerTemplate();
        }
        UpdateViewer();
      }
    }

    /// <summary>
    /// SetData runs first so the XML save sees the current grid list, not the last stored one.
    /// </summary>
    public void SaveTemplate_Click(object sender, EventArgs e) {
      SetData(); // get qurent stirrups to form stirrup
      m_Data.FormsRnfSAdd.SaveToXML();
    }


    #endregion

    #region Grid ank numeration
    /// <summary>
    /// Both handlers keep the header numbering continuous after rows are added or removed.
    /// </summary>
    private void gridAddStirrups_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e) {
      NumerateRows();
    }

    private void gridAddStirrups_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e) {
      NumerateRows();
    }
    #endregion


    /// <summary>
    /// Maps a grid row to its AddStir element, and each two-U entry before the row adds one extra
    /// element. For pin, two-U, stirrup, selecting row 2 gives addindex 1 + 2 = 3, which matches
    /// the IDs given in UpdateViewer.
    /// </summary>
    private void gridAddStirrups_SelectionChanged(object sender, EventArgs e) {
      if ((m_bStarted == true) && (null != Colrebar.AddStir) && (gridAddStirrups.SelectedRows.Count > 0)) {
        int SelRow = gridAddStirrups.SelectedRows[0].Index;
        // The row is checked against the element count from the last redraw, because the grid can
        // hold rows that have not been drawn yet.
        if (SelRow < Colrebar.AddStir.GetLength(0)) {
          int addindex = 0;

          for (int i = 0; i < m_InterStirrList.Count; i++) {
            if (i == SelRow) break;
            if (m_InterStirrList[i].Type == (int)StirType.RNF_TYPE_STIRRUPS2U) {
              addindex++;
            }
            addindex++;
          }

          if (addindex >= 0 && addindex < Colrebar.AddStir.GetLength(0)) {
            SectionView.SetSelectedElement(Colrebar.AddStir[addindex]);
          }
        }
      }
    }

    #region SectionView control
    /// <summary>
    /// Uses the intID set in UpdateViewer as the grid row index, so clicking either half of a two-U
    /// stirrup selects the same row. Items that are not RnfStirrup are ignored.
    /// </summary>
    private void SectionView_SelectedItemChanged(object sender, object item) {
      if (item is REX.Common.Reinforcement.RnfStirrup) {
        int index = ((REX.Common.Reinforcement.RnfStirrup)item).intID;
        if (index < gridAddStirrups.RowCount) {
          gridAddStirrups.Rows[index].Selected = true;
        }
      }
    }
    #endregion

    #region Templates
    /// <summary>
    /// Applies the chosen horizontal template, passing false as the second argument, then takes the
    /// resulting stirrups from the data and refreshes the grid and viewer. The index check relies
    /// on the combo and the template list having been filled together.
    /// </summary>
    private void cboHorTemplate_SelectedIndexChanged(object sender, EventArgs e) {
      if (m_bStarted == true) {
        int index = cboHorTemplate.SelectedIndex;
        if (cboHorTemplate.Items.Count > 0 && index >= 0 && index < m_HorComboTemplates.Count) {
          m_Data.FormsRnfSAdd.ApplyTemplate(m_HorComboTemplates[index], false);
          m_InterStirrList = m_Data.FormsRnfSAdd.Stirrups;
          UpdateDataGrid();
          UpdateViewer();
        }
      }
    }

    /// <summary>
    /// Same as the horizontal handler, but uses the vertical template list and passes true.
    /// </summary>
    private void cboVerTemplate_SelectedIndexChanged(object sender, EventArgs e) {
      if (m_bStarted == true) {
        int index = cboVerTemplate.SelectedIndex;
        if (cboVerTemplate.Items.Count > 0 && index >= 0 && index < m_VerComboTemplates.Count) {
          m_Data.FormsRnfSAdd.ApplyTemplate(m_VerComboTemplates[index], true);
          m_InterStirrList = m_Data.FormsRnfSAdd.Stirrups;
          UpdateDataGrid();
          UpdateViewer();
        }
      }
    }
    #endregion

    #region Component Designer generated code
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.GroupBox grpTemplates;
    private System.Windows.Forms.GroupBox grpTable;
    private System.Windows.Forms.DataGridView gridAddStirrups;
    private REX.Common.Engine.Controls.ComboBoxImage cboVerTemplate;
    private REX.Common.Engine.Controls.ComboBoxImage cboHorTemplate;
    private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
    private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
    private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
    private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
    private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
    private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
    private REX.Common.Reinforcement.REXReinfSectionViewer SectionView;
    private System.Windows.Forms.ImageList imglstHorTemplate;
    private System.Windows.Forms.ImageList imglstVerTemplate;
    private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
    private System.Windows.Forms.DataGridViewTextBoxColumn Index;
    private System.Windows.Forms.DataGridViewImageColumn colType;
    private System.Windows.Forms.DataGridViewTextBoxColumn colBarNo;
    private System.Windows.Forms.DataGridViewTextBoxColumn colTied;
    private System.Windows.Forms.DataGridViewTextBoxColumn colHook1;
    private System.Windows.Forms.DataGridViewTextBoxColumn colHook2;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing) {
      // components owns the two image lists created in InitializeComponent, so disposing it
      // releases them.
      if (disposing) {
        if (components != null)
          components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout. The order of columns in AddRange defines the column index constants. The
    /// grid allows only full-row single selection, and each template combo is owner-drawn from its
    /// image list. The dataGridView columns created here but not added to the grid are unused by
    /// the layout.
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlStirrupAdditional));
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      this.grpTemplates = new System.Windows.Forms.GroupBox();
      this.cboHorTemplate = new REX.Common.Engine.Controls.ComboBoxImage();
      this.imglstHorTemplate = new System.Windows.Forms.ImageList(this.components);
      this.cboVerTemplate = new REX.Common.Engine.Controls.ComboBoxImage();
      this.imglstVerTemplate = new System.Windows.Forms.ImageList(this.components);
      this.grpTable = new System.Windows.Forms.GroupBox();
      this.gridAddStirrups = new System.Windows.Forms.DataGridView();
      this.Index = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.colType = new System.Windows.Forms.DataGridViewImageColumn();
      this.colBarNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.colTied = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.colHook1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.colHook2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
      this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.SectionView = new REX.Common.Reinforcement.REXReinfSectionViewer();
      this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.grpTemplates.SuspendLayout();
      this.grpTable.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gridAddStirrups)).BeginInit();
      this.SuspendLayout();
      // 
      // grpTemplates
      // 
      this.grpTemplates.Controls.Add(this.cboHorTemplate);
      this.grpTemplates.Controls.Add(this.cboVerTemplate);
      resources.ApplyResources(this.grpTemplates, "grpTemplates");
      this.grpTemplates.Name = "grpTemplates";
      this.grpTemplates.TabStop = false;
      // 
      // cboHorTemplate
      // 
      this.cboHorTemplate.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.cboHorTemplate.DropDownHeight = 484;
      this.cboHorTemplate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboHorTemplate.FormattingEnabled = true;
      this.cboHorTemplate.ImageList = this.imglstHorTemplate;
      resources.ApplyResources(this.cboHorTemplate, "cboHorTemplate");
      this.cboHorTemplate.Name = "cboHorTemplate";
      this.cboHorTemplate.SelectedIndexChanged += new System.EventHandler(this.cboHorTemplate_SelectedIndexChanged);
      // 
      // imglstHorTemplate
      // 
      this.imglstHorTemplate.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
      resources.ApplyResources(this.imglstHorTemplate, "imglstHorTemplate");
      this.imglstHorTemplate.TransparentColor = System.Drawing.Color.Transparent;
      // 
      // cboVerTemplate
      // 
      this.cboVerTemplate.Cursor = System.Windows.Forms.Cursors.Default;
      this.cboVerTemplate.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.cboVerTemplate.DropDownHeight = 484;
      this.cboVerTemplate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboVerTemplate.FormattingEnabled = true;
      this.cboVerTemplate.ImageList = this.imglstVerTemplate;
      resources.ApplyResources(this.cboVerTemplate, "cboVerTemplate");
      this.cboVerTemplate.Name = "cboVerTemplate";
      this.cboVerTemplate.SelectedIndexChanged += new System.EventHandler(this.cboVerTemplate_SelectedIndexChanged);
      // 
      // imglstVerTemplate
      // 
      this.imglstVerTemplate.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
      resources.ApplyResources(this.imglstVerTemplate, "imglstVerTemplate");
      this.imglstVerTemplate.TransparentColor = System.Drawing.Color.Transparent;
      // 
      // grpTable
      // 
      this.grpTable.Controls.Add(this.gridAddStirrups);
      resources.ApplyResources(this.grpTable, "grpTable");
      this.grpTable.Name = "grpTable";
      this.grpTable.TabStop = false;
      // 
      // gridAddStirrups
      // 
      this.gridAddStirrups.AllowUserToAddRows = false;
      this.gridAddStirrups.AllowUserToDeleteRows = false;
      this.gridAddStirrups.AllowUserToResizeRows = false;
      this.gridAddStirrups.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.ColumnHeader;
      this.gridAddStirrups.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
      dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.gridAddStirrups.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
      this.gridAddStirrups.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.gridAddStirrups.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Index,
            this.colType,
            this.colBarNo,
            this.colTied,
            this.colHook1,
            this.colHook2});
      resources.ApplyResources(this.gridAddStirrups, "gridAddStirrups");
      this.gridAddStirrups.MultiSelect = false;
      this.gridAddStirrups.Name = "gridAddStirrups";
      this.gridAddStirrups.RowHeadersVisible = false;
      this.gridAddStirrups.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
      this.gridAddStirrups.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.gridAddStirrups.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.gridAddStirrups_RowsAdded);
      this.gridAddStirrups.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.gridAddStirrups_RowsRemoved);
      this.gridAddStirrups.SelectionChanged += new System.EventHandler(this.gridAddStirrups_SelectionChanged);
      // 
      // Index
      // 
      this.Index.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
      this.Index.FillWeight = 31.86901F;
      resources.ApplyResources(this.Index, "Index");
      this.Index.Name = "Index";
      this.Index.ReadOnly = true;
      // 
      // colType
      // 
      this.colType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
      this.colType.FillWeight = 102.0595F;
      resources.ApplyResources(this.colType, "colType");
      this.colType.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Stretch;
      this.colType.Name = "colType";
      this.colType.ReadOnly = true;
      // 
      // colBarNo
      // 
      this.colBarNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
      this.colBarNo.FillWeight = 170.0991F;
      resources.ApplyResources(this.colBarNo, "colBarNo");
      this.colBarNo.Name = "colBarNo";
      this.colBarNo.ReadOnly = true;
      // 
      // colTied
      // 
      this.colTied.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
      this.colTied.FillWeight = 98.65748F;
      resources.ApplyResources(this.colTied, "colTied");
      this.colTied.Name = "colTied";
      this.colTied.ReadOnly = true;
      // 
      // colHook1
      // 
      this.colHook1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.colHook1.FillWeight = 98.65748F;
      resources.ApplyResources(this.colHook1, "colHook1");
      this.colHook1.Name = "colHook1";
      this.colHook1.ReadOnly = true;
      // 
      // colHook2
      // 
      this.colHook2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.colHook2.FillWeight = 98.65748F;
      resources.ApplyResources(this.colHook2, "colHook2");
      this.colHook2.Name = "colHook2";
      this.colHook2.ReadOnly = true;
      // 
      // dataGridViewTextBoxColumn1
      // 
      this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
      this.dataGridViewTextBoxColumn1.FillWeight = 31.86901F;
      resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
      this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
      this.dataGridViewTextBoxColumn1.ReadOnly = true;
      // 
      // dataGridViewImageColumn1
      // 
      this.dataGridViewImageColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
      this.dataGridViewImageColumn1.FillWeight = 91.37056F;
      resources.ApplyResources(this.dataGridViewImageColumn1, "dataGridViewImageColumn1");
      this.dataGridViewImageColumn1.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Stretch;
      this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
      this.dataGridViewImageColumn1.ReadOnly = true;
      // 
      // dataGridViewTextBoxColumn2
      // 
      this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
      this.dataGridViewTextBoxColumn2.FillWeight = 119.1901F;
      resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
      this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
      this.dataGridViewTextBoxColumn2.ReadOnly = true;
      // 
      // dataGridViewTextBoxColumn3
      // 
      this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
      this.dataGridViewTextBoxColumn3.FillWeight = 119.1901F;
      resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
      this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
      this.dataGridViewTextBoxColumn3.ReadOnly = true;
      // 
      // dataGridViewTextBoxColumn4
      // 
      this.dataGridViewTextBoxColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
      this.dataGridViewTextBoxColumn4.FillWeight = 119.1901F;
      resources.ApplyResources(this.dataGridViewTextBoxColumn4, "dataGridViewTextBoxColumn4");
      this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
      this.dataGridViewTextBoxColumn4.ReadOnly = true;
      // 
      // dataGridViewTextBoxColumn5
      // 
      this.dataGridViewTextBoxColumn5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
      this.dataGridViewTextBoxColumn5.FillWeight = 119.1901F;
      resources.ApplyResources(this.dataGridViewTextBoxColumn5, "dataGridViewTextBoxColumn5");
      this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
      this.dataGridViewTextBoxColumn5.ReadOnly = true;
      // 
      // SectionView
      // 
      this.SectionView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.SectionView.ColorHovered = System.Drawing.Color.LightGreen;
      this.SectionView.ColorSelected = System.Drawing.Color.Blue;
      resources.ApplyResources(this.SectionView, "SectionView");
      this.SectionView.Name = "SectionView";
      // 
      // dataGridViewTextBoxColumn6
      // 
      this.dataGridViewTextBoxColumn6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
      resources.ApplyResources(this.dataGridViewTextBoxColumn6, "dataGridViewTextBoxColumn6");
      this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
      this.dataGridViewTextBoxColumn6.ReadOnly = true;
      // 
      // UserControlStirrupAdditional
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.SectionView);
      this.Controls.Add(this.grpTable);
      this.Controls.Add(this.grpTemplates);
      this.Name = "UserControlStirrupAdditional";
      this.grpTemplates.ResumeLayout(false);
      this.grpTable.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.gridAddStirrups)).EndInit();
      this.ResumeLayout(false);
    }
    #endregion

    #endregion
  }
}
