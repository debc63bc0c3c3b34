/*
 * A panel for viewing and editing weld sizes in a steel connection. It covers plate-to-beam,
 * angle-to-beam, main-to-angle, stiffener-to-beam and main-to-plate welds, plus the butt or fillet
 * choice for the main-plate weld. SetLayout registers the five edit boxes as length fields,
 * SetDialog loads the weld values into the controls, and SetData writes the controls back into the
 * weld parameters. Which sections can be edited, and which illustration appears in the supplied
 * picture box, follow the plate, angle and stiffener settings. SetDialogFlag mutes the event
 * handlers while SetDialog fills the controls.
 */
namespace REX.DSteelConnComponents
{
    using Autodesk.REX.Framework;
    using REX.Common;
    using REX.Common.Engine.Controls;
    using REX.Common.Robot.Tools;
    using REX.Controls.Common;
    using REX.DSteelConnBeamData;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class UsrCtrlWelds : REXExtensionControl, RassExtensionDialInterface
    {
        private Data m_Data;
        private REXDFM dfm;
        /// <summary>
        /// Resource names indexed 0 to 8 by SetPicture; each index selects one illustration.
        /// </summary>
        private string[] m_Img;
        /// <summary>
        /// Weld values read by SetDialog and written by SetData and by the radio-button handlers.
        /// </summary>
        private Data.WeldsParams m_Welds;
        private Data.PlateParams m_Plate;
        private Data.AngleParams m_Angle;
        private PictureBox m_Pict;
        private System.Resources.ResourceManager m_ResourceManager;

        /// <summary>
        /// True only while SetDialog runs, so that CheckedChanged and VisibleChanged events raised
        /// by filling the controls return early.
        /// </summary>
        private bool SetDialogFlag = false;
        /// <summary>
        /// Makes SetPicture use stiffLeft rather than stiffRight when only a stiffener is present.
        /// </summary>
        private bool m_IsLeft;
        private string m_MainText;
        private string m_MainToAngleText;

        /// <summary>
        /// Only stores its arguments; nothing is shown or loaded here. SetLayout and SetDialog must
        /// be called before the controls reflect any data.
        /// </summary>
        internal UsrCtrlWelds(REXExtension Ext, PictureBox pict, string[] img, Data.WeldsParams welds, ref Data data, Data.PlateParams plate, Data.AngleParams angle, bool isLeft, System.Resources.ResourceManager ResourceManager, string mainText, string mainToAngleText) : base(Ext)
        {
            InitializeComponent();
            dfm = ThisExtension.DFM;
            m_Data = data;
            m_IsLeft = isLeft;
            m_ResourceManager = ResourceManager;
            m_MainText = mainText;
            m_MainToAngleText = mainToAngleText;

            m_Img = img;
            m_Welds = welds;
            m_Plate = plate;
            m_Angle = angle;
            m_Pict = pict;

        }

        public void SetLayout()
        {
            REXTools.UpdateUnitName(ThisExtension, this);
            // Each weld box is registered as a length so the DFM can convert it between display
            // and base units.
            dfm.AddUnitObject(apbEditBox, EUnitType.UT_Length, 1);
            dfm.AddUnitObject(aabEditBox, EUnitType.UT_Length, 1);
            dfm.AddUnitObject(agaEditBox, EUnitType.UT_Length, 1);
            dfm.AddUnitObject(asbEditBox, EUnitType.UT_Length, 1);
            dfm.AddUnitObject(agpEditBox, EUnitType.UT_Length, 1);
            // Sets a base-unit lower bound of 1e-12 on every weld box, which keeps a weld size
            // just above zero.
            dfm.SetBaseMinValue(apbEditBox, true, 1e-12);
            dfm.SetBaseMinValue(aabEditBox, true, 1e-12);
            dfm.SetBaseMinValue(agaEditBox, true, 1e-12);
            dfm.SetBaseMinValue(asbEditBox, true, 1e-12);
            dfm.SetBaseMinValue(agpEditBox, true, 1e-12);
            GirderLabel.Text = $"{m_MainText}:";
            WeldMainAngleLabel.Text = $"{m_MainToAngleText}:";
            // For g2b connections, the main-to-plate and main-to-angle index labels are replaced
            // with the literal text below.
            if (m_Data.Global.connectionType == Data.GlobalParams.ConnectionType.g2b)
            {
                agpIndexLabel.Text = "a{cp} =";
                agaIndexLabel.Text = "a{ca} =";
            }
        }

        public void SetDialog()
        {
            // Set before any control is written, so the radio-button handlers don't overwrite
            // mainPlateType while it is being loaded.
            SetDialogFlag = true;
            dfm.SetDataBase(apbEditBox, m_Welds.plateBeam);
            dfm.SetDataBase(aabEditBox, m_Welds.angleBeam);
            dfm.SetDataBase(agaEditBox, m_Welds.mainAngle);
            dfm.SetDataBase(asbEditBox, m_Welds.stiffBeam);
            dfm.SetDataBase(agpEditBox, m_Welds.mainPlate);
            // Both buttons come from the same value. If mainPlateType is neither butt nor fillet,
            // both are left unchecked.
            ButtWeldRadioButton.Checked = m_Welds.mainPlateType == Data.WeldType.butt;
            FilletWeldRadioButton.Checked = m_Welds.mainPlateType == Data.WeldType.fillet;

            // Runs after the values are loaded, so the picture reflects the just-loaded weld type.
            SetPicture();
            DisableSections();
            SetDialogFlag = false;
        }

        public void SetData()
        {
            m_Welds.plateBeam = dfm.GetDataBase(apbEditBox);
            m_Welds.angleBeam = dfm.GetDataBase(aabEditBox);
            m_Welds.mainAngle = dfm.GetDataBase(agaEditBox);
            m_Welds.stiffBeam = dfm.GetDataBase(asbEditBox);
            m_Welds.mainPlate = dfm.GetDataBase(agpEditBox);
            // Butt only when the butt button is checked; any other state, including neither
            // checked, is saved as fillet.
            m_Welds.mainPlateType = ButtWeldRadioButton.Checked ? Data.WeldType.butt : Data.WeldType.fillet;
        }

        /// <summary>
        /// Toggles only the three group boxes and leaves the individual edit-box settings made by
        /// DisableSections unchanged.
        /// </summary>
        public void EnableControls(bool enable)
        {
            WeldsPlateGroupBox.Enabled = enable;
            WeldsAnglesGroupBox.Enabled = enable;
            WeldsStiffenerGroupBox.Enabled = enable;
        }

        /// <summary>
        /// The main-plate weld follows the plate's existence alone, while the plate-to-beam weld
        /// also needs a welded beam joint; OnDisableAction is kept in step with Enabled.
        /// </summary>
        private void DisablePlateSection(bool enable, bool beamWeld)
        {
            WeldsPlateGroupBox.Enabled = enable;
            agpEditBox.Enabled = enable;
            agpEditBox.OnDisableAction = enable ? EOnDisable.OD_COLOR : EOnDisable.OD_FALSE;
            apbEditBox.Enabled = enable && beamWeld;
            apbEditBox.OnDisableAction = (enable && beamWeld) ? EOnDisable.OD_COLOR : EOnDisable.OD_FALSE;
        }


        /// <summary>
        /// Example: an angle bolted to the main member and welded to the beam leaves agaEditBox
        /// disabled and aabEditBox editable.
        /// </summary>
        private void DisableAngleSection(bool enable, bool mainWeld, bool beamWeld)
        {
            WeldsAnglesGroupBox.Enabled = enable;
            agaEditBox.OnDisableAction = (enable && mainWeld) ? EOnDisable.OD_COLOR : EOnDisable.OD_FALSE;
            agaEditBox.Enabled = (enable && mainWeld);
            aabEditBox.OnDisableAction = (enable && beamWeld) ? EOnDisable.OD_COLOR : EOnDisable.OD_FALSE;
            aabEditBox.Enabled = (enable && beamWeld);
        }


        private void DisableStiffSection(bool enable)
        {
            WeldsStiffenerGroupBox.Enabled = enable;
            asbEditBox.Enabled = enable;
            asbEditBox.OnDisableAction = enable ? EOnDisable.OD_COLOR : EOnDisable.OD_FALSE;
        }

        /// <summary>
        /// Derives every section's state from the plate, angle and selection data, so it can be
        /// called again whenever those change.
        /// </summary>
        private void DisableSections()
        {
            DisablePlateSection(m_Plate.exist, m_Plate.joint2beam == Data.FixType.welded);
            DisableAngleSection(m_Angle.exist, m_Angle.joint2main == Data.FixType.welded, m_Angle.joint2beam == Data.FixType.welded);
            // The stiffener section exists only for b2g connections; for any other type its group
            // box is hidden instead.
            if (m_Data.Global.connectionType == Data.GlobalParams.ConnectionType.b2g)
            {
                DisableStiffSection(m_Data.Selection.stiff);

            }
            else
            {
                WeldsStiffenerGroupBox.Visible = false;
            }
        }

        /// <summary>
        /// The three blocks run in order and later assignments replace earlier ones. If both a
        /// plate and an angle exist, the plate picture wins; if no condition matches, the previous
        /// image stays.
        /// </summary>
        private void SetPicture()
        {
            if (m_Angle.exist)
            {
                // The beam weld is tested first, so an angle welded to both beam and main uses
                // image 4.
                if (m_Angle.joint2beam == Data.FixType.welded)
                {
                    m_Pict.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_Img[4]);
                }
                else if (m_Angle.joint2main == Data.FixType.welded)
                {
                    m_Pict.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_Img[5]);
                }
                else
                {
                    m_Pict.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_Img[6]);
                }
            }
            if (m_Plate.exist)
            {
                // Images 0 and 2 are for a plate welded to the beam, images 1 and 3 for other
                // plate-to-beam joints; butt picks the lower index of each pair.
                if (m_Plate.joint2beam == Data.FixType.welded)
                {
                    if (m_Welds.mainPlateType == Data.WeldType.butt)
                    {
                        m_Pict.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_Img[0]);
                    }
                    else
                    {
                        m_Pict.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_Img[2]);
                    }
                }
                else
                {
                    {
                        if (m_Welds.mainPlateType == Data.WeldType.butt)
                        {
                            m_Pict.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_Img[1]);
                        }
                        else
                        {
                            m_Pict.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_Img[3]);
                        }
                    }
                }
            }

            // Only when there is neither an angle nor a plate does the stiffener picture apply:
            // image 7 for a short stiffener on the chosen side, otherwise 8.
            if (!m_Angle.exist && !m_Plate.exist && m_Data.Selection.stiff)
            {
                if (m_IsLeft)
                {
                    if (m_Data.Selection.stiffLeft == Data.SelectionParams.StiffType.short_s)
                    {
                        m_Pict.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_Img[7]);
                    }
                    else
                    {
                        m_Pict.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_Img[8]);
                    }
                }
                else
                {
                    if (m_Data.Selection.stiffRight == Data.SelectionParams.StiffType.short_s)
                    {
                        m_Pict.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_Img[7]);
                    }
                    else
                    {
                        m_Pict.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_Img[8]);
                    }
                }
            }
        }

        /// <summary>
        /// Changing the selection raises this handler and the fillet handler, one for the button
        /// being unchecked and one for the button being checked. Both map to the same weld type, so
        /// the result doesn't depend on which fires first.
        /// </summary>
        private void ButtWeldRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (SetDialogFlag) { return; }
            var radioButton = sender as RadioButton;
            m_Welds.mainPlateType = radioButton.Checked ? Data.WeldType.butt : Data.WeldType.fillet;
            SetPicture();
        }

        private void FilletWeldRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (SetDialogFlag) { return; }
            var radioButton = sender as RadioButton;
            // Mirrors the butt handler: a checked fillet button means fillet, an unchecked one
            // means butt.
            m_Welds.mainPlateType = radioButton.Checked ? Data.WeldType.fillet : Data.WeldType.butt;
            SetPicture();
        }

        /// <summary>
        /// Each time the panel is shown or hidden, the picture and the enabled sections are
        /// refreshed from the current plate, angle and stiffener settings.
        /// </summary>
        private void UsrCtrlWelds_VisibleChanged(object sender, EventArgs e)
        {
            if (SetDialogFlag) { return; }
            SetPicture();
            DisableSections();
        }
    }
}
