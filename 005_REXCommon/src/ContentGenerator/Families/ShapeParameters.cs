namespace REX.ContentGenerator.Families
{
	/// <summary>
	/// What variants of a rebar shape to make: hook angles, hook sides, standard bar and/or stirrup.
	/// </summary>
	public class ShapeParameters
	{
		public bool angle0 = true;
		public bool angle90;
		public bool angle135;
		public bool angle180;
		public bool left = true;
		public bool right;
		public bool standard = true;
		public bool stirrup;

		public ShapeParameters()
		{
		}

		public ShapeParameters(ShapeParameters sp)
		{
			angle0 = sp.angle0;
			angle90 = sp.angle90;
			angle135 = sp.angle135;
			angle180 = sp.angle180;
			left = sp.left;
			right = sp.right;
			standard = sp.standard;
			stirrup = sp.stirrup;
		}
	}
}
