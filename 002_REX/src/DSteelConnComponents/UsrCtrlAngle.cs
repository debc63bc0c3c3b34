/*
 * A Windows Forms panel that edits one connecting angle of a steel beam joint: its length, its
 * distance, whether it is centred, its position, and how it is fixed to the beam and to the main
 * member. Values move from the shared Data into the controls in SetDialog and back in SetData,
 * while the change handlers write single edits straight into Data and ask the bitmap manager and
 * the extension to refresh. SetLayout should run before SetDialog, because it registers the edit
 * boxes with the unit manager and wires the profile control's callback. SetDialogFlag silences
 * every handler while SetDialog fills the controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.REX.Framework;

using REX.Common;
using REX.Controls.Forms;
using REX.Controls.Common;
using REX.Common.Engine.Controls;
using REX.Common.Robot.Tools;
using REX.Common.Robot.Components;
using REX.DSteelConnBeamData;

using RobotOM;

namespace REX.DSteelConnComponents
{
    public partial class UsrCtrlAngle : REXExtensionControl, RassExtensionDialInterface
    {
        /// <summary>
        /// The joint data shared with the other angle panel; the bolt type and the main connection
        /// type written here affect both sides.
        /// </summary>
        private Data m_Data;
        private Data.AngleParams m_Angle;
        /// <summary>
        /// Chooses which beam's height CenterAngle uses, and whether EnableControls has any effect.
        /// </summary>
        private bool m_IsLeft;
        private REXDFM dfm;
        private BitmapManagerAngle bMgr;
        private REXExtension m_Ext;
        private RJointProfile m_AngleProfile;
        private RJointConnectionInfo m_JointInfo;

        private REXInterfaceType m_InterfaceType;

		/// <summary>
		/// True only while SetDialog runs; each event handler returns at once while it is set, so
		/// filling controls from code does not write back into Data or trigger refreshes.
		/// </summary>
		private bool SetDialogFlag = false;
		private string m_MainText;

        private bool isPN90orEuroCode;
        internal UsrCtrlAngle(REXExtension Ext, BitmapManagerAngle bMgr, ref Data.AngleParams angle_data, ref Data data, bool isLeft, string mainText)
            : base(Ext)
        {
            InitializeComponent();

            m_Ext = Ext;

            dfm = ThisExtension.DFM;
            this.bMgr = bMgr;

            m_Data = data;
            m_Angle = angle_data;
            m_IsLeft = isLeft;

			m_MainText = mainText;

            m_InterfaceType = REXInterfaceType.ROBOT;

            // m_InterfaceType is set to ROBOT on the line above, so the Robot profile control is
            // the one created and hosted in profilePanel.
            if (REXInterfaceType.REVIT == m_InterfaceType)
            {
                m_ControlRevitProfile = new UserControlRevitElem(this.ThisExtension);
                this.profilePanel.Controls.Add(m_ControlRevitProfile);
            }
            else
            {
                m_ControlRobotProfile = new UserCtrlProfileWithLabels();
                m_ControlRobotProfile.SetParameters(this.ThisExtension, RobotOM.IRJointComponentType.I_JCT_AngleCrossSection);
                this.profilePanel.Controls.Add(m_ControlRobotProfile);
            }

			this.Conn2MainComboBoxImage.AdjustToCurrentResolution();
			this.Conn2BeamComboBoxImage.AdjustToCurrentResolution();
            this.PositionComboBoxImage.AdjustToCurrentResolution();

            this.cm66PositionComboBox.AdjustToCurrentResolution();
        }

        public void SetProperties(Button button)
        {
            // Clicking the external button recomputes the centred distance from the current length
            // and beam height.
            button.Click += sectionButton_Click;
        }

        private void sectionButton_Click(object sender, EventArgs e)
        {
            CenterAngle(m_Angle.center);
        }

        public void SetLayout()
        {
            REXTools.UpdateUnitName(ThisExtension, this);

            dfm.AddUnitObject(laEditBox, EUnitType.U_DISTANCE);
            dfm.AddUnitObject(daEditBox, EUnitType.U_DISTANCE);

            // Both edit boxes get a base minimum of 1e-12, so a length or distance of zero is not
            // accepted as a base value.
            dfm.SetBaseMinValue(this.laEditBox, true, 1e-12);
            dfm.SetBaseMinValue(this.daEditBox, true, 1e-12);

            if (REXInterfaceType.REVIT == m_InterfaceType)
            {
                m_ControlRevitProfile.SetLayout(m_Angle.section);
            }
            else
            {
                // SetDialog is passed as a callback, so the profile control can supply a new joint
                // info and profile and have the whole panel reloaded.
                m_ControlRobotProfile.SetLayout(m_Angle.section, SetDialog);
            }

            this.boltsPosCheckBox.Visible = false;

            Conn2MainLabel.Text = m_MainText;
        }

        public void SetDialog(RobotOM.RJointConnectionInfo JointInfo, RobotOM.RJointProfile angleProfile)
        {
            m_JointInfo = JointInfo;
            m_AngleProfile = angleProfile;
            this.SetDialog();
        }

        public void SetDialog()
        {
            isPN90orEuroCode = false;
            // The four EURO2004 variants and PN03200 show the weld/bolt choices; every other code
            // shows only the bolt-type combo.
            if (m_Data.Global.code == Data.JointCodeNumber.EURO2004 ||
                m_Data.Global.code == Data.JointCodeNumber.EURO2004_POL ||
                m_Data.Global.code == Data.JointCodeNumber.EURO2004_FRA ||
                m_Data.Global.code == Data.JointCodeNumber.EURO2004_SWE ||
                m_Data.Global.code == Data.JointCodeNumber.PN03200)
                isPN90orEuroCode = true;

            SetDialogFlag = true;

            dfm.SetDataBase(this.laEditBox, m_Angle.length.val);
            dfm.SetDataBase(this.daEditBox, m_Angle.distance);

            // The combos are handed to the bitmap manager before their indices are set, and the
            // code is applied before any selection is made.
            bMgr.Initialize(ref this.Conn2MainComboBoxImage, ref this.Conn2BeamComboBoxImage, ref this.PositionComboBoxImage, ref this.cm66PositionComboBox, m_Data, m_Angle);
            bMgr.ChangeCode(m_Data.Global.code);

            // Index 0 means WELD, and any other fix type maps to index 1; the handlers reverse
            // this by casting the index to the enum.
            this.Conn2MainComboBoxImage.SelectedIndex = (m_Angle.joint2main == Data.FixType.WELD) ? 0 : 1;
            this.Conn2BeamComboBoxImage.SelectedIndex = (m_Angle.joint2beam == Data.FixType.WELD) ? 0 : 1;
            this.PositionComboBoxImage.SelectedIndex = (m_Angle.position == Data.Position.OVER) ? 0 : 1;

            // CenterAngle is called before the checkbox is set because CheckedChanged is ignored
            // while SetDialogFlag is true.
            CenterAngle(m_Angle.center);
            this.CentralCheckBox.Checked = m_Angle.center;

            if (REXInterfaceType.REVIT == m_InterfaceType)
            {
                m_ControlRevitProfile.SetDialog();
            }
            else
            {
                m_ControlRobotProfile.SetDialog(m_AngleProfile, m_JointInfo);
            }

            this.Conn2MainComboBoxImage.Visible = isPN90orEuroCode;
            this.Conn2MainLabel.Visible = isPN90orEuroCode;
            this.Conn2BeamLabel.Visible = isPN90orEuroCode;
            this.Conn2BeamComboBoxImage.Visible = isPN90orEuroCode;
            this.cm66PositionComboBox.Visible = !isPN90orEuroCode;
            // The bolt-type combo takes the main-connection combo's place, since only one of the
            // two is visible for a given code.
            this.cm66PositionComboBox.Location = new Point(this.Conn2MainComboBoxImage.Location.X, this.Conn2MainComboBoxImage.Location.Y);
            // Index 0 is M16; any other bolt type shows as index 1, and SetData stores index 1 as
            // M12.
            this.cm66PositionComboBox.SelectedIndex = (m_Data.Global.boltsType == Data.GlobalParams.BoltsType.M16) ? 0 : 1;

            bMgr.ManageBitmaps();


			SetDialogFlag = false;
		}

        public void SetData()
        {
            // joint2main is not read back here; its handler writes it to both angles as soon as
            // the selection changes.
            m_Angle.length.val = dfm.GetDataBase(this.laEditBox);
            m_Angle.distance = dfm.GetDataBase(this.daEditBox);
            m_Angle.joint2beam = (Conn2BeamComboBoxImage.SelectedIndex == 0) ? REX.DSteelConnBeamData.Data.FixType.WELD :
                                                                                REX.DSteelConnBeamData.Data.FixType.BOLT;
            m_Angle.position = (PositionComboBoxImage.SelectedIndex == 0) ? Data.Position.OVER : Data.Position.UNDER;
            m_Angle.center = CentralCheckBox.Checked;

            m_Data.Global.boltsType = (cm66PositionComboBox.SelectedIndex == 0) ? Data.GlobalParams.BoltsType.M16 : Data.GlobalParams.BoltsType.M12;

            if (REXInterfaceType.REVIT == m_InterfaceType)
            {
                m_ControlRevitProfile.SetData();
            }
            else
            {
                m_ControlRobotProfile.SetData();
            }
        }

        public void EnableControls(bool enable)
        {
            // Only the left panel's group box follows the enable flag; calls on the right panel
            // change nothing.
            if (m_IsLeft)
            {
                this.TittleGroupBox.Enabled = enable;
            }
        }

        private void CenterAngle(bool check)
        {
            this.daEditBox.Enabled = !check;
            if(check)
            {
                // The angle is centred on the beam web height. For example, h = 300 and length =
                // 200 give a distance of (300 − 200) / 2 = 50. When check is false, the typed
                // distance is kept and the box is editable.
                m_Angle.distance = ((m_IsLeft ? m_Data.BeamLeft.Dimens.h : m_Data.BeamRight.Dimens.h) - m_Angle.length.val) / 2;
                dfm.SetDataBase(this.daEditBox, m_Angle.distance);
            }
        }

        private void UsrCtrlAngle_VisibleChanged(object sender, EventArgs e)
        {
            if (SetDialogFlag)
                return;
            // The main connection is shared by both angles, so the combo is re-synced from
            // joint2main each time the panel is shown or hidden.
            Conn2MainComboBoxImage.SelectedIndex = (m_Angle.joint2main == Data.FixType.WELD) ? 0 : 1;
            bMgr.ManageBitmaps();
        }

        private void Conn2BeamComboBoxImage_SelectedIndexChanged(object sender, EventArgs e)
        {
			if (SetDialogFlag)
				return;
			ComboBoxImage cb = sender as ComboBoxImage;

            // The cast assumes that the combo item order matches the enum's numeric order, with
            // WELD first.
            m_Angle.joint2beam = (REX.DSteelConnBeamData.Data.FixType)cb.SelectedIndex;

            bMgr.ManageBitmaps();

            ((RassExtensionInterface)m_Ext).SetVisibleLayouts();
        }

        private void PositionComboBoxImage_SelectedIndexChanged(object sender, EventArgs e)
        {
			if (SetDialogFlag)
				return;
			ComboBoxImage cb = sender as ComboBoxImage;

            m_Angle.position = (Data.Position)cb.SelectedIndex;

            bMgr.ManageBitmaps();
        }

		private void Conn2MainComboBoxImage_SelectedIndexChanged(object sender, EventArgs e)
        {
			if (SetDialogFlag)
				return;
			ComboBoxImage cb = sender as ComboBoxImage;

            // Both angles get the same main connection type, whichever panel made the change.
            m_Data.AngleRight.joint2main = (Data.FixType)cb.SelectedIndex;
            m_Data.AngleLeft.joint2main = m_Data.AngleRight.joint2main;

            bMgr.ManageBitmaps();

            ((RassExtensionInterface)m_Ext).SetVisibleLayouts();
        }

        private void CentralCheckBox_CheckedChanged(object sender, EventArgs e)
        {
			if (SetDialogFlag)
				return;
            CheckBox checkBox = sender as CheckBox;

            m_Angle.center = checkBox.Checked;

            CenterAngle(checkBox.Checked);
        }

        /// <summary>
        /// The length is committed on focus loss, not on each keystroke, and then the distance is
        /// recentred if centring is on.
        /// </summary>
        private void laEditBox_Leave(object sender, EventArgs e)
        {
			if (SetDialogFlag)
				return;
            m_Angle.length.val = dfm.GetDataBase(this.laEditBox);
            CenterAngle(m_Angle.center);

            ((RassExtensionInterface)m_Ext).SetE1();
        }

        private void boltsPosCheckBox_CheckedChanged(object sender, EventArgs e)
        {
			if (SetDialogFlag)
				return;
			CheckBox checkBox = sender as CheckBox;

            ((RassExtensionInterface)this.ThisExtension).SwitchRowsWithColumns(!checkBox.Checked);
        }

        private void cm66PositionComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
			if (SetDialogFlag)
				return;
			ComboBoxImage cb = sender as ComboBoxImage;
            Data.GlobalParams.BoltsType boltTypeInput = (cb.SelectedIndex == 0) ? Data.GlobalParams.BoltsType.M16 :
                                                                                Data.GlobalParams.BoltsType.M12;
            // Rows and columns are switched only when the bolt type actually changes, and true is
            // passed for M16, so re-selecting the same item does nothing.
            if (boltTypeInput != m_Data.Global.boltsType)
            {
                m_Data.Global.boltsType = boltTypeInput;
                ((RassExtensionInterface)this.ThisExtension).SwitchRowsWithColumns((cb.SelectedIndex == 0));
            }
        }
    }
}
