/*
 * An editor for one plate's height, length, thickness and material. Because the parameterless
 * constructor only builds controls, Initialize must run before anything else: it binds the
 * extension, the Plate being edited, the shared Data and the DFM. SetLayout then registers the
 * three edit boxes with the DFM as lengths. SetDialog copies the plate's base values into the
 * controls, and SetData writes the edited values back into the same Plate object. SetEnabled greys
 * out the whole panel.
 */
using Autodesk.REX.Framework;
using REX.Controls.Common;
using REX.Geometry;
using System.Collections.Generic;
using System.Windows.Forms;

namespace REX.DSteelConnTubeTruss.Resources.Dialogs
{
    public partial class UsrCtrlPlate : REX.Common.REXExtensionControl
    {
        #region members
        private Data m_Data;
        private Data.Plate m_Plate;

        private REX.Common.REXDFM m_dfm;
        #endregion

        #region constructors
        public UsrCtrlPlate()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Whatever Ext is given also becomes ThisExtension, and it must be an Extension, since
        /// Data and DFM are read through that cast.
        /// </summary>
        public void Initialize(REX.Common.REXExtension Ext, Data.Plate splate)
        {
            ThisExtension = Ext;
            m_Plate = splate;
            m_Data = (ThisExtension as Extension).Data;

            m_dfm = (ThisExtension as Extension).DFM;
        }

        public void SetLayout()
        {
            EUnitType lengthType = EUnitType.UT_Length;

            m_dfm.AddUnitObject(bpEditBox, lengthType, 1);
            m_dfm.AddUnitObject(lpEditBox, lengthType, 1);
            m_dfm.AddUnitObject(tpEditBox, lengthType, 1);

            // Each box gets a base-unit lower limit of 1e-12, just above zero, so a plate
            // dimension cannot be set to zero.
            m_dfm.SetBaseMinValue(bpEditBox, true, 0.000000000001);
            m_dfm.SetBaseMinValue(lpEditBox, true, 0.000000000001);
            m_dfm.SetBaseMinValue(tpEditBox, true, 0.000000000001);

            MaterialComboBox.Items.Clear();
            MaterialComboBox.Items.AddRange(m_Data.global.availableMaterials);
        }

        public void SetDialog()
        {
            MaterialComboBox.Items.Clear();
            MaterialComboBox.Items.AddRange(m_Data.global.availableMaterials);
            // Index 0 is the default, so the list needs at least one available material. An empty
            // plate material name keeps this first entry.
            MaterialComboBox.SelectedIndex = 0;
            if (m_Plate.materialName.Length > 0)
                MaterialComboBox.SelectedItem = m_Plate.materialName;

            m_dfm.SetDataBase(bpEditBox, m_Plate.height);
            m_dfm.SetDataBase(lpEditBox, m_Plate.length);
            m_dfm.SetDataBase(tpEditBox, m_Plate.thick);
        }

        public void SetData()
        {
            m_Plate.height = m_dfm.GetDataBase(bpEditBox);
            m_Plate.length = m_dfm.GetDataBase(lpEditBox);
            m_Plate.thick = m_dfm.GetDataBase(tpEditBox);
            // With DropDownList style and the default index from SetDialog, an item is selected
            // here, so ToString is called on a list entry.
            m_Plate.materialName = MaterialComboBox.SelectedItem.ToString();
        }

        public void SetEnabled(bool Value)
        {
            LengthLabel.Enabled = Value;
            lpIndexLabel.Enabled = Value;
            lpEditBox.Enabled = Value;

            HeightLabel.Enabled = Value;
            bpIndexLabel.Enabled = Value;
            bpEditBox.Enabled = Value;

            ThickLabel.Enabled = Value;
            tpIndexLabel.Enabled = Value;
            tpEditBox.Enabled = Value;

            MaterialLabel.Enabled = Value;
            MaterialComboBox.Enabled = Value;

            // Disabled boxes hide their values. Enabling them again restores ContinueDisplay, the
            // designer's default, so the values show once more.
            if (Value)
            {
                lpEditBox.OnDisableAction = EOnDisable.ContinueDisplay;
                bpEditBox.OnDisableAction = EOnDisable.ContinueDisplay;
                tpEditBox.OnDisableAction = EOnDisable.ContinueDisplay;
            }
            else
            {
                lpEditBox.OnDisableAction = EOnDisable.HideContents;
                bpEditBox.OnDisableAction = EOnDisable.HideContents;
                tpEditBox.OnDisableAction = EOnDisable.HideContents;
            }
        }
        #endregion
    }
}
