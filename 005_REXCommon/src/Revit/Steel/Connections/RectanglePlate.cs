using System.Collections.Generic;
using REX.Common.Geometry;

namespace REX.Common.Revit.Steel.Connections
{
	/// <summary>
	/// A plate length along X by width along Y with one corner at Origin, thick along Z.
	/// </summary>
	public class RectanglePlate
	{
		private readonly double length, width, thick;

		public RectanglePlate(REXxyz x, REXxyz y, REXxyz z, REXxyz origin, double length, double width, double thick)
		{
			X = new REXxyz(x);
			Y = new REXxyz(y);
			Z = new REXxyz(z);
			Origin = new REXxyz(origin);
			this.length = length;
			this.width = width;
			this.thick = thick;
		}

		public REXxyz Origin { get; set; }
		public REXxyz X { get; set; }
		public REXxyz Y { get; set; }
		public REXxyz Z { get; set; }

		/// <summary>
		/// The material parameter the plate's solid names.
		/// </summary>
		public string Material { get; set; }

		public REXSolid GetSolid()
		{
			REXExtrusion plate = new REXExtrusion(thick, false);
			plate.Material = Material;
			plate.StartContour(Origin, new REXxyz(), X, Y, Z);
			plate.LineToX(length);
			plate.LineToY(width);
			plate.LineToX(-length);
			return plate;
		}

		/// <summary>
		/// The four corners of the plate's lower face, anticlockwise from Origin.
		/// </summary>
		internal List<REXxyz> GetCorners()
		{
			return new List<REXxyz> { Origin, Origin + X * length, Origin + X * length + Y * width, Origin + Y * width };
		}
	}
}
