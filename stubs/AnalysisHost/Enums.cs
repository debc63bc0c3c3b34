// Stand-in for the analysis host (RobotOM): the enums its callers use that part 018's RobotOM.cs
// does not hold. Members are the ones the callers name; spellings that mean the same share one value.
namespace RobotOM
{
	public enum IRJointWedgeType { I_JWT_NONE = 0, I_JWT_ITYPE = 1, I_JWT_LTYPE = 2, I_JWT_TTYPE = 3, I_JWT_XTYPE = 4 }

	public enum IRJointFootPlateType { I_JFPT_NONE = 0, I_JFPT_WELD = 1, I_JFPT_ANGLE = 2 }

	public enum IRJointAnchorType { I_JAT_PIN = 0, I_JAT_ROD = 1, I_JAT_SIMPLE = 2, I_JAT_PLATE = 3 }

	public enum IRJointAnchorPlateType { I_JAPT_RECTANGLE = 0, I_JAPT_TUBE = 1 }

	public enum IRJointFootBoltsArrangement { I_JFBA_2HOR = 0, I_JFBA_2VERT = 1, I_JFBA_4COMB = 2 }

	/// <summary>Stiffener sub-type; callers convert it to and from their own numbering (sub-type + 1).</summary>
	public enum IRJointFootStiffType { }

	public enum IRJointFixedColumnBaseStiffType { I_CFBST_NONE = 0, I_CFBST_SIMPLE = 1, I_CFBST_COMPLEX = 2, I_CFBST_TYPE_EC3 = 3 }

	public enum IRJointPinnedColumnBaseStiffType
	{
		I_JPBST_NONE = 0,
		I_JPBST_SIMPLE = 1,
		I_JPBST_TYPE_EC3 = 2,
		I_JPBST_LDIAG = 3,
		I_JPBST_LI = 4,
		I_JPBST_LRDIAG = 5,
		I_JPBST_LRI = 6,
		I_JPBST_RDIAG = 7,
		I_JPBST_RI = 8,
	}

	public enum IRJointPinnedColumnType { I_PCT_SQUARE = 0 }

	/// <summary>The anchors' failure modes of the CEB design guide a column base is checked for (the
	/// column base's EC32 code page: tension steel, pull-out, concrete cone, splitting; shear steel,
	/// shear with lever arm, pry-out, concrete edge).</summary>
	public enum IRJointColumnBaseCEBFailureType
	{
		I_CBCEBFT_TENSION_STEEL = 0,
		I_CBCEBFT_TENSION_PULL_OUT = 1,
		I_CBCEBFT_TENSION_CONCRETE_CONE = 2,
		I_CBCEBFT_TENSION_SPLITTING = 3,
		I_CBCEBFT_SHEAR_STEEL = 4,
		I_CBCEBFT_SHEAR_LEVER_ARM = 5,
		I_CBCEBFT_SHEAR_PRY_OUT = 6,
		I_CBCEBFT_SHEAR_CONCRETE_EDGE = 7,
	}

	public enum IRJointCalcTypeCoeffK { I_CTCK_1_5 = 0, I_CTCK_AUTO = 1, I_CTCK_MANUAL = 2 }

	public enum RJointCoeffPunchingMethodType { I_CPMT_LESCOUARCH = 0, I_CPMT_B_A_E_L = 1 }

	public enum IRJointColumnBaseCalcModelType { I_CBCMT_ELASTIC = 0, I_CBCMT_PLASTIC = 1 }

	/// <summary>The column-base elements that carry their own material name.</summary>
	public enum IRJointColumnBElementType { I_CBET_BASE = 0, I_CBET_FOOTPLATE = 1, I_CBET_UPPERPLATE = 2 }

	public enum IRobotCodeType { I_CDT_JOINT = 0, I_CT_STEEL_CONNECTIONS = I_CDT_JOINT, I_CT_STEEL_JOINT = I_CDT_JOINT, I_CT_CONCR = 1 }

	public enum IRobotLabelType { I_LT_NODE_SUPPORT = 0, I_LT_BAR_SECTION = 1, I_LT_BAR_MATERIAL = 2 }

	public enum IRobotMaterialType { I_MT_OTHER = 0, I_MT_STEEL = 1, I_MT_CONCRETE = 2 }

	public enum IRobotNodeSupportFixingDirection { I_NSFD_UX = 0, I_NSFD_UY = 1, I_NSFD_UZ = 2, I_NSFD_RX = 3, I_NSFD_RY = 4, I_NSFD_RZ = 5 }

	public enum IRobotParamValueType { I_PVT_INTEGER = 0, I_PVT_INT = 0, I_PVT_STRING = 1 }

	/// <summary>Kinds of units in the project preferences, looked up by name from the framework's unit categories.</summary>
	public enum IRobotUnitType { I_UT_LENGTH = 0, I_UT_SECTION_DIMENSION = 1, I_UT_FORCE = 2, I_UT_MOMENT = 3, I_UT_STRESS = 4, I_UT_ANGLE = 5 }

	/// <summary>Kind of bar section; a plain section is 0.</summary>
	public enum IRobotBarSectionType { I_BST_COMPLEX = 1 }

	/// <summary>The section's shape code (a number of the host's section database).</summary>
	public enum IRobotBarSectionShapeType
	{
		// Shapes the splice (018) tells apart: I-like (rolled and welded I and H sections, tees) and
		// box-like (tubes, boxes, rectangles); the tube shares 024's number.
		I_BSST_TUBE = 121,
		I_BSST_HEA = 201, I_BSST_HEAA = 202, I_BSST_HEB = 203, I_BSST_HEC = 204, I_BSST_HEM = 205,
		I_BSST_HER = 206, I_BSST_HHEA = 207, I_BSST_HHEB = 208, I_BSST_HHEM = 209, I_BSST_IIPE = 210,
		I_BSST_IPE = 211, I_BSST_IPEA = 212, I_BSST_IPEO = 213, I_BSST_IPER = 214, I_BSST_IPEV = 215,
		I_BSST_IPN = 216, I_BSST_MHEA = 217, I_BSST_MHEB = 218, I_BSST_MHEM = 219, I_BSST_MIPE = 220,
		I_BSST_PRS = 221, I_BSST_TEAE = 222, I_BSST_TEAI = 223, I_BSST_THEX = 224, I_BSST_ISYM = 225,
		I_BSST_TCAR = 226, I_BSST_TREC = 227, I_BSST_TRND = 228, I_BSST_BOX = 229, I_BSST_RECT = 230, I_BSST_TRON = 231,
		// Shapes of the steel sections the DM2008 checks accept (024 ControlFunctions.IsAValidSection).
		I_BSST_CAN = 101, I_BSST_CAN_T = 102, I_BSST_CHAN = 103, I_BSST_CHAN_T = 104, I_BSST_CIRCLE = 105,
		I_BSST_CHS = 106, I_BSST_CHS_T = 107, I_BSST_I = 108, I_BSST_I_T = 109, I_BSST_I_DIF = 110,
		I_BSST_I_T_DIF = 111, I_BSST_I_SYM = 112, I_BSST_I_T_SYM = 113, I_BSST_L = 114, I_BSST_L_T = 115,
		I_BSST_ROUND = 116, I_BSST_RHS = 117, I_BSST_RHS_T = 118, I_BSST_T = 119, I_BSST_T_I = 120,
		I_BSST_TUBE_T = 122, I_BSST_TUBE_ENC = 123, I_BSST_TUBE_ENC_T = 124, I_BSST_Z = 125,
		I_BSST_Z_T = 126, I_BSST_A_RC_COLUMN = 127, I_BSST_T_DIF = 128, I_BSST_V = 129, I_BSST_U = 130,
		I_BSST_W = 131, I_BSST_CHS_Z = 132, I_BSST_RHS_Z = 133, I_BSST_2L = 134, I_BSST_2C = 135,
	}

	/// <summary>What the host's view of an extension's window may not offer (flags).</summary>
	public enum RobotLayoutViewCloseOptions { riuvcoNoFullScreen = 1, riuvcoNoSetAs = 2 }

	/// <summary>The kind of project (the design the structure is made for).</summary>
	public enum IRobotProjectType
	{
		I_PT_3D_STRUCTURE = 0,
		I_PT_STEEL = 1,
		I_PT_STEEL_PLUS = 2,
		I_PT_STEEL_1989 = 3,
		I_PT_STEEL_2005 = 4,
		I_PT_STEEL_2008 = 5,
		I_PT_ALUMINIUM = 6,
		I_PT_CONCRETE = 7,
		I_PT_CONCRETE_BRIDGE = 8,
		I_PT_REINFORCED_CONCRETE = 9,
		I_PT_FOUNDATION_PLATE = 10,
		I_PT_TIMBER = 11,
	}
}
