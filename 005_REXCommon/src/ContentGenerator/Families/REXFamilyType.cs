using System;

namespace REX.ContentGenerator.Families
{
	/// <summary>
	/// A family type of the content catalogue: a family name and the type's name.
	/// </summary>
	public abstract class REXFamilyType : IComparable<REXFamilyType>
	{
		public string FamilyName = "";
		/// <summary>The kind of member the type is made for (a beam or a column family).</summary>
		public EElementType ElementType = EElementType.Beam;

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
