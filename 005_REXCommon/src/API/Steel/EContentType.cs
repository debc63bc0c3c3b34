namespace REX.API.Steel
{
	/// <summary>
	/// Kind of catalogue content a name refers to. Names that mean the same share a value.
	/// </summary>
	public enum EContentType
	{
		rctMATERIAL = 0,
		Material = rctMATERIAL,
		material = rctMATERIAL,
		rctSECTION = 1,
		Section = rctSECTION,
		rctBOLT = 2,
		SteelBolt = rctBOLT,
		bolts_dia = rctBOLT,
		/// <summary>Bolts, whose catalogue the content names (diameters).</summary>
		Indirect = rctBOLT,
		rctSTEEL_QUALITY = 3,
		bolts_cls = rctSTEEL_QUALITY,
		/// <summary>Bolt classes, named directly.</summary>
		Direct = rctSTEEL_QUALITY,
	}
}
