// Stand-in for the extension framework's unit kinds (Autodesk.REX.Framework.EUnitType). Each kind is
// one unit category of REXUnits; spellings that mean the same share one value.
namespace Autodesk.REX.Framework
{
	public enum EUnitType
	{
		UT_Undefined = 0,
		FT_NONE = UT_Undefined,
		UT_Text = UT_Undefined,
		UT_NONE = UT_Undefined,
		utNone = UT_Undefined,

		/// <summary>Lengths of the structure (UC_Length).</summary>
		UT_Length = 1,
		U_NODETOLERANCE = UT_Length,
		U_LENGTH = UT_Length,
		utLength = UT_Length,
		length = UT_Length,
		mLength = UT_Length,
		UT_LENGTH = UT_Length,
		Length = UT_Length,
		UT_Distance = UT_Length,
		UT_LENGTH_MID = UT_Length,
		UT_GEN_L_LARGE = UT_Length,
		UT_General_Length = UT_Length,
		UT_Length_3dDistance = UT_Length,
		UT_DOUBLE_LENGTH = UT_Length,
		Distance = UT_Length,
		kPreservesVectorGlobalCoordSystem = UT_Length,
		LENGTH_LARGE = UT_Length,
		LENGTH = UT_Length,
		GEO_LENGTH = UT_Length,
		L = UT_Length,
		NONMETRIC = UT_Length,
		U_DISTANCE = UT_Length,
		E_UNIT_TYPE_LENGTH = UT_Length,
		eCUS_LENGTH = UT_Length,
		yUnits = UT_Length,

		/// <summary>Dimensions of sections, plates and bolts (UC_SectionDim); the callers' (EUnitType)10.</summary>
		UT_SectionDim = 10,
		kPutOnPlaneInGlobalCoordSystem = UT_SectionDim,
		I_UT_GEOMETRY_SMALL_STEEL = UT_SectionDim,
		UT_Distance_Small = UT_SectionDim,
		UT_LENGTH_REBAR = UT_SectionDim,
		euLengthMill = UT_SectionDim,
		Dimensions_SectionDim = UT_SectionDim,
		utDimSection = UT_SectionDim,
		UT_Length_Section = UT_SectionDim,
		DimStructure = UT_SectionDim,
		BAR_DIAMETER = UT_SectionDim,

		UT_Angle = 3,
		IU_ANGLE = UT_Angle,
		UT_LENGTH_CONSTANTS = UT_SectionDim,

		UT_ANGLE = UT_Angle,
		ANGLE = UT_Angle,
		UT_ROTATION = UT_Angle,
		UT_Force = 4,
		Force = UT_Force,
		UT_Moment = 5,
		UT_Stress = 6,
		stress = UT_Stress,

		/// <summary>Plain numbers with no unit (UC_Number).</summary>
		UT_Number = 7,
		U_NUMBER = UT_Number,
		UT_Unitless = UT_Number,
		NonDimensional = UT_Number,
		EU_None = UT_Number,
		kUT_Double_NoneUnit = UT_Number,
		I_UT_NO = UT_Number,
		UT_General = UT_Number,
		/// <summary>A dowel length given as a multiple of the bar diameter.</summary>
		RNF_DOWEL_LENGTH = UT_Number,
		UT_NUMBER = UT_Number,

		/// <summary>Coefficients and factors (UC_Coefficient).</summary>
		UT_Coefficient = 8,
		criticalValue = UT_Coefficient,
		utEC3ps = UT_Coefficient,
		utMinimalized = UT_Coefficient,
		utVoid = UT_Coefficient,
		eut_none = UT_Coefficient,
		SCALAR = UT_Coefficient,
		Plane = UT_Coefficient,
		kMakeRatioViaNegPowerByCoeff = UT_Coefficient,

		UT_SectionArea = 9,
		UT_Mass = 2,

		/// <summary>Percentages (UC_Percent): the base value is the fraction, 0.25 shows as 25 %.</summary>
		UT_Percent = 11,
		EU_PERCENTAGE = UT_Percent,
		kUT_PERCENT = UT_Percent,

		/// <summary>Whole numbers: counts (UC_Integer).</summary>
		UT_Integer = 12,
		U_INTEGER = UT_Integer,
		Integers = UT_Integer,
		UT_STEEL_INT = UT_Integer,
		UT_INTEGER = UT_Integer,
		IU_BOLTQUANTITY_RB = UT_Integer,
	}
}
