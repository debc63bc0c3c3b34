using System;

namespace REX.ContentGenerator.Families
{
	/// <summary>
	/// A family type of the content catalogue: a family name and the type's name.
	/// </summary>
	public abstract class REXFamilyType : IComparable<REXFamilyType>
	{
		public string FamilyName = "";

		public abstract string GetTypeName();

		/// <summary>
		/// Orders by family name, then type name (ordinal); 0 when both agree.
		/// </summary>
		public int CompareTo(REXFamilyType other)
		{
			if (other == null)
				return 1;
			int result = string.CompareOrdinal(FamilyName, other.FamilyName);
			return result != 0 ? result : string.CompareOrdinal(GetTypeName(), other.GetTypeName());
		}
	}
}
