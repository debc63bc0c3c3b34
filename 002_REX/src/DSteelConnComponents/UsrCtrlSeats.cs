/*
 * Hosts two seat editors, upper and lower, and forwards each setup, layout, dialog, data and
 * enable call to both. SetParameters has to come first, because it picks the left or right seat
 * pair from Data and gives each editor its own BitmapManagerSeat. Both managers draw into the same
 * PictureBox, and the lower one mirrors its icons. SetDialog with arguments caches the joint info
 * and profiles, so the parameterless overload can refresh the editors later.
 */
using RobotOM;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Windows.Forms;

using REX.Common;
using REX.Common.Robot;
using REX.Common.Robot.Tools;
using REX.DSteelConnBeamData;

namespace REX.DSteelConnComponents
{
    public class UsrCtrlSeats : REXExtensionControl, RassExtensionDialInterface
    {
        Data m_Data;
        REXDFM dfm;

        RJointConnectionInfo m_JointInfo;
        RJointProfile m_UpperSeatProfile;
        RJointProfile m_LowerSeatProfile;

        private IContainer components;
        public UsrCtrlSeat seatUpper;
        public UsrCtrlSeat seatLower;

        public UsrCtrlSeats()
        {
            InitializeComponent();
        }

        // COMPONENT METHODS ------------------------------------

        // parameters from control owner to component
        public void SetParameters(REXExtension Ext, PictureBox m_Pict, string[] img, string[] combos, ref Data data, bool isLeft, bool isTypeVisible, ResourceManager ResourceManager, string mainText)
        {
            ThisExtension = Ext;

            Data.SeatParams seatUp = isLeft ? data.SeatLeft.upper : data.SeatRight.upper;
            Data.SeatParams seatLow = isLeft ? data.SeatLeft.lower : data.SeatRight.lower;
            // The fifth BitmapManagerSeat argument is isDown, which is false for the upper editor
            // and true for the lower. The bool after data is true only for the upper editor.
            seatUpper.SetParameters(Ext, new BitmapManagerSeat(m_Pict, img, combos, isLeft, false, ResourceManager), ref seatUp, ref data, true, isLeft, mainText);
            seatLower.SetParameters(Ext, new BitmapManagerSeat(m_Pict, img, combos, isLeft, true, ResourceManager), ref seatLow, ref data, false, isLeft, mainText); ;
        }


        public void SetLayout()
        {
            seatUpper.SetLayout();
            seatLower.SetLayout();
        }

        public void SetDialog(RJointConnectionInfo JointInfo, RJointProfile upperSeatProfile, RJointProfile lowerSeatProfile)
        {
            m_UpperSeatProfile = upperSeatProfile;
            m_LowerSeatProfile = lowerSeatProfile;
            m_JointInfo = JointInfo;
            SetDialog();
        }
        /// <summary>
        /// Passes the joint info and profiles cached by the three-argument overload, so calling
        /// this overload first passes the fields' default values.
        /// </summary>
        public void SetDialog()
        {
            seatUpper.SetDialog(m_JointInfo, m_UpperSeatProfile);
            seatLower.SetDialog(m_JointInfo, m_LowerSeatProfile);
        }
        public void SetData()
        {
            seatUpper.SetData();
            seatLower.SetData();
        }

        // enable and/or disable controls exept pictures and tables
        public void EnableControls(bool enable)
        {
            // enables all group boxes and controls which are not part of group boxes
            seatUpper.EnableControls(enable);
            seatLower.EnableControls(enable);
        }

        /// <summary>
        /// Frees the components container only on an explicit dispose, then lets the base control
        /// dispose itself and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Position and size of both editors come from the resource entries applied by name, and
        /// layout stays suspended until both editors are added.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UsrCtrlSeats));
            this.seatUpper = new UsrCtrlSeat();
            this.seatLower = new UsrCtrlSeat();
            this.SuspendLayout();
            // 
            // seatUpper
            // 
            resources.ApplyResources(this.seatUpper, "seatUpper");
            this.seatUpper.Name = "seatUpper";
            this.seatUpper.ThisExtension = null;
            // 
            // seatLower
            // 
            resources.ApplyResources(this.seatLower, "seatLower");
            this.seatLower.Name = "seatLower";
            this.seatLower.ThisExtension = null;
            // 
            // UsrCtrlSeats
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.seatLower);
            this.Controls.Add(this.seatUpper);
            this.Name = "UsrCtrlSeats";
            this.ResumeLayout(false);
        }
    }
}
