using System;

namespace REX.API
{
	/// <summary>
	/// Kind of a structural element handed to a module. Flags: an element whose kind is not certain
	/// carries several (Beam | Column), and the user picks one.
	/// </summary>
	[Flags]
	public enum ElementType
	{
		Beam = 1,
		Column = 2,
		Wall = 4,
		Slab = 8,
		Foundation = 16
	}
}
