// Stand-in for the CAD host's point list (Autodesk.Revit.DB.XYZArray): points in order, with their count.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
	public class XYZArray : List<XYZ>
	{
		public int Size { get { return Count; } }

		public void Append(XYZ point) { Add(point); }
	}
}
