using Autodesk.Revit.DB;
using REX.Common.Geometry;

namespace REX.Common.Revit.Geometry
{
	/// <summary>
	/// A cut of an element (REXElementMngr.SectionParam): its shape (REXSectionType), dimensions
	/// (host length unit: for a plan cut b and h the extents across the element's local X and Y;
	/// for a vertical cut h the height, b the width, tf the lower block's thickness, tf2 the
	/// upper block's height, hadd the height above the lower block), the element's turn about
	/// the vertical (radians), and the cut's outline in host coordinates, as points and as a flat
	/// x, y, z list.
	/// </summary>
	public class ParamSection
	{
		public int type = REXSectionType.NULL;
		public REXSectionDimens Dimens = new REXSectionDimens();
		public double angle;
		public XYZArray rvtContourFaceCoord = new XYZArray();
		public double[] dblContourFaceCoord = new double[0];
		/// <summary>A cut across a beam: its outline in the section's plane (x across, y up, z 0; metres) and the cut's
		/// face placed along the beam (Origin.X: its distance from the beam's start).</summary>
		public double[] dblContour = new double[0];
		public Transform transformFace = Transform.Identity;
	}
}
