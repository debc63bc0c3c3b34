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
		EC318 = 27,
		EC319 = 28,
		SNIP2 = 29,
		BS5950 = 30,
		ASD_AISC360_05 = 31,
		ASD_AISC341_05 = 32,
		ASD_AISC341_10 = 33,
		ESPlusBySCI = 34,
	}
}
