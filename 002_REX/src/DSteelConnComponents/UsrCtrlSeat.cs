/*
 * Edits one concrete seat of a steel connection (upper or lower, left or right) and moves its
 * values between the shared Data object and the WinForms controls. SetParameters must run first,
 * since it stores the extension, the bitmap manager and the seat record and hosts a Robot profile
 * control; SetLayout then binds units and fills the image combo boxes, and SetDialog loads the
 * controls. While SetDialogFlag is up, the event handlers ignore changes made by code. User edits
 * are written straight into the seat record (the main fix type into both sides' records), followed
 * by a layout and bitmap refresh. When the control becomes visible it resyncs the profile type
 * and, for a symmetrical left seat, copies the right seat.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using IOP = REX.Controls;
using REX.Common;
using RobotOM;
using REX.DSteelConnBeamData;
using REX.Common.Robot;
using REX.Common.Engine.Controls;
using REX.Common.Robot.Components;
using Autodesk.REX.Framework;
using REX.Common.Robot.Tools;

namespace REX.DSteelConnComponents
{
    public partial class UsrCtrlSeat : REXExtensionControl, RassExtensionDialInterface
    {
        public UsrCtrlSeat()
        {
            InitializeComponent();
            // adjust components for scaled bitmaps
            Conn2MainComboBoxImage.AdjustToCurrentResolution();
            Conn2BeamComboBoxImage.AdjustToCurrentResolution();
            PositionComboBoxImage.AdjustToCurrentResolution();
        }

        /// <summary>
        /// Shared connection data; Selection decides whether the seat must exist, and SeatRight
        /// supplies the seat type and the main fix type for both sides.
        /// </summary>
        private Data m_Data = null;
        /// <summary>
        /// The seat record edited here; SetData, the handlers and the symmetric copy all write into
        /// it.
        /// </summary>
        private Data.SeatParams m_Seat = null;
        private REXDFM dfm;
        private BitmapManagerSeat bMgr;
        /// <summary>
        /// Together with m_IsLeft this picks one of four seats, which sets the label text, which of
        /// sideLabel and existCheckBox is shown, and which profile SetSeatTypeData fetches.
        /// </summary>
        private bool m_IsUpper;
        private bool m_IsLeft;
        private string m_MainText;
        /// <summary>
        /// Every child of TittleGroupBox except existCheckBox, so unchecking existence disables the
        /// other fields while the checkbox stays usable.
        /// </summary>
        private List<Control> controlCollection;

        private REXInterfaceType m_InterfaceType;
        private RJointConnectionInfo m_JointInfo;
        private RJointProfile m_SeatProfile;

        private UserControlRevitElem m_ControlRevitProfile;
        private REX.Common.Robot.Components.UserCtrlProfile m_ControlRobotProfile;

        /// <summary>
        /// Starts true so that events raised before and during the first SetDialog are ignored;
        /// SetDialog clears it only at its end.
        /// </summary>
        bool SetDialogFlag = true;

        /// <summary>
        /// The seat record is kept by reference, so later edits go straight into the caller's Data.
        /// </summary>
        internal void SetParameters(REXExtension Ext, BitmapManagerSeat bMgr, ref Data.SeatParams seat_data, ref Data data, bool isUpper, bool isLeft, string mainText)
        {
            ThisExtension = Ext;
            dfm = ThisExtension.DFM;
            this.bMgr = bMgr;
            m_Data = data;
            m_Seat = seat_data;
            m_IsUpper = isUpper;
            m_IsLeft = isLeft;
            m_MainText = mainText;


            controlCollection = new List<Control>();
            foreach (Control c in TittleGroupBox.Controls)
                controlCollection.Add(c);
            controlCollection.Remove(existCheckBox);

            // With the interface type set to the Robot value, the branch below runs and the Robot
            // profile control is created.
            m_InterfaceType = REXInterfaceType.RI_RobotWindowsApp_2012;
            if ( REXInterfaceType.RI_RevitPlugin_2013 != m_InterfaceType )
            {
                m_ControlRobotProfile = new REX.Common.Robot.Components.UserCtrlProfile();
                // The component type comes from SeatRight's seat type on both sides, so left and
                // right seats share L or plain seat geometry.
                m_ControlRobotProfile.SetParameters(ThisExtension, 
                    m_Data.SeatRight.seatType == Data.SeatsParams.SeatType.seatL ? IRJointComponentType.I_JCT_CONCRETE_L_SEAT : 
                                                  IRJointComponentType.I_JCT_CONCRETE_SEAT);
                profilePanel.Controls.Add(m_ControlRobotProfile);               
            }
        }

        public void SetLayout()
        {
            REXTools.UpdateUnitName(ThisExtension, this);

            bMgr.Initialize(ref Conn2MainComboBoxImage, ref Conn2BeamComboBoxImage, ref PositionComboBoxImage, m_Data, m_Seat);
            dfm.AddUnitObject(lsEditBox, EUnitType.UT_Length, 1);
            dfm.SetBaseMinValue(lsEditBox, true, 1e-12);

            if (REXInterfaceType.RI_RevitPlugin_2013 == m_InterfaceType)
            {
                m_ControlRevitProfile.SetLayout(m_Seat.section);
            }
            else
            {
                m_ControlRobotProfile.SetLayout(m_Seat.section, SetDialog);
            }

            Conn2MainLabel.Text = m_MainText;
            if (m_IsUpper)
                lsIndexLabel.Text = "l{su} =";
            else
                lsIndexLabel.Text = "l{sd} =";
        }

        /// <summary>
        /// Stores the joint info and profile before refreshing; SetSeatTypeData reads
        /// m_JointInfo.DefType, so this overload must have run before the parameterless SetDialog
        /// on the Robot path.
        /// </summary>
        public void SetDialog(RJointConnectionInfo JointInfo, RJointProfile seatProfile)
        {
            m_JointInfo = JointInfo;
            m_SeatProfile = seatProfile;

            SetDialog();
        }

        public void SetDialog()
        {
            SetDialogFlag = true;

            dfm.SetDataBase(lsEditBox, m_Seat.length.val);

            // Lower seats show the side label, and upper seats show the existence checkbox
            // instead.
            sideLabel.Visible = !m_IsUpper;
            existCheckBox.Visible = m_IsUpper;
            EnableUpperSeat();

            // The combo index is the FixType value cast to int, whereas the handlers map index 0
            // to filled and any other index to anchor.
            Conn2MainComboBoxImage.SelectedIndex = (int)m_Seat.joint2main;
            Conn2BeamComboBoxImage.SelectedIndex = (int)m_Seat.joint2beam;
            PositionComboBoxImage.SelectedIndex = m_Seat.position == Data.Position.left ? 0 : 1;

            if (REXInterfaceType.RI_RevitPlugin_2013 == m_InterfaceType)
            {
                m_ControlRevitProfile.SetDialog();
            }
            else
            {
                // Must come before the profile control's SetDialog, because it replaces
                // m_SeatProfile and sets the control's type.
                SetSeatTypeData();
                m_ControlRobotProfile.SetDialog(m_SeatProfile, m_JointInfo);
            }

            bMgr.ManageBitmaps();

            SetDialogFlag = false;
        }

        public void SetData()
        {
            // The exist flag is read from the checkbox even for lower seats, where the checkbox is
            // hidden.
            m_Seat.length.val = dfm.GetDataBase(lsEditBox);
            m_Seat.exist = existCheckBox.Checked;
            m_Seat.joint2main = (Data.FixType)Conn2MainComboBoxImage.SelectedIndex;
            m_Seat.joint2beam = (Data.FixType)Conn2BeamComboBoxImage.SelectedIndex;
            m_Seat.position = PositionComboBoxImage.SelectedIndex == 0 ? Data.Position.left : Data.Position.right;

            if (REXInterfaceType.RI_RevitPlugin_2013 == m_InterfaceType)
            {
                m_ControlRevitProfile.SetData();
                return;
            }

            m_ControlRobotProfile.SetData();
        }

        /// <summary>
        /// Enabling the group box alone would re-enable every field; for an upper seat the fields
        /// follow the checkbox again.
        /// </summary>
        public void EnableControls(bool enable)
        {
            TittleGroupBox.Enabled = enable;
            if (m_IsUpper && enable)
                EnableAllwithoutExistCheckBox(existCheckBox.Checked);

        }

        /// <summary>
        /// b means the seat is forced to exist: neither angle nor plate is selected, or a selected
        /// angle or plate is missing on this side. Example: angle selected and AngleLeft.exist
        /// false on the left gives b true, so the checkbox is disabled and checked. With the angle
        /// existing and no plate, b stays false and the checkbox follows m_Seat.exist.
        /// </summary>
        private void EnableUpperSeat()
        {
            bool b = !m_Data.Selection.angle && !m_Data.Selection.plate;

            if (m_IsLeft)
            {
                if (m_Data.Selection.angle && !m_Data.AngleLeft.exist)
                    b = true;
                if (m_Data.Selection.plate && !m_Data.PlateLeft.exist)
                    b = true;
            }
            else
            {
                if (m_Data.Selection.angle && !m_Data.AngleRight.exist)
                    b = true;
                if (m_Data.Selection.plate && !m_Data.PlateRight.exist)
                    b = true;
            }

            existCheckBox.Enabled = !b;
            if (m_IsUpper)
            {
                // The fields are enabled here: the CheckedChanged handler that setting Checked
                // raises is muted while SetDialog runs.
                bool c = m_Seat.exist | b;
                // The value is assigned only when it differs, so CheckedChanged is not raised
                // without need.
                if (c != existCheckBox.Checked)
                    existCheckBox.Checked = c;
                EnableAllwithoutExistCheckBox(c);
            }
        }

        /// <summary>
        /// Bitmaps are refreshed after each enable change so the pictures match the new state.
        /// </summary>
        private void EnableAllwithoutExistCheckBox(bool enable)
        {
            foreach (Control c in controlCollection)
                c.Enabled = enable;
            bMgr.ManageBitmaps();
        }

        #region Events
        /// <summary>
        /// Index 0 gives filled and any other index anchor; the value is mirrored into both right
        /// and left records at this seat's level, so both sides always share one main fix type.
        /// </summary>
        private void Conn2MainComboBoxImage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SetDialogFlag)
                return;

            ComboBox mysender = sender as ComboBox;

            m_Seat.joint2main = mysender.SelectedIndex == 0 ?
                                 Data.FixType.filled : Data.FixType.anchor;

            if (m_IsUpper)
            {
                m_Data.SeatRight.upper.joint2main = mysender.SelectedIndex == 0 ?
                                 Data.FixType.filled : Data.FixType.anchor;
                m_Data.SeatLeft.upper.joint2main = m_Data.SeatRight.upper.joint2main;
            }
            else
            {
                m_Data.SeatRight.lower.joint2main = mysender.SelectedIndex == 0 ?
                                 Data.FixType.filled : Data.FixType.anchor;
                m_Data.SeatLeft.lower.joint2main = m_Data.SeatRight.lower.joint2main;
            }

            ((RassExtensionInterface)ThisExtension).SetVisibleLayouts();
            bMgr.ManageBitmaps();
        }

        /// <summary>
        /// Unlike the main fix type, the beam fix type is stored only in this seat's record.
        /// </summary>
        private void Conn2BeamComboBoxImage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SetDialogFlag)
                return;

            ComboBox mysender = sender as ComboBox;

            m_Seat.joint2beam = mysender.SelectedIndex == 0 ?
                                 Data.FixType.filled : Data.FixType.anchor;
            ((RassExtensionInterface)ThisExtension).SetVisibleLayouts();
            bMgr.ManageBitmaps();
        }

        /// <summary>
        /// Only the record changes here; no layout or bitmap refresh follows.
        /// </summary>
        private void PositionComboBoxImage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SetDialogFlag)
                return;

            m_Seat.position = PositionComboBoxImage.SelectedIndex == 0 ? Data.Position.left : Data.Position.right;
        }

        /// <summary>
        /// Fires only after setup, so user toggling updates existence and the enabled state of the
        /// other fields together.
        /// </summary>
        private void existCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (SetDialogFlag)
                return;

            CheckBox mysender = sender as CheckBox;

            m_Seat.exist = mysender.Checked;
            EnableAllwithoutExistCheckBox(mysender.Checked);
        }

        #endregion





        #region Interface-specific

        /// <summary>
        /// Runs only when shown after setup, so each time the page appears it picks up changes made
        /// on other pages.
        /// </summary>
        private void UsrCtrlSeat_VisibleChanged(object sender, EventArgs e)
        {
            if (SetDialogFlag || !Visible)
                return;

            if (ThisExtension.ThisApplication.Context2.Product.Type == REXInterfaceType.RI_RobotWindowsApp_2012)
            {
                bool controlL = m_ControlRobotProfile.Type == RobotOM.IRJointComponentType.I_JCT_CONCRETE_L_SEAT;
                bool seatL = m_Data.SeatRight.seatType == Data.SeatsParams.SeatType.seatL;
                // True when the seat's L type and the profile control's type disagree; only then
                // is the profile reloaded.
                if ((seatL && !controlL) || (!seatL && controlL))
                {
                    SetSeatTypeData();
                    m_ControlRobotProfile.SetDialog(m_SeatProfile, m_JointInfo);
                }
            }

            if (m_IsUpper)
            {
                // Read from SeatRight, because the main fix handler mirrors the value there for
                // both sides.
                Conn2MainComboBoxImage.SelectedIndex = m_Data.SeatRight.upper.joint2main == Data.FixType.filled ? 0 : 1;
                if (m_Data.Selection.symmetrical && m_IsLeft)
                {
                    // A symmetrical left seat takes the right seat's values at the same level,
                    // including the section and material of the right profile.
                    m_Seat.Copy(m_Data.SeatRight.upper);
                    m_SeatProfile.Section = ((RassExtensionInterface)ThisExtension).GetRUSeat().Section;
                    m_SeatProfile.Material = ((RassExtensionInterface)ThisExtension).GetRUSeat().Material;
                }
            }
            else
            {
                Conn2MainComboBoxImage.SelectedIndex = m_Data.SeatRight.lower.joint2main == Data.FixType.filled ? 0 : 1;
                if (m_Data.Selection.symmetrical && m_IsLeft)
                {
                    m_Seat.Copy(m_Data.SeatRight.lower);
                    m_SeatProfile.Section = ((RassExtensionInterface)ThisExtension).GetRLSeat().Section;
                    m_SeatProfile.Material = ((RassExtensionInterface)ThisExtension).GetRLSeat().Material;
                }
            }

            if (m_Data.Selection.symmetrical && m_IsLeft)
            {
                // The flag is down here, so setting Checked raises the handler, which stores the
                // same value and sets the fields' enabled state.
                existCheckBox.Checked = m_Seat.exist;
                dfm.SetDataBase(lsEditBox, m_Seat.length.val);
                PositionComboBoxImage.SelectedIndex = m_Seat.position == Data.Position.left ? 0 : 1;
                m_ControlRobotProfile.sectionButton.Text = m_SeatProfile.Section;
                m_ControlRobotProfile.materialCombo.SelectedText = m_SeatProfile.Material;
            }

            EnableUpperSeat();
            bMgr.ManageBitmaps();

            // The position choice applies only to L seats, so the combo and its label are hidden
            // otherwise.
            PositionComboBoxImage.Visible = m_Data.SeatRight.seatType == Data.SeatsParams.SeatType.seatL;
            PositionLabel.Visible = m_Data.SeatRight.seatType == Data.SeatsParams.SeatType.seatL;
        }

        /// <summary>
        /// Sets the control type from the right seat's type, selects one of four profiles by side
        /// and level, then reads the section data twice: into the profile control and into the seat
        /// record.
        /// </summary>
        private void SetSeatTypeData()
        {
            m_ControlRobotProfile.Type = m_Data.SeatRight.seatType == Data.SeatsParams.SeatType.seatL ?
                IRJointComponentType.I_JCT_CONCRETE_L_SEAT : IRJointComponentType.I_JCT_CONCRETE_SEAT;
            RassExtensionInterface ext = (RassExtensionInterface)ThisExtension;
            if (m_IsLeft && m_IsUpper)
                m_SeatProfile = ext.GetLUSeat();
            if (m_IsLeft && !m_IsUpper)
                m_SeatProfile = ext.GetLLSeat();
            if (!m_IsLeft && m_IsUpper)
                m_SeatProfile = ext.GetRUSeat();
            if (!m_IsLeft && !m_IsUpper)
                m_SeatProfile = ext.GetRLSeat();
            RobotApplication iApp = ThisExtension.Robot.RobotApplication as RobotApplication;
            RobotDataManagers.ReadSectionData(m_SeatProfile, ref m_ControlRobotProfile.m_Section, iApp, ThisExtension.Units, m_JointInfo.DefType);
            RobotDataManagers.ReadSectionData(m_SeatProfile, ref m_Seat.section, iApp, ThisExtension.Units, m_JointInfo.DefType);
        }
        
        #endregion

        #region Revit-specific
        /// <summary>
        /// The length is stored when focus leaves the box, not on each keystroke, and the extension
        /// is then told through SetE1.
        /// </summary>
        private void lsEditBox_Leave(object sender, EventArgs e)
        {
            if (SetDialogFlag)
                return;
            
            m_Seat.length.val = dfm.GetDataBase(lsEditBox);

            ((RassExtensionInterface)ThisExtension).SetE1();
        }
        #endregion

    }
}
