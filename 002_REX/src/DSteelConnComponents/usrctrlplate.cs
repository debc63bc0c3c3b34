/*
 * Edits one connection plate: height, length, thickness, offset distance, one-sided and centred
 * flags, material, and whether it is bolted or welded to the beam. SetLayout registers the length
 * boxes with the unit manager and fills the material list. SetDialog copies m_Plate into the
 * controls, and SetData copies them back. While the dialog is open, the event handlers write each
 * change straight into m_Plate and redraw the preview through the shared BitmapManagerPlate.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using REX.Controls.Common;
using REX.Common.Robot.Tools;
using REX.Common;
using REX.DSteelConnBeamData;
using REX.Common.Engine.Controls;

namespace REX.DSteelConnComponents
{
    public partial class UsrCtrlPlate : REXExtensionControl,
        RassExtensionDialInterface
    {
        #region Fields

        Data m_Data;
        Data.PlateParams m_Plate;

        REXDFM dfm;
        BitmapManagerPlate bMgr;

        /// <summary>
        /// Picks the left or right beam height in CenterPlate, and limits EnableControls to the
        /// left panel.
        /// </summary>
        bool m_IsLeft;
        /// <summary>
        /// Is true only while SetDialog fills the controls. Each handler returns early while it is
        /// set, so values set by code do not write back into m_Plate, redraw or recentre partway
        /// through.
        /// </summary>
        bool SetDialogFlag = false;
        private System.Resources.ResourceManager m_ResourceManager;
        #endregion
        #region Constructors
        internal UsrCtrlPlate(REXExtension Ext,
            BitmapManagerPlate bMgr,
            ref Data.PlateParams plate_data,
            ref Data data, bool isLeft, System.Resources.ResourceManager ResourceManager) : base(Ext)
        {
            InitializeComponent();

            m_Plate = plate_data;
            m_Data = data;
            m_IsLeft = isLeft;
            m_ResourceManager = ResourceManager;
            dfm = ThisExtension.DFM;
            // The bitmap manager is shared. SetDialog initialises it with this plate, and the
            // handlers later ask it to pick the preview image.
            this.bMgr = bMgr;

            Conn2BeamComboBoxImage.AdjustToCurrentResolution();
        }
        #endregion
        #region Methods
        /// <summary>
        /// Attaches to an outside button, so that clicking it recomputes the distance whenever the
        /// centred flag is set.
        /// </summary>
        public void SetProperties(Button button)
        {
            button.Click += new EventHandler(sectionButton_Click);
        }

        void sectionButton_Click(object sender, EventArgs e)
        {
            CenterPlate(m_Plate.center);
        }
        #endregion
        #region RassExtensionDialInterface Members

        public void SetLayout()
        {
            REXTools.UpdateUnitName(ThisExtension, this);

            // Set the rexedits
            dfm.AddUnitObject(hpEditBox, Autodesk.REX.Framework.EUnitType.Length, 1);
            dfm.AddUnitObject(lpEditBox, Autodesk.REX.Framework.EUnitType.Length, 1);
            dfm.AddUnitObject(tpEditBox, Autodesk.REX.Framework.EUnitType.Length, 1);
            // All four boxes hold lengths and get a base-unit minimum of 1e-12, which keeps them
            // just above zero.
            dfm.AddUnitObject(dEditBox, Autodesk.REX.Framework.EUnitType.Length, 1);

            ///Set the rexedits
            dfm.SetBaseMinValue(hpEditBox, true, 1e-12);
            dfm.SetBaseMinValue(lpEditBox, true, 1e-12);
            dfm.SetBaseMinValue(tpEditBox, true, 1e-12);
            dfm.SetBaseMinValue(dEditBox, true, 1e-12);

            //Set MaterialComboBox
            MaterialComboBox.Items.Clear();
            MaterialComboBox.Items.AddRange(m_Data.Global.availableMaterials);
        }

        public void SetDialog()
        {
            SetDialogFlag = true;

            bMgr.Initialize(ref Conn2BeamComboBoxImage, m_Data, m_Plate);

            dfm.SetDataBase(hpEditBox, m_Plate.height.val);
            dfm.SetDataBase(lpEditBox, m_Plate.length);
            dfm.SetDataBase(tpEditBox, m_Plate.thick);
            dfm.SetDataBase(dEditBox, m_Plate.dist);
            OneSidedCheckBox.Checked = m_Plate.oneSided;
            CentralCheckBox.Checked = m_Plate.center;
            MaterialComboBox.SelectedItem = m_Plate.materialName;
            // Index 0 means bolted and any other fix type maps to 1; SetData and the combo handler
            // read the index back the same way.
            Conn2BeamComboBoxImage.SelectedIndex = m_Plate.joint2beam == Data.FixType.bolted ? 0 : 1;
            // When centred, this overwrites the distance loaded a few lines above with the
            // computed one.
            CenterPlate(m_Plate.center);

            SetDialogFlag = false;
        }

        public void SetData()
        {
            m_Plate.height.val = dfm.GetDataBase(hpEditBox);
            m_Plate.length = dfm.GetDataBase(lpEditBox);
            m_Plate.thick = dfm.GetDataBase(tpEditBox);
            m_Plate.dist = dfm.GetDataBase(dEditBox);
            m_Plate.oneSided = OneSidedCheckBox.Checked;
            m_Plate.center = CentralCheckBox.Checked;
            m_Plate.joint2beam = Conn2BeamComboBoxImage.SelectedIndex == 0 ? Data.FixType.bolted : Data.FixType.welded;
            // The material is read from the combo text rather than from SelectedItem.
            m_Plate.materialName = MaterialComboBox.Text;
        }

        #endregion
        public void EnableControls(bool enable)
        {
            // Only the left panel reacts; calls on the right panel change nothing.
            if (m_IsLeft)
                TittleGroupBox.Enabled = enable;
        }

        private void CenterPlate(bool check)
        {
            dEditBox.Enabled = !check;
            if (check)
            {
                // The plate is centred in the beam depth. For example, a beam height of 300 and a
                // plate height of 200 give (300 - 200) / 2 = 50. If the box is unticked, only the
                // edit box is re-enabled, and the stored distance stays as it was.
                m_Plate.dist = ((m_IsLeft ? m_Data.BeamLeft.Dimens.h : m_Data.BeamRight.Dimens.h) - m_Plate.height.val) / 2;
                dfm.SetDataBase(dEditBox, m_Plate.dist);
            }

        }

        private void OneSidedCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (SetDialogFlag)
                return;
            CheckBox b = sender as CheckBox;
            m_Plate.oneSided = b.Checked;
            // The preview image is chosen from the one-sided flag combined with the fix type, one
            // of four images.
            bMgr.ManageBitmaps();
        }

        private void Conn2BeamComboBoxImage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SetDialogFlag)
                return;
            ComboBoxImage b = sender as ComboBoxImage;
            m_Plate.joint2beam = b.SelectedIndex == 0 ? Data.FixType.bolted : Data.FixType.welded;
            bMgr.ManageBitmaps();
            ((RassExtensionInterface)ThisExtension).SetVisibleLayouts();
        }

        private void UsrCtrlPlate_VisibleChanged(object sender, EventArgs e)
        {
            if (SetDialogFlag)
                return;
            // For a symmetrical selection, when the left panel's visibility changes, the ancestor
            // control copies the right side's values onto the left before redrawing.
            if (m_IsLeft && m_Data.Selection.symmetrical)
                ((UsrCtrlAngles)Parent.Parent.Parent).CopyRightToLeft();
            bMgr.ManageBitmaps();
        }

        private void CentralCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (SetDialogFlag)
                return;
            CheckBox b = sender as CheckBox;
            m_Plate.center = b.Checked;
            CenterPlate(b.Checked);
        }

        private void hpEditBox_Leave(object sender, EventArgs e)
        {
            if (SetDialogFlag)
                return;
            // The distance depends on height, so leaving the height box recentres the plate and
            // then asks the extension to update e1.
            m_Plate.height.val = dfm.GetDataBase(hpEditBox);
            CenterPlate(m_Plate.center);
            ((RassExtensionInterface)ThisExtension).SetE1();
        }
    }
}
