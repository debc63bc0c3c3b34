/*
 * Moves the PN-90 design parameters between the shared Data object and two radio-button groups:
 * column end type, and calculation model shown only for a FIXED column base. SetDialog copies
 * stored values into the buttons, and SetData copies the checked buttons back into the data. The
 * constructor builds the controls first, then takes the data reference that both methods use.
 */
using REX.Common;
using REX.DSteelConnColumnB;
using System.Windows.Forms;
using static REX.DSteelConnColumnB.Data;

namespace REX.DSteelConnColumnB.Resources.Dialogs
{
  /// <summary>
  /// Implementacja kontrolki odpowiedzialnej za parametry projektowania połączenia "Słup-Fundament" z blachą podstawą wg PN-90
  /// </summary>
  public partial class UsrCtrlCodeParamsPN90 : REXExtensionControl
  {
    /// <summary>
    /// The same Data instance the extension exposes as ThisData, so SetData writes straight into
    /// shared state.
    /// </summary>
    Data m_Data;

    /// <summary>
    /// Konstruktor
    /// </summary>
    /// <param name="Ext">Obiekt rozszerzenia</param>
    public UsrCtrlCodeParamsPN90(REXExtension Ext) : base(Ext)
    {
      InitializeComponent();
      // The cast throws InvalidCastException if Ext is not an Extension.
      m_Data = ((Extension)Ext).ThisData;
    }

    /// <summary>
    /// Główny obiekt rozszerzenia
    /// </summary>
    internal Extension ThisMainExtension
    {
      get
      {
        return (Extension)ThisExtension;
      }
    }

    /// <summary>
    /// Ustawia rozmieszczenie elementów kontrolki
    /// </summary>
    public void SetLayout()
    {
    }

    /// <summary>
    /// Wypełnia kontrolki na dialogu wartościami właściwości danych
    /// </summary>
    public void SetDialog()
    {
      // A value outside the two handled cases leaves both buttons as they were.
      switch (m_Data.PN90Params.columnEndType)
      {
        case ParamsPN90.ColumnEndTypes.noFrez:
          noFrezRadioButton.Checked = true;
          frezRadioButton.Checked = false;
          break;
        case ParamsPN90.ColumnEndTypes.frez:
          noFrezRadioButton.Checked = false;
          frezRadioButton.Checked = true;
          break;
      }

      // The calculation-model choice is offered only for a FIXED base; any other base type hides
      // the whole group.
      if (m_Data.Global.columnBaseType == ColumnBaseType.FIXED)
      {
        ModelCalcGroupBox.Visible = true;
        switch (m_Data.PN90Params.calcModel)
        {
          case ParamsPN90.CalcModels.elastic:
            ElasticRadioButton.Checked = true;
            PlasticRadioButton.Checked = false;
            break;
          case ParamsPN90.CalcModels.plastic:
            ElasticRadioButton.Checked = false;
            PlasticRadioButton.Checked = true;
            break;
        }
      }
      else { ModelCalcGroupBox.Visible = false; }
    }

    /// <summary>
    /// Zapisuje wartości właściwości kontrolki do właściwości danych
    /// </summary>
    public void SetData()
    {

      // If neither button is checked, the stored end type is left unchanged.
      if(noFrezRadioButton.Checked == true)
      {
        m_Data.PN90Params.columnEndType = ParamsPN90.ColumnEndTypes.noFrez;
      }
      else if(frezRadioButton.Checked == true)
      {
        m_Data.PN90Params.columnEndType = ParamsPN90.ColumnEndTypes.frez;
      }

      // The buttons are set again from the stored value, so a case with neither button checked
      // ends with the stored choice shown.
      switch (m_Data.PN90Params.columnEndType)
      {
        case ParamsPN90.ColumnEndTypes.noFrez:
          noFrezRadioButton.Checked = true;
          frezRadioButton.Checked = false;
          break;
        case ParamsPN90.ColumnEndTypes.frez:
          noFrezRadioButton.Checked = false;
          frezRadioButton.Checked = true;
          break;
      }
      // For a non-FIXED base, calcModel is left untouched, which matches the hidden group.
      if (m_Data.Global.columnBaseType == ColumnBaseType.FIXED)
      {
        if (ElasticRadioButton.Checked == true)
        {
          m_Data.PN90Params.calcModel = ParamsPN90.CalcModels.elastic;
        }
        else if (PlasticRadioButton.Checked == true)
        {
          m_Data.PN90Params.calcModel = ParamsPN90.CalcModels.plastic;
        }
      }
    }
  }
}
