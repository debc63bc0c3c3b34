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
		PN_EN_1993 = 27,
		JS8 = 28,
		J508 = 508,
		J514 = 514,
		J515 = 515,
		J523 = 523,
		jc000523 = J523,
		J524 = 524,
		J526 = 526,
		J527 = 527,
	}
}
