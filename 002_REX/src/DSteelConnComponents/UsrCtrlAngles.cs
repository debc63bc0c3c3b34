using System;
using System.Collections.Generic;
using System.Windows.Forms;
using REX.DSteelConnBeamData;
using REX.Common;
using REX.Common.Robot.Tools;

namespace REX.DSteelConnComponents
{
    public partial class UsrCtrlAngles : REXExtensionControl, RassExtensionDialInterface
    {
        #region Fields

        /// <summary>
        /// Shared Data object; the editors receive this same reference and edit its left, right and
        /// main parts, and IsPageVisible reads its selection flags on every call.
        /// </summary>
        Data m_Data;
        Data.DialogType m_Type;

        /// <summary>
        /// Editor for the left side, hosted on LeftTabPage; it is created by the constructor that
        /// matches the dialog type.
        /// </summary>
        public REXExtensionControl leftControl;
        public REXExtensionControl rightControl;
        /// <summary>
        /// Set only for the angle_bolts and seat_bolts types; hasMainPage tests it against null to
        /// know whether a main tab exists.
        /// </summary>
        public REXExtensionControl mainControl;

        /// <summary>
        /// Editors in tab order (left, optional main, right); SetLayout, SetData and the default
        /// branch of SetDialog walk this list.
        /// </summary>
        List<REXExtensionControl> m_allPages;
        /// <summary>
        /// Tab pages to show in the tab control; it is filled by Add2Tabs or Add3Tabs and refilled
        /// with only the visible pages each time the control becomes visible.
        /// </summary>
        List<TabPage> m_allTabPages;
        /// <summary>
        /// Resource manager passed on to every editor and bitmap manager.
        /// </summary>
        System.Resources.ResourceManager m_ResourceManager;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// UsrCtrlAngles user control constructor for beam-to-beam connection
        /// </summary>
        /// <param name="Ext">Its extension</param>
        /// <param name="left_list">List of left beam's images names</param>
        /// <param name="right_list">List of right beam's images names</param>
        /// <param name="right_list_old_code">List of right beam's images names (old code)</param>
        /// <param name="left_combos">Left comboboxes</param>
        /// <param name="right_combos">Right comboboxes</param>
        /// <param name="data">The current Data class</param>
        /// <param name="type">Angles' type</param>
        /// <param name="ResourceManager">Resource manager</param>
        public UsrCtrlAngles(REXExtension Ext, string[] left_list, string[] right_list, string[] right_list_old_code,
            string[] left_combos, string[] right_combos, Data data, Data.DialogType type, System.Resources.ResourceManager ResourceManager, System.String mainText)
            : base(Ext)
        {
            // Must run first, because it creates pictureBox and the tab pages that the editors are
            // handed and placed into.
            InitializeComponent();

            // Runs before any editor is built, because Add2Tabs fills these lists and the editors
            // receive m_ResourceManager.
            InitializeInternalFields(data, type, ResourceManager);

            // This constructor handles only the angle type; for any other type no editor is
            // created and both lists stay empty.
            if (type == Data.DialogType.angle)
            {
                // Both bitmap managers draw into the same pictureBox. The left one gets left_list
                // twice, while the right one gets right_list_old_code as its third argument. The
                // flag true marks the left side, and AngleLeft is passed by ref so the editor
                // works on the Data field itself.
                leftControl = new UsrCtrlAngle(base.ThisExtension, new BitmapManagerAngle(this.pictureBox, left_list, left_list, left_combos, m_ResourceManager, m_Data.Global.code), ref data.AngleLeft, ref data, true, mainText);
                rightControl = new UsrCtrlAngle(base.ThisExtension, new BitmapManagerAngle(this.pictureBox, right_list, right_list_old_code, right_combos, m_ResourceManager, m_Data.Global.code), ref data.AngleRight, ref data, false, mainText);

                // Two tabs, because angles have no main-side editor.
                Add2Tabs();
            }
        }

        /// <summary>
        /// UsrCtrlAngles user control constructor for beam-to-column connection
        /// </summary>
        /// <param name="Ext">Its extension</param>
        /// <param name="left_list">List of left beam's images names</param>
        /// <param name="right_list">List of right beam's images names</param>
        /// <param name="left_combos">Left comboboxes</param>
        /// <param name="right_combos">Right comboboxes</param>
        /// <param name="data">The current Data class</param>
        /// <param name="type">Angles' type</param>
        /// <param name="ResourceManager">Resource manager</param>
        public UsrCtrlAngles(REXExtension Ext, string[] left_list, string[] right_list,
            string[] left_combos, string[] right_combos, Data data, Data.DialogType type, System.Resources.ResourceManager ResourceManager, System.String mainText, System.String mainToAngleText)
            : base(Ext)
        {
            InitializeComponent();

            InitializeInternalFields(data, type, ResourceManager);

            // Each case builds a left and a right editor of one class. Only angle_bolts and
            // seat_bolts also build a main editor and use Add3Tabs; a type with no case here, such
            // as angle, leaves every editor null.
            switch (type)
            {
                case Data.DialogType.plate:
                    leftControl = new UsrCtrlPlate(base.ThisExtension, new BitmapManagerPlate(this.pictureBox, left_list,
                        left_combos, m_ResourceManager), ref data.PlateLeft, ref data, true, m_ResourceManager);
                    rightControl = new UsrCtrlPlate(base.ThisExtension, new BitmapManagerPlate(this.pictureBox, right_list,
              right_combos, m_ResourceManager), ref data.PlateRight, ref data, false, m_ResourceManager);

                    Add2Tabs();
                    break;

                case Data.DialogType.seat:
                    // Seat editors are created empty and set up through SetParameters. Both of
                    // them receive left_combos; the side flag is true for left and false for
                    // right.
                    leftControl = new UsrCtrlSeats();
                    rightControl = new UsrCtrlSeats();

                    ((UsrCtrlSeats)leftControl).SetParameters(base.ThisExtension, this.pictureBox, left_list, left_combos, ref data, true, true, m_ResourceManager, mainText);
                    ((UsrCtrlSeats)rightControl).SetParameters(base.ThisExtension, this.pictureBox, right_list, left_combos, ref data, false, true, m_ResourceManager, mainText);

                    Add2Tabs();
                    break;

                case Data.DialogType.weld:
                    // Weld editors get the plate and angle data of their own side as well as the
                    // weld set, so they can show welds for either part.
                    leftControl = new UsrCtrlWelds(base.ThisExtension, this.pictureBox, left_list, data.WeldsLeft, ref data, data.PlateLeft, data.AngleLeft, true, m_ResourceManager, mainText, mainToAngleText);
                    rightControl = new UsrCtrlWelds(base.ThisExtension, this.pictureBox, right_list, data.WeldsRight, ref data, data.PlateRight, data.AngleRight, false, m_ResourceManager, mainText, mainToAngleText);

                    Add2Tabs();
                    break;

                case Data.DialogType.sb_weld:
                    leftControl = new UsrCtrlSeatsBracketsWelds(base.ThisExtension, this.pictureBox, left_list, ref data, ref data.SBWeldsLeft, true, m_ResourceManager);
                    rightControl = new UsrCtrlSeatsBracketsWelds(base.ThisExtension, this.pictureBox, right_list, ref data, ref data.SBWeldsRight, false, m_ResourceManager);

                    Add2Tabs();
                    break;

                case Data.DialogType.stiffener:
                    // Stiffener editors both receive left_combos and get Data without ref.
                    leftControl = new UsrCtrlStiffener(base.ThisExtension, this.pictureBox, left_list, left_combos, data.StiffLeft, data, true, m_ResourceManager);
                    rightControl = new UsrCtrlStiffener(base.ThisExtension, this.pictureBox, right_list, left_combos, data.StiffRight, data, false, m_ResourceManager);

                    Add2Tabs();
                    break;

                case Data.DialogType.bracket:
                    // Each bracket bitmap manager is given the bracket parameters of its own side,
                    // along with the same object that is passed to the editor.
                    leftControl = new UsrCtrlBrackets(base.ThisExtension, new BitmapManagerBrackets(this.pictureBox, left_list,
                       data.BracketLeft, m_ResourceManager), left_combos, data.BracketLeft, data, m_ResourceManager);
                    rightControl = new UsrCtrlBrackets(base.ThisExtension, new BitmapManagerBrackets(this.pictureBox, right_list,
              data.BracketRight, m_ResourceManager), right_combos, data.BracketRight, data, m_ResourceManager);

                    Add2Tabs();
                    break;

                // All three bolt editors use left_list as their image list. Their rows are sized
                // from the angle length: the main and right editors both take AngleRight.length.
                // Data.Side tells each editor which bolt set it edits.
                case Data.DialogType.angle_bolts:
                    leftControl = new UsrCtrlBolts();
                    mainControl = new UsrCtrlBolts();
                    rightControl = new UsrCtrlBolts();

                    ((UsrCtrlBolts)leftControl).SetParameters(base.ThisExtension, this.pictureBox, left_list,
                        data.AngleBoltsLeft, data, data.AngleLeft.length, Data.DialogType.angle_bolts, Data.Side.left, m_ResourceManager);
                    ((UsrCtrlBolts)mainControl).SetParameters(base.ThisExtension, this.pictureBox, left_list,
                        data.AngleBoltsMain, data, data.AngleRight.length, Data.DialogType.angle_bolts, Data.Side.main, m_ResourceManager);
                    ((UsrCtrlBolts)rightControl).SetParameters(base.ThisExtension, this.pictureBox, left_list,
                        data.AngleBoltsRight, data, data.AngleRight.length, Data.DialogType.angle_bolts, Data.Side.right, m_ResourceManager);

                    Add3Tabs();
                    break;

                // Plate bolt editors are sized from each side's plate height, and both use
                // left_list.
                case Data.DialogType.plate_bolts:
                    leftControl = new UsrCtrlBolts();
                    rightControl = new UsrCtrlBolts();

                    ((UsrCtrlBolts)leftControl).SetParameters(base.ThisExtension, this.pictureBox, left_list,
                        data.PlateBoltsLeft, data, data.PlateLeft.height, Data.DialogType.plate_bolts, Data.Side.left, m_ResourceManager);
                    ((UsrCtrlBolts)rightControl).SetParameters(base.ThisExtension, this.pictureBox, left_list,
                        data.PlateBoltsRight, data, data.PlateRight.height, Data.DialogType.plate_bolts, Data.Side.right, m_ResourceManager);

                    Add2Tabs();
                    break;

                // Stiffener bolt editors are sized from each side's stiffener width.
                case Data.DialogType.stiff_bolts:
                    leftControl = new UsrCtrlBolts();
                    rightControl = new UsrCtrlBolts();

                    ((UsrCtrlBolts)leftControl).SetParameters(base.ThisExtension, this.pictureBox, left_list,
                        data.StiffBoltsLeft, data, data.StiffLeft.width, Data.DialogType.stiff_bolts, Data.Side.left, m_ResourceManager);
                    ((UsrCtrlBolts)rightControl).SetParameters(base.ThisExtension, this.pictureBox, left_list,
                        data.StiffBoltsRight, data, data.StiffRight.width, Data.DialogType.stiff_bolts, Data.Side.right, m_ResourceManager);

                    Add2Tabs();
                    break;

                // Seat bolt editors get separate upper and lower bolt sets and the matching upper
                // and lower seat lengths. The main and right editors are both sized from
                // SeatRight.
                case Data.DialogType.seat_bolts:
                    leftControl = new UsrCtrlBoltsSeatsBrackets(base.ThisExtension, this.pictureBox,
                        left_list, data, Data.DialogType.seat_bolts, Data.Side.left, m_ResourceManager, data.SeatBoltsUpperLeft,
                        data.SeatBoltsLowerLeft, data.SeatLeft.upper.length, data.SeatLeft.lower.length);
                    mainControl = new UsrCtrlBoltsSeatsBrackets(base.ThisExtension, this.pictureBox,
                        left_list, data, Data.DialogType.seat_bolts, Data.Side.main, m_ResourceManager, data.SeatBoltsUpperMain,
                        data.SeatBoltsLowerMain, data.SeatRight.upper.length, data.SeatRight.lower.length);
                    rightControl = new UsrCtrlBoltsSeatsBrackets(base.ThisExtension, this.pictureBox,
                        left_list, data, Data.DialogType.seat_bolts, Data.Side.right, m_ResourceManager, data.SeatBoltsUpperRight,
                        data.SeatBoltsLowerRight, data.SeatRight.upper.length, data.SeatRight.lower.length);

                    Add3Tabs();
                    break;

                // Bracket bolt editors are sized from the upper and lower bracket widths of their
                // side and get only two tabs.
                case Data.DialogType.bracket_bolts:
                    leftControl = new UsrCtrlBoltsSeatsBrackets(base.ThisExtension, this.pictureBox,
                        left_list, data, Data.DialogType.bracket_bolts, Data.Side.left, m_ResourceManager, data.BracketBoltsUpperLeft,
                        data.BracketBoltsLowerLeft, data.BracketLeft.upper.width, data.BracketLeft.lower.width);
                    rightControl = new UsrCtrlBoltsSeatsBrackets(base.ThisExtension, this.pictureBox,
                        left_list, data, Data.DialogType.bracket_bolts, Data.Side.right, m_ResourceManager, data.BracketBoltsUpperRight,
                        data.BracketBoltsLowerRight, data.BracketRight.upper.width, data.BracketRight.lower.width);

                    Add2Tabs();
                    break;

            }
        }

        /// <summary>
        /// Initialize internal fields.
        /// </summary>
        /// <param name="data">The current Data class</param>
        /// <param name="type">Angles' type</param>
        /// <param name="ResourceManager">Resource manager</param>
        void InitializeInternalFields(Data data, Data.DialogType type, System.Resources.ResourceManager ResourceManager)
        {
            // New lists are made on each call, so the tab bookkeeping starts out empty.
            m_Data = data;
            m_Type = type;
            this.m_allPages = new List<REXExtensionControl>();
            this.m_allTabPages = new List<TabPage>();
            this.m_ResourceManager = ResourceManager;
        }

        /// <summary>
        /// Add child pages to two tabs (left and right)
        /// </summary>
        void Add2Tabs()
        {
            // Only the editors are placed into the tab pages here. The pages themselves join
            // MainTabControl later, in SetLayout or in the VisibleChanged handler.
            this.LeftTabPage.Controls.Add(leftControl);
            this.RightTabPage.Controls.Add(rightControl);

            // Clearing before inserting keeps the lists at exactly two entries, with left at index
            // 0 and right at index 1, if this is called again.
            this.m_allPages.Clear();
            this.m_allPages.Insert(0, leftControl);
            this.m_allPages.Insert(1, rightControl);

            this.m_allTabPages.Clear();
            this.m_allTabPages.Insert(0, this.LeftTabPage);
            this.m_allTabPages.Insert(1, this.RightTabPage);
        }

        /// <summary>
        /// Add child pages to three tabs (left, main and right)
        /// </summary>
        void Add3Tabs()
        {
            // Order is left, main, right, which matches the order the VisibleChanged handler uses
            // when it rebuilds the visible pages.
            this.LeftTabPage.Controls.Add(leftControl);
            this.MainTabPage.Controls.Add(mainControl);
            this.RightTabPage.Controls.Add(rightControl);

            this.m_allPages.Clear();
            this.m_allPages.Insert(0, leftControl);
            this.m_allPages.Insert(1, mainControl);
            this.m_allPages.Insert(2, rightControl);

            this.m_allTabPages.Clear();
            this.m_allTabPages.Insert(0, this.LeftTabPage);
            this.m_allTabPages.Insert(1, this.MainTabPage);
            this.m_allTabPages.Insert(2, this.RightTabPage);
        }

        /// <summary>
        /// Checks if tab with given joint type and side should be visible.
        /// </summary>
        /// <param name="type">Type of component</param>
        /// <param name="side">Side (left/main/right)</param>
        /// <returns>True if tab is visible</returns>
        public bool IsPageVisible(Data.DialogType type, Data.Side side)
        {
            // Selection flags are read once per call. For example, a stiffener with beamExistLeft
            // false and stiff true gives left false and right true.
            bool left = m_Data.Selection.beamExistLeft;
            bool angle = m_Data.Selection.angle;
            bool stiff = m_Data.Selection.stiff;
            bool seat = m_Data.Selection.seat;

            switch (type)
            {
                // Angle and plate tabs depend only on each side's exist flag; these types never
                // have a main tab.
                case Data.DialogType.angle:
                    switch (side)
                    {
                        case Data.Side.left:
                            return m_Data.AngleLeft.exist;
                        case Data.Side.main:
                            return false;
                        case Data.Side.right:
                            return m_Data.AngleRight.exist;
                    }
                    break;
                case Data.DialogType.plate:
                    switch (side)
                    {
                        case Data.Side.left:
                            return m_Data.PlateLeft.exist;
                        case Data.Side.main:
                            return false;
                        case Data.Side.right:
                            return m_Data.PlateRight.exist;
                    }
                    break;
                // Seat tabs are shown on both sides whatever the flags say. When there is no left
                // beam and no main page, the VisibleChanged handler hides the whole tab control
                // instead.
                case Data.DialogType.seat:
                    switch (side)
                    {
                        case Data.Side.left:
                            return true;
                        case Data.Side.main:
                            return false;
                        case Data.Side.right:
                            return true;
                    }
                    break;
                // The left tab needs the left beam and the stiff selection, while the right tab
                // needs only stiff.
                case Data.DialogType.stiffener:
                    switch (side)
                    {
                        case Data.Side.left:
                            return left && stiff;
                        case Data.Side.main:
                            return false;
                        case Data.Side.right:
                            return stiff;
                    }
                    break;
                case Data.DialogType.bracket:
                    switch (side)
                    {
                        case Data.Side.left:
                            return left && stiff;
                        case Data.Side.main:
                            return false;
                        case Data.Side.right:
                            return stiff;
                    }
                    break;
                // A side counts as welded when its lower seat is welded to the beam or main
                // member, or its upper seat exists and is welded. For example, seat true with
                // SeatRight.lower.joint2main welded shows the right tab; the left tab also needs
                // beamExistLeft.
                case Data.DialogType.sb_weld:
                    bool isWelded = false;
                    Data.SeatsParams params1 = m_Data.SeatLeft;
                    Data.SeatsParams params2 = m_Data.SeatRight;

                    if ((params1.lower.joint2beam == Data.FixType.welded) || (params1.upper.exist &&
                        params1.upper.joint2beam == Data.FixType.welded) || (params1.lower.joint2main ==
                        Data.FixType.welded) || (params1.upper.exist && params1.upper.joint2main == Data.FixType.welded))
                        isWelded = true;

                    bool isWelded2 = false;

                    if ((params2.lower.joint2beam == Data.FixType.welded) || (params2.upper.exist &&
                        params2.upper.joint2beam == Data.FixType.welded) || (params2.lower.joint2main ==
                        Data.FixType.welded) || (params2.upper.exist && params2.upper.joint2main == Data.FixType.welded))
                        isWelded2 = true;

                    bool isWelded3 = false;
                    bool isWelded4 = false;

                    // Only for the b2g connection type can a selected stiffener alone show the
                    // seat/bracket weld tabs; for other types isWelded3 and isWelded4 stay false.
                    if (m_Data.Global.connectionType == Data.GlobalParams.ConnectionType.b2g)
                    {
                        isWelded3 = stiff;

                        isWelded4 = stiff;
                    }

                    switch (side)
                    {
                        case Data.Side.left:                            
                            return (left && ((seat && isWelded) || (stiff && isWelded3)));
                        case Data.Side.main:
                            return false;
                        case Data.Side.right:                            
                            return ((seat && isWelded2) || (stiff && isWelded4));
                    }
                    break;

                // A weld tab shows when that side's angle exists with a welded joint, when its
                // plate exists at all, or when a stiffener is selected and welded to the beam. The
                // left tab also needs the left beam.
                case Data.DialogType.weld:
                    switch (side)
                    {
                        case Data.Side.left:
                            return left && (
                                (m_Data.AngleLeft.exist && (
                                    (m_Data.AngleLeft.joint2beam == Data.FixType.welded) || (m_Data.AngleLeft.joint2main == Data.FixType.welded))) ||
                                (m_Data.PlateLeft.exist) ||
                                (stiff && m_Data.StiffLeft.joint2beam == Data.FixType.welded));
                        case Data.Side.main:
                            return false;
                        case Data.Side.right:
                            return (
                                (m_Data.AngleRight.exist && (
                                    (m_Data.AngleRight.joint2beam == Data.FixType.welded) || (m_Data.AngleRight.joint2main == Data.FixType.welded))) ||
                                (m_Data.PlateRight.exist) ||
                                (stiff && m_Data.StiffRight.joint2beam == Data.FixType.welded));
                    }
                    break;

                // Angle bolt tabs need the angle selection and a bolted joint. The main tab is
                // driven by the right angle's joint2main, and the left tab also needs the left
                // beam.
                case Data.DialogType.angle_bolts:
                    switch (side)
                    {
                        case Data.Side.left:
                            return left && angle && (m_Data.AngleLeft.joint2beam == Data.FixType.bolted);
                        case Data.Side.main:
                            return angle && (m_Data.AngleRight.joint2main == Data.FixType.bolted);
                        case Data.Side.right:
                            return angle && (m_Data.AngleRight.joint2beam == Data.FixType.bolted);
                    }
                    break;

                // Plate bolt tabs test Selection.plate rather than each plate's exist flag,
                // together with a bolted joint to the beam.
                case Data.DialogType.plate_bolts:
                    switch (side)
                    {
                        case Data.Side.left:
                            return left && m_Data.Selection.plate && m_Data.PlateLeft.joint2beam == Data.FixType.bolted;
                        case Data.Side.main:
                            return false;
                        case Data.Side.right:
                            return m_Data.Selection.plate && m_Data.PlateRight.joint2beam == Data.FixType.bolted;
                    }
                    break;

                // A seat bolt tab shows when the lower seat's joint is FixType.no or the upper
                // seat's joint is bolted. The main tab reads joint2main of the right seat, while
                // the side tabs read joint2beam.
                case Data.DialogType.seat_bolts:
                    switch (side)
                    {
                        case Data.Side.left:
                            return left && seat &&
                                (
                                (m_Data.SeatLeft.lower.joint2beam == Data.FixType.no) ||
                                (m_Data.SeatLeft.upper.joint2beam == Data.FixType.bolted)
                                );
                        case Data.Side.main:
                            return seat &&
                                (
                                (m_Data.SeatRight.lower.joint2main == Data.FixType.no) ||
                                 (m_Data.SeatRight.upper.joint2main == Data.FixType.bolted)
                                );
                        case Data.Side.right:
                            return seat &&
                                (
                                (m_Data.SeatRight.lower.joint2beam == Data.FixType.no) ||
                                 (m_Data.SeatRight.upper.joint2beam == Data.FixType.bolted)
                                );
                    }
                    break;

                // Bracket bolt tabs follow the same rule as bracket tabs.
                case Data.DialogType.bracket_bolts:
                    switch (side)
                    {
                        case Data.Side.left:
                            return left && stiff;
                        case Data.Side.main:
                            return false;
                        case Data.Side.right:
                            return stiff;
                    }
                    break;

                case Data.DialogType.stiff_bolts:
                    switch (side)
                    {
                        case Data.Side.left:
                            return left && stiff && m_Data.StiffLeft.joint2beam == Data.FixType.bolted;
                        case Data.Side.main:
                            return false;
                        case Data.Side.right:
                            return stiff && m_Data.StiffRight.joint2beam == Data.FixType.bolted;
                    }
                    break;
            }

            // Any type or side not matched above falls through to here, so its tab is shown.
            return true;
        }

        /// <summary>
        /// Copy right's data to left
        /// </summary>
        public void CopyRightToLeft()
        {
            // Nothing happens unless the selection is symmetrical. The right editor's values are
            // first written into Data, so that unsaved edits on the right are what gets copied.
            if (m_Data.Selection.symmetrical)
            {
                ((RassExtensionDialInterface)rightControl).SetData();

                switch (m_Type)
                {
                    case Data.DialogType.angle:
                        m_Data.AngleLeft.Copy(m_Data.AngleRight);
                        break;
                    case Data.DialogType.bracket:
                        m_Data.BracketLeft.Copy(m_Data.BracketRight);
                        break;
                    case Data.DialogType.plate:
                        m_Data.PlateLeft.Copy(m_Data.PlateRight);
                        break;
                    case Data.DialogType.seat:
                        m_Data.SeatLeft.Copy(m_Data.SeatRight);
                        break;
                    case Data.DialogType.stiffener:
                        m_Data.StiffLeft.Copy(m_Data.StiffRight);
                        break;
                    case Data.DialogType.weld:
                        m_Data.WeldsLeft.Copy(m_Data.WeldsRight);
                        break;
                    case Data.DialogType.sb_weld:
                        m_Data.SBWeldsLeft.Copy(m_Data.SBWeldsRight);
                        break;
                    case Data.DialogType.angle_bolts:
                        m_Data.AngleBoltsLeft.Copy(m_Data.AngleBoltsRight);
                        break;
                    case Data.DialogType.plate_bolts:
                        m_Data.PlateBoltsLeft.Copy(m_Data.PlateBoltsRight);
                        break;
                    // Seat and bracket bolts keep separate upper and lower sets, so both are
                    // copied. No main-side set is copied for any type.
                    case Data.DialogType.seat_bolts:
                        m_Data.SeatBoltsUpperLeft.Copy(m_Data.SeatBoltsUpperRight);
                        m_Data.SeatBoltsLowerLeft.Copy(m_Data.SeatBoltsLowerRight);
                        break;
                    case Data.DialogType.stiff_bolts:
                        m_Data.StiffBoltsLeft.Copy(m_Data.StiffBoltsRight);
                        break;
                    case Data.DialogType.bracket_bolts:
                        m_Data.BracketBoltsLowerLeft.Copy(m_Data.BracketBoltsLowerRight);
                        m_Data.BracketBoltsUpperLeft.Copy(m_Data.BracketBoltsUpperRight);
                        break;

                }

                ((RassExtensionDialInterface)leftControl).SetDialog();
            }
        }

        /// <summary>
        /// Dynamically arrange controls after the morphing a component.
        /// </summary>
        public void SetLayout()
        {
            // Adds the recorded pages to the tab control in list order, then forwards SetLayout to
            // each editor.
            foreach (TabPage tab in this.m_allTabPages)
                this.MainTabControl.Controls.Add(tab);

            foreach (REXExtensionControl p in m_allPages)
                ((RassExtensionDialInterface)p).SetLayout();
        }

        /// <summary>
        /// Stays true while SetDialog runs, so the VisibleChanged handler ignores visibility events
        /// that are raised while the editors are refilled.
        /// </summary>
        bool SetDialogFlag = false;

        /// <summary>
        /// Sets the 'extension' dialog UI based on the current state of the extension.
        /// </summary>
        public void SetDialog()
        {
            SetDialogFlag = true;
            // The cast goes through object and throws InvalidCastException if the extension does
            // not implement RassExtensionInterface.
            RassExtensionInterface ext = (RassExtensionInterface)(object)base.ThisExtension;

            switch (m_Type)
            {
                // Angle and seat editors are refreshed with the joint info and the angle or seat
                // objects that the extension returns for each side. Every other type uses the
                // parameterless SetDialog on each recorded editor.
                case Data.DialogType.angle:
                    ((UsrCtrlAngle)leftControl).SetDialog(ext.GetJointInfo(), ext.GetLeftAngle());
                    ((UsrCtrlAngle)rightControl).SetDialog(ext.GetJointInfo(), ext.GetRightAngle());
                    break;

                case Data.DialogType.seat:
                    ((UsrCtrlSeats)leftControl).SetDialog(ext.GetJointInfo(), ext.GetLUSeat(), ext.GetLLSeat());
                    ((UsrCtrlSeats)rightControl).SetDialog(ext.GetJointInfo(), ext.GetRUSeat(), ext.GetRLSeat());
                    break;

                default:
                    foreach (REXExtensionControl p in m_allPages)
                        ((RassExtensionDialInterface)p).SetDialog();
                    break;
            }
            SetDialogFlag = false;
        }

        /// <summary>
        /// Sets the 'extension' internal data from dialog
        /// </summary>
        public void SetData()
        {
            // Writes each editor's values back into the shared Data, in page order.
            foreach (REXExtensionControl p in m_allPages)
                ((RassExtensionDialInterface)p).SetData();
        }

        /// <summary>
        /// Check whether dialog is visible
        /// </summary>
        /// <returns>true if dialog is visible</returns>
        public bool IsVisible()
        {
            // Returns true for every state; visibility of individual tabs is decided by
            // IsPageVisible.
            return true;
        }

        /// <summary>
        /// True only after the angle_bolts or seat_bolts case, the only ones that create a main
        /// editor.
        /// </summary>
        bool hasMainPage()
        {
            return (mainControl != null);
        }

        /// <summary>
        /// Tab index saved when the control is hidden and restored when it is shown; it starts at
        /// 0.
        /// </summary>
        int selectedPage;

        /// <summary>
        /// The designer wires this to both Load and VisibleChanged, and it casts sender to
        /// UsrCtrlAngles.
        /// </summary>
        void UsrCtrlAngles_VisibleChanged(object sender, EventArgs e)
        {
            if (SetDialogFlag)
                return;
            if (!((UsrCtrlAngles)sender).Visible)
            {
                // SelectedIndex is -1 when no tab is selected, so 0 is stored in that case.
                selectedPage = MainTabControl.SelectedIndex >= 0 ? MainTabControl.SelectedIndex : 0;
            }
            else
            {
                // With no left beam and no main page, only the right editor is used: the tab
                // control is hidden and the right editor is moved onto this control directly. The
                // else branch moves it back onto RightTabPage.
                if (!m_Data.Selection.beamExistLeft && !hasMainPage())
                {
                    MainTabControl.Visible = false;
                    rightControl.Parent = this;
                }
                else
                {
                    MainTabControl.Visible = true;
                    rightControl.Parent = RightTabPage;

                    // Rebuilds the page list in left, main, right order from IsPageVisible, then
                    // replaces the tab control's pages. For example, an angle dialog with
                    // AngleLeft.exist false and AngleRight.exist true ends up with only
                    // RightTabPage, at index 0.
                    this.m_allTabPages.Clear();
                    if (IsPageVisible(m_Type, Data.Side.left))
                        this.m_allTabPages.Add(this.LeftTabPage);
                    if (IsPageVisible(m_Type, Data.Side.main))
                        this.m_allTabPages.Add(this.MainTabPage);
                    if (IsPageVisible(m_Type, Data.Side.right))
                        this.m_allTabPages.Add(this.RightTabPage);

                    this.MainTabControl.Controls.Clear();
                    foreach (TabPage tab in this.m_allTabPages)
                        this.MainTabControl.Controls.Add(tab);
                }

                // Restores the index saved on the last hide; on the first load it is 0.
                MainTabControl.SelectedIndex = selectedPage;
            }
        }    
        #endregion
    }
}
