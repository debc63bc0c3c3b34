namespace REX.Common.Steel.Connections
{
	/// <summary>
	/// Code number of a joint type, stored as a 16-bit value. jc000523: steel column base. The
	/// other members are the design codes a joint is checked to (the analysis host's active joint
	/// code, cast from its number).
	/// </summary>
	public enum JointCodeNumber : short
	{
		NONE = 0,
		AISC360_10 = 1,
		CM66 = 2,
		CM66LS = 3,
		CSA_S16_09 = 4,
		EN1993_1_8 = 5,
		EN1993_1_8_NA = 6,
		IS800_GENERAL = 7,
		IS800_LSD = 8,
		SIA_V263 = 9,
		PN90 = 10,
		PN90p = 11,
		PN90n = 12,
		PN90np = 13,
		PN90pp = 14,
		PL15e = 15,
		CC1 = 16,
		CM1 = 17,
		C_IWPZN = 18,
		C_IWPZW = 19,
		SNiP_II_23_81 = 20,
		GostR34566_1_2013 = 21,
		GostR34566_1_2013_CJSC = 22,
		GostR58278_2019 = 23,
		GostR58431_1_2019 = 24,
		GostR58431_2_2019 = 25,
		GostR58431_3_2019 = 26,
		jc000523 = 523,
		// The codes the splice (018) names: EN 1993-1-8:2005 is EN1993_1_8, the PN90 splice code
		// is PN90; the national editions and the others have numbers of their own.
		JointCodeEN_1993_2005_08 = EN1993_1_8,
		SPLICE_ON_W_UP_EC3_3_2_1_PNT90 = PN90,
		JointCodeCSN_EN_1993_2005_08 = 601,
		JointCodeCSN_ENV_1993_1997_04 = 602,
		JointCodeDIN_18800_90_03 = 603,
		JointCodeEurocodeSteelDIN_DIS = 604,
		JointCodeEurocodeSteel_ENV_DIS = 605,
		JointCodeUNE_EN_1993_2006_05 = 606,
		BoltedRigidConnections2010 = 607,
	}
}
