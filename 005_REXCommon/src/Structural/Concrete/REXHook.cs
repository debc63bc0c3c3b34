namespace REX.Common.Structural.Concrete
{
	/// <summary>
	/// A hook of a reinforcing bar end: its name, bend angle (radians; 0 = straight) and straight
	/// length after the bend (as a multiple of the bar diameter).
	/// </summary>
	public class REXHook
	{
		public REXHook()
			: this("", 0, 0)
		{
		}

		public REXHook(string name, double angle, double length)
		{
			Name = name;
			Angle = angle;
			Length = length;
		}

		public string Name { get; set; }
		public double Angle { get; set; }
		public double Length { get; set; }

		/// <summary>
		/// The same straight length factor (bar diameters).
		/// </summary>
		public double LenFactory
		{
			get { return Length; }
			set { Length = value; }
		}

		public override string ToString()
		{
			return Name;
		}
	}
}
