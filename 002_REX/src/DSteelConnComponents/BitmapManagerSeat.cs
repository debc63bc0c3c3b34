/*
 * Builds the seat connection pictures for one side and one seat of a beam joint. The constructor
 * loads six combo icons from a ResourceManager. Initialize mirrors those icons for left or right
 * and upper or lower placement, then loads them into three image combo boxes. ManageBitmaps sets
 * the preview picture from the weld state of the side's upper and lower seats. Initialize must run
 * before ManageBitmaps, because it is where the upper and lower SeatParams for the side are taken
 * from the Data. Every picture name is a resource key resolved through the same ResourceManager.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RobotOM;
using REX.DSteelConnBeamData;

using REX.Common;
using REX.Common.Engine.Controls;
using System.Resources;

namespace REX.DSteelConnComponents
{
    class BitmapManagerSeat
    {
        PictureBox m_Picture;
        Data m_Data;

        Data.SeatParams m_SeatUp;
        Data.SeatParams m_SeatDown;

        /// <summary>
        /// Resource keys for the preview picture. ManageBitmaps indexes entries 0 to 15, so the
        /// array needs at least sixteen names.
        /// </summary>
        string[] m_UpImg;

        /// <summary>
        /// Six 55x55 icons in a fixed order. In Initialize, pairs 0-1, 2-3 and 4-5 feed the main,
        /// beam and position combo boxes.
        /// </summary>
        public ImageList m_ComboImg;
        const int combos_size = 6;
        const int images_size = 5;

        /// <summary>
        /// m_IsLeft selects SeatLeft over SeatRight and mirrors the beam and position icons top to
        /// bottom. m_IsDown mirrors the main and position icons left to right.
        /// </summary>
        bool m_IsLeft;
        bool m_IsDown;

        private ResourceManager m_ResourceManager;
        public BitmapManagerSeat(PictureBox m_Pict, string[] up_img, string[] combos, bool isLeft, bool isDown, ResourceManager ResourceManager)
        {
            m_Picture = m_Pict;
            m_IsLeft = isLeft;
            m_IsDown = isDown;
            m_ResourceManager = ResourceManager;

            m_UpImg = up_img;

            // The icon order is fixed at six, so any other count is rejected before any resource
            // is loaded.
            if (combos.Length != combos_size)
                throw new Exception("I expected image list length: " + combos_size + ", but very unfortunatelly the length I have is: " + combos.Length);
            m_ComboImg = new ImageList();
            m_ComboImg.ColorDepth = ColorDepth.Depth24Bit;
            m_ComboImg.ImageSize = new Size(55, 55);

            // Each name is a resource key, and the result is cast to Bitmap, so a key that
            // resolves to an object of another type throws InvalidCastException.
            foreach (string cmb in combos)
                m_ComboImg.Images.Add((Bitmap)m_ResourceManager.GetObject(cmb));
        }

        public void Initialize(ref ComboBoxImage main, ref ComboBoxImage beam, ref ComboBoxImage position
            , Data data, Data.SeatParams seat)
        {

            m_Data = data;

            // Both seats of the chosen side are kept, because the preview picture depends on all
            // four joints of the pair, not only on the seat this manager edits.
            m_SeatUp = m_IsLeft ? m_Data.SeatLeft.upper : m_Data.SeatRight.upper;
            m_SeatDown = m_IsLeft ? m_Data.SeatLeft.lower : m_Data.SeatRight.lower;

            // flip mirrors left to right for a lower seat, and flip_point mirrors top to bottom
            // for the left side. For example, a lower seat on the left side gets both flips on
            // icons 4 and 5, while icons 0 and 1 get only the left-right flip.
            RotateFlipType flip = m_IsDown ? RotateFlipType.RotateNoneFlipX : RotateFlipType.RotateNoneFlipNone;
            RotateFlipType flip_point = m_IsLeft ? RotateFlipType.RotateNoneFlipY : RotateFlipType.RotateNoneFlipNone;

            // Each icon is copied into a new Bitmap, flipped and written back, so the flipped
            // version replaces the loaded one. Calling Initialize again flips the already flipped
            // icons, and because each flip is a mirror, that restores them.
            Bitmap img0 = new Bitmap(m_ComboImg.Images[0]);
            img0.RotateFlip(flip);
            m_ComboImg.Images[0] = img0;

            Bitmap img1 = new Bitmap(m_ComboImg.Images[1]);
            img1.RotateFlip(flip);
            m_ComboImg.Images[1] = img1;

            Bitmap img2 = new Bitmap(m_ComboImg.Images[2]);
            img2.RotateFlip(flip_point);
            m_ComboImg.Images[2] = img2;

            Bitmap img3 = new Bitmap(m_ComboImg.Images[3]);
            img3.RotateFlip(flip_point);
            m_ComboImg.Images[3] = img3;

            Bitmap img4 = new Bitmap(m_ComboImg.Images[4]);
            img4.RotateFlip(flip);
            img4.RotateFlip(flip_point);
            m_ComboImg.Images[4] = img4;

            Bitmap img5 = new Bitmap(m_ComboImg.Images[5]);
            img5.RotateFlip(flip);
            img5.RotateFlip(flip_point);
            m_ComboImg.Images[5] = img5;

            // Items 0 and 1 index the combo's own ImageList, whose first two entries are the pair
            // added here when that list starts empty.
            main.Items.Clear();
            main.ImageList.ImageSize = new Size(55, 55);
            main.ImageList.Images.Add(m_ComboImg.Images[0]);
            main.ImageList.Images.Add(m_ComboImg.Images[1]);
            main.Items.Add(new ImageComboItem(0));
            main.Items.Add(new ImageComboItem(1));

            beam.Items.Clear();
            beam.ImageList.ImageSize = new Size(55, 55);
            beam.ImageList.Images.Add(m_ComboImg.Images[2]);
            beam.ImageList.Images.Add(m_ComboImg.Images[3]);
            beam.Items.Add(new ImageComboItem(0));
            beam.Items.Add(new ImageComboItem(1));

            position.Items.Clear();
            position.ImageList.ImageSize = new Size(55, 55);
            position.ImageList.Images.Add(m_ComboImg.Images[4]);
            position.ImageList.Images.Add(m_ComboImg.Images[5]);
            position.Items.Add(new ImageComboItem(0));
            position.Items.Add(new ImageComboItem(1));
        }

        /// <summary>
        /// Chooses the preview by treating the four joints as bits, with each non-weld joint adding
        /// its weight: upper main 8, upper beam 4, lower main 2, lower beam 1. For example, an
        /// upper seat welded at both joints, a bolted lower main joint and a welded lower beam
        /// joint give 0+0+2+0, which is index 2. Any FixType other than weld counts as non-weld.
        /// </summary>
        public void ManageBitmaps()
        {
            if (m_SeatUp.joint2main == Data.FixType.weld)
                if (m_SeatUp.joint2beam == Data.FixType.weld)
                    if (m_SeatDown.joint2main == Data.FixType.weld)
                        if (m_SeatDown.joint2beam == Data.FixType.weld)
                            m_Picture.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_UpImg[0]);
                        else
                            m_Picture.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_UpImg[1]);
                    else
                        if (m_SeatDown.joint2beam == Data.FixType.weld)
                            m_Picture.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_UpImg[2]);
                        else
                            m_Picture.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_UpImg[3]);
                else
                    if (m_SeatDown.joint2main == Data.FixType.weld)
                        if (m_SeatDown.joint2beam == Data.FixType.weld)
                            m_Picture.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_UpImg[4]);
                        else
                            m_Picture.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_UpImg[5]);
                    else
                        if (m_SeatDown.joint2beam == Data.FixType.weld)
                            m_Picture.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_UpImg[6]);
                        else
                            m_Picture.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_UpImg[7]);
            else
                if (m_SeatUp.joint2beam == Data.FixType.weld)
                    if (m_SeatDown.joint2main == Data.FixType.weld)
                        if (m_SeatDown.joint2beam == Data.FixType.weld)
                            m_Picture.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_UpImg[8]);
                        else
                            m_Picture.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_UpImg[9]);
                    else
                        if (m_SeatDown.joint2beam == Data.FixType.weld)
                            m_Picture.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_UpImg[10]);
                        else
                            m_Picture.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_UpImg[11]);
                else
                    if (m_SeatDown.joint2main == Data.FixType.weld)
                        if (m_SeatDown.joint2beam == Data.FixType.weld)
                            m_Picture.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_UpImg[12]);
                        else
                            m_Picture.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_UpImg[13]);
                    else
                        if (m_SeatDown.joint2beam == Data.FixType.weld)
                            m_Picture.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_UpImg[14]);
                        else
                            m_Picture.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_UpImg[15]);
        }

        private string setUpImg()
        {
            string pic = null;
            bool isBeamConnBolted = m_SeatUp.joint2beam == Data.FixType.bolted;
            bool isMainConnBolted = m_SeatUp.joint2main == Data.FixType.bolted;

            if (!m_SeatUp.exist)
                pic = m_UpImg[0];

            if (m_SeatUp.exist && isMainConnBolted && isBeamConnBolted)
                pic = m_UpImg[1];

            if (m_SeatUp.exist && isMainConnBolted && !isBeamConnBolted)
                pic = m_UpImg[2];

            if (m_SeatUp.exist && !isMainConnBolted && isBeamConnBolted)
                pic = m_UpImg[3];

            if (m_SeatUp.exist && !isMainConnBolted && !isBeamConnBolted)
                pic = m_UpImg[4];

            return pic;
        }
        private string setDownImg()
        {
            return null;
        }
    }
}
