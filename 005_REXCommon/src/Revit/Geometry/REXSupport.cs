using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace REX.Common.Revit.Geometry
{
	/// <summary>
	/// The supports REXElementMngr.Analize found for its element (the columns standing on a
	/// footing): each as the member read by REXAnalyseElement.
	/// </summary>
	public class REXSupport
	{
		private readonly List<FamilyInstance> m_Instances = new List<FamilyInstance>();
		private readonly List<REXElement> m_Elements = new List<REXElement>();
		private readonly List<int> m_Shapes = new List<int>();

		public int Get_CountSupp { get { return m_Elements.Count; } }

		/// <summary>
		/// Adds a support; its element's sectionBase then tells the support's material (CONCRETE,
		/// STEEL; else its shape stays), its shape is kept for Get_SectionParam.
		/// </summary>
		internal void Add(FamilyInstance instance, REXElement element, int materialKind)
		{
			m_Instances.Add(instance);
			m_Elements.Add(element);
			m_Shapes.Add(element.sectionBase.type);
			if (materialKind != REX.Common.Geometry.REXSectionType.NULL)
				element.sectionBase.type = materialKind;
		}

		/// <summary>The index-th support; null when there is none.</summary>
		public REXElement Get_REXElement(int index)
		{
			return index >= 0 && index < m_Elements.Count ? m_Elements[index] : null;
		}

		/// <summary>
		/// The plan section of the index-th support (any cut: a support is prismatic): a
		/// rectangle h x b turned with the support's X axis, or a circle of radius rad; its outline
		/// at the support's foot. A section of type NULL when there is no such support.
		/// </summary>
		public ParamSection Get_SectionParam(int index, REXSectionTypeCut cut)
		{
			ParamSection section = new ParamSection();
			REXElement el = Get_REXElement(index);
			if (el == null)
				return section;
			REXSectionBase sb = el.sectionBase;
			int shape = m_Shapes[index];
			section.Dimens = sb.Dimens;
			section.angle = System.Math.Atan2(el.AxisX.y, el.AxisX.x);
			if (shape == REX.Common.Geometry.REXSectionType.scROUND)
			{
				section.type = REX.Common.Geometry.REXSectionType.CIRCLE;
				double rad = sb.Dimens.rad > 0 ? sb.Dimens.rad : 0.5 * sb.Dimens.h;
				sb.Dimens.rad = rad;
				for (int i = 0; i < 16; i++)
				{
					double a = 2 * System.Math.PI * i / 16;
					section.rvtContourFaceCoord.Add(new XYZ(el.Origin.x + rad * System.Math.Cos(a), el.Origin.y + rad * System.Math.Sin(a), el.Origin.z));
				}
			}
			else
			{
				section.type = shape == REX.Common.Geometry.REXSectionType.scRECT ? REX.Common.Geometry.REXSectionType.RECTANGLE : REX.Common.Geometry.REXSectionType.CUSTOM;
				double hx = 0.5 * sb.Dimens.h, hy = 0.5 * System.Math.Max(sb.Dimens.b, sb.Dimens.bf);
				double[,] corners = { { -hx, -hy }, { hx, -hy }, { hx, hy }, { -hx, hy } };
				for (int i = 0; i < 4; i++)
					section.rvtContourFaceCoord.Add(new XYZ(el.Origin.x + corners[i, 0] * el.AxisX.x + corners[i, 1] * el.AxisY.x,
						el.Origin.y + corners[i, 0] * el.AxisX.y + corners[i, 1] * el.AxisY.y, el.Origin.z));
			}
			section.dblContourFaceCoord = REXElementMngr.ToDoubles(section.rvtContourFaceCoord);
			return section;
		}
	}
}
