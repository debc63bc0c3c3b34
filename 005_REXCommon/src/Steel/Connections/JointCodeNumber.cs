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
		// The analysis host's joint codes, by the numbers the column base's anchorage page compares
		// them with: 508 keeps the anchors' material (SNiP), 514/515 the GostR34566 pair, and 523,
		// 524, 526, 527 the four codes the factory handles alike (GostR58278/58431).
		SNiP_II_23_81 = 508,
		GostR34566_1_2013 = 514,
		GostR34566_1_2013_CJSC = 515,
		GostR58278_2019 = 523,
		GostR58431_1_2019 = 524,
		GostR58431_2_2019 = 526,
		GostR58431_3_2019 = 527,
		jc000523 = 523,
		PN_EN_1993 = 27,
		JS8 = 28,
		J508 = SNiP_II_23_81,
		J514 = GostR34566_1_2013,
		J515 = GostR34566_1_2013_CJSC,
		J523 = GostR58278_2019,
		J524 = GostR58431_1_2019,
		J526 = GostR58431_2_2019,
		J527 = GostR58431_3_2019,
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

		// The names the beam-to-column modules give the analysis and detailing hosts' joint codes;
		// names of one code share its value.
		ISOwithNoCode = NONE,
		AISC = AISC360_10,
		ASD_AISC360_10 = AISC360_10,
		CISC = CSA_S16_09,
		EUROCODE3 = EN1993_1_8,
		EC93 = EN1993_1_8,
		EUROCODE32 = EN1993_1_8_NA,
		EC310 = EN1993_1_8_NA,
		GOST1 = GostR34566_1_2013,
		SNIP1 = SNiP_II_23_81,
		EC318 = 35,
		EC319 = 36,
		SNIP2 = 37,
		BS5950 = 38,
		ASD_AISC360_05 = 39,
		ASD_AISC341_05 = 40,
		ASD_AISC341_10 = 41,
		ESPlusBySCI = 42,
	}
}
