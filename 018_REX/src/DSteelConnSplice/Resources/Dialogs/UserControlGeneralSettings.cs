/*
 * Provides the general-settings tab of the splice dialog, which lets one material, one set of bolt
 * parameters and one web and one flange weld thickness be applied to all the plate, bolt and weld
 * tabs at once. SetLayout_Common fills the combo lists, SetDialog_Common loads the connection data
 * into the controls and SetData_Common writes the four checkbox states back. User edits go through
 * event handlers that store the value in the shared bolts object and forward it to the other tab
 * controls reached through ThisExtension. The onSetFlag field makes every handler return early
 * while code is setting values, and connImage.Params holds the "same" flags that both the enable
 * helpers and the drawing read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Robot.Tools;
using REX.Common.Engine.Controls;
using REX.Controls.Common;
using REX.Controls.Forms;

namespace REX.DSteelConnSplice.Resources.Dialogs
{
  /// <summary>
  /// Tab control that gathers settings shared by all components of the connection; it owns no
  /// connection data itself and reads and writes everything through ThisData and the sibling tab
  /// controls of ThisExtension.
  /// </summary>
  internal class UserControlGeneralSettings : UserControlBaseClass
  {
    /// <summary>
    /// Danych typu string pogrupowanych w tablice zawierające opisy dostępnych opcji poszczególnych elementów tego komponentu.
    /// </summary>
    private string[] availableConnectionCategories = new string[] { "A", "B", "C" };
    /// <summary>
    /// Entry 0 is shown for ShearPortionType.A and entry 1 for any other value when loading; the
    /// shear-plane handler looks up the entry at the integer value of ShearPortionType.A, so this
    /// order must stay in step with that enum.
    /// </summary>
    private string[] availableShearPlanes = new string[]
    {
      Resources.Strings.Texts.ControlBolts_ShearPlane_Unthreaded,
      Resources.Strings.Texts.ControlBolts_ShearPlane_Threaded
    };

    /// <summary>
    /// Flaga informująca, czy i danej chwili trwa ustawianie wartości w komponencie z kodu, a nie w wyniku ręcznej zmiany wartości przez użytkownika.
    /// <para>True, gdy w tej chwili następuje (może następować) automatyczne ustawienie wartości w tym komponencie.</para>
    /// </summary>
    private bool onSetFlag;
    /// <summary>
    /// Obiekt przechowujący listę oraz aktualnie wybrane (o ile do tej pory dokonano wyboru) parametry połączeń dla śrub budujacych wszystkie połączenia zaprojektowane dla blach doczołowych na środniku i pasach.
    /// <para>Jeśli wybrano opcję wszystkie śruby mają ten sam status - ten stan jest przechowywany w tym obiekcie (używany wyłącznie w UserCOntrolGeneralSettings).</para>
    /// </summary>
    private DSteelConnSplice.Data.BoltsParams bolts;
    /// <summary>
    /// Obiekt odpowiadający za animacje połączenia, jakie pokazywane są użytkownikowi na bieżąco.
    /// </summary>
    private ImageDrawing connImage;

    #region Controls_and_components

    private System.ComponentModel.IContainer components;

    /// <summary>
    /// Drawing surface that connImage paints the connection preview on; it is handed to
    /// ImageDrawing in InitializeControl_Common.
    /// </summary>
    private REXPictureBox pictureBox;

    private GroupBox boltsGroup;
    private Label classLabel;
    private ComboBox classComboBox;
    private REXEditBox awEditBox;
    private Label diameterLabel;
    private ComboBox diameterComboBox;
    private CheckBox awCheckBox;
    private GroupBox weldsGroupBox;
    private REXIndexLabel awLabel;
    private REXIndexLabel afLabel;
    private CheckBox afCheckBox;
    private REXEditBox afEditBox;
    private Label miFactorLabel;
    private Label slipFactorLabel;
    private REXIndexLabel ksLabel;
    private REXEditBox ksEditBox;
    private REXIndexLabel miLabel;
    private REXEditBox miEditBox;
    private Label connectionCategoryLabel;
    private ComboBox connectionCategoryComboBox;
    private Label shearPlaneLabel;
    private ComboBox shearPlaneComboBox;
    private ComboBox theSameMaterialComboBox;
    private CheckBox theSameMaterialCheckBox;
    private CheckBox theSameSettingsForAllBoltsCheckBox;

    #endregion Controls_and_components

    /// <summary>
    /// The controls are created first so that the control-specific initialization that follows can
    /// find the edit boxes and the picture box it registers.
    /// </summary>
    public UserControlGeneralSettings(REXExtension Ext)
      : base(Ext) //Tworzy kontroler z definiciami okna dialogowego
    {
      this.InitializeComponent();
      this.InitializeControl();
    }

    #region Metoda zarządzające komponentem

    /// <summary>
    /// Wykonuje operacje specyficzne dla tego komponentu związane z inicjalizacja.
    /// Tworzy wskaźniki do obiektów poszczególnych grup połączeń dostępnych w kontrolerze, tworzy stałe obiekty używane w komponencie, ze składowymi wypłenionymi
    /// przejściowymi danymi.
    /// <para>Metoda ta jest wywoływana z konstruktora i jest inności specyficzna dla danego komponentu, powinna być stosowana w pozostałych komponentach odpowiednio do uwarunkowań specyficznych.</para>
    /// </summary>
    protected override void InitializeControl_Common()
    {
      /*Tworzę obiekty ze składowymi wypełnionymi zaproponowanymi przez REX danymi, dla połączenia obiektu re */
      this.bolts = new DSteelConnSplice.Data.BoltsParams(this.ThisData.Bolts[1]);

      /*Deklaruję obsługę jednostek dla odpowiednich kontrolek*/
      EUnitType eLengthType = EUnitType.UT_Length_Section;
      // Registers the two weld-thickness boxes as section lengths and the two factor boxes as
      // unitless, so DFM converts between displayed and base values for GetDataBase and
      // SetDataBase.
      this.DFM.AddUnitObject(awEditBox, eLengthType, 1);
      this.DFM.AddUnitObject(afEditBox, eLengthType, 1);
      this.DFM.AddUnitObject(miEditBox, EUnitType.UT_General, 1);
      this.DFM.AddUnitObject(ksEditBox, EUnitType.UT_General, 1);
      // Gives each of the four registered boxes a base-unit lower limit of 1e-12 through DFM.
      this.DFM.SetBaseMinValue(miEditBox, true, 1e-12);
      this.DFM.SetBaseMinValue(ksEditBox, true, 1e-12);
      this.DFM.SetBaseMinValue(awEditBox, true, 1e-12);
      this.DFM.SetBaseMinValue(afEditBox, true, 1e-12);
      // connImage.Params is the shared state for this tab: its SameMaterials, SameBolts,
      // SameWebWelds and SameFlangesWelds flags drive which controls are enabled and what is
      // pushed to the other tabs.
      this.connImage = new ImageDrawing(this.pictureBox, ImageDrawing.TabType.GeneralSettings);
    }

    /// <summary>
    /// Wykonuje operacje specyficzne dla tego komponentu związane z odczytaniem konfiguracji zaznaczonej na oknie formy w kontrolerze danych.
    /// Powinna być odpowiednio rozwinięt o zapisy specyficzne dla danego kontrolera. Obejmująca dane poszczególnych grup połączeń.
    /// <para>Metoda ta jest wywoływana przez SetData(...), która decyduje o aktualizacji wartości w GUI</para>
    /// </summary>
    protected override void SetData_Common()
    {
      /*Poniższe wpisania wartości pól składających się na kontroler zapewniają mi dostęp do konfiguracji połączenia dla bieżącej karty okna formy*/
      this.ThisData.General.theSameMaterialForAllComponents = this.theSameMaterialCheckBox.Checked;
      // Only the four flags are written back here; the chosen material, bolt values and weld
      // thicknesses reach the other tabs directly from the event handlers.
      this.ThisData.General.theSameSettingsForAllBolts = this.theSameSettingsForAllBoltsCheckBox.Checked;
      this.ThisData.General.theSameThicknessForWebWelds = awCheckBox.Checked;
      this.ThisData.General.theSameThicknessForFlangeWelds = afCheckBox.Checked;
    }

    /// <summary>
    /// Wykonuje operacje specyficzne dla tego komponentu związane z zapisem odpowiednich parametrów połączenia z kontrolera związanych z tym komponentem do okna formy (GUI).
    /// Powinna być odpowiednio rozwiniętą możliwość zapisu dla danych grupy połączeń. Jednocześnie aktualizuje wartości wyświetlane na komponencie (GUI) na podstawie wczytanych danych.
    /// <para>Metoda ta jest wywoływana przez SetDialog(...), która decyduje o aktualizacji wartości w GUI.</para>
    /// </summary>
    protected override void SetDialog_Common()
    {
      // Set before any Checked, SelectedIndex or box value is assigned below, so the change
      // handlers return at once instead of pushing half-loaded values to the other tabs; it is
      // cleared again as the last step.
      this.onSetFlag = true;

      this.theSameMaterialCheckBox.Checked = this.ThisData.General.theSameMaterialForAllComponents;
      this.connImage.Params.SameMaterials = this.theSameMaterialCheckBox.Checked;
      // The material combo is enabled only while the shared-material checkbox is checked.
      Common.Robot.Tools.ControlEnable.Enable(this.theSameMaterialComboBox, this.theSameMaterialCheckBox.Checked, false);
      /*Najpierw wyszukuję pierwszego dostepnego materiału, jaki mogę wstawić jako wartość domyślną, jeżeli zażyczył sobie rzeczywiście mieć taki sam materiał dla wszystkich blach*/
      string materialSelected = ThisData.PrimaryBar.Section.materialName;
      // Takes the material of the first existing plate from Web up to Count; when no plate exists
      // the primary bar's section material is kept as the fallback.
      for (int pt = (int)Data.DataClass.PlatesType.Web; pt < (int)Data.DataClass.PlatesType.Count; ++pt)
      {
        if (this.ThisData.Plates[pt].exist)
        {
          materialSelected = this.ThisData.Plates[pt].materialName;
          break;
        }
      }
      // A material missing from the list gives -1 and leaves the combo on its current entry, which
      // SetLayout_Common set to index 0.
      int current_selected_idx = this.theSameMaterialComboBox.Items.IndexOf(materialSelected);
      if (current_selected_idx > -1)
      {
        this.theSameMaterialComboBox.SelectedIndex = current_selected_idx;
        // The Tag is updated only when it already holds a value.
        if (this.theSameMaterialComboBox.Tag != null)
          this.theSameMaterialComboBox.Tag = current_selected_idx;
      }

      this.theSameSettingsForAllBoltsCheckBox.Checked = this.ThisData.General.theSameSettingsForAllBolts;
      this.connImage.Params.SameBolts = this.theSameSettingsForAllBoltsCheckBox.Checked;

      /*Sprawdzam, która grupa śrub występuje i wstawiam kompletny zestaw parametrów dla tej, którą odnalazłem */
      bool found = false;
      // Bolt group to show, in order of priority: web primary Bolts[1], web secondary Bolts[0],
      // lower flange then upper flange; within each flange the secondary test runs after the
      // primary one without else, so a bolted secondary joint wins. Example: no web plate and a
      // lower external flange plate with both joints bolted gives Bolts[4]. With nothing bolted,
      // Bolts[1] stays.
      this.bolts = this.ThisData.Bolts[1];
      if (this.ThisData.Plates[(int)Data.DataClass.PlatesType.Web].exist)
      {
        if (this.ThisData.General.primaryWebJointType == Data.GeneralParams.JointType.Bolted)
        {
          found = true;
        }
        else if (this.ThisData.General.secondaryWebJointType == Data.GeneralParams.JointType.Bolted)
        {
          this.bolts = this.ThisData.Bolts[0];
          found = true;
        }
      }
      if (!found)
      {
        if (this.ThisData.Plates[(int)Data.DataClass.PlatesType.LowerFlangeExternal].exist || this.ThisData.Plates[(int)Data.DataClass.PlatesType.LowerFlangeInternal].exist)
        {
          if (this.ThisData.General.primaryLowerFlangeJointType == Data.GeneralParams.JointType.Bolted)
          {
            this.bolts = this.ThisData.Bolts[5];
            found = true;
          }
          if (this.ThisData.General.secondaryLowerFlangeJointType == Data.GeneralParams.JointType.Bolted)
          {
            this.bolts = this.ThisData.Bolts[4];
            found = true;
          }
        }
      }
      if (!found)
      {
        if (this.ThisData.Plates[(int)Data.DataClass.PlatesType.UpperFlangeExternal].exist || this.ThisData.Plates[(int)Data.DataClass.PlatesType.UpperFlangeInternal].exist)
        {
          if (this.ThisData.General.primaryUpperFlangeJointType == Data.GeneralParams.JointType.Bolted)
          {
            this.bolts = this.ThisData.Bolts[3];
            found = true;
          }
          if (this.ThisData.General.secondaryUpperFlangeJointType == Data.GeneralParams.JointType.Bolted)
          {
            this.bolts = this.ThisData.Bolts[2];
            found = true;
          }
        }
      }

      // materialSelected is reused as a scratch string for the diameter; an out-of-range diam_idx
      // is reset to 0 when the list is not empty, while for classes below the index is left as
      // stored.
      materialSelected = "";
      if (this.bolts.diam_idx >= 0 && this.bolts.diam_idx < this.bolts.diam.Length)
        materialSelected = this.bolts.diam[this.bolts.diam_idx];
      else if (this.bolts.diam.Length > 0)
      {
        this.bolts.diam_idx = 0;
        materialSelected = this.bolts.diam[0];
      }

      // As for every combo here, a text not found among the items keeps the combo's current
      // selection.
      current_selected_idx = this.diameterComboBox.Items.IndexOf(materialSelected);
      if (current_selected_idx > -1)
      {
        this.diameterComboBox.SelectedIndex = current_selected_idx;
      }

      materialSelected = "";
      if (this.bolts.cls_idx >= 0 && this.bolts.cls_idx < this.bolts.cls.Length)
        materialSelected = this.bolts.cls[this.bolts.cls_idx];
      else if (this.bolts.cls.Length > 0)
        materialSelected = this.bolts.cls[0];

      current_selected_idx = this.classComboBox.Items.IndexOf(materialSelected);
      if (current_selected_idx > -1)
      {
        this.classComboBox.SelectedIndex = current_selected_idx;
      }

      // ShearPortionType.A maps to the first entry and any other value to the second.
      materialSelected = this.availableShearPlanes[((this.bolts.shearPortion == Data.BoltsParams.ShearPortionType.A) ? 0 : 1)];
      current_selected_idx = this.shearPlaneComboBox.Items.IndexOf(materialSelected);
      if (current_selected_idx > -1)
      {
        this.shearPlaneComboBox.SelectedIndex = current_selected_idx;
      }

      // Only the characters 'A', 'B' and 'C' select a category; any other value looks up an empty
      // string and leaves the current selection.
      switch (bolts.category)
      {
        case 'A':
          materialSelected = this.availableConnectionCategories[0];
          break;
        case 'B':
          materialSelected = this.availableConnectionCategories[1];
          break;
        case 'C':
          materialSelected = this.availableConnectionCategories[2];
          break;
        default:
          materialSelected = "";
          break;
      }
      current_selected_idx = this.connectionCategoryComboBox.Items.IndexOf(materialSelected);
      if (current_selected_idx > -1)
      {
        this.connectionCategoryComboBox.SelectedIndex = current_selected_idx;
      }

      // Factor values are written in base units; DFM converts them for display.
      this.DFM.SetDataBase(this.miEditBox, this.bolts.mi);
      this.DFM.SetDataBase(this.ksEditBox, this.bolts.ks);

      // Must run after connImage.Params.SameBolts was set above, since the enable state of every
      // bolt control is taken from that flag.
      this.TheSameBoltsControlsEnable();

      this.awCheckBox.Checked = this.ThisData.General.theSameThicknessForWebWelds;
      this.connImage.Params.SameWebWelds = this.awCheckBox.Checked;
      this.afCheckBox.Checked = this.ThisData.General.theSameThicknessForFlangeWelds;
      this.connImage.Params.SameFlangesWelds = this.afCheckBox.Checked;

      /*Wyznaczam wartośc maksymalnych spoin dla wszystkich spoin odcinki którzy uznane za zaspawania*/
      bool finish = false;
      // When no joint is welded, finish stays false and every block below runs, giving the largest
      // thickness over all welds; otherwise only welded joints count. Primary web uses the right
      // thickness and secondary the left; flanges use left for secondary and right for primary.
      // Example: only the primary web welded, right 6, left 8 gives awMax 6; nothing welded gives
      // 8.
      double awMax = 0;
      double afMax = 0;
      if (ThisData.General.primaryWebJointType == Data.GeneralParams.JointType.Welded || ThisData.General.secondaryWebJointType == Data.GeneralParams.JointType.Welded
        || ThisData.General.secondaryLowerFlangeJointType == Data.GeneralParams.JointType.Welded || ThisData.General.primaryLowerFlangeJointType == Data.GeneralParams.JointType.Welded
        || ThisData.General.secondaryUpperFlangeJointType == Data.GeneralParams.JointType.Welded || ThisData.General.primaryUpperFlangeJointType == Data.GeneralParams.JointType.Welded)
        finish = true;

      if (!finish || ThisData.General.primaryWebJointType == Data.GeneralParams.JointType.Welded)
        awMax = ThisData.Welds.webThicknessRight;
      if (!finish || ThisData.General.secondaryWebJointType == Data.GeneralParams.JointType.Welded)
        if (ThisData.Welds.webThicknessLeft > awMax)
          awMax = ThisData.Welds.webThicknessLeft;

      if (!finish || ThisData.General.secondaryLowerFlangeJointType == Data.GeneralParams.JointType.Welded)
      {
        afMax = ThisData.Welds.lowerFlangeExternalThicknessLeft;
        if (ThisData.Welds.lowerFlangeInternalThicknessLeft > afMax)
          afMax = ThisData.Welds.lowerFlangeInternalThicknessLeft;
      }
      if (!finish || ThisData.General.primaryLowerFlangeJointType == Data.GeneralParams.JointType.Welded)
      {
        if (ThisData.Welds.lowerFlangeExternalThicknessRight > afMax)
          afMax = ThisData.Welds.lowerFlangeExternalThicknessRight;
        if (ThisData.Welds.lowerFlangeInternalThicknessRight > afMax)
          afMax = ThisData.Welds.lowerFlangeInternalThicknessRight;
      }
      if (!finish || ThisData.General.secondaryUpperFlangeJointType == Data.GeneralParams.JointType.Welded)
      {
        if (ThisData.Welds.upperFlangeExternalThicknessLeft > afMax)
          afMax = ThisData.Welds.upperFlangeExternalThicknessLeft;
        if (ThisData.Welds.upperFlangeInternalThicknessLeft > afMax)
          afMax = ThisData.Welds.upperFlangeInternalThicknessLeft;
      }
      if (!finish || ThisData.General.primaryUpperFlangeJointType == Data.GeneralParams.JointType.Welded)
      {
        if (ThisData.Welds.upperFlangeExternalThicknessRight > afMax)
          afMax = ThisData.Welds.upperFlangeExternalThicknessRight;
        if (ThisData.Welds.upperFlangeInternalThicknessRight > afMax)
          afMax = ThisData.Welds.upperFlangeInternalThicknessRight;
      }

      // The maxima are shown as the proposed common thicknesses; nothing is pushed to the weld tab
      // here.
      this.DFM.SetDataBase(this.awEditBox, awMax);
      this.DFM.SetDataBase(this.afEditBox, afMax);

      // Enable states are refreshed only after all "same" flags in connImage.Params have been set
      // from the data.
      this.TheSameWeldsControlsEnable();
      this.TheSameFlangesControlsEnable();
      this.TheSameCheckBoxesEnable();

      connImage.Draw(ThisData.General.subType);

      this.onSetFlag = false;
    }

    /// <summary>
    /// Needs bolts to be non-null, so InitializeControl_Common must already have run; the lists are
    /// appended with AddRange, so a second call would duplicate every item.
    /// </summary>
    protected override void SetLayout_Common()
    {
      this.onSetFlag = true;

      this.theSameMaterialComboBox.Items.AddRange(this.ThisData.availableMaterials);
      if (this.theSameMaterialComboBox.Items.Count > 0)
        this.theSameMaterialComboBox.SelectedIndex = 0;

      // The bolt classes come from the copy of Bolts[1] made at initialization; a null or empty
      // array, or a null first element, adds nothing.
      if (this.bolts.cls != null && this.bolts.cls.Length > 0 && this.bolts.cls[0] != null)
      {
        this.classComboBox.Items.AddRange(this.bolts.cls);
      }
      if (this.classComboBox.Items.Count > 0)
        this.classComboBox.SelectedIndex = 0;

      if (this.bolts.diam != null && this.bolts.diam.Length > 0 && this.bolts.diam[0] != null)
      {
        this.diameterComboBox.Items.AddRange(this.bolts.diam);
      }
      if (this.diameterComboBox.Items.Count > 0)
        this.diameterComboBox.SelectedIndex = 0;

      this.shearPlaneComboBox.Items.AddRange(availableShearPlanes);
      // Index 0 can be selected without a count check because both fixed lists are added just
      // above with two and three entries.
      this.shearPlaneComboBox.SelectedIndex = 0;

      this.connectionCategoryComboBox.Items.AddRange(this.availableConnectionCategories);
      this.connectionCategoryComboBox.SelectedIndex = 0;

      /*Conversion of units according to the default settings*/
      REXTools.UpdateUnitName(this.ThisExtension, this);

      this.onSetFlag = false;
    }

    #endregion Metoda zarządzające komponentem

    #region Zdarzenia

    /// <summary>
    /// Runs both when the tab is shown and hidden, re-evaluating the checkbox enable state and
    /// redrawing the preview.
    /// </summary>
    private void UserControlGeneralSettings_VisibleChanged(object sender, EventArgs e)
    {
      this.TheSameCheckBoxesEnable();
      connImage.ReDraw();
    }

    /*All the checkboxes*/

    private void theSameMaterialCheckBox_CheckedChanged(object sender, EventArgs e)
    {
      // Same guard as in every handler: changes made by code while onSetFlag is set are not
      // treated as user edits.
      if (this.onSetFlag)
        return;

      CheckBox thisCheckBox = sender as CheckBox;
      connImage.Params.SameMaterials = thisCheckBox.Checked;
      Common.Robot.Tools.ControlEnable.Enable(this.theSameMaterialComboBox, thisCheckBox.Checked, false);
      // Pushes the material only if the flag just stored is set, so unchecking leaves the other
      // tabs as they are.
      this.SetTheSameMaterials();
      connImage.ReDraw();
    }

    /*All combobox*/

    private void theSameMaterialComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (this.onSetFlag)
        return;

      this.SetTheSameMaterials();
    }

    /// <summary>
    /// Checking copies all six bolt settings from bolts to the three bolt tabs; unchecking only
    /// disables the bolt controls and pushes nothing.
    /// </summary>
    private void theSameSettingsForAllBoltsCheckBox_CheckedChanged(object sender, EventArgs e)
    {
      if (this.onSetFlag)
        return;

      CheckBox thisCheckBox = sender as CheckBox;

      connImage.Params.SameBolts = thisCheckBox.Checked;
      connImage.ReDraw();
      TheSameBoltsControlsEnable();
      if (connImage.Params.SameBolts)
      {
        SetTheSameBoltsDiameter();
        SetTheSameBoltsClass();
        SetTheSameBoltsShearPlane();
        SetTheSameBoltsConnectionCategory();
        SetTheSameBoltsMiFactor();
        SetTheSameBoltsKsFactor();
      }
    }

    private void diameterCombo_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (this.onSetFlag)
        return;

      ComboBox thisCombo = sender as ComboBox;
      // Both the index and the text are stored; the text is what SetTheSameBoltsDiameter forwards
      // to the bolt tabs.
      this.bolts.diam_idx = thisCombo.SelectedIndex;
      this.bolts.diam_selected = thisCombo.Text;

      // Forwarded without checking SameBolts, unlike the material and weld pushes, which test
      // their flag first.
      this.SetTheSameBoltsDiameter();
    }

    private void classComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (this.onSetFlag)
        return;

      ComboBox thisCombo = sender as ComboBox;
      this.bolts.cls_idx = thisCombo.SelectedIndex;
      this.bolts.cls_selected = thisCombo.Text;

      this.SetTheSameBoltsClass();
    }

    private void shearPlaneComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (this.onSetFlag)
        return;

      ComboBox thisCombo = sender as ComboBox;
      // Text equal to the entry at the integer value of ShearPortionType.A gives A, any other text
      // gives V.
      bolts.shearPortion = (thisCombo.Text == availableShearPlanes[(int)REX.DSteelConnSplice.Data.BoltsParams.ShearPortionType.A]) ? REX.DSteelConnSplice.Data.BoltsParams.ShearPortionType.A : REX.DSteelConnSplice.Data.BoltsParams.ShearPortionType.V;

      this.SetTheSameBoltsShearPlane();
    }

    private void connectionCategoryComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (this.onSetFlag)
        return;

      ComboBox thisCombo = sender as ComboBox;
      // Stores the first character of the chosen text; an empty text falls back to the first
      // character of the first category, 'A'.
      this.bolts.category = (thisCombo.Text.Length > 0) ? thisCombo.Text[0] : this.availableConnectionCategories[0][0];

      this.SetTheSameBoltsConnectionCategory();
    }

    private void miEditBox_LostFocus(object sender, EventArgs e)
    {
      if (this.onSetFlag)
        return;

      // Reads the value in base units on every focus loss, whether or not it changed, and forwards
      // it.
      this.bolts.mi = this.DFM.GetDataBase(miEditBox);

      this.SetTheSameBoltsMiFactor();
    }

    private void ksEditBox_LostFocus(object sender, EventArgs e)
    {
      if (this.onSetFlag)
        return;

      this.bolts.ks = this.DFM.GetDataBase(ksEditBox);

      this.SetTheSameBoltsKsFactor();
    }

    private void awCheckBox_CheckedChanged(object sender, EventArgs e)
    {
      if (this.onSetFlag)
        return;

      CheckBox thisCheckBox = sender as CheckBox;
      // The flag must be stored before the helpers below, since both the enable helper and
      // SetTheSameWebWelds read it.
      connImage.Params.SameWebWelds = thisCheckBox.Checked;

      TheSameWeldsControlsEnable();
      this.SetTheSameWebWelds();
      connImage.ReDraw();
    }

    private void afCheckBox_CheckedChanged(object sender, EventArgs e)
    {
      if (this.onSetFlag)
        return;

      CheckBox thisCheckBox = sender as CheckBox;
      // Same order as for the web welds: flag first, then enable state and push, then redraw.
      connImage.Params.SameFlangesWelds = thisCheckBox.Checked;

      TheSameFlangesControlsEnable();
      this.SetTheSameFlangesWelds();
      connImage.ReDraw();
    }

    /// <summary>
    /// Pushes the current box value only when SameWebWelds is set, checked inside
    /// SetTheSameWebWelds.
    /// </summary>
    private void awEditBox_LostFocus(object sender, EventArgs e)
    {
      if (onSetFlag)
        return;

      SetTheSameWebWelds();
    }

    private void afEditBox_LostFocus(object sender, EventArgs e)
    {
      if (onSetFlag)
        return;

      SetTheSameFlangesWelds();
    }

    #endregion Zdarzenia

    #region Metoda pomocnicza

    /// <summary>
    /// Sends the combo text, not its index, to the web, lower-flange and upper-flange plate tabs,
    /// and only while SameMaterials is set.
    /// </summary>
    private void SetTheSameMaterials()
    {
      if (connImage.Params.SameMaterials)
      {
        this.ThisExtension.ControlWebPlates.SetTheSameMaterialForAllComponents(this.theSameMaterialComboBox.Text);
        this.ThisExtension.ControlLowerFlangePlates.SetTheSameMaterialForAllComponents(this.theSameMaterialComboBox.Text);
        this.ThisExtension.ControlUpperFlangePlates.SetTheSameMaterialForAllComponents(this.theSameMaterialComboBox.Text);
      }
    }

    /// <summary>
    /// Each SetTheSameBolts helper forwards one value from bolts to the web, lower-flange and
    /// upper-flange bolt tabs in that order.
    /// </summary>
    private void SetTheSameBoltsDiameter()
    {
      this.ThisExtension.ControlWebBolts.SetTheSameBoltsDiameter(bolts.diam_selected);
      this.ThisExtension.ControlLowerFlangeBolts.SetTheSameBoltsDiameter(bolts.diam_selected);
      this.ThisExtension.ControlUpperFlangeBolts.SetTheSameBoltsDiameter(bolts.diam_selected);
    }

    private void SetTheSameBoltsClass()
    {
      this.ThisExtension.ControlWebBolts.SetTheSameBoltsClass(this.bolts.cls_selected);
      this.ThisExtension.ControlLowerFlangeBolts.SetTheSameBoltsClass(this.bolts.cls_selected);
      this.ThisExtension.ControlUpperFlangeBolts.SetTheSameBoltsClass(this.bolts.cls_selected);
    }

    private void SetTheSameBoltsShearPlane()
    {
      this.ThisExtension.ControlWebBolts.SetTheSameBoltsShearPlane(this.bolts.shearPortion);
      this.ThisExtension.ControlLowerFlangeBolts.SetTheSameBoltsShearPlane(this.bolts.shearPortion);
      this.ThisExtension.ControlUpperFlangeBolts.SetTheSameBoltsShearPlane(this.bolts.shearPortion);
    }

    private void SetTheSameBoltsConnectionCategory()
    {
      this.ThisExtension.ControlWebBolts.SetTheSameBoltsConnectionCategory(this.bolts.category);
      this.ThisExtension.ControlLowerFlangeBolts.SetTheSameBoltsConnectionCategory(this.bolts.category);
      this.ThisExtension.ControlUpperFlangeBolts.SetTheSameBoltsConnectionCategory(this.bolts.category);
    }

    private void SetTheSameBoltsMiFactor()
    {
      this.ThisExtension.ControlWebBolts.SetTheSameBoltsMiFactor(this.bolts.mi);
      this.ThisExtension.ControlLowerFlangeBolts.SetTheSameBoltsMiFactor(this.bolts.mi);
      this.ThisExtension.ControlUpperFlangeBolts.SetTheSameBoltsMiFactor(this.bolts.mi);
    }

    private void SetTheSameBoltsKsFactor()
    {
      this.ThisExtension.ControlWebBolts.SetTheSameBoltsKsFactor(this.bolts.ks);
      this.ThisExtension.ControlLowerFlangeBolts.SetTheSameBoltsKsFactor(this.bolts.ks);
      this.ThisExtension.ControlUpperFlangeBolts.SetTheSameBoltsKsFactor(this.bolts.ks);
    }

    /// <summary>
    /// Reads the box in base units at call time, so the value sent is whatever the box holds, not a
    /// stored copy.
    /// </summary>
    private void SetTheSameWebWelds()
    {
      if (this.connImage.Params.SameWebWelds)
      {
        this.ThisExtension.ControlWelds.SetTheSameWebWelds(this.DFM.GetDataBase(awEditBox));
      }
    }

    private void SetTheSameFlangesWelds()
    {
      if (this.connImage.Params.SameFlangesWelds)
      {
        this.ThisExtension.ControlWelds.SetTheSameFlangesWelds(this.DFM.GetDataBase(afEditBox));
      }
    }

    /// <summary>
    /// Aktualizuje status odpowiednich elementów GUI istotnych dla tego Tab Page.
    /// </summary>
    private void TheSameCheckBoxesEnable()
    {
      // Since && binds tighter than ||, each of the three groups is one term: a region counts when
      // its plate bit is set in PlatesExist and either of its two joints matches. Example: only an
      // upper external plate with FlangeUpJoint[1] bolted enables the bolts checkbox; the weld
      // checkboxes then stay disabled.
      bool enableChecks = false;
      if ((connImage.Params.PlatesExist & ImageDrawing.Parameters.WEB_PLATE_EXIST) > 0 &&
        (connImage.Params.WebJoint[0] == ImageDrawing.Parameters.JointType.Bolted ||
          connImage.Params.WebJoint[1] == ImageDrawing.Parameters.JointType.Bolted) ||

        ((connImage.Params.PlatesExist & ImageDrawing.Parameters.EXTERNAL_UP_PLATE_EXIST) > 0 ||
          (connImage.Params.PlatesExist & ImageDrawing.Parameters.INTERNAL_UP_PLATE_EXIST) > 0) &&
          (connImage.Params.FlangeUpJoint[0] == ImageDrawing.Parameters.JointType.Bolted ||
          connImage.Params.FlangeUpJoint[1] == ImageDrawing.Parameters.JointType.Bolted) ||

        ((connImage.Params.PlatesExist & ImageDrawing.Parameters.EXTERNAL_DOWN_PLATE_EXIST) > 0 ||
        (connImage.Params.PlatesExist & ImageDrawing.Parameters.INTERNAL_DOWN_PLATE_EXIST) > 0) &&
        (connImage.Params.FlangeDownJoint[0] == ImageDrawing.Parameters.JointType.Bolted ||
          connImage.Params.FlangeDownJoint[1] == ImageDrawing.Parameters.JointType.Bolted))
      {
        enableChecks = true;
      }
      this.theSameSettingsForAllBoltsCheckBox.Enabled = enableChecks;

      // Same test with Welded; a single result enables or disables both weld checkboxes together.
      enableChecks = false;
      if ((connImage.Params.PlatesExist & ImageDrawing.Parameters.WEB_PLATE_EXIST) > 0 &&
        (connImage.Params.WebJoint[0] == ImageDrawing.Parameters.JointType.Welded ||
          connImage.Params.WebJoint[1] == ImageDrawing.Parameters.JointType.Welded) ||

        ((connImage.Params.PlatesExist & ImageDrawing.Parameters.EXTERNAL_UP_PLATE_EXIST) > 0 ||
        (connImage.Params.PlatesExist & ImageDrawing.Parameters.INTERNAL_UP_PLATE_EXIST) > 0) &&
        (connImage.Params.FlangeUpJoint[0] == ImageDrawing.Parameters.JointType.Welded ||
          connImage.Params.FlangeUpJoint[1] == ImageDrawing.Parameters.JointType.Welded) ||

        ((connImage.Params.PlatesExist & ImageDrawing.Parameters.EXTERNAL_DOWN_PLATE_EXIST) > 0 ||
        (connImage.Params.PlatesExist & ImageDrawing.Parameters.INTERNAL_DOWN_PLATE_EXIST) > 0) &&
        (connImage.Params.FlangeDownJoint[0] == ImageDrawing.Parameters.JointType.Welded ||
          connImage.Params.FlangeDownJoint[1] == ImageDrawing.Parameters.JointType.Welded))
      {
        enableChecks = true;
      }
      this.awCheckBox.Enabled = enableChecks;
      this.afCheckBox.Enabled = enableChecks;
    }

    /// <summary>
    /// Every bolt label, combo and box follows SameBolts; the edit boxes also switch
    /// OnDisableAction to a grey background while disabled.
    /// </summary>
    private void TheSameBoltsControlsEnable()
    {
      this.boltsGroup.Enabled = connImage.Params.SameBolts;
      this.diameterLabel.Enabled = connImage.Params.SameBolts;
      Common.Robot.Tools.ControlEnable.Enable(this.diameterComboBox, connImage.Params.SameBolts, false);
      this.classLabel.Enabled = connImage.Params.SameBolts;
      Common.Robot.Tools.ControlEnable.Enable(this.classComboBox, connImage.Params.SameBolts, false);
      this.shearPlaneLabel.Enabled = connImage.Params.SameBolts;
      Common.Robot.Tools.ControlEnable.Enable(this.shearPlaneComboBox, connImage.Params.SameBolts, false);
      this.connectionCategoryLabel.Enabled = connImage.Params.SameBolts;
      Common.Robot.Tools.ControlEnable.Enable(this.connectionCategoryComboBox, connImage.Params.SameBolts, false);
      this.slipFactorLabel.Enabled = connImage.Params.SameBolts;
      this.miLabel.Enabled = connImage.Params.SameBolts;
      this.miEditBox.Enabled = connImage.Params.SameBolts;
      this.miEditBox.OnDisableAction = (this.miEditBox.Enabled) ? EOnDisable.SelectAllOnly : EOnDisable.GrayBackgroundSelectAll;
      this.miFactorLabel.Enabled = connImage.Params.SameBolts;
      this.ksLabel.Enabled = connImage.Params.SameBolts;
      this.ksEditBox.Enabled = connImage.Params.SameBolts;
      this.ksEditBox.OnDisableAction = (this.ksEditBox.Enabled) ? EOnDisable.SelectAllOnly : EOnDisable.GrayBackgroundSelectAll;
    }

    /// <summary>
    /// Only the flange-weld label and box follow SameFlangesWelds; afCheckBox itself is governed by
    /// TheSameCheckBoxesEnable.
    /// </summary>
    private void TheSameFlangesControlsEnable()
    {
      this.afLabel.Enabled = connImage.Params.SameFlangesWelds;
      this.afEditBox.Enabled = connImage.Params.SameFlangesWelds;
      this.afEditBox.OnDisableAction = (this.afEditBox.Enabled) ? EOnDisable.SelectAllOnly : EOnDisable.GrayBackgroundSelectAll;
    }

    private void TheSameWeldsControlsEnable()
    {
      this.awLabel.Enabled = connImage.Params.SameWebWelds;
      this.awEditBox.Enabled = connImage.Params.SameWebWelds;
      this.awEditBox.OnDisableAction = (this.awEditBox.Enabled) ? EOnDisable.SelectAllOnly : EOnDisable.GrayBackgroundSelectAll;
    }

    #endregion Metoda pomocnicza

    #region kod

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // components is disposed only on an explicit Dispose and when it was created; the base class
      // is always called afterwards.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Creates every control, applies its layout and texts from the resource file and wires the
    /// handlers that the rest of the class relies on; the four REXEditBoxes share one
    /// configuration, and layout is suspended until all children are added.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlGeneralSettings));
      this.pictureBox = new REX.Controls.Forms.REXPictureBox();
      this.boltsGroup = new System.Windows.Forms.GroupBox();
      this.miFactorLabel = new System.Windows.Forms.Label();
      this.slipFactorLabel = new System.Windows.Forms.Label();
      this.ksLabel = new REX.Common.Engine.Controls.REXIndexLabel();
      this.ksEditBox = new REX.Controls.Forms.REXEditBox();
      this.miLabel = new REX.Common.Engine.Controls.REXIndexLabel();
      this.miEditBox = new REX.Controls.Forms.REXEditBox();
      this.connectionCategoryLabel = new System.Windows.Forms.Label();
      this.connectionCategoryComboBox = new System.Windows.Forms.ComboBox();
      this.shearPlaneLabel = new System.Windows.Forms.Label();
      this.shearPlaneComboBox = new System.Windows.Forms.ComboBox();
      this.diameterLabel = new System.Windows.Forms.Label();
      this.diameterComboBox = new System.Windows.Forms.ComboBox();
      this.classLabel = new System.Windows.Forms.Label();
      this.classComboBox = new System.Windows.Forms.ComboBox();
      this.theSameSettingsForAllBoltsCheckBox = new System.Windows.Forms.CheckBox();
      this.awCheckBox = new System.Windows.Forms.CheckBox();
      this.awEditBox = new REX.Controls.Forms.REXEditBox();
      this.weldsGroupBox = new System.Windows.Forms.GroupBox();
      this.afLabel = new REX.Common.Engine.Controls.REXIndexLabel();
      this.afCheckBox = new System.Windows.Forms.CheckBox();
      this.afEditBox = new REX.Controls.Forms.REXEditBox();
      this.awLabel = new REX.Common.Engine.Controls.REXIndexLabel();
      this.theSameMaterialComboBox = new System.Windows.Forms.ComboBox();
      this.theSameMaterialCheckBox = new System.Windows.Forms.CheckBox();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
      this.boltsGroup.SuspendLayout();
      this.weldsGroupBox.SuspendLayout();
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
      // boltsGroup
      // 
      this.boltsGroup.Controls.Add(this.miFactorLabel);
      this.boltsGroup.Controls.Add(this.slipFactorLabel);
      this.boltsGroup.Controls.Add(this.ksLabel);
      this.boltsGroup.Controls.Add(this.ksEditBox);
      this.boltsGroup.Controls.Add(this.miLabel);
      this.boltsGroup.Controls.Add(this.miEditBox);
      this.boltsGroup.Controls.Add(this.connectionCategoryLabel);
      this.boltsGroup.Controls.Add(this.connectionCategoryComboBox);
      this.boltsGroup.Controls.Add(this.shearPlaneLabel);
      this.boltsGroup.Controls.Add(this.shearPlaneComboBox);
      this.boltsGroup.Controls.Add(this.diameterLabel);
      this.boltsGroup.Controls.Add(this.diameterComboBox);
      this.boltsGroup.Controls.Add(this.classLabel);
      this.boltsGroup.Controls.Add(this.classComboBox);
      this.boltsGroup.ForeColor = System.Drawing.SystemColors.ControlText;
      resources.ApplyResources(this.boltsGroup, "boltsGroup");
      this.boltsGroup.Name = "boltsGroup";
      this.boltsGroup.TabStop = false;
      // 
      // miFactorLabel
      // 
      resources.ApplyResources(this.miFactorLabel, "miFactorLabel");
      this.miFactorLabel.Name = "miFactorLabel";
      // 
      // slipFactorLabel
      // 
      resources.ApplyResources(this.slipFactorLabel, "slipFactorLabel");
      this.slipFactorLabel.Name = "slipFactorLabel";
      // 
      // ksLabel
      // 
      resources.ApplyResources(this.ksLabel, "ksLabel");
      this.ksLabel.IndexCoeff = 0.9;
      this.ksLabel.LeftAlign = false;
      this.ksLabel.Name = "ksLabel";
      // 
      // ksEditBox
      // 
      this.ksEditBox.BackColor = System.Drawing.SystemColors.Window;
      this.ksEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
      this.ksEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.ksEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
      this.ksEditBox.Complex = false;
      this.ksEditBox.ComplexSeparator = "\u00a0";
      this.ksEditBox.ComplexSpaceSeparator = false;
      this.ksEditBox.ComplexUnitOnEnd = false;
      this.ksEditBox.CorrectValue = "";
      this.ksEditBox.DataType = REX.Controls.Common.EControlType.IC_Money;
      this.ksEditBox.Epsilon = 0D;
      this.ksEditBox.InvalidCharacters = "";
      resources.ApplyResources(this.ksEditBox, "ksEditBox");
      this.ksEditBox.MaxTokens = 0;
      this.ksEditBox.MinTokens = 0;
      this.ksEditBox.Name = "ksEditBox";
      this.ksEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.SelectAllOnly;
      this.ksEditBox.OriginalTextOnEnter = true;
      this.ksEditBox.RangeMax = 0D;
      this.ksEditBox.RangeMin = 0D;
      this.ksEditBox.RememberCorrect = true;
      this.ksEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.UpFractionalRound;
      this.ksEditBox.RoundingIncrement = 1E-08D;
      this.ksEditBox.Separator = ".";
      this.ksEditBox.Tag = "UC_SectionDim";
      this.ksEditBox.LostFocus += new System.EventHandler(this.ksEditBox_LostFocus);
      // 
      // miLabel
      // 
      resources.ApplyResources(this.miLabel, "miLabel");
      this.miLabel.IndexCoeff = 0.9;
      this.miLabel.LeftAlign = false;
      this.miLabel.Name = "miLabel";
      // 
      // miEditBox
      // 
      this.miEditBox.BackColor = System.Drawing.SystemColors.Window;
      this.miEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
      this.miEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.miEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
      this.miEditBox.Complex = false;
      this.miEditBox.ComplexSeparator = "\u00a0";
      this.miEditBox.ComplexSpaceSeparator = false;
      this.miEditBox.ComplexUnitOnEnd = false;
      this.miEditBox.CorrectValue = "";
      this.miEditBox.DataType = REX.Controls.Common.EControlType.IC_Money;
      this.miEditBox.Epsilon = 0D;
      this.miEditBox.InvalidCharacters = "";
      resources.ApplyResources(this.miEditBox, "miEditBox");
      this.miEditBox.MaxTokens = 0;
      this.miEditBox.MinTokens = 0;
      this.miEditBox.Name = "miEditBox";
      this.miEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.SelectAllOnly;
      this.miEditBox.OriginalTextOnEnter = true;
      this.miEditBox.RangeMax = 0D;
      this.miEditBox.RangeMin = 0D;
      this.miEditBox.RememberCorrect = true;
      this.miEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.UpFractionalRound;
      this.miEditBox.RoundingIncrement = 1E-08D;
      this.miEditBox.Separator = ".";
      this.miEditBox.Tag = "UC_SectionDim";
      this.miEditBox.LostFocus += new System.EventHandler(this.miEditBox_LostFocus);
      // 
      // connectionCategoryLabel
      // 
      resources.ApplyResources(this.connectionCategoryLabel, "connectionCategoryLabel");
      this.connectionCategoryLabel.Name = "connectionCategoryLabel";
      // 
      // connectionCategoryComboBox
      // 
      this.connectionCategoryComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.connectionCategoryComboBox.FormattingEnabled = true;
      resources.ApplyResources(this.connectionCategoryComboBox, "connectionCategoryComboBox");
      this.connectionCategoryComboBox.Name = "connectionCategoryComboBox";
      this.connectionCategoryComboBox.SelectedIndexChanged += new System.EventHandler(this.connectionCategoryComboBox_SelectedIndexChanged);
      // 
      // shearPlaneLabel
      // 
      resources.ApplyResources(this.shearPlaneLabel, "shearPlaneLabel");
      this.shearPlaneLabel.Name = "shearPlaneLabel";
      // 
      // shearPlaneComboBox
      // 
      this.shearPlaneComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.shearPlaneComboBox.FormattingEnabled = true;
      resources.ApplyResources(this.shearPlaneComboBox, "shearPlaneComboBox");
      this.shearPlaneComboBox.Name = "shearPlaneComboBox";
      this.shearPlaneComboBox.SelectedIndexChanged += new System.EventHandler(this.shearPlaneComboBox_SelectedIndexChanged);
      // 
      // diameterLabel
      // 
      resources.ApplyResources(this.diameterLabel, "diameterLabel");
      this.diameterLabel.Name = "diameterLabel";
      // 
      // diameterComboBox
      // 
      this.diameterComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.diameterComboBox.FormattingEnabled = true;
      resources.ApplyResources(this.diameterComboBox, "diameterComboBox");
      this.diameterComboBox.Name = "diameterComboBox";
      this.diameterComboBox.SelectedIndexChanged += new System.EventHandler(this.diameterCombo_SelectedIndexChanged);
      // 
      // classLabel
      // 
      resources.ApplyResources(this.classLabel, "classLabel");
      this.classLabel.Name = "classLabel";
      // 
      // classComboBox
      // 
      this.classComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.classComboBox.FormattingEnabled = true;
      resources.ApplyResources(this.classComboBox, "classComboBox");
      this.classComboBox.Name = "classComboBox";
      this.classComboBox.SelectedIndexChanged += new System.EventHandler(this.classComboBox_SelectedIndexChanged);
      // 
      // theSameSettingsForAllBoltsCheckBox
      // 
      resources.ApplyResources(this.theSameSettingsForAllBoltsCheckBox, "theSameSettingsForAllBoltsCheckBox");
      this.theSameSettingsForAllBoltsCheckBox.Name = "theSameSettingsForAllBoltsCheckBox";
      this.theSameSettingsForAllBoltsCheckBox.UseVisualStyleBackColor = true;
      this.theSameSettingsForAllBoltsCheckBox.CheckedChanged += new System.EventHandler(this.theSameSettingsForAllBoltsCheckBox_CheckedChanged);
      // 
      // awCheckBox
      // 
      resources.ApplyResources(this.awCheckBox, "awCheckBox");
      this.awCheckBox.Name = "awCheckBox";
      this.awCheckBox.UseVisualStyleBackColor = true;
      this.awCheckBox.CheckedChanged += new System.EventHandler(this.awCheckBox_CheckedChanged);
      // 
      // awEditBox
      // 
      this.awEditBox.BackColor = System.Drawing.SystemColors.Window;
      this.awEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
      this.awEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.awEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
      this.awEditBox.Complex = false;
      this.awEditBox.ComplexSeparator = "\u00a0";
      this.awEditBox.ComplexSpaceSeparator = false;
      this.awEditBox.ComplexUnitOnEnd = false;
      this.awEditBox.CorrectValue = "";
      this.awEditBox.DataType = REX.Controls.Common.EControlType.IC_Money;
      this.awEditBox.Epsilon = 0D;
      this.awEditBox.InvalidCharacters = "";
      resources.ApplyResources(this.awEditBox, "awEditBox");
      this.awEditBox.MaxTokens = 0;
      this.awEditBox.MinTokens = 0;
      this.awEditBox.Name = "awEditBox";
      this.awEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.SelectAllOnly;
      this.awEditBox.OriginalTextOnEnter = true;
      this.awEditBox.RangeMax = 0D;
      this.awEditBox.RangeMin = 0D;
      this.awEditBox.RememberCorrect = true;
      this.awEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.UpFractionalRound;
      this.awEditBox.RoundingIncrement = 1E-08D;
      this.awEditBox.Separator = ".";
      this.awEditBox.Tag = "UC_SectionDim";
      this.awEditBox.LostFocus += new System.EventHandler(this.awEditBox_LostFocus);
      // 
      // weldsGroupBox
      // 
      this.weldsGroupBox.Controls.Add(this.afLabel);
      this.weldsGroupBox.Controls.Add(this.afCheckBox);
      this.weldsGroupBox.Controls.Add(this.afEditBox);
      this.weldsGroupBox.Controls.Add(this.awLabel);
      this.weldsGroupBox.Controls.Add(this.awCheckBox);
      this.weldsGroupBox.Controls.Add(this.awEditBox);
      this.weldsGroupBox.ForeColor = System.Drawing.SystemColors.ControlText;
      resources.ApplyResources(this.weldsGroupBox, "weldsGroupBox");
      this.weldsGroupBox.Name = "weldsGroupBox";
      this.weldsGroupBox.TabStop = false;
      // 
      // afLabel
      // 
      resources.ApplyResources(this.afLabel, "afLabel");
      this.afLabel.IndexCoeff = 0.9;
      this.afLabel.LeftAlign = false;
      this.afLabel.Name = "afLabel";
      // 
      // afCheckBox
      // 
      resources.ApplyResources(this.afCheckBox, "afCheckBox");
      this.afCheckBox.Name = "afCheckBox";
      this.afCheckBox.UseVisualStyleBackColor = true;
      this.afCheckBox.CheckedChanged += new System.EventHandler(this.afCheckBox_CheckedChanged);
      // 
      // afEditBox
      // 
      this.afEditBox.BackColor = System.Drawing.SystemColors.Window;
      this.afEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
      this.afEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.afEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
      this.afEditBox.Complex = false;
      this.afEditBox.ComplexSeparator = "\u00a0";
      this.afEditBox.ComplexSpaceSeparator = false;
      this.afEditBox.ComplexUnitOnEnd = false;
      this.afEditBox.CorrectValue = "";
      this.afEditBox.DataType = REX.Controls.Common.EControlType.IC_Money;
      this.afEditBox.Epsilon = 0D;
      this.afEditBox.InvalidCharacters = "";
      resources.ApplyResources(this.afEditBox, "afEditBox");
      this.afEditBox.MaxTokens = 0;
      this.afEditBox.MinTokens = 0;
      this.afEditBox.Name = "afEditBox";
      this.afEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.SelectAllOnly;
      this.afEditBox.OriginalTextOnEnter = true;
      this.afEditBox.RangeMax = 0D;
      this.afEditBox.RangeMin = 0D;
      this.afEditBox.RememberCorrect = true;
      this.afEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.UpFractionalRound;
      this.afEditBox.RoundingIncrement = 1E-08D;
      this.afEditBox.Separator = ".";
      this.afEditBox.Tag = "UC_SectionDim";
      this.afEditBox.LostFocus += new System.EventHandler(this.afEditBox_LostFocus);
      // 
      // awLabel
      // 
      this.awLabel.IndexCoeff = 0.9;
      this.awLabel.LeftAlign = false;
      resources.ApplyResources(this.awLabel, "awLabel");
      this.awLabel.Name = "awLabel";
      // 
      // theSameMaterialComboBox
      // 
      this.theSameMaterialComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.theSameMaterialComboBox.DropDownWidth = 118;
      this.theSameMaterialComboBox.FormattingEnabled = true;
      resources.ApplyResources(this.theSameMaterialComboBox, "theSameMaterialComboBox");
      this.theSameMaterialComboBox.Name = "theSameMaterialComboBox";
      this.theSameMaterialComboBox.SelectedIndexChanged += new System.EventHandler(this.theSameMaterialComboBox_SelectedIndexChanged);
      // 
      // theSameMaterialCheckBox
      // 
      resources.ApplyResources(this.theSameMaterialCheckBox, "theSameMaterialCheckBox");
      this.theSameMaterialCheckBox.Name = "theSameMaterialCheckBox";
      this.theSameMaterialCheckBox.UseVisualStyleBackColor = true;
      this.theSameMaterialCheckBox.CheckedChanged += new System.EventHandler(this.theSameMaterialCheckBox_CheckedChanged);
      // 
      // UserControlGeneralSettings
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.theSameSettingsForAllBoltsCheckBox);
      this.Controls.Add(this.theSameMaterialComboBox);
      this.Controls.Add(this.theSameMaterialCheckBox);
      this.Controls.Add(this.weldsGroupBox);
      this.Controls.Add(this.boltsGroup);
      this.Controls.Add(this.pictureBox);
      this.Name = "UserControlGeneralSettings";
      this.VisibleChanged += new System.EventHandler(this.UserControlGeneralSettings_VisibleChanged);
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
      this.boltsGroup.ResumeLayout(false);
      this.boltsGroup.PerformLayout();
      this.weldsGroupBox.ResumeLayout(false);
      this.weldsGroupBox.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion kod
  }
}
