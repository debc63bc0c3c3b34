namespace REX.DSteelConnSplice
{
	public partial class Data
	{
		/// <summary>
		/// The slots of Data.Plates: web, upper flange external and internal, lower flange
		/// external and internal; Count is their number.
		/// </summary>
		public static class DataClass
		{
			public enum PlatesType { Web = 0, UpperFlangeExternal = 1, UpperFlangeInternal = 2, LowerFlangeExternal = 3, LowerFlangeInternal = 4, Count = 5 }
		}
	}
}
