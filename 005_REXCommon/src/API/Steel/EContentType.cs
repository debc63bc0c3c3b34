namespace REX.API.Steel
{
	/// <summary>
	/// Kind of catalogue content a name refers to. Names that mean the same share a value.
	/// </summary>
	public enum EContentType
	{
		rctMATERIAL = 0,
		Material = rctMATERIAL,
		rctSECTION = 1,
		Section = rctSECTION,
		rctBOLT = 2,
		SteelBolt = rctBOLT,
		rctSTEEL_QUALITY = 3,
	}
}
