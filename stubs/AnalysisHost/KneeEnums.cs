// Stand-in for the analysis host (RobotOM): the enums of its knee (beam-to-column) joint. Members are
// the ones the callers name; spellings that mean the same share one value.
namespace RobotOM
{
	/// <summary>How the beam meets the column: at a shared node (frame knee) or on the column's flange.</summary>
	public enum IRJointKneeType { IRJKT_None = 0, IRJKT_Frame = 1, IRJKT_Flanged = 2 }

	/// <summary>The reinforcement at the beam's upper or lower flange.</summary>
	public enum IRJointKneeReinfType { IRJKRT_None = 0, IRJKRT_VStiff = 1, IRJKRT_Bracket = 2 }

	/// <summary>The knee's parts that carry their own material name.</summary>
	public enum IRJointKneeMaterials
	{
		IRJK_MAT_Plate = 0,
		IRJK_MAT_WebStiffH = 1,
		IRJK_MAT_FlangeStiff = 2,
		IRJK_MAT_TensionPlateUp = 3,
		IRJK_MAT_TensionPlateLow = 4,
	}

	public enum IRJointAngleUnit { IRJAU_RAD = 0, IRJAU_DEG = 1 }

	/// <summary>The additional stiffening of the column's web.</summary>
	public enum IRJointWebStiffType { IRJWST_None = 0, IRJWST_Plate = 1, IRJWST_Diagonal = 2 }

	/// <summary>Which way the diagonal stiffener of the column's web runs.</summary>
	public enum IRJointStiffDiagType { IRJSDT_Left = 0, IRJSDT_Right = 1, IRJSDT_Double = 2 }

	public enum IRJointWebType { IRJWT_OneSided = 0, IRJWT_DoubleSided = 1 }

	public enum IRJointBoltsCalculateType { IRJBC_Total = 0, IRJBC_Elastic = 1 }

	public enum IRJointColumnWebCalculateType { IRJCWC_CTICM = 0, IRJCWC_CM66 = 1 }

	public enum IRJointFrameType { IRJFT_Braced = 0, IRJFT_Sway = 1 }

	public enum IRJointGlobalAnalysisType { IRJGAT_Elastic = 0, IRJGAT_ElasticPlastic = 1, IRJGAT_Plastic = 2 }
}
