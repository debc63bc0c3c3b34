using REX.Common.Geometry;

namespace REX.Common.Revit.Geometry
{
	/// <summary>
	/// A linear member read from the host: its section, its local axes (X along the section's
	/// height h, Y along its width, Z along the member) with the origin at the member's start, and
	/// the section box dblBox = { xmin, ymin, zmin, xmax, ymax, zmax } in those axes. Host length
	/// unit throughout.
	/// </summary>
	public class REXElement
	{
		public REXSectionBase sectionBase = new REXSectionBase();
		public double[] dblBox = new double[6];
		public REXxyz Origin = new REXxyz();
		public REXxyz AxisX = new REXxyz(1, 0, 0);
		public REXxyz AxisY = new REXxyz(0, 1, 0);
		public REXxyz AxisZ = new REXxyz(0, 0, 1);
		public double Length;
		/// <summary>The member's sections along its length and across its width; their type tells their material (CONCRETE, STEEL).</summary>
		public REXSectionBase sectionLong = new REXSectionBase();
		public REXSectionBase sectionWidth = new REXSectionBase();
		/// <summary>The member's local axes in the host: origin, X, Y, Z as above.</summary>
		public Autodesk.Revit.DB.Transform rvtTransform
		{
			get { return new Autodesk.Revit.DB.Transform(new Autodesk.Revit.DB.XYZ(Origin.x, Origin.y, Origin.z), new Autodesk.Revit.DB.XYZ(AxisX.x, AxisX.y, AxisX.z), new Autodesk.Revit.DB.XYZ(AxisY.x, AxisY.y, AxisY.z), new Autodesk.Revit.DB.XYZ(AxisZ.x, AxisZ.y, AxisZ.z)); }
		}
	}
}
