using REX.Common.Structural.Concrete;

namespace REX.DReinfColumn
{
	/// <summary>
	/// An additional stirrup or tie of a rectangular column, defined on the inner bars: bars along B
	/// are numbered 1..B, bars along H follow as B+1..B+H (shown as letters A, B ...). The stirrup
	/// starts at one bar and ties a number of bars along that side.
	/// </summary>
	public class InternalStirrup
	{
		public InternalStirrup(int barNumberB, int barNumberH)
		{
			BarNumberB = barNumberB;
			BarNumberH = barNumberH;
			Type = (int)StirType.RNF_TYPE_STIRRUP;
			StartBar = 1;
			TiedBars = 1;
			Hook1Name = "";
			Hook2Name = "";
		}

		public InternalStirrup(InternalStirrup other)
		{
			BarNumberB = other.BarNumberB;
			BarNumberH = other.BarNumberH;
			Type = other.Type;
			FromTemplate = other.FromTemplate;
			StartBar = other.StartBar;
			TiedBars = other.TiedBars;
			Hook1 = other.Hook1;
			Hook2 = other.Hook2;
			Hook1Name = other.Hook1Name;
			Hook2Name = other.Hook2Name;
			Hook1Angle = other.Hook1Angle;
			Hook2Angle = other.Hook2Angle;
			IsSeismic = other.IsSeismic;
			LapLength = other.LapLength;
		}

		public int BarNumberB { get; set; }
		public int BarNumberH { get; set; }
		/// <summary>See StirType.</summary>
		public int Type { get; set; }
		/// <summary>0 manual, 1 from the horizontal template, 2 from the vertical template.</summary>
		public int FromTemplate { get; set; }
		/// <summary>1-based number of the start bar (1..B along B, B+1..B+H along H).</summary>
		public int StartBar { get; set; }
		public int TiedBars { get; set; }
		public REXHook Hook1 { get; set; }
		public REXHook Hook2 { get; set; }
		public string Hook1Name { get; set; }
		public string Hook2Name { get; set; }
		public double Hook1Angle { get; set; }
		public double Hook2Angle { get; set; }
		public bool IsSeismic { get; set; }
		public double LapLength { get; set; }

		/// <summary>
		/// True when the stirrup starts on a bar along H.
		/// </summary>
		public bool IsAlongH
		{
			get { return StartBar > BarNumberB; }
		}

		public void SetStirrupTies(int startBar, int tiedBars)
		{
			StartBar = startBar;
			TiedBars = tiedBars;
		}

		/// <summary>
		/// A diamond ties the middle bars of the four sides: it starts at the middle bar along B.
		/// </summary>
		public void SetDiamondStirrupTies()
		{
			StartBar = (BarNumberB + 1) / 2;
			TiedBars = 1;
		}

		public int GetOrginBarIndex()
		{
			return StartBar - 1;
		}

		public string GetOrginBarName()
		{
			if (StartBar <= BarNumberB)
				return StartBar.ToString();
			return ((char)('A' + StartBar - BarNumberB - 1)).ToString();
		}

		public int GetTiedBarNumber()
		{
			return TiedBars;
		}

		public string GetHook1Name()
		{
			return Hook1 != null ? Hook1.Name : Hook1Name;
		}

		public string GetHook2Name()
		{
			return Hook2 != null ? Hook2.Name : Hook2Name;
		}

		public override bool Equals(object obj)
		{
			InternalStirrup o = obj as InternalStirrup;
			return !ReferenceEquals(o, null) && Type == o.Type && StartBar == o.StartBar && TiedBars == o.TiedBars &&
				GetHook1Name() == o.GetHook1Name() && GetHook2Name() == o.GetHook2Name() &&
				Hook1Angle == o.Hook1Angle && Hook2Angle == o.Hook2Angle && IsSeismic == o.IsSeismic && LapLength == o.LapLength;
		}

		public override int GetHashCode()
		{
			return Type * 397 ^ StartBar * 31 ^ TiedBars;
		}

		public static bool operator ==(InternalStirrup a, InternalStirrup b)
		{
			return ReferenceEquals(a, null) ? ReferenceEquals(b, null) : a.Equals(b);
		}

		public static bool operator !=(InternalStirrup a, InternalStirrup b)
		{
			return !(a == b);
		}
	}
}
