namespace REX.ContentGenerator.Families
{
	/// <summary>
	/// A rebar bar type's values (metres): its diameter, the bend diameters of bars and stirrups (body and hook)
	/// and the hook lengths of bars and stirrups by angle.
	/// </summary>
	public class REXRebarBarTypeParameters
	{
		public double BarDiameter;
		public double StandardBendDiamBar;
		public double StandardBendDiamHook;
		public double StirrupBendDiamBar;
		public double StirrupBendDiamHook;
		public REXHookLengths BarHook = new REXHookLengths();
		public REXHookLengths StirrupHook = new REXHookLengths();

		/// <summary>Hook lengths by the hook's angle.</summary>
		public class REXHookLengths
		{
			public double Angle90;
			public double Angle135;
			public double Angle180;
		}
	}
}
