/*
 * Edits the weld sizes of the seats and brackets on one side of a connection, chosen by m_IsLeft,
 * and draws a preview of the chosen weld layout. The full constructor stores the shared Data, the
 * weld parameter object, the preview picture box and the image resource names. SetLayout registers
 * the eight length boxes with the DFM, SetDialog loads values into them and SetData writes them
 * back. The radio handlers store the bracket weld type as soon as it is picked and redraw. Each
 * time the control's visibility changes, the group states are worked out again from the seat and
 * bracket data and the preview is rebuilt.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using REX.Common;
using Autodesk.REX.Framework;
using REX.Controls.Forms;
using REX.Controls.Common;
using REX.Common.Engine.Controls;
using REX.Common.Robot.Tools;
using REX.DSteelConnBeamData;
using System.Drawing.Imaging;

namespace REX.DSteelConnComponents
{
    public partial class UsrCtrlSeatsBracketsWelds : REXExtensionControl, RassExtensionDialInterface
    {
        /// <summary>
        /// This constructor leaves dfm, m_Data and m_Img null, so SetLayout, SetDialog and SetData
        /// would throw, and the visibility handler returns at once because m_Img is null.
        /// </summary>
        public UsrCtrlSeatsBracketsWelds()
        {
            InitializeComponent();
        }

        Data m_Data;
        REXDFM dfm;
        Boolean m_IsLeft;
        /// <summary>
        /// Resource names for the preview. Index 0 is the seat image, 1 to 4 are the upper bracket
        /// images and 5 to 8 are the lower bracket images, so nine entries are needed when seats
        /// are not selected.
        /// </summary>
        String[] m_Img;
        Data.SBWeldsParams m_SbWeldParam;
        PictureBox m_PictureBox;
        System.Resources.ResourceManager m_ResourceManager;

        internal UsrCtrlSeatsBracketsWelds(REXExtension Ext, PictureBox pictureBox, String[] img, ref Data data, ref Data.SBWeldsParams sbWeldParam, Boolean isLeft, System.Resources.ResourceManager ResourceManager)
            : base(Ext)
        {
            InitializeComponent();

            m_IsLeft = isLeft;
            m_Data = data;
            m_Img = img;
            // dfm is read from ThisExtension, which is available only after the base constructor
            // has run with Ext.
            dfm = ThisExtension.DFM;
            m_SbWeldParam = sbWeldParam;
            m_PictureBox = pictureBox;
            m_ResourceManager = ResourceManager;
        }

        public void SetLayout()
        {
            REXTools.UpdateUnitName(ThisExtension, this);

            // All eight boxes hold lengths and go through the DFM's unit conversion, so the values
            // read and written by SetDialog and SetData are in base units.
            dfm.AddUnitObject(asubEditBox, EUnitType.E_UNIT_TYPE_LENGTH, 1);
            dfm.AddUnitObject(agsuEditBox, EUnitType.E_UNIT_TYPE_LENGTH, 1);
            dfm.AddUnitObject(asdbEditBox, EUnitType.E_UNIT_TYPE_LENGTH, 1);
            dfm.AddUnitObject(agsdEditBox, EUnitType.E_UNIT_TYPE_LENGTH, 1);
            dfm.AddUnitObject(abubEditBox, EUnitType.E_UNIT_TYPE_LENGTH, 1);
            dfm.AddUnitObject(ablbEditBox, EUnitType.E_UNIT_TYPE_LENGTH, 1);
            dfm.AddUnitObject(acbuEditBox, EUnitType.E_UNIT_TYPE_LENGTH, 1);
            dfm.AddUnitObject(acblEditBox, EUnitType.E_UNIT_TYPE_LENGTH, 1);

            // A base minimum of 1e-12 is set on every weld box.
            double Epsilon = 1.0E-12;
            dfm.SetBaseMinValue(asubEditBox, true, Epsilon);
            dfm.SetBaseMinValue(agsuEditBox, true, Epsilon);
            dfm.SetBaseMinValue(asdbEditBox, true, Epsilon);
            dfm.SetBaseMinValue(agsdEditBox, true, Epsilon);
            dfm.SetBaseMinValue(abubEditBox, true, Epsilon);
            dfm.SetBaseMinValue(ablbEditBox, true, Epsilon);
            dfm.SetBaseMinValue(acbuEditBox, true, Epsilon);
            dfm.SetBaseMinValue(acblEditBox, true, Epsilon);

            // For a beam-to-column connection, the labels on the main-side seat welds are changed.
            // The bracket groups appear only in this case too.
            if(m_Data.Global.connectionType == Data.GlobalParams.ConnectionType.b2c)
            {
                agsuIndexLabel.Text = "a{csu} =";
                agsdIndexLabel.Text = "a{csd} =";
            }
        }

        /// <summary>
        /// While this is true, the visibility handler does nothing, so controls are not enabled or
        /// disabled halfway through loading.
        /// </summary>
        private Boolean SetDialogFlag = false;
        public void SetDialog()
        {
            SetDialogFlag = true;

            dfm.SetDataBase(asubEditBox, m_SbWeldParam.upperSeatBeam);
            dfm.SetDataBase(agsuEditBox, m_SbWeldParam.mainUpperSeat);
            dfm.SetDataBase(asdbEditBox, m_SbWeldParam.lowerSeatBeam);
            dfm.SetDataBase(agsdEditBox, m_SbWeldParam.mainLowerSeat);
            dfm.SetDataBase(acbuEditBox, m_SbWeldParam.mainUpperBracket);
            dfm.SetDataBase(acblEditBox, m_SbWeldParam.mainLowerBracket);
            dfm.SetDataBase(abubEditBox, m_SbWeldParam.upperBracketBeam);
            dfm.SetDataBase(ablbEditBox, m_SbWeldParam.lowerBracketBeam);
            // If a type is neither butt nor fillet, both buttons are left unchecked. Checking a
            // button fires its CheckedChanged handler, which writes the same type back and calls
            // SetProperPicture, so m_PictureBox must already be set.
            ButtWeldUpRadioButton.Checked = m_SbWeldParam.columnBracketUpperType == Data.WeldType.butt ? true : false;
            FilletWeldUpRadioButton.Checked = m_SbWeldParam.columnBracketUpperType == Data.WeldType.fillet ? true : false;
            ButtWeldDownRadioButton.Checked = m_SbWeldParam.columnBracketLowerType == Data.WeldType.butt ? true : false;
            FilletWeldDownRadioButton.Checked = m_SbWeldParam.columnBracketLowerType == Data.WeldType.fillet ? true : false;

            SetDialogFlag = false;
        }

        /// <summary>
        /// Only the eight lengths are copied back here. The bracket weld types are stored by the
        /// radio handlers when the user clicks them.
        /// </summary>
        public void SetData()
        {
            m_SbWeldParam.upperSeatBeam = dfm.GetDataBase(asubEditBox);
            m_SbWeldParam.mainUpperSeat = dfm.GetDataBase(agsuEditBox);
            m_SbWeldParam.lowerSeatBeam = dfm.GetDataBase(asdbEditBox);
            m_SbWeldParam.mainLowerSeat = dfm.GetDataBase(agsdEditBox);
            m_SbWeldParam.mainUpperBracket = dfm.GetDataBase(acbuEditBox);
            m_SbWeldParam.mainLowerBracket = dfm.GetDataBase(acblEditBox);
            m_SbWeldParam.upperBracketBeam = dfm.GetDataBase(abubEditBox);
            m_SbWeldParam.lowerBracketBeam = dfm.GetDataBase(ablbEditBox);
        }

        /// <summary>
        /// Only the four groups are switched. The next visibility change sets the two seat groups
        /// again from the data, so that result replaces this one for those groups.
        /// </summary>
        public void EnableControls(Boolean enable)
        {
            SeatUpGroupBox.Enabled = enable;
            SeatDownGroupBox.Enabled = enable;
            BracketUpGroupBox.Enabled = enable;
            BracketDownGroupBox.Enabled = enable;
        }

        private void UsrCtrlSeatsBracketsWelds_VisibleChanged(object sender, EventArgs e)
        {
            // Skips the update while SetDialog is running, or when the control was built without
            // images.
            if (SetDialogFlag || m_Img == null)
                return;

            // Update values
            Data.SeatsParams seat = m_IsLeft ? m_Data.SeatLeft : m_Data.SeatRight;
            // The seat data comes from the side given by m_IsLeft.
            Data.BracketsParams bracket = m_IsLeft ? m_Data.BracketLeft : m_Data.BracketRight;

            // Example: if seats are selected and the upper seat exists with only joint2main
            // welded, the group is enabled but the beam-side box is disabled, as the block below
            // shows.
            SeatUpGroupBox.Enabled = m_Data.Selection.seat && seat.upper.exist &&
                (seat.upper.joint2beam == Data.FixType.welded || seat.upper.joint2main == Data.FixType.welded);

            if (SeatUpGroupBox.Enabled)
            {
                // upper seat
                Boolean upperSeatEnabled = seat.upper.joint2beam == Data.FixType.welded;
                WeldSeatUpBeamLabel.Enabled = upperSeatEnabled;
                asubIndexLabel.Enabled = upperSeatEnabled;
                asubEditBox.Enabled = upperSeatEnabled;
                // A box whose joint is not welded gets DISABLED_CLEAR in place of the
                // DISABLED_ACTION_DENIED setting that the designer gives every box.
                asubEditBox.OnDisableAction = upperSeatEnabled ? EOnDisable.DISABLED_ACTION_DENIED : EOnDisable.DISABLED_CLEAR;
                upperSeatEnabled = seat.upper.joint2main == Data.FixType.welded;
                WeldMainSeatUpLabel.Enabled = upperSeatEnabled;
                agsuIndexLabel.Enabled = upperSeatEnabled;
                agsuEditBox.Enabled = upperSeatEnabled;
                agsuEditBox.OnDisableAction = upperSeatEnabled ? EOnDisable.DISABLED_ACTION_DENIED : EOnDisable.DISABLED_CLEAR;
            }
            else
            {
                // When the whole group is disabled, the boxes keep their own Enabled state and
                // only their disable action is switched to clearing.
                asubEditBox.OnDisableAction = EOnDisable.DISABLED_CLEAR;
                agsuEditBox.OnDisableAction = EOnDisable.DISABLED_CLEAR;
            }

            SeatDownGroupBox.Enabled = m_Data.Selection.seat && seat.lower.exist &&
                (seat.lower.joint2beam == Data.FixType.welded || seat.lower.joint2main == Data.FixType.welded);

            if (SeatDownGroupBox.Enabled)
            {
                // lower seat
                Boolean lowerSeatEnabled = seat.lower.joint2beam == Data.FixType.welded;
                WeldSeatDownBeamLabel.Enabled = lowerSeatEnabled;
                asdbIndexLabel.Enabled = lowerSeatEnabled;
                asdbEditBox.Enabled = lowerSeatEnabled;
                asdbEditBox.OnDisableAction = lowerSeatEnabled ? EOnDisable.DISABLED_ACTION_DENIED : EOnDisable.DISABLED_CLEAR;
                lowerSeatEnabled = seat.lower.joint2main == Data.FixType.welded;
                WeldMainSeatDownLabel.Enabled = lowerSeatEnabled;
                agsdIndexLabel.Enabled = lowerSeatEnabled;
                agsdEditBox.Enabled = lowerSeatEnabled;
                agsdEditBox.OnDisableAction = lowerSeatEnabled ? EOnDisable.DISABLED_ACTION_DENIED : EOnDisable.DISABLED_CLEAR;
            }
            else
            {
                agsdEditBox.OnDisableAction = EOnDisable.DISABLED_CLEAR;
                asdbEditBox.OnDisableAction = EOnDisable.DISABLED_CLEAR;
            }

            // Both bracket groups are shown only for a beam-to-column connection with stiffeners
            // selected. Otherwise they are hidden, not disabled.
            Boolean stiff = m_Data.Global.connectionType == Data.GlobalParams.ConnectionType.b2c;
            BracketUpGroupBox.Visible = stiff && m_Data.Selection.stiff;
            BracketDownGroupBox.Visible = stiff && m_Data.Selection.stiff;

            if (m_Data == null)
                return;

            // The preview is redrawn only when the control becomes visible, not when it is hidden.
            if (Visible)
            {
                SetProperPicture();
            }
        }

        /// <summary>
        /// CheckedChanged fires for the button that loses the check as well as the one that gains
        /// it. Returning on unchecked means only the newly checked button writes the type.
        /// </summary>
        private void ButtWeldUpRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (!ButtWeldUpRadioButton.Checked)
                return;
            m_SbWeldParam.columnBracketUpperType = Data.WeldType.butt;
            SetProperPicture();
        }

        private void FilletWeldUpRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (!FilletWeldUpRadioButton.Checked)
                return;
            m_SbWeldParam.columnBracketUpperType = Data.WeldType.fillet;
            SetProperPicture();
        }

        private void ButtWeldDownRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (!ButtWeldDownRadioButton.Checked)
                return;
            m_SbWeldParam.columnBracketLowerType = Data.WeldType.butt;
            SetProperPicture();
        }

        private void FilletWeldDownRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (!FilletWeldDownRadioButton.Checked)
                return;
            m_SbWeldParam.columnBracketLowerType = Data.WeldType.fillet;
            SetProperPicture();
        }

        /// <summary>
        /// Builds the preview by layering bitmaps over a new canvas the size of the picture box,
        /// then replaces the picture box image with it.
        /// </summary>
        private void SetProperPicture()
        {
            Bitmap seatBracket = null;
            Bitmap bracket = null;
            Bitmap finalPicture = new Bitmap(m_PictureBox.Width, m_PictureBox.Height);
            Graphics graphics = Graphics.FromImage(finalPicture);

            // With seats selected, only the seat image m_Img[0] is drawn and the bracket weld
            // types are not used.
            if (m_Data.Selection.seat)
            {
                seatBracket = (Bitmap)m_ResourceManager.GetObject(m_Img[0]);
            }
            else
            {
                Data.BracketsParams brackets = m_IsLeft ? m_Data.BracketLeft : m_Data.BracketRight;
                // Upper image choice. Butt with the beam joint welded gives m_Img[1] and butt
                // without it gives m_Img[3]. Fillet gives m_Img[2] or m_Img[4] in the same way.
                if (m_SbWeldParam.columnBracketUpperType == Data.WeldType.butt)
                {
                    if (brackets.upper.joint2beam == Data.FixType.welded)
                        seatBracket = (Bitmap)m_ResourceManager.GetObject(m_Img[1]);
                    else
                        seatBracket = (Bitmap)m_ResourceManager.GetObject(m_Img[3]);
                }
                else
                {
                    if (brackets.upper.joint2beam == Data.FixType.welded)
                        seatBracket = (Bitmap)m_ResourceManager.GetObject(m_Img[2]);
                    else
                        seatBracket = (Bitmap)m_ResourceManager.GetObject(m_Img[4]);
                }

                // The lower bracket follows the same pattern over m_Img[5] to m_Img[8]. Example:
                // fillet with the lower beam joint not welded gives m_Img[8].
                if (m_SbWeldParam.columnBracketLowerType == Data.WeldType.butt)
                {
                    if (brackets.lower.joint2beam == Data.FixType.welded)
                        bracket = (Bitmap)m_ResourceManager.GetObject(m_Img[5]);
                    else
                        bracket = (Bitmap)m_ResourceManager.GetObject(m_Img[7]);
                }
                else
                {
                    if (brackets.lower.joint2beam == Data.FixType.welded)
                        bracket = (Bitmap)m_ResourceManager.GetObject(m_Img[6]);
                    else
                        bracket = (Bitmap)m_ResourceManager.GetObject(m_Img[8]);
                }
            }

            // Both images are drawn at the origin, the lower bracket image on top of the upper
            // one. ResourceManager.GetObject returns null for a missing name, and such an image is
            // skipped.
            if (seatBracket != null)
                graphics.DrawImage(seatBracket, 0, 0);
            if (bracket != null)
                graphics.DrawImage(bracket, 0, 0);
            m_PictureBox.Image = finalPicture;
        }
    }
}
