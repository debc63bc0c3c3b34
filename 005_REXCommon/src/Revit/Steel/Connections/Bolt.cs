using System;
using REX.Common.Geometry;

namespace REX.Common.Revit.Steel.Connections
{
	/// <summary>
	/// A bolt with a hexagon head and nut. The direction points from the clamped plates out through
	/// the nut; the plates (gripLength thick) lie behind the origin, the head behind them.
	/// </summary>
	public class Bolt
	{
		private const int ShankSides = 16;

		private readonly double headDiagonal, headHeight, diameter, length, holeDiameter, nutHeight, gripLength;
		private readonly REXxyz origin, direction;
		private readonly EBoltAlign align;

		/// <param name="headDiagonal">Across-corners size of head and nut.</param>
		/// <param name="length">Shank length, from the nut's outer face back through the head.</param>
		/// <param name="holeDiameter">Diameter of the hole through the plates.</param>
		/// <param name="gripLength">Thickness of the clamped plates.</param>
		public Bolt(double headDiagonal, double headHeight, double diameter, double length, double holeDiameter, double nutHeight, double gripLength, REXxyz origin, REXxyz direction, EBoltAlign align)
		{
			this.headDiagonal = headDiagonal;
			this.headHeight = headHeight;
			this.diameter = diameter;
			this.length = length;
			this.holeDiameter = holeDiameter;
			this.nutHeight = nutHeight;
			this.gripLength = gripLength;
			this.origin = new REXxyz(origin);
			this.direction = direction.GetUnitVector();
			this.align = align;
		}

		/// <summary>
		/// Nut, shank and head as one compound solid.
		/// </summary>
		public REXSolid GetSolid()
		{
			// ALIGN_NUT: the nut bears on the plates at the origin.
			REXxyz nutFace = origin;
			REXCompoundSolid bolt = new REXCompoundSolid();
			bolt.AddSolid(Prism(nutFace, 0.5 * headDiagonal, 6, nutHeight));
			// The shank starts at the nut's outer face and runs back length.
			bolt.AddSolid(Prism(nutFace + direction * nutHeight, 0.5 * diameter, ShankSides, -length));
			bolt.AddSolid(Prism(nutFace - direction * gripLength, 0.5 * headDiagonal, 6, -headHeight));
			return bolt;
		}

		/// <summary>
		/// A regular prism about the bolt axis with corners on the radius, from start along the
		/// direction by height (backwards when height is negative).
		/// </summary>
		private REXExtrusion Prism(REXxyz start, double radius, int sides, double height)
		{
			REXxyz z = height < 0 ? direction * -1.0 : direction;
			REXExtrusion prism = new REXExtrusion(System.Math.Abs(height), false);
			prism.StartContour(start, z);
			REXxyz reference = System.Math.Abs(z.x) < 0.9 ? new REXxyz(1, 0, 0) : new REXxyz(0, 1, 0);
			REXxyz x = (reference - z * reference.DotProduct(z)).GetUnitVector();
			REXxyz y = z.CrossProduct(x);
			for (int i = 0; i < sides; i++)
			{
				double angle = 2.0 * System.Math.PI * i / sides;
				prism.LineTo(start + x * (radius * System.Math.Cos(angle)) + y * (radius * System.Math.Sin(angle)));
			}
			return prism;
		}
	}
}
