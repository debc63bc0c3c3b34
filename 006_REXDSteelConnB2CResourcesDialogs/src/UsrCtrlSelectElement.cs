/*
 * Shows a steel-connection dialog page with a preview picture of the chosen element, places the
 * beam-count and component-type child controls, and edits the shared shear-plane settings.
 * UsrCtrlSelectElement builds one BitmapManagerSelection and passes it to both child controls, so
 * all three work with the same picture box and image combo. SetLayout, SetDialog and SetData each
 * forward to the child controls. SetDialog also stacks the children and loads the shear-plane
 * settings from Data, and the check box and radio handlers write those settings straight back.
 * BitmapManagerSelection works out an element type from the selection flags in Data, uses it to
 * pick the preview image and fill the seat combo, and writes the combo choice back as the seat
 * type.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using REX.Common;
using REX.Common.Robot.Tools;
using REX.DSteelConnBeamData;

namespace REX.DSteelConnB2C.Resources.Dialogs
{
    public partial class UsrCtrlSelectElement : REXExtensionControl, RassExtensionDialInterface
    {
        /// <summary>
        /// Created only when the product type is not Internal and stays null otherwise. SetLayout,
        /// SetDialog and SetData repeat the same product-type test before using it.
        /// </summary>
        public REX.Common.Robot.Components.UserControlJointNoName m_UsrCtrlRobotJointNoName;
        /// <summary>
        /// Both fields are read from the extension passed to the constructor. The manager reads
        /// ext.Data separately, by the same route.
        /// </summary>
        private Extension ext;
        private Data m_Data;
        /// <summary>
        /// Vertical DPI divided by the 96 DPI baseline. It stays 1 until the constructor measures
        /// the screen, and it scales the gaps used in SetDialog.
        /// </summary>
        double screenFactorY = 1;

        /// <summary>
        /// One instance is shared by this page and both child controls, so any of them that
        /// rebuilds bitmaps updates the same picture box.
        /// </summary>
        internal BitmapManagerSelection bMgr;

        public UsrCtrlSelectElement(REXExtension Ext, string[] img, string[] combos)
            : base(Ext)
        {
            // Must run first, because the picture box and both child controls used below are
            // created here.
            InitializeComponent();

            ext = (Extension)ThisExtension;
            m_Data = ext.Data;

            // Throws unless img has exactly 30 names, so a wrong array fails while the page is
            // being built rather than when it is first shown.
            bMgr = new BitmapManagerSelection(Ext, pictureBox, img, combos);

            // Both children get the same manager. Any of them may later call Initialize on it,
            // which ManageBitmaps needs before it can use the combo.
            ctrlBeamsNumber.SetParameters(Ext, bMgr);
            ctrlComponentType.SetParameters(Ext, bMgr);

            if (Autodesk.REX.Framework.REXInterfaceType.Internal != ThisExtension.ThisApplication.Context2.Product.Type)
            {
                // add select/open user control panel
                m_UsrCtrlRobotJointNoName = new Common.Robot.Components.UserControlJointNoName(ThisExtension);
                // The panel exists in the designer only as a placeholder, and the joint control is
                // added inside it.
                m_UsrCtrlRobotJointNoName.Location = jointNoNamePanel.Location;
                jointNoNamePanel.Controls.Add(m_UsrCtrlRobotJointNoName);
            }

            // resolve screen DPI issue
            Graphics gr = Graphics.FromHwnd(System.IntPtr.Zero);
            // At 144 DPI this gives 1.5, and at 96 DPI it gives 1.
            screenFactorY = gr.DpiY / 96;
        }

        public void SetLayout()
        {
            // Refreshes the unit labels on this page before each child control refreshes its own
            // layout.
            REX.Common.Engine.Controls.REXTools.UpdateUnitName((Extension)ThisExtension, this);
            ctrlBeamsNumber.SetLayout();
            ctrlComponentType.SetLayout();
            if (Autodesk.REX.Framework.REXInterfaceType.Internal != ThisExtension.ThisApplication.Context2.Product.Type)
            {
                m_UsrCtrlRobotJointNoName.SetLayout();
            }
        }

        public void SetDialog()
        {
            // The beam-count control is shown only for web beams. Flange beams hide it and move
            // the component-type control up into its place.
            ctrlBeamsNumber.Visible = m_Data.Selection.beamType == Data.SelectionParams.BeamType.web;

            // The gap is three pixels scaled by DPI and cast down to an int, so 1.5 gives (int)4.5
            // = 4.
            int space = (int)(screenFactorY * 3);
            // Worked example: panel at Y 10 with height 50 and a gap of 3 gives y1 = 63. With a
            // beam-count control 40 high, y2 = 63 + 40 + 3 = 106.
            int y1 = jointNoNamePanel.Location.Y + jointNoNamePanel.Size.Height + space;
            int y2 = y1 + ctrlBeamsNumber.Size.Height + space;
            ctrlBeamsNumber.Location = new Point(0, y1);
            ctrlComponentType.Location = m_Data.Selection.beamType == Data.SelectionParams.BeamType.web ? new Point(0, y2) : new Point(0, y1);

            // Children are filled after they are placed. ManageBitmaps then rebuilds the preview
            // and combo from the current selection.
            ctrlBeamsNumber.SetDialog();
            ctrlComponentType.SetDialog();
            bMgr.ManageBitmaps();

            if (Autodesk.REX.Framework.REXInterfaceType.Internal != ThisExtension.ThisApplication.Context2.Product.Type)
            {
                m_UsrCtrlRobotJointNoName.SetDialog();
            }

            //shear plane parameters
            SherPlaneGroupBox.Enabled = m_Data.Global.isAllShearPortion;
            // Setting Checked raises CheckedChanged only when the value changes, and that handler
            // writes the same value back, so this line leaves Data as it was.
            ShearPlaneCheckBox.Checked = m_Data.Global.isAllShearPortion;

            // Checking one radio button clears its sibling in the same group box. Any other
            // ShearPortionType value leaves both buttons as they are.
            switch (m_Data.Global.allShearPortion)
            {
                case Data.ShearPortionType.unthreaded:
                    {
                        UnthreadedRadioButton.Checked = true;
                        break;
                    }
                case Data.ShearPortionType.threaded:
                    {
                        ThreadedRadioButton.Checked = true;
                        break;
                    }
                default:
                    break;
            }
        }

        public void SetData()
        {
            // Only forwards to the children. The shear-plane settings need nothing here because
            // the event handlers have already written them to Data.
            ctrlBeamsNumber.SetData();
            ctrlComponentType.SetData();
            if (Autodesk.REX.Framework.REXInterfaceType.Internal != ThisExtension.ThisApplication.Context2.Product.Type)
            {
                m_UsrCtrlRobotJointNoName.SetData();
            }
        }

        public bool IsVisible()
        {
            // The page is shown whatever the selection.
            return true;
        }

        private void ShearPlaneCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The cast assumes the sender is a CheckBox. This handler is wired only to
            // ShearPlaneCheckBox.
            CheckBox box = sender as CheckBox;
            m_Data.Global.isAllShearPortion = box.Checked;
            // Enables the threaded/unthreaded choice only while the shear-plane option is on,
            // matching what SetDialog does when it loads.
            SherPlaneGroupBox.Enabled = box.Checked;
        }

        private void UnthreadedRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires on any change of state, and this handler does not test Checked,
            // so it also runs when this button is cleared because its sibling was selected.
            m_Data.Global.allShearPortion = Data.ShearPortionType.unthreaded;
        }

        private void ThreadedRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            m_Data.Global.allShearPortion = Data.ShearPortionType.threaded;
        }
    }

    /// <summary>
    /// Turns the selection flags in Data into an element type, then uses that type to show the
    /// preview image and fill the seat-style image combo.
    /// </summary>
    internal class BitmapManagerSelection
    {
        /// <summary>
        /// Has the same signature as ResourceManager.GetObject(string), so that method can be
        /// wrapped in it.
        /// </summary>
        public delegate object GetObjectDelegate(string name);

        private Extension ext;
        private PictureBox m_Picture;

        private Data m_Data;

        /// <summary>
        /// Stays null until Initialize is called, and ManageBitmaps and ElementsComboChanged both
        /// dereference it.
        /// </summary>
        private REX.Common.Engine.Controls.ComboBoxImage m_Combo;
        private string[] m_Img;
        private string[] m_ComboImg;

        /// <summary>
        /// The required length of the preview image-name array, not a pixel size. The array is
        /// indexed by the integer value of ElemTypeC.
        /// </summary>
        private const int picture_size = 30;

        public BitmapManagerSelection(REXExtension Ext, PictureBox m_Pict, string[] img, string[] combos)
        {
            m_Picture = m_Pict;

            if (img.Length != picture_size)
            {
                throw new System.Exception("I expected image list length: " + picture_size + ", but very unfortunatelly the length I have is: " + img.Length);
            }

            m_Img = img;
            m_ComboImg = combos;
            ext = (Extension)Ext;
            m_Data = ext.Data;
        }

        public void Initialize(ref REX.Common.Engine.Controls.ComboBoxImage combo)
        {
            m_Combo = combo;
        }

        /// <summary>
        /// Returns true for the 18 seat variants (L or T seats on their own, with angles or with
        /// plates, on web, flange or web-left) and false for every other type.
        /// </summary>
        public bool IsComboVisible()
        {
            switch (GetElemType())
            {
                case Data.ElemTypeC.lseats_web:
                case Data.ElemTypeC.lseats_flange:
                case Data.ElemTypeC.tseats_web:
                case Data.ElemTypeC.tseats_flange:
                case Data.ElemTypeC.angles_lseats_web:
                case Data.ElemTypeC.angles_lseats_flange:
                case Data.ElemTypeC.angles_tseats_web:
                case Data.ElemTypeC.angles_tseats_flange:
                case Data.ElemTypeC.plates_lseats_web:
                case Data.ElemTypeC.plates_lseats_flange:
                case Data.ElemTypeC.plates_tseats_web:
                case Data.ElemTypeC.plates_tseats_flange:
                case Data.ElemTypeC.lseats_web_left:
                case Data.ElemTypeC.tseats_web_left:
                case Data.ElemTypeC.angles_lseats_web_left:
                case Data.ElemTypeC.angles_tseats_web_left:
                case Data.ElemTypeC.plates_lseats_web_left:
                case Data.ElemTypeC.plates_tseats_web_left:
                    return true;
                default:
                    return false;
            }

        }

        public void ManageBitmaps()
        {
            // Visible is only ever set to true here.
            if (IsComboVisible())
            {
                m_Combo.Visible = true;
            }
            m_Combo.Items.Clear();

            // Items and images are both cleared so that combo item indices 0 and 1 line up with
            // the images added below.
            m_Combo.ImageList.ImageSize = new Size(55, 55);
            m_Combo.ImageList.Images.Clear();
            Data.ElemTypeC elType = GetElemType();

            // The preview is chosen by the element type's integer value, which the constructor's
            // length check keeps within the 30 names.
            m_Picture.BackgroundImage = (Bitmap)REX.DSteelConnB2C.Properties.Resources.ResourceManager.GetObject(m_Img[(int)elType]);

            GetObjectDelegate getObject = new GetObjectDelegate(REX.DSteelConnB2C.Properties.Resources.ResourceManager.GetObject);

            // Each seat variant loads two images, L-seat at index 0 and T-seat at index 1, and the
            // L and T members of a pair load the same two images. Every other type loads a single
            // image, indexed by its own ElemTypeC value.
            switch (elType)
            {
                case Data.ElemTypeC.plates_lseats_web:
                case Data.ElemTypeC.plates_tseats_web:
                    m_Combo.ImageList.Images.Add((Bitmap)getObject(m_ComboImg[14]));
                    m_Combo.ImageList.Images.Add((Bitmap)getObject(m_ComboImg[16]));
                    m_Combo.Items.Add(new REX.Common.Engine.Controls.ImageComboItem(0));
                    m_Combo.Items.Add(new REX.Common.Engine.Controls.ImageComboItem(1));
                    break;
                case Data.ElemTypeC.lseats_web:
                case Data.ElemTypeC.tseats_web:
                    m_Combo.ImageList.Images.Add((Bitmap)getObject(m_ComboImg[4]));
                    m_Combo.ImageList.Images.Add((Bitmap)getObject(m_ComboImg[6]));
                    m_Combo.Items.Add(new REX.Common.Engine.Controls.ImageComboItem(0));
                    m_Combo.Items.Add(new REX.Common.Engine.Controls.ImageComboItem(1));
                    break;
                case Data.ElemTypeC.angles_lseats_web:
                case Data.ElemTypeC.angles_tseats_web:
                    m_Combo.ImageList.Images.Add((Bitmap)getObject(m_ComboImg[8]));
                    m_Combo.ImageList.Images.Add((Bitmap)getObject(m_ComboImg[10]));
                    m_Combo.Items.Add(new REX.Common.Engine.Controls.ImageComboItem(0));
                    m_Combo.Items.Add(new REX.Common.Engine.Controls.ImageComboItem(1));
                    break;
                case Data.ElemTypeC.plates_lseats_web_left:
                case Data.ElemTypeC.plates_tseats_web_left:
                    m_Combo.ImageList.Images.Add((Bitmap)getObject(m_ComboImg[27]));
                    m_Combo.ImageList.Images.Add((Bitmap)getObject(m_ComboImg[28]));
                    m_Combo.Items.Add(new REX.Common.Engine.Controls.ImageComboItem(0));
                    m_Combo.Items.Add(new REX.Common.Engine.Controls.ImageComboItem(1));
                    break;
                case Data.ElemTypeC.lseats_web_left:
                case Data.ElemTypeC.tseats_web_left:
                    m_Combo.ImageList.Images.Add((Bitmap)getObject(m_ComboImg[22]));
                    m_Combo.ImageList.Images.Add((Bitmap)getObject(m_ComboImg[23]));
                    m_Combo.Items.Add(new REX.Common.Engine.Controls.ImageComboItem(0));
                    m_Combo.Items.Add(new REX.Common.Engine.Controls.ImageComboItem(1));
                    break;
                case Data.ElemTypeC.angles_lseats_web_left:
                case Data.ElemTypeC.angles_tseats_web_left:
                    m_Combo.ImageList.Images.Add((Bitmap)getObject(m_ComboImg[24]));
                    m_Combo.ImageList.Images.Add((Bitmap)getObject(m_ComboImg[25]));
                    m_Combo.Items.Add(new REX.Common.Engine.Controls.ImageComboItem(0));
                    m_Combo.Items.Add(new REX.Common.Engine.Controls.ImageComboItem(1));
                    break;
                case Data.ElemTypeC.lseats_flange:
                case Data.ElemTypeC.tseats_flange:
                    m_Combo.ImageList.Images.Add((Bitmap)getObject(m_ComboImg[5]));
                    m_Combo.ImageList.Images.Add((Bitmap)getObject(m_ComboImg[7]));
                    m_Combo.Items.Add(new REX.Common.Engine.Controls.ImageComboItem(0));
                    m_Combo.Items.Add(new REX.Common.Engine.Controls.ImageComboItem(1));
                    break;
                case Data.ElemTypeC.plates_lseats_flange:
                case Data.ElemTypeC.plates_tseats_flange:
                    m_Combo.ImageList.Images.Add((Bitmap)getObject(m_ComboImg[15]));
                    m_Combo.ImageList.Images.Add((Bitmap)getObject(m_ComboImg[17]));
                    m_Combo.Items.Add(new REX.Common.Engine.Controls.ImageComboItem(0));
                    m_Combo.Items.Add(new REX.Common.Engine.Controls.ImageComboItem(1));
                    break;
                case Data.ElemTypeC.angles_lseats_flange:
                case Data.ElemTypeC.angles_tseats_flange:
                    m_Combo.ImageList.Images.Add((Bitmap)getObject(m_ComboImg[9]));
                    m_Combo.ImageList.Images.Add((Bitmap)getObject(m_ComboImg[11]));
                    m_Combo.Items.Add(new REX.Common.Engine.Controls.ImageComboItem(0));
                    m_Combo.Items.Add(new REX.Common.Engine.Controls.ImageComboItem(1));
                    break;
                default:
                    m_Combo.ImageList.Images.Add((Bitmap)getObject(m_ComboImg[(int)elType]));
                    m_Combo.Items.Add(new REX.Common.Engine.Controls.ImageComboItem(0));
                    break;
            }
            
                // Selects the entry that matches the current seat type. For example, tseats_web
                // loads images 4 and 6 and selects index 1, its T-seat picture.
                switch (elType)
                {
                    case Data.ElemTypeC.tseats_web:
                    case Data.ElemTypeC.tseats_flange:
                    case Data.ElemTypeC.angles_tseats_web:
                    case Data.ElemTypeC.angles_tseats_flange:
                    case Data.ElemTypeC.plates_tseats_web:
                    case Data.ElemTypeC.plates_tseats_flange:
                    case Data.ElemTypeC.tseats_web_left:
                    case Data.ElemTypeC.angles_tseats_web_left:
                    case Data.ElemTypeC.plates_tseats_web_left:
                        m_Combo.SelectedIndex = 1;
                        break;
                    default:
                        m_Combo.SelectedIndex = 0;
                        break;
                }
            
        }

        public void ElementsComboChanged()
        {
            // Index 0 means an L seat. Any other index, including -1 when nothing is selected, is
            // written as a T seat.
            int selIndex = m_Combo.SelectedIndex;
            if (m_Data.Selection.seat)
            {
                m_Data.SeatRight.seatType = selIndex == 0 ? Data.SeatsParams.SeatType.seatL : Data.SeatsParams.SeatType.seatT;
                // Left and right seats are kept the same, although GetElemType reads only the
                // right seat.
                m_Data.SeatLeft.seatType = selIndex == 0 ? Data.SeatsParams.SeatType.seatL : Data.SeatsParams.SeatType.seatT;
            }
            // Rebuilding reads the new seat type back through GetElemType, so the preview changes
            // and SelectedIndex is set again to the index just chosen.
            ManageBitmaps();
        }

        /// <summary>
        /// Matches the flags in order, and the first test that passes wins. For example, a web beam
        /// with no left beam, seat on, seatT, and angle and plate off gives tseats_web.
        /// Combinations that match no branch throw, such as nothing selected, seat with stiffener
        /// and plate, or a beam type other than web or flange.
        /// </summary>
        public Data.ElemTypeC GetElemType()
        {
            Data.SelectionParams selParams = m_Data.Selection;

            bool angle = selParams.angle;
            bool plate = selParams.plate;
            bool stiff = selParams.stiff;
            bool seat = selParams.seat;
            // Only the right seat's type is used to choose between L and T variants.
            Data.SeatsParams.SeatType seatType = m_Data.SeatRight.seatType;

            // A web beam with a beam on the left side uses the *_left types from the next branch.
            if (selParams.beamType == Data.SelectionParams.BeamType.web && !selParams.beamExistLeft)
            {
                if (angle && !stiff && !seat)
                {
                    return Data.ElemTypeC.angles_web;
                }
                else if (angle && stiff && !seat)
                {
                    return Data.ElemTypeC.angles_brackets_web;
                }
                else if (plate && !stiff && !seat)
                {
                    return Data.ElemTypeC.plates_web;
                }
                else if (plate && stiff && !seat)
                {
                    return Data.ElemTypeC.plates_brackets_web;
                }
                else if (seat && plate && seatType == Data.SeatsParams.SeatType.seatL && !stiff)
                {
                    return Data.ElemTypeC.plates_lseats_web;
                }
                else if (seat && plate && seatType == Data.SeatsParams.SeatType.seatT && !stiff)
                {
                    return Data.ElemTypeC.plates_tseats_web;
                }
                else if (seat && seatType == Data.SeatsParams.SeatType.seatL && !angle && !plate)
                {
                    return Data.ElemTypeC.lseats_web;
                }
                else if (seat && seatType == Data.SeatsParams.SeatType.seatT && !angle && !plate)
                {
                    return Data.ElemTypeC.tseats_web;
                }
                else if (seat && seatType == Data.SeatsParams.SeatType.seatL && angle && !plate)
                {
                    return Data.ElemTypeC.angles_lseats_web;
                }
                else if (seat && seatType == Data.SeatsParams.SeatType.seatT && angle && !plate)
                {
                    return Data.ElemTypeC.angles_tseats_web;
                }
            }
            else if (selParams.beamType == Data.SelectionParams.BeamType.web && selParams.beamExistLeft)
            {
                if (angle && !stiff && !seat)
                {
                    return Data.ElemTypeC.angles_web_left;
                }
                else if (angle && stiff && !seat)
                {
                    return Data.ElemTypeC.angles_brackets_web_left;
                }
                else if (plate && !stiff && !seat)
                {
                    return Data.ElemTypeC.plates_web_left;
                }
                else if (plate && stiff && !seat)
                {
                    return Data.ElemTypeC.plates_brackets_web_left;
                }
                else if (seat && seatType == Data.SeatsParams.SeatType.seatL && plate && !stiff)
                {
                    return Data.ElemTypeC.plates_lseats_web_left;
                }
                else if (seat && seatType == Data.SeatsParams.SeatType.seatT && plate && !stiff)
                {
                    return Data.ElemTypeC.plates_tseats_web_left;
                }
                else if (seat && seatType == Data.SeatsParams.SeatType.seatL && !angle && !plate)
                {
                    return Data.ElemTypeC.lseats_web_left;
                }
                else if (seat && seatType == Data.SeatsParams.SeatType.seatT && !angle && !plate)
                {
                    return Data.ElemTypeC.tseats_web_left;
                }
                else if (seat && seatType == Data.SeatsParams.SeatType.seatL && angle && !plate)
                {
                    return Data.ElemTypeC.angles_lseats_web_left;
                }
                else if (seat && seatType == Data.SeatsParams.SeatType.seatT && angle && !plate)
                {
                    return Data.ElemTypeC.angles_tseats_web_left;
                }
            }
            else if (selParams.beamType == Data.SelectionParams.BeamType.flange)
            {
                if (angle && !stiff && !seat)
                {
                    return Data.ElemTypeC.angles_flange;
                }
                else if (angle && stiff && !seat)
                {
                    return Data.ElemTypeC.angles_brackets_flange;
                }
                else if (plate && !stiff && !seat)
                {
                    return Data.ElemTypeC.plates_flange;
                }
                else if (plate && stiff && !seat)
                {
                    return Data.ElemTypeC.plates_brackets_flange;
                }
                else if (seat && seatType == Data.SeatsParams.SeatType.seatL && plate && !stiff)
                {
                    return Data.ElemTypeC.plates_lseats_flange;
                }
                else if (seat && seatType == Data.SeatsParams.SeatType.seatT && plate && !stiff)
                {
                    return Data.ElemTypeC.plates_tseats_flange;
                }
                else if (seat && seatType == Data.SeatsParams.SeatType.seatL && !angle && !plate)
                {
                    return Data.ElemTypeC.lseats_flange;
                }
                else if (seat && seatType == Data.SeatsParams.SeatType.seatT && !angle && !plate)
                {
                    return Data.ElemTypeC.tseats_flange;
                }
                else if (seat && seatType == Data.SeatsParams.SeatType.seatL && angle && !plate)
                {
                    return Data.ElemTypeC.angles_lseats_flange;
                }
                else if (seat && seatType == Data.SeatsParams.SeatType.seatT && angle && !plate)
                {
                    return Data.ElemTypeC.angles_tseats_flange;
                }
            }
            // Reached when no branch above returned, so an unmatched flag combination stops here
            // instead of returning a default type.
            throw new System.Exception("Incoherent Data.Selection fields");
        }
    }
}
