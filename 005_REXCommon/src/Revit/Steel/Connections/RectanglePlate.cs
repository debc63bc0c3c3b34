using System.Collections.Generic;
using REX.Common.Geometry;

namespace REX.Common.Revit.Steel.Connections
{
	/// <summary>
	/// A plate length along X by width along Y with one corner at Origin, thick along Z.
	/// </summary>
	public class RectanglePlate
	{
		private readonly REXxyz xAxis, yAxis, zAxis;
		private readonly double length, width, thick;

		public RectanglePlate(REXxyz x, REXxyz y, REXxyz z, REXxyz origin, double length, double width, double thick)
		{
			xAxis = new REXxyz(x);
			yAxis = new REXxyz(y);
			zAxis = new REXxyz(z);
			Origin = new REXxyz(origin);
			this.length = length;
			this.width = width;
			this.thick = thick;
		}

		public REXxyz Origin { get; set; }

		public REXSolid GetSolid()
		{
			REXExtrusion plate = new REXExtrusion(thick, false);
			plate.StartContour(Origin, new REXxyz(), xAxis, yAxis, zAxis);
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
			return new List<REXxyz> { Origin, Origin + xAxis * length, Origin + xAxis * length + yAxis * width, Origin + yAxis * width };
		}
	}
}
