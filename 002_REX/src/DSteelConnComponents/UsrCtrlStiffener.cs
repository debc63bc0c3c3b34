/*
 * Edits one stiffener's cut sizes, thickness, length, material and beam joint for either the left
 * or the right side, chosen by isLeft, and shows a matching preview picture. The constructor loads
 * four joint images, mirrored for the left side. SetLayout registers the six edit boxes with the
 * unit manager and fills the material list; SetDialog copies the stiffener into the controls
 * through those registrations, and SetData writes them back. When the control becomes visible it
 * rebuilds the two-item joint combo for a short or a long stiffener. Leaving the top or bottom cut
 * box recomputes the stiffener width from the girder. Flags keep the handlers idle while controls
 * are filled from code.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using Autodesk.REX.Framework;
using RobotOM;
using REX.Common;
using REX.Common.Engine.Controls;
using REX.Common.Robot.Tools;
using REX.Controls.Common;
using REX.Controls.Forms;
using REX.Geometry;
using REX.DSteelConnBeamData;
namespace REX.DSteelConnComponents
{
    /// <summary>
    /// Description of UsrCtrlStiffener.
    /// </summary>
    public partial class UsrCtrlStiffener : REXExtensionControl, RassExtensionDialInterface
    {
        Data m_Data;
        /// <summary>
        /// The stiffener being edited. The combo and cut-box handlers write into it at once, so
        /// changes land before SetData is called.
        /// </summary>
        Data.StiffParams m_Stiff;
        REXDFM dfm;

        PictureBox m_Picture;
        /// <summary>
        /// Four picture resource names, used by SetBitmap in the order short/packed, short/welded,
        /// long/packed, long/welded.
        /// </summary>
        private string[] m_Img;
        /// <summary>
        /// Picks stiffLeft or stiffRight from the selection and mirrors the combo images.
        /// EnableControls toggles the group box only when this is set.
        /// </summary>
        private bool m_IsLeft;
        /// <summary>
        /// Set while VisibleChanged clears and refills the joint combo, so the events raised by
        /// that rebuild return early.
        /// </summary>
        private bool visibleEventFlag = false;
        private bool selectedItemEventFlag = false;
        private Data.SelectionParams.StiffType m_StiffType;

        ResourceManager m_ResourceManager;
        /// <summary>
        /// True only inside SetDialog, so the visibility and combo handlers ignore events raised by
        /// filling the controls.
        /// </summary>
        bool SetDialogFlag = false;

        /// <summary>
        /// Holds four 55x55 images: 0 and 1 are the joint choices for a short stiffener, 2 and 3
        /// for a long one.
        /// </summary>
        System.Windows.Forms.ImageList m_ComboImg = new System.Windows.Forms.ImageList();
        internal UsrCtrlStiffener( REXExtension Ext
                                 , PictureBox pict, string[] img, string[] combos
                                 , Data.StiffParams stiff, Data data, bool isLeft
                                 , ResourceManager ResourceManager)
            : base( Ext )
        {

            InitializeComponent();
            dfm = ThisExtension.DFM;

            m_Data = data;
            m_Stiff = stiff;
            m_Picture = pict;
            m_Img = img;
            m_IsLeft = isLeft;
            // Read again in SetDialog, VisibleChanged and SetBitmap, because the selection can
            // change after construction.
            m_StiffType = m_IsLeft ? m_Data.Selection.stiffLeft : m_Data.Selection.stiffRight;
            m_ResourceManager = ResourceManager;

            m_ComboImg.ColorDepth = ColorDepth.Depth24Bit;
            m_ComboImg.ImageSize = new System.Drawing.Size( 55, 55 );
            // Each resource is copied into a new Bitmap before it is flipped, so the shared
            // resource image is not mirrored. combos needs at least four names.
            System.Drawing.Bitmap comboBmp = new System.Drawing.Bitmap( ( Image )m_ResourceManager.GetObject( combos[0] ) );
            comboBmp.RotateFlip( m_IsLeft ? RotateFlipType.RotateNoneFlipX : RotateFlipType.RotateNoneFlipNone );
            m_ComboImg.Images.Add( comboBmp );
            comboBmp = new System.Drawing.Bitmap( ( Image )m_ResourceManager.GetObject( combos[1] ) );
            comboBmp.RotateFlip( m_IsLeft ? RotateFlipType.RotateNoneFlipX : RotateFlipType.RotateNoneFlipNone );
            m_ComboImg.Images.Add( comboBmp );
            comboBmp = new System.Drawing.Bitmap( ( Image )m_ResourceManager.GetObject( combos[2] ) );
            comboBmp.RotateFlip( m_IsLeft ? RotateFlipType.RotateNoneFlipX : RotateFlipType.RotateNoneFlipNone );
            m_ComboImg.Images.Add( comboBmp );
            comboBmp = new System.Drawing.Bitmap( ( Image )m_ResourceManager.GetObject( combos[3] ) );
            comboBmp.RotateFlip( m_IsLeft ? RotateFlipType.RotateNoneFlipX : RotateFlipType.RotateNoneFlipNone );
            m_ComboImg.Images.Add( comboBmp );

            Conn2BeamComboBoxImage.AdjustToCurrentResolution();
        }


        /// <summary>
        ///  inicialize all controls with regard of current dfm
        /// </summary>
        public void SetLayout()
        {
            REXTools.UpdateUnitName( ThisExtension, this );

            // All six boxes share the same length unit, so displayed values convert to and from
            // base units through dfm.
            dfm.AddUnitObject( h1sEditBox, EUnitType.yUnits, 1 );
            dfm.AddUnitObject( h2sEditBox, EUnitType.yUnits, 1 );
            dfm.AddUnitObject( csEditBox, EUnitType.yUnits, 1 );
            dfm.AddUnitObject( l1sEditBox, EUnitType.yUnits, 1 );
            dfm.AddUnitObject( tsEditBox, EUnitType.yUnits, 1 );
            dfm.AddUnitObject( lsEditBox, EUnitType.yUnits, 1 );

            // The cut sizes may be zero, while thickness and length get a 1e-12 floor, which in
            // effect requires a positive value.
            dfm.SetBaseMinValue( h1sEditBox, true, 0 );
            dfm.SetBaseMinValue( h2sEditBox, true, 0 );
            dfm.SetBaseMinValue( csEditBox, true, 0 );
            dfm.SetBaseMinValue( l1sEditBox, true, 0 );
            dfm.SetBaseMinValue( tsEditBox, true, 1e-12 );
            dfm.SetBaseMinValue( lsEditBox, true, 1e-12 );

            // Clearing first keeps repeated SetLayout calls from duplicating materials.
            MaterialComboBox.Items.Clear();
            MaterialComboBox.Items.AddRange( m_Data.Global.availableMaterials );
        }

        /// <summary>
        /// Fill controls with current stiffener data
        /// </summary>
        public void SetDialog()
        {
            SetDialogFlag = true;

            dfm.SetDataBase( h1sEditBox, m_Stiff.cutsParams.top );
            dfm.SetDataBase( h2sEditBox, m_Stiff.cutsParams.bottom );
            dfm.SetDataBase( csEditBox, m_Stiff.cutsParams.edge );
            dfm.SetDataBase( l1sEditBox, m_Stiff.cutsParams.length );
            dfm.SetDataBase( tsEditBox, m_Stiff.thick );
            dfm.SetDataBase( lsEditBox, m_Stiff.length );

            MaterialComboBox.SelectedItem = m_Stiff.materialName;

            // The side's type is taken from the current selection before the long-only boxes are
            // enabled below.
            m_StiffType = m_IsLeft ? m_Data.Selection.stiffLeft : m_Data.Selection.stiffRight;

            // Clears both flags in case an earlier rebuild left them set.
            visibleEventFlag = false;
            selectedItemEventFlag = false;

            EnableLongStiffControls();

            SetDialogFlag = false;
        }

        public void SetData()
        {
            m_Stiff.cutsParams.top = dfm.GetDataBase( h1sEditBox );
            m_Stiff.cutsParams.bottom = dfm.GetDataBase( h2sEditBox );
            m_Stiff.cutsParams.edge = dfm.GetDataBase( csEditBox );
            m_Stiff.cutsParams.length = dfm.GetDataBase( l1sEditBox );
            m_Stiff.thick = dfm.GetDataBase( tsEditBox );
            m_Stiff.length = dfm.GetDataBase( lsEditBox );

            // Index 1 maps to welded; any other index, including -1 with nothing selected, maps to
            // packed.
            m_Stiff.joint2beam = (Conn2BeamComboBoxImage.SelectedIndex == 1) ? Data.FixType.welded : Data.FixType.packed;

            // Takes the combo text rather than the selected item.
            m_Stiff.materialName = MaterialComboBox.Text;
        }

        public void EnableControls( bool enable )
        {
            // The long-only boxes follow the stiffener type on both sides, but only the left
            // side's group box follows enable.
            EnableLongStiffControls();
            if (m_IsLeft)
            {
                TittleGroupBox.Enabled = enable;
            }

        }

        public void EnableLongStiffControls()
        {
            // Only a long stiffener uses the top and bottom cuts and the cut length. The edge cut
            // box stays enabled for both types.
            bool enable = m_IsLeft ? m_Data.Selection.stiffLeft == Data.SelectionParams.StiffType.long_s : m_Data.Selection.stiffRight == Data.SelectionParams.StiffType.long_s;

            // For a short stiffener the disabled boxes are hidden rather than greyed.
            EOnDisable onDisable = enable ? EOnDisable.OnDisableDisabled : EOnDisable.OnDisableInvisible;

            h1sEditBox.Enabled = enable;
            h1sEditBox.OnDisableAction = onDisable;
            h2sEditBox.Enabled = enable;
            h2sEditBox.OnDisableAction = onDisable;

            l1sEditBox.Enabled = enable;
            l1sEditBox.OnDisableAction = onDisable;
        }

        void Conn2BeamComboBoxImage_SelectedIndexChanged( object sender, EventArgs e )
        {
            // Skips events raised by the combo rebuild in VisibleChanged and by SetDialog.
            if (selectedItemEventFlag) return;
            if (SetDialogFlag) return;

            ComboBox box = sender as ComboBox;

            // Item 0 is packed and any other index is welded. The preview and the extension's
            // layouts are then refreshed to match.
            m_Stiff.joint2beam = (box.SelectedIndex == 0) ? Data.FixType.packed : Data.FixType.welded;
            SetBitmap();
            ((RassExtensionInterface)ThisExtension).SetVisibleLayouts();
        }

        void UsrCtrlStiffener_VisibleChanged( object sender, EventArgs e )
        {

            // The combo rebuild below changes no visibility itself, but the same guards keep
            // SetDialog from starting this work.
            if (visibleEventFlag) return;
            if (SetDialogFlag) return;

            // With a symmetrical selection the left panel is disabled and filled from the right
            // side. The cast expects this control to sit three parents below a UsrCtrlAngles.
            EnableControls( !m_Data.Selection.symmetrical );
            if (m_IsLeft && m_Data.Selection.symmetrical)
            {
                ((UsrCtrlAngles)Parent.Parent.Parent).CopyRightToLeft();
            }
            SetBitmap();

            m_StiffType = m_IsLeft ? m_Data.Selection.stiffLeft : m_Data.Selection.stiffRight;
            bool stiffShort = (m_StiffType == Data.SelectionParams.StiffType.short_s);

            // Both flags are set before Items.Clear and SelectedIndex below, which would otherwise
            // raise SelectedIndexChanged and overwrite joint2beam.
            visibleEventFlag = true;
            selectedItemEventFlag = true;
           
            Conn2BeamComboBoxImage.Items.Clear();
            Conn2BeamComboBoxImage.ImageList.Images.Clear();
            Conn2BeamComboBoxImage.ImageList.ImageSize = new System.Drawing.Size( 55, 55 );
            // The two combo items always index 0 and 1 of the combo's image list, so that list is
            // refilled with the short or long pair.
            if (stiffShort)
            {
                Conn2BeamComboBoxImage.ImageList.Images.Add( m_ComboImg.Images[0] );
                Conn2BeamComboBoxImage.ImageList.Images.Add( m_ComboImg.Images[1] );
            }
            else
            {
                Conn2BeamComboBoxImage.ImageList.Images.Add( m_ComboImg.Images[2] );
                Conn2BeamComboBoxImage.ImageList.Images.Add( m_ComboImg.Images[3] );
            }


            Conn2BeamComboBoxImage.Items.Add( new ImageComboItem( 0 ) );
            Conn2BeamComboBoxImage.Items.Add( new ImageComboItem( 1 ) );
            // Restores the stored joint while events are still suppressed, so the picture and
            // m_Stiff stay as they were.
            Conn2BeamComboBoxImage.SelectedIndex = (m_Stiff.joint2beam == Data.FixType.packed) ? 0 : 1;
            visibleEventFlag = false;
            selectedItemEventFlag = false;
        }

        /// <summary>
        /// Exactly one branch fires when joint2beam is packed or welded. Any other value leaves the
        /// current picture in place.
        /// </summary>
        private void SetBitmap()
        {
            m_StiffType = m_IsLeft ? m_Data.Selection.stiffLeft : m_Data.Selection.stiffRight;
            bool stiffShort = (m_StiffType == Data.SelectionParams.StiffType.short_s);

            if (stiffShort && m_Stiff.joint2beam == Data.FixType.packed)
                m_Picture.BackgroundImage = ( Image )( System.Drawing.Bitmap )m_ResourceManager.GetObject( m_Img[0] );
            if (stiffShort && m_Stiff.joint2beam == Data.FixType.welded)
                m_Picture.BackgroundImage = ( Image )( System.Drawing.Bitmap )m_ResourceManager.GetObject( m_Img[1] );
            if (!stiffShort && m_Stiff.joint2beam == Data.FixType.packed)
                m_Picture.BackgroundImage = ( Image )( System.Drawing.Bitmap )m_ResourceManager.GetObject( m_Img[2] );
            if (!stiffShort && m_Stiff.joint2beam == Data.FixType.welded)
                m_Picture.BackgroundImage = ( Image )( System.Drawing.Bitmap )m_ResourceManager.GetObject( m_Img[3] );
        }

        void h1sEditBox_Leave( object sender, EventArgs e )
        {
            m_Stiff.cutsParams.top = dfm.GetDataBase( h1sEditBox );

            // Width is the clear web height less both cuts. With h 300, tf 10, top 20 and bottom
            // 15 it is 300 - 20 - 20 - 15 = 245. The extension is then asked to update through
            // SetE1.
            m_Stiff.width.val = m_Data.Girder.Dimens.h - (2 * m_Data.Girder.Dimens.tf) - m_Stiff.cutsParams.top - m_Stiff.cutsParams.bottom;
            ((RassExtensionInterface)ThisExtension).SetE1();
        }

        void h2sEditBox_Leave( object sender, EventArgs e )
        {
            m_Stiff.cutsParams.bottom = dfm.GetDataBase( h2sEditBox );

            // Same width formula as for the top cut, using the bottom value just read.
            m_Stiff.width.val = m_Data.Girder.Dimens.h - (2 * m_Data.Girder.Dimens.tf) - m_Stiff.cutsParams.top - m_Stiff.cutsParams.bottom;
            ((RassExtensionInterface)ThisExtension).SetE1();
        }

	}
}
