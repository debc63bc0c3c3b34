namespace REX.Common.Geometry
{
	/// <summary>
	/// Dimensions of a cross-section: h height, b and b2 widths, bf/bf2 flange widths, tf/tf2
	/// flange thicknesses, tw web thickness, r/r2 root radii, rad the radius of a round section,
	/// hadd/hadd2 additional heights and w/w2 further widths. Catalogues name them B, H, EA (web)
	/// and ES (flange); VPY/VY and VPZ/VZ are the distances from the centroid to the section's
	/// edges across and along its height.
	/// </summary>
	public class REXSectionDimens
	{
		public double h;
		public double b;
		public double b2;
		public double bf;
		public double bf2;
		public double tf;
		public double tf2;
		public double tw;
		public double r;
		public double r2;
		public double rad;
		public double hadd;
		public double hadd2;
		public double w;
		public double w2;
		public double VPY;
		public double VY;
		public double VPZ;
		public double VZ;

		public double B { get { return b; } }
		public double H { get { return h; } }
		public double EA { get { return tw; } }
		public double ES { get { return tf; } }
	}
}
