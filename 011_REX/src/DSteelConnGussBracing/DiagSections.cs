namespace REX.DSteelConnGussBracing
{
	/// <summary>The pair of diagonals a bars or connectors page edits: 1 and 3 (upper left, lower right)
	/// or 2 and 4 (upper right, lower left).</summary>
	public enum DiagSections { diag13 = 0, diag24 = 1 }
}
