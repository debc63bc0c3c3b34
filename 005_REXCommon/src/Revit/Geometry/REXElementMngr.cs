using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using REX.Common.Geometry;
using REX.Common.Revit.Concrete;
using REX.Common.Structural.Concrete;
using REX.Common.Structural.Material;

namespace REX.Common.Revit.Geometry
{
	/// <summary>
	/// The concrete elements a reinforcement module works on (footings), read from the CAD host:
	/// a footing is a family instance whose type gives "Width" (along its X axis), "Length"
	/// (along Y) and "Foundation Thickness"; its location point is the centre of its top face and
	/// its transform's X axis turns it in plan. Analize finds the columns standing on the first
	/// element (its supports); SectionParam cuts it. Covers are cover types the element names in
	/// its parameters "Rebar Cover - Top Face", "Rebar Cover - Bottom Face" and "Rebar Cover -
	/// Other Faces"; its material is the one "Structural Material" names. Lengths in metres (the
	/// host keeps feet: they are read times REXRebar.HostFoot).
	/// </summary>
	internal class REXElementMngr
	{
		internal const string COVER_TOP = "Rebar Cover - Top Face";
		internal const string COVER_BOTTOM = "Rebar Cover - Bottom Face";
		internal const string COVER_OTHER = "Rebar Cover - Other Faces";
		private const string MATERIAL = "Structural Material";
		private const string OFFSET = "Height Offset From Level";
		private const double EPS = 1e-6;

		private readonly REXExtension m_Extension;
		private readonly REXObjectType m_Type;
		private readonly List<FamilyInstance> m_Elements = new List<FamilyInstance>();
		private readonly List<REXRevitException> m_Exceptions = new List<REXRevitException>();
		private REXSupport m_Support = new REXSupport();

		public REXElementMngr(REXExtension extension, REXObjectType type)
		{
			m_Extension = extension;
			m_Type = type;
		}

		public int Count { get { return m_Elements.Count; } }

		/// <summary>The faults the last Analize found.</summary>
		public List<REXRevitException> REXException { get { return m_Exceptions; } }

		/// <summary>Adds a family instance with a type; false for anything else or one already held.</summary>
		public bool Add(Element element)
		{
			FamilyInstance instance = element as FamilyInstance;
			if (instance == null || instance.Symbol == null || m_Elements.Any(e => e.Id.IntegerValue == instance.Id.IntegerValue))
				return false;
			m_Elements.Add(instance);
			return true;
		}

		public void Clear()
		{
			m_Elements.Clear();
			m_Exceptions.Clear();
			m_Support = new REXSupport();
		}

		public void Close()
		{
			Clear();
		}

		public Element FamilyObj(int index)
		{
			return index >= 0 && index < m_Elements.Count ? m_Elements[index] : null;
		}

		public Element FamilyObj()
		{
			return FamilyObj(0);
		}

		/// <summary>
		/// Checks the first element's dimensions and finds its supports: the columns whose foot
		/// lies on its top face (place UP) or under its bottom face (DOWN), inside its plan; with a
		/// box model only among the elements it holds. False, with a fault, when there is no
		/// element or it lacks dimensions.
		/// </summary>
		public bool Analize(bool supports, REXPlaceSupport place, Dictionary<int, REXBoundBoxRevitElement> boxModel)
		{
			m_Exceptions.Clear();
			m_Support = new REXSupport();
			FamilyInstance footing = m_Elements.FirstOrDefault();
			if (footing == null)
			{
				m_Exceptions.Add(new REXRevitException(REX.Common.Revit.Concrete.REXError.SPAN_NOT_EXIST, ""));
				return false;
			}
			if (m_Type == REXObjectType.BEAM)
				return AnalizeBeam(footing, supports);
			Box box = ReadBox(footing);
			if (box == null)
			{
				m_Exceptions.Add(new REXRevitException(REX.Common.Revit.Concrete.REXError.DIFFERENT_SECT, footing.Name ?? ""));
				return false;
			}
			if (!supports)
				return true;
			REXAnalyseElement analyse = new REXAnalyseElement(footing.Document);
			foreach (FamilyInstance column in footing.Document.Elements.OfType<FamilyInstance>())
			{
				if (column.StructuralType != StructuralType.Column || column.Id.IntegerValue == footing.Id.IntegerValue)
					continue;
				if (boxModel != null && !boxModel.ContainsKey(column.Id.IntegerValue))
					continue;
				REXElement el = analyse.GetElem(column, REXAnalizeType.rat_ELEMENT);
				if (el == null)
					continue;
				InMetres(el);
				REXxyz foot = place == REXPlaceSupport.DOWN ? el.Origin + el.AxisZ * el.Length : el.Origin;
				double level = place == REXPlaceSupport.DOWN ? box.Bottom : box.Top;
				double[] local = box.ToLocal(foot.x, foot.y);
				if (System.Math.Abs(foot.z - level) < 1e-4 && System.Math.Abs(local[0]) <= 0.5 * box.Width + EPS && System.Math.Abs(local[1]) <= 0.5 * box.Length + EPS)
					m_Support.Add(column, el, MaterialKind(column));
			}
			return true;
		}

		public REXSupport REXSupport()
		{
			return m_Support;
		}

		/// <summary>
		/// The first element: its plan section (h along its X, b along its Y) and its box about the
		/// centre of its bottom face in its plan axes; its axes (rvtTransform) are the host's, the
		/// frame its cuts are given in, so what the module reads in them (the user's bars) meets
		/// the cuts.
		/// </summary>
		public REXElement REXElement()
		{
			if (m_Type == REXObjectType.BEAM)
			{
				REXElement beam = m_Elements.Count > 0 ? new REXAnalyseElement(m_Elements[0].Document).GetElem(m_Elements[0], REXAnalizeType.rat_ELEMENT) : null;
				if (beam != null)
					InMetres(beam);
				return beam;
			}
			FamilyInstance footing = m_Elements.FirstOrDefault();
			Box box = footing != null ? ReadBox(footing) : null;
			if (box == null)
				return null;
			REXElement el = new REXElement();
			el.sectionBase.type = REXSectionType.RECTANGLE;
			el.sectionBase.Dimens.h = box.Width;
			el.sectionBase.Dimens.b = box.Length;
			el.Length = box.Thickness;
			el.dblBox = new double[] { -0.5 * box.Width, -0.5 * box.Length, 0.0, 0.5 * box.Width, 0.5 * box.Length, box.Thickness };
			el.sectionLong.type = el.sectionWidth.type = MaterialKind(footing);
			el.sectionLong.Dimens.h = el.sectionWidth.Dimens.h = box.Thickness;
			el.sectionLong.Dimens.b = box.Length;
			el.sectionWidth.Dimens.b = box.Width;
			return el;
		}

		/// <summary>
		/// The kind of the element's material as a section type: CONCRETE or STEEL (metal); NULL
		/// when it has no material or another one.
		/// </summary>
		internal int MaterialKind(Element element)
		{
			Material material = GetMaterial(element) as Material;
			if (material == null)
				return REXSectionType.NULL;
			if (material.StructuralAssetClass == StructuralAssetClass.Concrete)
				return REXSectionType.CONCRETE;
			return material.StructuralAssetClass == StructuralAssetClass.Metal ? REXSectionType.STEEL : REXSectionType.NULL;
		}

		/// <summary>
		/// A cut of the first element (see REXSectionTypeCut): plan cuts give its rectangle (b
		/// along X, h along Y) at the bottom or top face; vertical cuts its rectangle of height h
		/// = tf = the thickness and width b. Type NULL when there is no element.
		/// </summary>
		public ParamSection SectionParam(REXSectionTypeCut cut)
		{
			ParamSection section = new ParamSection();
			if (m_Type == REXObjectType.BEAM)
				return BeamCut(cut);
			FamilyInstance footing = m_Elements.FirstOrDefault();
			Box box = footing != null ? ReadBox(footing) : null;
			if (box == null || cut == REXSectionTypeCut.NONE)
				return section;
			section.type = REXSectionType.RECTANGLE;
			section.angle = box.Angle;
			double w = 0.5 * box.Width, l = 0.5 * box.Length;
			List<double[]> local = new List<double[]>();
			switch (cut)
			{
				case REXSectionTypeCut.BOTTOM:
				case REXSectionTypeCut.TOP:
					section.Dimens.b = box.Width;
					section.Dimens.h = box.Length;
					double z = cut == REXSectionTypeCut.BOTTOM ? box.Bottom : box.Top;
					local.Add(new[] { -w, -l, z });
					local.Add(new[] { w, -l, z });
					local.Add(new[] { w, l, z });
					local.Add(new[] { -w, l, z });
					break;
				default:
					// Vertical cuts: across X (the centre plane and the -X/+X faces) show the
					// width along Y; across Y (the centre plane and the -Y/+Y faces) the width
					// along X.
					bool acrossX = cut == REXSectionTypeCut.ABSOLUTE_LEFT || cut == REXSectionTypeCut.O_X_DOWN || cut == REXSectionTypeCut.O_X_UP;
					double at = cut == REXSectionTypeCut.O_X_DOWN ? -w : cut == REXSectionTypeCut.O_X_UP ? w
						: cut == REXSectionTypeCut.O_Y_DOWN ? -l : cut == REXSectionTypeCut.O_Y_UP ? l : 0.0;
					double half = acrossX ? l : w;
					section.Dimens.b = 2 * half;
					section.Dimens.h = box.Thickness;
					section.Dimens.tf = box.Thickness;
					foreach (double[] p in new[] { new[] { -half, box.Bottom }, new[] { half, box.Bottom }, new[] { half, box.Top }, new[] { -half, box.Top } })
						local.Add(acrossX ? new[] { at, p[0], p[1] } : new[] { p[0], at, p[1] });
					break;
			}
			foreach (double[] p in local)
			{
				double[] g = box.ToGlobal(p[0], p[1]);
				section.rvtContourFaceCoord.Add(new XYZ(g[0], g[1], p[2]));
			}
			section.dblContourFaceCoord = ToDoubles(section.rvtContourFaceCoord);
			return section;
		}

		/// <summary>
		/// For a plan outline (x, y, z triples), the index of its first edge along the element's
		/// X axis and of its first edge along its Y axis (0 where none is).
		/// </summary>
		public int[] GetCutSectWidth(double[] outline)
		{
			int[] result = new int[2];
			FamilyInstance footing = m_Elements.FirstOrDefault();
			Box box = footing != null ? ReadBox(footing) : null;
			double angle = box != null ? box.Angle : 0.0;
			int n = outline != null ? outline.Length / 3 : 0;
			bool[] found = new bool[2];
			for (int i = 0; i < n; i++)
			{
				int j = (i + 1) % n;
				double dx = outline[3 * j] - outline[3 * i], dy = outline[3 * j + 1] - outline[3 * i + 1];
				double len = System.Math.Sqrt(dx * dx + dy * dy);
				if (len < EPS)
					continue;
				double alongX = System.Math.Abs(dx * System.Math.Cos(angle) + dy * System.Math.Sin(angle)) / len;
				int axis = System.Math.Abs(alongX - 1.0) < 1e-6 ? 0 : alongX < 1e-6 ? 1 : -1;
				if (axis >= 0 && !found[axis])
				{
					found[axis] = true;
					result[axis] = i;
				}
			}
			return result;
		}

		/// <summary>The cover types of the document.</summary>
		public ReadOnlyCollection<RebarCoverType> FamilyCover
		{
			get
			{
				Document doc = Doc();
				return (doc != null ? doc.Elements.OfType<RebarCoverType>().ToList() : new List<RebarCoverType>()).AsReadOnly();
			}
		}

		/// <summary>The name of the cover type the first element sets for the face ("" when none).</summary>
		public string GetCover(REXElement element, REXTypeCover face)
		{
			FamilyInstance footing = m_Elements.FirstOrDefault();
			if (footing == null)
				return "";
			Parameter p = footing.LookupParameter(CoverParameter(face));
			Element cover = p != null ? footing.Document.GetElement(p.AsElementId()) : null;
			return cover != null ? cover.Name : "";
		}

		/// <summary>
		/// Sets the covers of every element: the other faces, the top and the bottom face (a null
		/// cover leaves its faces as they are); cover types found by name, or made.
		/// </summary>
		public void SetCover(REXCover common, REXCover top, REXCover bottom, REXCover exterior, REXCover interior)
		{
			foreach (FamilyInstance footing in m_Elements)
			{
				SetCoverParameter(footing, COVER_OTHER, common);
				SetCoverParameter(footing, COVER_TOP, top);
				SetCoverParameter(footing, COVER_BOTTOM, bottom);
			}
		}

		/// <summary>The document's cover type of the cover's name; made with its distance when there is none.</summary>
		public RebarCoverType SearchCoverObject(REXCover cover)
		{
			Document doc = Doc();
			if (doc == null || cover == null)
				return null;
			RebarCoverType type = doc.Elements.OfType<RebarCoverType>().FirstOrDefault(c => c.Name == cover.Name);
			if (type == null)
				type = doc.Add(new RebarCoverType { Name = cover.Name, CoverDistance = cover.Distance });
			return type;
		}

		/// <summary>The materials of the elements (those their "Structural Material" names).</summary>
		public List<Material> FamilyMaterial
		{
			get
			{
				return m_Elements.Select(e => GetMaterial(e) as Material).Where(m => m != null).ToList();
			}
		}

		/// <summary>The first element's material as a concrete (its name); null when it has none.</summary>
		public REXMaterialConcrete REXMaterial()
		{
			Material material = m_Elements.Count > 0 ? GetMaterial(m_Elements[0]) as Material : null;
			return material != null ? new REXMaterialConcrete { Name = material.Name } : null;
		}

		/// <summary>Gives the index-th element the material of the concrete's name (made when the document has none).</summary>
		public void SetMaterial(int index, REXMaterialConcrete concrete)
		{
			FamilyInstance footing = FamilyObj(index) as FamilyInstance;
			if (footing == null || concrete == null)
				return;
			Material material = footing.Document.Elements.OfType<Material>().FirstOrDefault(m => m.Name == concrete.Name)
				?? footing.Document.Add(new Material { Name = concrete.Name, StructuralAssetClass = StructuralAssetClass.Concrete });
			Parameter p = footing.LookupParameter(MATERIAL)
				?? footing.AddParameter(new Parameter(new InternalDefinition { Name = MATERIAL }, StorageType.ElementId, ElementId.InvalidElementId));
			p.Set(material.Id);
		}

		/// <summary>The host material the element's "Structural Material" names; null when none.</summary>
		public object GetMaterial(Element element)
		{
			if (element == null)
				return null;
			Parameter p = element.LookupParameter(MATERIAL);
			return p != null ? element.Document.GetElement(p.AsElementId()) as Material : null;
		}

		public string GetFamilyName()
		{
			FamilyInstance footing = m_Elements.FirstOrDefault();
			return footing != null && footing.Symbol.Family != null ? footing.Symbol.Family.Name : "";
		}

		public string GetSectionName()
		{
			FamilyInstance footing = m_Elements.FirstOrDefault();
			return footing != null ? footing.Symbol.Name : "";
		}

		/// <summary>"family : type".</summary>
		public string GetFamilyNameComplete()
		{
			return GetFamilyName() + " : " + GetSectionName();
		}

		public string GetMark()
		{
			FamilyInstance footing = m_Elements.FirstOrDefault();
			Parameter p = footing != null ? footing.get_Parameter(BuiltInParameter.ALL_MODEL_MARK) : null;
			return p != null ? p.AsString() ?? "" : "";
		}

		/// <summary>The name of the first element's level ("" when it has none).</summary>
		public string GetLevel1()
		{
			Level level = Level1();
			return level != null ? level.Name : "";
		}

		/// <summary>The first element's offset from its level ("Height Offset From Level").</summary>
		public double GetOffset1()
		{
			FamilyInstance footing = m_Elements.FirstOrDefault();
			Parameter p = footing != null ? footing.LookupParameter(OFFSET) : null;
			return p != null ? p.AsDouble() * REXRebar.HostFoot : 0.0;
		}

		public bool GetCheckLevelParam()
		{
			return Level1() != null;
		}

		public bool GetCheckOffsetParam()
		{
			FamilyInstance footing = m_Elements.FirstOrDefault();
			return footing != null && footing.LookupParameter(OFFSET) != null;
		}

		/// <summary>
		/// The volume of the bars the first element hosts: for each set, its bar's section times
		/// the length of its curves times its number of bars.
		/// </summary>
		public double GetReinforcementVolume()
		{
			FamilyInstance footing = m_Elements.FirstOrDefault();
			if (footing == null)
				return 0.0;
			double volume = 0.0;
			foreach (Rebar bar in footing.Document.Elements.OfType<Rebar>().Where(r => r.GetHostId().IntegerValue == footing.Id.IntegerValue))
			{
				RebarBarType type = footing.Document.GetElement(bar.BarTypeId) as RebarBarType;
				if (type != null)
					volume += 0.25 * System.Math.PI * type.BarDiameter * type.BarDiameter * bar.Curves.Sum(c => c.Length) * bar.Quantity;
			}
			return volume * REXRebar.HostFoot * REXRebar.HostFoot * REXRebar.HostFoot;
		}

		/// <summary>A member read in the host's feet, in metres: its origin, length, box and section sizes.</summary>
		private static void InMetres(REXElement el)
		{
			const double f = REXRebar.HostFoot;
			el.Origin = new REXxyz(el.Origin.x * f, el.Origin.y * f, el.Origin.z * f);
			el.Length *= f;
			for (int i = 0; i < el.dblBox.Length; i++)
				el.dblBox[i] *= f;
			foreach (System.Reflection.FieldInfo field in typeof(REXSectionDimens).GetFields())
				if (field.FieldType == typeof(double))
					field.SetValue(el.sectionBase.Dimens, (double)field.GetValue(el.sectionBase.Dimens) * f);
		}

		internal static double[] ToDoubles(IList<XYZ> points)
		{
			return points.SelectMany(p => new[] { p.X, p.Y, p.Z }).ToArray();
		}

		private Document Doc()
		{
			FamilyInstance footing = m_Elements.FirstOrDefault();
			return footing != null ? footing.Document : null;
		}

		private Level Level1()
		{
			FamilyInstance footing = m_Elements.FirstOrDefault();
			return footing != null && footing.LevelId != null ? footing.Document.GetElement(footing.LevelId) as Level : null;
		}

		private static string CoverParameter(REXTypeCover face)
		{
			return face == REXTypeCover.COVER_TOP ? COVER_TOP : face == REXTypeCover.COVER_BOTTOM ? COVER_BOTTOM : COVER_OTHER;
		}

		private void SetCoverParameter(FamilyInstance footing, string name, REXCover cover)
		{
			RebarCoverType type = SearchCoverObject(cover);
			if (type == null)
				return;
			Parameter p = footing.LookupParameter(name)
				?? footing.AddParameter(new Parameter(new InternalDefinition { Name = name }, StorageType.ElementId, ElementId.InvalidElementId));
			p.Set(type.Id);
		}

		/// <summary>
		/// A beam's supports: the columns under it whose axis meets its line (within half the beam's width) and whose
		/// top is at its underside or above, in order along the beam. False, with a fault, for a beam without b and h.
		/// </summary>
		private bool AnalizeBeam(FamilyInstance beam, bool supports)
		{
			REXElement el = REXElement();
			if (el == null || el.sectionBase.Dimens.b <= 0 || el.sectionBase.Dimens.h <= 0)
			{
				m_Exceptions.Add(new REXRevitException(REX.Common.Revit.Concrete.REXError.DIFFERENT_SECT, beam.Name ?? ""));
				return false;
			}
			if (!supports)
				return true;
			REXAnalyseElement analyse = new REXAnalyseElement(beam.Document);
			double underside = el.Origin.z - el.sectionBase.Dimens.h;
			List<KeyValuePair<double, KeyValuePair<FamilyInstance, REXElement>>> found = new List<KeyValuePair<double, KeyValuePair<FamilyInstance, REXElement>>>();
			foreach (FamilyInstance column in beam.Document.Elements.OfType<FamilyInstance>())
			{
				if (column.StructuralType != StructuralType.Column)
					continue;
				REXElement c = analyse.GetElem(column, REXAnalizeType.rat_ELEMENT);
				if (c == null)
					continue;
				InMetres(c);
				REXxyz top = c.Origin + c.AxisZ * c.Length;
				REXxyz d = top - el.Origin;
				double along = d.DotProduct(el.AxisZ), across = d.DotProduct(el.AxisY);
				if (top.z >= underside - 1e-4 && c.Origin.z <= underside + 1e-4 && System.Math.Abs(across) <= 0.5 * el.sectionBase.Dimens.b + EPS
					&& along >= -EPS && along <= el.Length + EPS)
					found.Add(new KeyValuePair<double, KeyValuePair<FamilyInstance, REXElement>>(along, new KeyValuePair<FamilyInstance, REXElement>(column, c)));
			}
			foreach (var s in found.OrderBy(f => f.Key))
				m_Support.Add(s.Value.Key, s.Value.Value, MaterialKind(s.Value.Key));
			return true;
		}

		/// <summary>
		/// A cut across the first element, a beam: its rectangle b x h (x across, y up from its top face at 0; metres)
		/// and the cut's face, whose Origin.X is its distance from the beam's start (Start: 0, MiddleSpan: half its
		/// length; metres).
		/// </summary>
		private ParamSection BeamCut(REXSectionTypeCut cut)
		{
			ParamSection section = new ParamSection();
			REXElement el = REXElement();
			if (el == null || (cut != REXSectionTypeCut.Start && cut != REXSectionTypeCut.MiddleSpan))
				return section;
			double b = el.sectionBase.Dimens.b, h = el.sectionBase.Dimens.h;
			section.type = REXSectionType.RECTANGLE;
			section.Dimens.b = el.sectionBase.Dimens.b;
			section.Dimens.h = el.sectionBase.Dimens.h;
			section.dblContour = new double[] { 0.5 * b, 0, 0, 0.5 * b, -h, 0, -0.5 * b, -h, 0, -0.5 * b, 0, 0 };
			double at = cut == REXSectionTypeCut.MiddleSpan ? 0.5 * el.Length : 0.0;
			section.transformFace = new Transform(new XYZ(at, 0, 0), new XYZ(1, 0, 0), new XYZ(0, 1, 0), new XYZ(0, 0, 1));
			return section;
		}

		/// <summary>A footing's plan box: centre, turn, width (X), length (Y), top and bottom.</summary>
		private class Box
		{
			public double X, Y, Angle, Width, Length, Top, Thickness;
			public double Bottom { get { return Top - Thickness; } }

			public double[] ToLocal(double x, double y)
			{
				double dx = x - X, dy = y - Y;
				return new[] { dx * System.Math.Cos(Angle) + dy * System.Math.Sin(Angle), -dx * System.Math.Sin(Angle) + dy * System.Math.Cos(Angle) };
			}

			public double[] ToGlobal(double u, double v)
			{
				return new[] { X + u * System.Math.Cos(Angle) - v * System.Math.Sin(Angle), Y + u * System.Math.Sin(Angle) + v * System.Math.Cos(Angle) };
			}
		}

		private static Box ReadBox(FamilyInstance footing)
		{
			LocationPoint location = footing.Location as LocationPoint;
			Parameter width = footing.Symbol.LookupParameter("Width");
			Parameter length = footing.Symbol.LookupParameter("Length");
			Parameter thickness = footing.Symbol.LookupParameter("Foundation Thickness");
			if (location == null || width == null || length == null || thickness == null || width.AsDouble() <= 0 || length.AsDouble() <= 0 || thickness.AsDouble() <= 0)
				return null;
			XYZ axis = footing.Transform != null ? footing.Transform.BasisX : new XYZ(1, 0, 0);
			const double f = REXRebar.HostFoot;
			return new Box
			{
				X = location.Point.X * f,
				Y = location.Point.Y * f,
				Top = location.Point.Z * f,
				Angle = System.Math.Atan2(axis.Y, axis.X),
				Width = width.AsDouble() * f,
				Length = length.AsDouble() * f,
				Thickness = thickness.AsDouble() * f,
			};
		}
	}
}
