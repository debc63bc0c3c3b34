/*
 * Keeps a picture box and an image combo box in step with the connection component type chosen
 * elsewhere in the dialog, and writes the user's combo choice back into the shared Data object.
 * The constructor checks the two arrays of resource names and caches the extension and its Data.
 * Initialize must supply the combo before ManageBitmaps or ElementsComboChanged runs, because both
 * use m_Combo. ManageBitmaps reads the current element type, loads the main picture, fills the
 * combo with images for that type and symmetry, and picks a starting index. ElementsComboChanged
 * turns the chosen index into stiffener types and left/right plate or angle flags, then calls
 * ManageBitmaps to rebuild the combo.
 */
using REX.DSteelConnBeamData;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace REX.DSteelConnB2G.Resources.Dialogs
{
    class BitmapManagerSelection
    {
        /// <summary>
        /// Set once in the constructor and used to read the current component type from
        /// ControlSelection.
        /// </summary>
        private Extension ext;

        private PictureBox m_Picture;
        private Common.Engine.Controls.ComboBoxImage m_Combo;
        /// <summary>
        /// Data reference taken from the extension at construction; later reads and writes all go
        /// through this same object.
        /// </summary>
        private Data m_Data;

        /// <summary>
        /// Resource names for the main picture, indexed directly by the integer value of
        /// Data.ElemTypeG.
        /// </summary>
        private string[] m_Img;
        /// <summary>
        /// Resource names for combo images; some element types use fixed indices, and the default
        /// case indexes it by element type.
        /// </summary>
        private string[] m_ComboImg;

        /// <summary>
        /// Both arrays must have exactly this many entries. Each element type reaching the default
        /// case, or the main picture lookup, must have an integer value below 22.
        /// </summary>
        const int combos_size = 22;
        const int picture_size = 22;

        public BitmapManagerSelection(REX.Common.REXExtension Ext, PictureBox m_Pict, string[] img, string[] combos)
        {
            m_Picture = m_Pict;
            // A wrong-length array fails here at construction rather than later with an index
            // error inside ManageBitmaps.
            if (img.Length != picture_size)
            {
                throw new Exception("I expected image list length: " + picture_size + ", but very unfortunatelly the length I have is: " + img.Length);
            }
            m_Img = img;
            if (combos.Length != combos_size)
            {
                throw new Exception("I expected image list length: " + combos_size + ", but very unfortunatelly the length I have is: " + combos.Length);
            }
            m_ComboImg = combos;


            // The cast goes through object and is checked only at run time, so an extension of
            // another type throws InvalidCastException here.
            ext = (Extension)(object)Ext;
            m_Data = ext.Data;
        }

        /// <summary>
        /// Only stores the combo reference; nothing is loaded until ManageBitmaps is called.
        /// </summary>
        public void Initialize(ref Common.Engine.Controls.ComboBoxImage combo)
        {
            m_Combo = combo;
        }

        /// <summary>
        /// Returns true for exactly the twelve element types that have their own cases in the first
        /// switch of ManageBitmaps; every other type falls to that switch's default branch.
        /// </summary>
        public bool IsComboVisible()
        {
            switch (ext.ControlSelection.ctrlComponentType.GetElemType())
            {
                case Data.ElemTypeG.r_stiff_short:
                case Data.ElemTypeG.r_stiff_long:
                case Data.ElemTypeG.l_stiff_short_r_stiff_short:
                case Data.ElemTypeG.l_stiff_short_r_stiff_long:
                case Data.ElemTypeG.l_stiff_long_r_stiff_short:
                case Data.ElemTypeG.l_stiff_long_r_stiff_long:
                case Data.ElemTypeG.l_seats_r_seats_angles:
                case Data.ElemTypeG.l_seats_angles_r_seats:
                case Data.ElemTypeG.l_seats_angles_r_seats_angles:
                case Data.ElemTypeG.l_seats_plates_r_seats_plates:
                case Data.ElemTypeG.l_seats_plates_r_seats:
                case Data.ElemTypeG.l_seats_r_seats_plates:
                    return true;

                default:
                    return false;
            }
        }


        /// <summary>
        /// Signature matching ResourceManager.GetObject, so resources can be fetched by name inside
        /// ManageBitmaps.
        /// </summary>
        public delegate object GetObjectDelegate(string name);

        public void ManageBitmaps()
        {
            
            // Items and images are cleared together. Each ImageComboItem(n) shows the nth image
            // added, so the order of the Add calls below fixes which picture each index shows.
            m_Combo.Items.Clear();
            m_Combo.ImageList.ImageSize = new Size(55, 55);
            m_Combo.ImageList.Images.Clear();
            Data.ElemTypeG hit = ext.ControlSelection.ctrlComponentType.GetElemType();
            GetObjectDelegate getObject = new GetObjectDelegate(Properties.Resources.ResourceManager.GetObject);
            // The main picture uses the element type value as an index into m_Img, independent of
            // the combo contents.
            m_Picture.BackgroundImage = (Image)(Bitmap)(getObject(m_Img[(int)hit])); 
            switch (hit)
            {
                case Data.ElemTypeG.r_stiff_short:
                case Data.ElemTypeG.r_stiff_long:
                    // Right-only stiffeners: index 0 is the short choice and index 1 the long one,
                    // matching the right-beam branch of ElementsComboChanged.
                    m_Combo.ImageList.Images.Add((Image)(Bitmap)getObject(m_ComboImg[2]));
                    m_Combo.ImageList.Images.Add((Image)(Bitmap)getObject(m_ComboImg[3]));
                    m_Combo.Items.Add(new Common.Engine.Controls.ImageComboItem(0));
                    m_Combo.Items.Add(new Common.Engine.Controls.ImageComboItem(1));
                    break;

                case Data.ElemTypeG.l_seats_r_seats_angles:
                case Data.ElemTypeG.l_seats_angles_r_seats:
                case Data.ElemTypeG.l_seats_angles_r_seats_angles:
                    // With symmetry off, three choices appear: index 0 for right only, 1 for left
                    // only, and 2 for both, as ElementsComboChanged decodes them. With symmetry
                    // on, only one image is shown.
                    if (!m_Data.Selection.symmetrical)
                    {
                        m_Combo.ImageList.Images.Add((Image)(Bitmap)getObject(m_ComboImg[13]));
                        m_Combo.ImageList.Images.Add((Image)(Bitmap)getObject(m_ComboImg[14]));
                        m_Combo.ImageList.Images.Add((Image)(Bitmap)getObject(m_ComboImg[15]));
                        m_Combo.Items.Add(new Common.Engine.Controls.ImageComboItem(0));
                        m_Combo.Items.Add(new Common.Engine.Controls.ImageComboItem(1));
                        m_Combo.Items.Add(new Common.Engine.Controls.ImageComboItem(2));
                    }
                    else
                    {
                        m_Combo.ImageList.Images.Add((Image)(Bitmap)getObject(m_ComboImg[15]));
                        m_Combo.Items.Add(new Common.Engine.Controls.ImageComboItem(0));
                    }

                    break;

                case Data.ElemTypeG.l_seats_plates_r_seats_plates:
                case Data.ElemTypeG.l_seats_plates_r_seats:
                case Data.ElemTypeG.l_seats_r_seats_plates:
                    if (!m_Data.Selection.symmetrical)
                    {
                        // Images are added in descending resource order, so index 0 shows resource
                        // 21 and index 2 shows resource 19. The symmetric branch reuses 19 alone.
                        m_Combo.ImageList.Images.Add((Image)(Bitmap)getObject(m_ComboImg[21]));
                        m_Combo.ImageList.Images.Add((Image)(Bitmap)getObject(m_ComboImg[20]));
                        m_Combo.ImageList.Images.Add((Image)(Bitmap)getObject(m_ComboImg[19]));
                        m_Combo.Items.Add(new Common.Engine.Controls.ImageComboItem(0));
                        m_Combo.Items.Add(new Common.Engine.Controls.ImageComboItem(1));
                        m_Combo.Items.Add(new Common.Engine.Controls.ImageComboItem(2));
                    }
                    else
                    {
                        m_Combo.ImageList.Images.Add((Image)(Bitmap)getObject(m_ComboImg[19]));
                        m_Combo.Items.Add(new Common.Engine.Controls.ImageComboItem(0));
                    }
                    break;

                case Data.ElemTypeG.l_stiff_short_r_stiff_short:
                case Data.ElemTypeG.l_stiff_short_r_stiff_long:
                case Data.ElemTypeG.l_stiff_long_r_stiff_short:
                case Data.ElemTypeG.l_stiff_long_r_stiff_long:
                    if (!m_Data.Selection.symmetrical)
                    {
                        // Resources 8, 10, 9 and 11 are added in that order. For example, index 2
                        // (resource 9) is decoded as left short and right long, and index 3
                        // (resource 11) as both long.
                        m_Combo.ImageList.Images.Add((Image)(Bitmap)getObject(m_ComboImg[8]));
                        m_Combo.ImageList.Images.Add((Image)(Bitmap)getObject(m_ComboImg[10]));
                        m_Combo.ImageList.Images.Add((Image)(Bitmap)getObject(m_ComboImg[9]));
                        m_Combo.ImageList.Images.Add((Image)(Bitmap)getObject(m_ComboImg[11]));
                        m_Combo.Items.Add(new Common.Engine.Controls.ImageComboItem(0));
                        m_Combo.Items.Add(new Common.Engine.Controls.ImageComboItem(1));
                        m_Combo.Items.Add(new Common.Engine.Controls.ImageComboItem(2));
                        m_Combo.Items.Add(new Common.Engine.Controls.ImageComboItem(3));
                    }
                    else
                    {

                        // Symmetric stiffeners offer two choices: index 0 sets both sides short
                        // and index 1 sets both long.
                        m_Combo.ImageList.Images.Add((Image)(Bitmap)getObject(m_ComboImg[8]));
                        m_Combo.ImageList.Images.Add((Image)(Bitmap)getObject(m_ComboImg[11]));
                        m_Combo.Items.Add(new Common.Engine.Controls.ImageComboItem(0));
                        m_Combo.Items.Add(new Common.Engine.Controls.ImageComboItem(1));
                    }
                    break;

                default:
                    // Any other element type gets a single image, taken from the combo array at
                    // the element type's own index.
                    m_Combo.ImageList.Images.Add((Image)(Bitmap)getObject(m_ComboImg[(int)hit]));
                    m_Combo.Items.Add(new Common.Engine.Controls.ImageComboItem(0));
                    break;
            }
            // Picks the starting entry that matches the current type. For example,
            // l_stiff_long_r_stiff_short selects 1, which ElementsComboChanged reads as left long
            // and right short.
            switch (hit)
            {
                case Data.ElemTypeG.r_stiff_long:
                case Data.ElemTypeG.l_stiff_long_r_stiff_short:
                case Data.ElemTypeG.l_seats_angles_r_seats:
                case Data.ElemTypeG.l_seats_plates_r_seats:
                    m_Combo.SelectedIndex = 1;
                    break;

                case Data.ElemTypeG.l_stiff_short_r_stiff_long:
                    m_Combo.SelectedIndex = 2;
                    break;

                case Data.ElemTypeG.r_stiff_short:
                case Data.ElemTypeG.l_seats_r_seats_plates:
                default:
                    m_Combo.SelectedIndex = 0;
                    break;
            }
                  
            // The both-sides types are only set here, because their index depends on symmetry: in
            // the symmetric lists the last entry is 0 or 1, and in the asymmetric lists it is 2 or
            // 3.
            if (m_Data.Selection.symmetrical)
            {
                if (hit == Data.ElemTypeG.l_seats_angles_r_seats_angles
                    || hit == Data.ElemTypeG.l_seats_plates_r_seats_plates)
                {
                    m_Combo.SelectedIndex = 0;
                }
                if (hit == Data.ElemTypeG.l_stiff_long_r_stiff_long) m_Combo.SelectedIndex = 1;
            }
            else
            {
                if (hit == Data.ElemTypeG.l_seats_angles_r_seats_angles
                    || hit == Data.ElemTypeG.l_seats_plates_r_seats_plates)
                {
                    m_Combo.SelectedIndex = 2;
                }
                if (hit == Data.ElemTypeG.l_stiff_long_r_stiff_long) m_Combo.SelectedIndex = 3;

            }

            // Redraws the combo so the new images appear right away.
            m_Combo.Refresh();
        }
                   
        
        public void ElementsComboChanged()
        {
            int sel = m_Combo.SelectedIndex;
            
            // An index of -1 means nothing is selected, so no data is changed and the combo is not
            // rebuilt.
            if (sel == -1) return;

            Data.SelectionParams selection = m_Data.Selection;
            // With a left beam, the asymmetric decoding treats the index as two bits: bit 0 makes
            // the left side long and bit 1 makes the right side long. For example, 3 gives long on
            // both sides and 0 gives short on both.
            if (selection.stiff && selection.beamExistLeft)
            {
                if (selection.symmetrical)
                {
                    selection.stiffLeft = sel == 1 ? Data.SelectionParams.StiffType.Long : Data.SelectionParams.StiffType.Short;
                    selection.stiffRight = sel == 1 ? Data.SelectionParams.StiffType.Long : Data.SelectionParams.StiffType.Short;
                }
                else
                {
                    selection.stiffLeft = sel == 1 || sel == 3 ? Data.SelectionParams.StiffType.Long : Data.SelectionParams.StiffType.Short;
                    selection.stiffRight = sel == 2 || sel == 3 ? Data.SelectionParams.StiffType.Long : Data.SelectionParams.StiffType.Short;
                }
            }

            // Without a left beam, only the right stiffener is set: index 1 means long, and any
            // other index means short.
            if (selection.stiff && !selection.beamExistLeft)
            {
                selection.stiffRight = sel == 1 ? Data.SelectionParams.StiffType.Long : Data.SelectionParams.StiffType.Short;
            }

            // Seat plates use the three-way index: 0 for right only, 1 for left only, and 2 for
            // both. Any other value leaves the flags unchanged.
            if (selection.seat && selection.plate && selection.beamExistLeft)
            {
                switch (sel)
                {
                    case 0:
                        m_Data.PlateLeft.exist = false;
                        m_Data.PlateRight.exist = true;
                        break;
                    case 1:
                        m_Data.PlateLeft.exist = true;
                        m_Data.PlateRight.exist = false;
                        break;
                    case 2:
                        m_Data.PlateLeft.exist = true;
                        m_Data.PlateRight.exist = true;
                        break;
                    default:
                        break;
                }
            }

            if (selection.seat && selection.angle && selection.beamExistLeft)
            {
                switch (sel)
                {
                    case 0:
                        m_Data.AngleLeft.exist = false;
                        m_Data.AngleRight.exist = true;
                        break;
                    case 1:
                        m_Data.AngleLeft.exist = true;
                        m_Data.AngleRight.exist = false;
                        break;
                    case 2:
                        m_Data.AngleLeft.exist = true;
                        m_Data.AngleRight.exist = true;
                        break;
                    default:
                        break;
                }
            }

            // Without seats, plates are placed on both sides whenever a left beam exists, whatever
            // index is selected.
            if (!selection.seat && selection.plate && selection.beamExistLeft)
            {
                m_Data.PlateRight.exist = true;
                m_Data.PlateLeft.exist = true;
            }

            if(!selection.seat && selection.angle && selection.beamExistLeft)
            {
                m_Data.AngleRight.exist = true;
                m_Data.AngleLeft.exist = true;
            }

            // Runs after the blocks above, so with no left beam the left angle and plate are
            // always cleared, whatever was set earlier.
            if (!selection.beamExistLeft)
            {
                m_Data.AngleLeft.exist = false;
                m_Data.PlateLeft.exist = false;
            }

            // Rebuilds the combo from the updated data, so its list and starting index follow the
            // new symmetry and element type.
            ManageBitmaps();
                     
        }
    }
}
