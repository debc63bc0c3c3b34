using System.Collections.Generic;
using Autodesk.Revit.DB;
using REX.Common.Geometry;

namespace REX.Common.Revit.Geometry
{
	/// <summary>
	/// The model's boxes: one box per element, by its id, around where the element stands.
	/// </summary>
	public static class REXBoundBoxExtended
	{
		/// <summary>
		/// A box per element with a location: around its point, or its curve's ends, grown by half
		/// the least size on each side. Elements without a location get none. (The divisions,
		/// tolerance and detail level of the host's own boxes are not needed for boxes this plain.)
		/// </summary>
		public static void BuildElementsBoundingBox(IList<Element> Elements, int Divisions, double MinSize, double Tolerance,
			ViewDetailLevel DetailLevel, out Dictionary<int, REXBoundBoxRevitElement> BoxModel)
		{
			BoxModel = new Dictionary<int, REXBoundBoxRevitElement>();
			foreach (Element element in Elements)
			{
				List<XYZ> points = new List<XYZ>();
				if (element.Location is LocationPoint)
					points.Add(((LocationPoint)element.Location).Point);
				else if (element.Location is LocationCurve)
				{
					Curve curve = ((LocationCurve)element.Location).Curve;
					points.Add(curve.GetEndPoint(0));
					points.Add(curve.GetEndPoint(1));
				}
				if (points.Count == 0)
					continue;
				double half = 0.5 * MinSize;
				REXBoundBoxRevitElement box = new REXBoundBoxRevitElement { ElementId = element.Id.IntegerValue };
				box.Min = new REXxyz(double.MaxValue, double.MaxValue, double.MaxValue);
				box.Max = new REXxyz(double.MinValue, double.MinValue, double.MinValue);
				foreach (XYZ p in points)
				{
					box.Min = new REXxyz(System.Math.Min(box.Min.x, p.X - half), System.Math.Min(box.Min.y, p.Y - half), System.Math.Min(box.Min.z, p.Z - half));
					box.Max = new REXxyz(System.Math.Max(box.Max.x, p.X + half), System.Math.Max(box.Max.y, p.Y + half), System.Math.Max(box.Max.z, p.Z + half));
				}
				BoxModel[box.ElementId] = box;
			}
		}
	}
}
