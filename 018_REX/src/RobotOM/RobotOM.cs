/*
 * Declares the COM interop surface for splice joints and bar cross-sections: enums whose values
 * are passed as arguments, and ComImport interfaces whose bodiless InternalCall members the
 * runtime forwards to the COM object behind them. Splice settings flow through IRJointSplice: its
 * indexer takes a plates-set enum and returns a bolted or welded choice, get_Plate takes a plate
 * enum, and get_Bolts takes a bolts-set enum. Section data flows through IRobotBarSectionData:
 * GetValue reads one attribute, GetNonstd(index) yields per-position nonstandard data read with
 * its own enum, and Members yields composite data queried by component shape. No state is held on
 * the managed side; every read or write is a call across the COM boundary.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RobotOM
{
    /// <summary>
    /// These enums mirror the types of the analysis program's COM type library (built here with
    /// its stand-in). Their numeric values cross the COM boundary unchanged, so every value must
    /// match the library exactly; renumbering members silently changes what the analysis program
    /// receives.
    /// </summary>
    public enum IRJointBoltShearPortion
    {
        /// <summary>
        /// Each value has two names. Code may use either name, but Enum.ToString on 0 or 1 returns
        /// only one of the two, and which one is not specified, so don't compare names as strings.
        /// </summary>
        I_JBSP_THREADED = 0,
        IRJBSP_Threaded = 0,
        I_JBSP_UNTHREADED = 1,
        IRJBSP_Unthreaded = 1
    }

    /// <summary>
    /// Values run from 0 to 15 with no gaps. Several pairs are aliases: some are written as
    /// references to the earlier member and others (6, 9, 10) as repeated literals. Either way, a
    /// switch cannot list both members of a pair, because their case labels would be the same
    /// constant.
    /// </summary>
    public enum IRJointComponentType
    {
        I_JCMT_BEAM_MAIN = 0,
        IRJCS_Profile = I_JCMT_BEAM_MAIN,
        I_JCMT_BEAM_ANGLES = 1,
        I_JCT_AngleCrossSection = I_JCMT_BEAM_ANGLES,
        I_JCMT_BEAM_SEATS = 2,
        I_JCT_CONCRETE_L_SEAT = I_JCMT_BEAM_SEATS,
        I_JCMT_KNEE = 3,
        I_JCMT_TUBE_FLANGE = 4,
        I_JCMT_TUBE_DIAGONALS = 5,
        I_JCMT_GUSSET = 6,
        I_JCT_BRACE = 6,
        I_JCMT_COLUMN_C = 7,
        I_JCMT_COLUMN_B_MAIN = 8,
        I_JCMT_COLUMN_B_WEDGE = 9,
        I_wedge = 9,
        I_JCMT_COLUMN_B_ANGLE = 10,
        I_JCT_PINNED_COLUMN_BASE = 10,
        I_JCMT_BEAM_SEATS_T = 11,
        I_JCT_CONCRETE_SEAT = I_JCMT_BEAM_SEATS_T,
        I_JCMT_SPLICE = 12,
        I_JCMT_TIE = 13,
        J_CT_COLUMN = 14,
        J_CT_BEAM = 15
    }

    /// <summary>
    /// Eight names share only two values. Every "standalone", "standard", "user", "automatic calc"
    /// and "column" name is 1, so these names cannot be told apart once converted to the enum.
    /// </summary>
    public enum IRJointConnectionDefType
    {
        I_JCDT_IN_STRUCTURE = 0,
        I_JCDT_AUTO = 0,
        IRJCDT_Structure = 0,
        I_JCDT_STANDALONE = 1,
        IRJCDT_Standard = 1,
        I_JCDT_USER = 1,
        I_JCDT_AUTOMATIC_CALC = 1,
        I_JD_COLUMN = 1
    }

    /// <summary>
    /// Value 4 is not assigned. Both -1 names share the same value, as do the pairs at 0, 5 and 6,
    /// so a switch over this enum takes only one label from each pair.
    /// </summary>
    public enum IRJointConnectionType
    {
        I_JCT_KNEE_BOLTED = 0,
        IRJCT_Typical = 0,
        I_JCT_KNEE_WELDED = 1,
        I_JCT_ANGLE = 2,
        I_JCT_TRNS = 3,
        I_JCT_COL_PINNED = 5,
        I_CT_COLUMN_BASE_PINNED = 5,
        I_JCT_COL_FIXED = 6,
        I_CT_COLUMN_BASE_FIXED = 6,
        I_JCT_COL_CONCR = 7,
        I_JCT_TUBE = 8,
        I_JCT_UNKNOWN = -1,
        I_JCT_CALC = -1,
        I_JCT_GUSSET_SIMPLE = 9,
        I_JCT_GUSSET_CROSS = 10,
        I_JCT_GUSSET_FLANGE = 11,
        I_JCT_BEAM_GIRDER = 12,
        I_JCT_BEAM_COLUMN = 13,
        I_JCT_SPLICE = 14,
        I_JCT_TIE = 15
    }

    /// <summary>
    /// The Guid is the interface identifier used when a COM object is cast to this type; that cast
    /// fails unless the object implements an interface with exactly this identifier. The base
    /// interface's members are reached through this interface as well.
    /// </summary>
    [ComImport]
    [Guid("C6532B1F-10FE-4A23-B479-2B095BF230DF")]
    public interface IRJointSplice : IRJointConnection
    {
        /// <summary>
        /// Redeclared here with its own DispId so late-bound calls through this interface resolve
        /// to the library's entry. The argument is marshaled as an interface pointer, not as a
        /// copied structure.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743811)]
        void SetToRobot([In][MarshalAs(UnmanagedType.Interface)] RJointConnectionInfo info);

        /// <summary>
        /// Selects between the two IRJointSpliceType values. Each property's getter and setter
        /// carry the same DispId as the property, which is how dispatch pairs them.
        /// </summary>
        [DispId(1610809344)]
        IRJointSpliceType SubType
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809344)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809344)]
            [param: In]
            set;
        }

        /// <summary>
        /// This and the next four switches are exchanged as int rather than bool. The declaration
        /// places no limit on the values a caller may pass.
        /// </summary>
        [DispId(1610809346)]
        int Symmetrical
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809346)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809346)]
            [param: In]
            set;
        }

        [DispId(1610809348)]
        int AlignUpperBarsEdge
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809348)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809348)]
            [param: In]
            set;
        }

        [DispId(1610809350)]
        int TheSameMaterialForAllComponents
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809350)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809350)]
            [param: In]
            set;
        }

        [DispId(1610809352)]
        int TheSameSettingsForAllBolts
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809352)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809352)]
            [param: In]
            set;
        }

        [DispId(1610809354)]
        int TheSameThicknessForWebWelds
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809354)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809354)]
            [param: In]
            set;
        }

        [DispId(1610809356)]
        int TheSameThicknessForFlangeWelds
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809356)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809356)]
            [param: In]
            set;
        }

        /// <summary>
        /// The two distances are plain doubles. The declaration does not check their units or
        /// range.
        /// </summary>
        [DispId(1610809358)]
        double DistanceBetweenBarsEdge
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809358)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809358)]
            [param: In]
            set;
        }

        [DispId(1610809360)]
        double DistanceFromBarAxis
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809360)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809360)]
            [param: In]
            set;
        }

        /// <summary>
        /// IndexerName gives this indexer the metadata name PlateJointType, while C# callers write
        /// splice[setType]. The key is a plates-set value (0 to 5), not an IRJointSplicePlateType,
        /// even though the two enums share some member names.
        /// </summary>
        [IndexerName("PlateJointType")]
        [DispId(1610809362)]
        IRJointSplicePlateJointType this[[In] IRJointSplicePlatesSetType sType]
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809362)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809362)]
            [param: In]
            set;
        }

        /// <summary>
        /// Both profiles are read-only. Each returns a marshaled interface pointer to an object
        /// owned on the COM side.
        /// </summary>
        [DispId(1610809364)]
        RJointProfile PrimaryProfile
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809364)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610809365)]
        RJointProfile SecondaryProfile
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809365)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// SpecialName with a get_ name is how a parameterized property is exposed, and C# calls it
        /// as get_Plate(type). Its key is IRJointSplicePlateType, whose five values list web and
        /// external/internal flange plates. That is a different numbering from the six plates-set
        /// values the indexer takes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610809366)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RJointSplicePlate get_Plate([In] IRJointSplicePlateType plateType);

        /// <summary>
        /// Bolts are looked up per bolts set, using the six-value IRJointSpliceBoltsSetType.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610809367)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RJointSpliceBolts get_Bolts([In] IRJointSpliceBoltsSetType boltsSetType);

        [DispId(1610809368)]
        RJointSpliceWelds Welds
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809368)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Both name vectors are read-only, and each call returns an interface to an array object.
        /// </summary>
        [DispId(1610809369)]
        RobotNamesArray BoltsDimensionNamesVector
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809369)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610809370)]
        RobotNamesArray BoltsClassVector
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809370)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    public enum IRJointSpliceBoltsConnectionCategory
    {
        I_JSBCC_BOLTS_CONNECTION_CATEGORY_A = 0,
        I_JSBCC_BOLTS_CONNECTION_CATEGORY_B = 1,
        I_JSBCC_BOLTS_CONNECTION_CATEGORY_C = 2
    }

    /// <summary>
    /// The order is web, then upper flange, then lower flange, with secondary before primary in
    /// each. This matches IRJointSplicePlatesSetType number for number, so for example 3 is upper
    /// flange primary in both enums.
    /// </summary>
    public enum IRJointSpliceBoltsSetType
    {
        I_JSBST_BOLTS_WEB_SECONDARY = 0,
        I_JSBST_BOLTS_WEB_PRIMARY = 1,
        I_JSBST_BOLTS_UPPER_FLANGE_SECONDARY = 2,
        I_JSBST_BOLTS_UPPER_FLANGE_PRIMARY = 3,
        I_JSBST_BOLTS_LOWER_FLANGE_SECONDARY = 4,
        I_JSBST_BOLTS_LOWER_FLANGE_PRIMARY = 5
    }

    public enum IRJointSplicePlateJointType
    {
        I_JSPJT_PLATE_JOINT_BOLTED = 0,
        I_JSPJT_PLATE_JOINT_WELDED = 1
    }

    /// <summary>
    /// The web has a single plate, while each flange has an external and an internal plate, giving
    /// five values.
    /// </summary>
    public enum IRJointSplicePlateType
    {
        I_JSPT_PLATE_WEB = 0,
        I_JSPT_PLATE_UPPER_FLANGE_EXTERNAL = 1,
        I_JSPT_PLATE_UPPER_FLANGE_INTERNAL = 2,
        I_JSPT_PLATE_LOWER_FLANGE_EXTERNAL = 3,
        I_JSPT_PLATE_LOWER_FLANGE_INTERNAL = 4
    }

    public enum IRJointSplicePlatesSetType
    {
        I_JSPST_PLATES_WEB_SECONDARY = 0,
        I_JSPST_PLATES_WEB_PRIMARY = 1,
        I_JSPST_PLATES_UPPER_FLANGE_SECONDARY = 2,
        I_JSPST_PLATES_UPPER_FLANGE_PRIMARY = 3,
        I_JSPST_PLATES_LOWER_FLANGE_SECONDARY = 4,
        I_JSPST_PLATES_LOWER_FLANGE_PRIMARY = 5
    }

    public enum IRJointSpliceType
    {
        I_JST_SPLICE_B2B = 0,
        I_JST_SPLICE_C2C = 1
    }

    /// <summary>
    /// Count reports how many components the composite section holds. GetShape returns a
    /// component's shape, and that shape is then passed to GetValue together with an attribute from
    /// IRobotBarSectionDataValue.
    /// </summary>
    [ComImport]
    [Guid("695FA1C7-DA42-4B93-829B-D84FA214173E")]
    public interface IRobotBarSectionComplexData
    {
        [DispId(1610743808)]
        int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743808)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743813)]
        IRobotBarSectionComponentShape GetShape([In] int _idx);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743816)]
        double GetValue([In] IRobotBarSectionComponentShape _shape, [In] IRobotBarSectionDataValue _val_id);
    }

    /// <summary>
    /// UNDEFINED is declared last but holds 0, so default(IRobotBarSectionComponentShape) and any
    /// zero-initialised field read as I_BSCS_UNDEFINED.
    /// </summary>
    public enum IRobotBarSectionComponentShape
    {
        I_BSCS_C = 1,
        I_BSCS_I = 2,
        I_BSCS_L = 3,
        I_BSCS_UNDEFINED = 0
    }

    /// <summary>
    /// Type and ShapeType are the only writable members. NonstdCount pairs with GetNonstd(index) to
    /// walk the nonstandard entries, and Members exposes composite data.
    /// </summary>
    [ComImport]
    [Guid("FECA9F20-06B4-11D3-98B9-0080C86BE4DF")]
    public interface IRobotBarSectionData
    {
        [DispId(1610743808)]
        IRobotBarSectionType Type
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743808)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743808)]
            [param: In]
            set;
        }

        [DispId(1610743810)]
        IRobotBarSectionShapeType ShapeType
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743810)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743810)]
            [param: In]
            set;
        }

        [DispId(1610743814)]
        int NonstdCount
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743814)]
            get;
        }

        /// <summary>
        /// The section name crosses the boundary as a BSTR. The int it returns is passed back
        /// without interpretation.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743815)]
        int LoadFromDBase([In][MarshalAs(UnmanagedType.BStr)] string section_name);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743816)]
        double GetValue([In] IRobotBarSectionDataValue _attribute);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743819)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RobotBarSectionNonstdData GetNonstd([In] int index);

        [DispId(1610743828)]
        RobotBarSectionComplexData Members
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743828)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    /// <summary>
    /// Attribute identifiers run from 0 to 40 with no gaps and no duplicates, so unlike the
    /// nonstandard enum, each number names exactly one attribute.
    /// </summary>
    public enum IRobotBarSectionDataValue
    {
        I_BSDV_AX = 0,
        I_BSDV_AY = 1,
        I_BSDV_AZ = 2,
        I_BSDV_IX = 3,
        I_BSDV_IY = 4,
        I_BSDV_IZ = 5,
        I_BSDV_VY = 6,
        I_BSDV_VPY = 7,
        I_BSDV_VZ = 8,
        I_BSDV_VPZ = 9,
        I_BSDV_SURFACE = 10,
        I_BSDV_WEIGHT = 11,
        I_BSDV_D = 12,
        I_BSDV_BF = 13,
        I_BSDV_TW = 14,
        I_BSDV_TF = 15,
        I_BSDV_RA = 16,
        I_BSDV_RI = 17,
        I_BSDV_S = 18,
        I_BSDV_ZY = 19,
        I_BSDV_ZZ = 20,
        I_BSDV_WX = 21,
        I_BSDV_WY = 22,
        I_BSDV_WZ = 23,
        I_BSDV_GAMMA = 24,
        I_BSDV_IOMEGA = 25,
        I_BSDV_P1_LENGTH = 26,
        I_BSDV_P1_THICKNESS = 27,
        I_BSDV_P2_LENGTH = 28,
        I_BSDV_P2_THICKNESS = 29,
        I_BSDV_P3_LENGTH = 30,
        I_BSDV_P3_THICKNESS = 31,
        I_BSDV_P4_LENGTH = 32,
        I_BSDV_P4_THICKNESS = 33,
        I_BSDV_BF2 = 34,
        I_BSDV_TF2 = 35,
        I_BSDV_DIM1 = 36,
        I_BSDV_DIM2 = 37,
        I_BSDV_DIM3 = 38,
        I_BSDV_ANGLE1 = 39,
        I_BSDV_ANGLE2 = 40
    }

    [ComImport]
    [Guid("37B08340-127C-11D3-98C6-0080C86BE4DF")]
    public interface IRobotBarSectionNonstdData
    {
        /// <summary>
        /// Position is read-only and tells which nonstandard entry this object describes. Its
        /// dimensions are read through GetValue.
        /// </summary>
        [DispId(1610743808)]
        double Position
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743808)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743810)]
        double GetValue([In] IRobotBarSectionNonstdDataValue _attribute);
    }

    /// <summary>
    /// Numbering restarts at 0 for every shape family, so a value means nothing without knowing the
    /// section's shape. For example, 2 is BOX_TF, RECT_T, DRECT_D or CROSS_P3_L depending on the
    /// family. Enum.ToString and Enum.Parse round trips return an arbitrary name for shared values.
    /// </summary>
    public enum IRobotBarSectionNonstdDataValue
    {
        I_BSNDV_BOX_H = 0,
        I_BSNDV_BOX_B = 1,
        I_BSNDV_BOX_TF = 2,
        I_BSNDV_BOX_TW = 3,
        I_BSNDV_I_H = 0,
        I_BSNDV_I_B = 1,
        I_BSNDV_I_TF = 2,
        I_BSNDV_I_TW = 3,
        I_BSNDV_II_H = 0,
        I_BSNDV_II_TW = 1,
        I_BSNDV_II_TF1 = 2,
        I_BSNDV_II_TF2 = 3,
        I_BSNDV_II_B1 = 4,
        I_BSNDV_II_B2 = 5,
        I_BSNDV_TUBE_D = 0,
        I_BSNDV_TUBE_T = 1,
        I_BSNDV_RECT_B = 0,
        I_BSNDV_RECT_H = 1,
        I_BSNDV_RECT_T = 2,
        I_BSNDV_C_H = 0,
        I_BSNDV_C_B = 1,
        I_BSNDV_C_TF = 2,
        I_BSNDV_C_TW = 3,
        I_BSNDV_L_H = 0,
        I_BSNDV_L_B = 1,
        I_BSNDV_L_TF = 2,
        I_BSNDV_L_TW = 3,
        I_BSNDV_Z_H = 0,
        I_BSNDV_Z_B = 1,
        I_BSNDV_Z_TF = 2,
        I_BSNDV_Z_TW = 3,
        I_BSNDV_T_H = 0,
        I_BSNDV_T_B = 1,
        I_BSNDV_T_TF = 2,
        I_BSNDV_T_TW = 3,
        /// <summary>
        /// The H and X families take five slots, 0 to 4, because they add a second width or height
        /// (B1 or H1) ahead of the thicknesses.
        /// </summary>
        I_BSNDV_H_H = 0,
        I_BSNDV_H_B = 1,
        I_BSNDV_H_B1 = 2,
        I_BSNDV_H_TF = 3,
        I_BSNDV_H_TW = 4,
        I_BSNDV_XT_H = 0,
        I_BSNDV_XT_H1 = 1,
        I_BSNDV_XT_B = 2,
        I_BSNDV_XT_TF = 3,
        I_BSNDV_XT_TW = 4,
        I_BSNDV_XI_H = 0,
        I_BSNDV_XI_H1 = 1,
        I_BSNDV_XI_B = 2,
        I_BSNDV_XI_TF = 3,
        I_BSNDV_XI_TW = 4,
        I_BSNDV_DRECT_B = 0,
        I_BSNDV_DRECT_H = 1,
        I_BSNDV_DRECT_D = 2,
        /// <summary>
        /// The cross family uses eight slots: the four lengths first, then the four thicknesses, so
        /// P1's length is 0 and its thickness is 4.
        /// </summary>
        I_BSNDV_CROSS_P1_L = 0,
        I_BSNDV_CROSS_P2_L = 1,
        I_BSNDV_CROSS_P3_L = 2,
        I_BSNDV_CROSS_P4_L = 3,
        I_BSNDV_CROSS_P1_T = 4,
        I_BSNDV_CROSS_P2_T = 5,
        I_BSNDV_CROSS_P3_T = 6,
        I_BSNDV_CROSS_P4_T = 7,
        I_BSNDV_HOLE_B = 0,
        I_BSNDV_HOLE_H = 1,
        I_BSNDV_HOLE_X = 2,
        I_BSNDV_HOLE_Z = 3,
        I_BSNDV_BOX_2_H = 0,
        I_BSNDV_BOX_2_B = 1,
        I_BSNDV_BOX_2_B1 = 2,
        I_BSNDV_BOX_2_TF = 3,
        I_BSNDV_BOX_2_TW = 4,
        I_BSNDV_POLYGONAL_N = 0,
        I_BSNDV_POLYGONAL_D = 1,
        I_BSNDV_POLYGONAL_T = 2,
        I_BSNDV_POLYGONAL_D_IS_INT = 3,
        /// <summary>
        /// The BOX_3 order differs from BOX: here 2 is TW and 3 is TF, the reverse of BOX, so a
        /// value cannot be reused across families even when the member suffix matches.
        /// </summary>
        I_BSNDV_BOX_3_H = 0,
        I_BSNDV_BOX_3_B = 1,
        I_BSNDV_BOX_3_TW = 2,
        I_BSNDV_BOX_3_TF = 3,
        I_BSNDV_BOX_3_B1 = 4,
        I_BSNDV_BOX_3_B2 = 5,
        I_BSNDV_BOX_3_TF2 = 6
    }
}
