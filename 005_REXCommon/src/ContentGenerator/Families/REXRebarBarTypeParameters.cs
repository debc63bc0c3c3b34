namespace REX.ContentGenerator.Families
{
	/// <summary>
	/// A bar type's sizes (metres): its diameter, the bend diameters of bars and stirrups in their
	/// bends and hooks, and the hook lengths of bars and of stirrups.
	/// </summary>
	public class REXRebarBarTypeParameters
	{
		public double BarDiameter;
		public double StandardBendDiamBar;
		public double StirrupBendDiamBar;
		public double StandardBendDiamHook;
		public double StirrupBendDiamHook;
		public REXRebarHookLengths BarHook = new REXRebarHookLengths();
		public REXRebarHookLengths StirrupHook = new REXRebarHookLengths();
	}
}
