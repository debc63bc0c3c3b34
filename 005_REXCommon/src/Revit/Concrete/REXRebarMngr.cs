using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using REX.Common.Revit.Geometry;
using REX.Common.Structural.Concrete;
using REX.Common.Structural.Material;
using REX.ContentGenerator.Converters;

namespace REX.Common.Revit.Concrete
{
	/// <summary>
	/// Makes a reinforcement module's bar sets in the CAD host. A bar or stirrup is first defined
	/// (Define*: its axis points as x, y, z triples, its plane normal, its bar and hook types, the
	/// hooks' orientation and the direction the set is laid along), then drawn (DrawZone*: a set
	/// of bars at a spacing, starting at a distance along that direction; DrawSingleBars: one
	/// bar) as Rebar elements hosted by the element manager's first element. The *CG variants take
	/// the project's own bar and hook (REXBar, REXHook) and use the document's types of their
	/// names (a bar's type named "<bar>-<steel>", as the modules look it up), made when missing.
	/// Orient0 and Orient1 turn a hook left, Orient2 and Orient3 right.
	/// </summary>
	internal class REXRebarMngr : REXRebar
	{
		public delegate void EventHandler(Rebar rebarObject);

		/// <summary>Raised for each bar set made.</summary>
		public event EventHandler GenerateReinfForElement;

		private class BarDefinition
		{
			public List<Curve> Curves;
			public XYZ Direction;
			public RebarStyle Style;
			public RebarBarType BarType;
			public RebarHookType HookStart, HookEnd;
			public RebarHookOrientation OrientStart, OrientEnd;
		}

		private readonly REXExtension m_Extension;
		private readonly List<BarDefinition> m_Definitions = new List<BarDefinition>();
		private readonly List<Rebar> m_Drawn = new List<Rebar>();
		private readonly List<REXRevitException> m_Exceptions = new List<REXRevitException>();
		private readonly List<REXBar> m_REXBars = new List<REXBar>();
		private readonly List<REXHook> m_REXHooks = new List<REXHook>();
		private RVTFamilyConverter m_Converter;

		public REXRebarMngr(REXExtension extension)
		{
			m_Extension = extension;
			DbNameCG = "";
			ShapeDbNameCG = "";
		}

		/// <summary>The elements the bars are hosted by (the first one).</summary>
		public REXElementMngr REXElementMngr { get; set; }

		/// <summary>The bar database and the shape database the content generator uses.</summary>
		public string DbNameCG { get; set; }
		public string ShapeDbNameCG { get; set; }

		/// <summary>Whether each made set is reported (GenerateReinfForElement) for a progress bar.</summary>
		public bool ProgressBarVisit { get; set; }

		/// <summary>The faults the last Initialize found.</summary>
		public List<REXRevitException> REXException { get { return m_Exceptions; } }

		/// <summary>The bar sets made since the last Clear.</summary>
		public List<Rebar> GetDrawRebar { get { return m_Drawn; } }

		/// <summary>The document's bars as the project's bars (name, diameter, bend diameters, steel).</summary>
		public ReadOnlyCollection<REXBar> REXFamilyBars { get { return m_REXBars.AsReadOnly(); } }

		/// <summary>"No hook" first, then the document's hooks (name, angle, length factor).</summary>
		public ReadOnlyCollection<REXHook> REXFamilyHooks { get { return m_REXHooks.AsReadOnly(); } }

		protected override Document Document
		{
			get
			{
				Element host = Host();
				if (host != null)
					return host.Document;
				return m_Extension != null && m_Extension.Revit != null ? m_Extension.Revit.ActiveDocument : null;
			}
		}

		/// <summary>Checks the document has bar and hook types; false with a fault for each that is missing.</summary>
		public bool Initialize()
		{
			m_Exceptions.Clear();
			if (FamilyBars.Count == 0)
				m_Exceptions.Add(new REXRevitException(REXError.BARS_NOT_EXIST, ""));
			if (FamilyHooks.Count == 0)
				m_Exceptions.Add(new REXRevitException(REXError.HOOKS_NOT_EXIST, ""));
			return m_Exceptions.Count == 0;
		}

		public bool InitializeCG()
		{
			return InitializeCG(true);
		}

		/// <summary>
		/// Reads the document's bars and hooks into REXFamilyBars and REXFamilyHooks; false, with
		/// a fault, when it has no bar type.
		/// </summary>
		public bool InitializeCG(bool showErrors)
		{
			m_Exceptions.Clear();
			ClearCG();
			foreach (RebarBarType type in FamilyBars)
			{
				REXMaterial steel = (REXMaterial)REXMaterial(type) ?? new REXMaterial();
				m_REXBars.Add(new REXBar(type.Name, type.BarDiameter * HostFoot,
					new REXBarParam(type.StandardBendDiameter * HostFoot, type.StirrupTieBendDiameter * HostFoot, type.StandardHookBendDiameter * HostFoot, steel)));
			}
			m_REXHooks.Add(new REXHook("", 0.0, 0.0));
			foreach (RebarHookType hook in FamilyHooks)
				m_REXHooks.Add(new REXHook(hook.Name, hook.HookAngle, hook.StraightLineMultiplier));
			if (m_REXBars.Count == 0)
				m_Exceptions.Add(new REXRevitException(REXError.BARS_NOT_EXIST, ""));
			return m_Exceptions.Count == 0;
		}

		public void SetDatabases(string barDbName)
		{
			DbNameCG = barDbName ?? "";
		}

		/// <summary>The folder of the bar and shape databases: "Databases" beside the modules.</summary>
		public string GetDbPath()
		{
			return Path.Combine(Path.GetDirectoryName(typeof(REXRebarMngr).Assembly.Location), "Databases");
		}

		public RVTFamilyConverter GetRvtFamilyConverter()
		{
			if (m_Converter == null && Document != null)
				m_Converter = new RVTFamilyConverter(Document, false);
			return m_Converter;
		}

		public void CloseConverters()
		{
			m_Converter = null;
		}

		/// <summary>Forgets the definitions and the list of made sets (the sets stay in the document).</summary>
		public void Clear()
		{
			m_Definitions.Clear();
			m_Drawn.Clear();
			m_Exceptions.Clear();
		}

		public void ClearCG()
		{
			m_REXBars.Clear();
			m_REXHooks.Clear();
		}

		/// <summary>The hook's straight length in diameters of the bar.</summary>
		public double GetHookLenFactor(REXBar bar, REXHook hook)
		{
			return hook != null ? hook.Length : 0.0;
		}

		/// <summary>
		/// The straight length of the hook of the angle on the named bar: the length factor of the
		/// first hook of that angle times the bar's diameter; 0 when either is missing.
		/// </summary>
		public double GetHookLengthCG(double angle, string barName, string steel, bool stirrup)
		{
			REXBar bar = m_REXBars.FirstOrDefault(b => b.Name == barName);
			REXHook hook = m_REXHooks.Skip(1).FirstOrDefault(h => System.Math.Abs(h.Angle - angle) < 1e-6);
			return bar != null && hook != null ? hook.Length * bar.Diameter : 0.0;
		}

		/// <summary>The document's bar type of the bar's name; null when none.</summary>
		public RebarBarType GetRebarBarType(REXBar bar)
		{
			return bar != null ? FamilyBars.FirstOrDefault(t => t.Name == bar.Name) : null;
		}

		/// <summary>The document's hook type of the hook's name and the style; null for no hook or none.</summary>
		public RebarHookType GetRebarHookType(REXHook hook, RebarStyle style)
		{
			if (hook == null || hook.Name == "" || hook.Angle == 0.0)
				return null;
			return FamilyHooks.FirstOrDefault(h => h.Name == hook.Name && h.Style == style)
				?? FamilyHooks.FirstOrDefault(h => h.Name == hook.Name);
		}

		/// <summary>
		/// The host's bar and hook types as content-generator types: the bar's size (its name),
		/// steel, diameter and bend diameters, its hook lengths (the hooks' straight length in
		/// diameters for their angle); the hooks' angles in degrees (0 for no hook).
		/// </summary>
		public void GetRexFamilyTypes(RebarBarType bar, RebarHookType hookStart, RebarHookType hookEnd,
			out REX.ContentGenerator.Families.REXFamilyType_RebarBarType barType,
			out REX.ContentGenerator.Families.REXFamilyType_RebarHook hookStartType,
			out REX.ContentGenerator.Families.REXFamilyType_RebarHook hookEndType)
		{
			barType = new REX.ContentGenerator.Families.REXFamilyType_RebarBarType();
			if (bar != null)
			{
				barType.BarSize = bar.Name;
				barType.Steel = GetSteelName(bar);
				REX.ContentGenerator.Families.REXRebarBarTypeParameters p = barType.Parameters;
				p.BarDiameter = bar.BarDiameter * HostFoot;
				p.StandardBendDiamBar = bar.StandardBendDiameter * HostFoot;
				p.StirrupBendDiamBar = bar.StirrupTieBendDiameter * HostFoot;
				p.StandardBendDiamHook = bar.StandardHookBendDiameter * HostFoot;
				p.StirrupBendDiamHook = bar.StirrupTieBendDiameter * HostFoot;
				foreach (RebarHookType hook in FamilyHooks)
				{
					REX.ContentGenerator.Families.REXRebarHookLengths lengths = hook.Style == RebarStyle.StirrupTie ? p.StirrupHook : p.BarHook;
					double length = hook.StraightLineMultiplier * bar.BarDiameter * HostFoot;
					switch ((int)System.Math.Round(hook.HookAngle * 180.0 / System.Math.PI))
					{
						case 90: lengths.Angle90 = length; break;
						case 135: lengths.Angle135 = length; break;
						case 180: lengths.Angle180 = length; break;
					}
				}
			}
			hookStartType = new REX.ContentGenerator.Families.REXFamilyType_RebarHook { Angle = (int)System.Math.Round(GetHookAng(hookStart) * 180.0 / System.Math.PI) };
			hookEndType = new REX.ContentGenerator.Families.REXFamilyType_RebarHook { Angle = (int)System.Math.Round(GetHookAng(hookEnd) * 180.0 / System.Math.PI) };
		}

		/// <summary>The document's bar type of the bar's name, made from the bar when there is none.</summary>
		public RebarBarType SetRebar(REXBar bar)
		{
			RebarBarType type = GetRebarBarType(bar);
			if (type != null || bar == null || Document == null)
				return type;
			REXBarParam param = bar.CountParameter > 0 ? bar.GetParameter(0) : null;
			type = Document.Add(new RebarBarType
			{
				Name = bar.Name,
				BarDiameter = bar.Diameter / HostFoot,
				StandardBendDiameter = param != null ? param.BendDiameter / HostFoot : 0.0,
				StirrupTieBendDiameter = param != null ? param.BendStirrupDiameter / HostFoot : 0.0,
				StandardHookBendDiameter = param != null ? param.BendHookDiameter / HostFoot : 0.0,
			});
			if (param != null && param.Material != null && param.Material.Name != "")
			{
				Material steel = Document.Elements.OfType<Material>().FirstOrDefault(m => m.Name == param.Material.Name)
					?? Document.Add(new Material { Name = param.Material.Name, StructuralAssetClass = StructuralAssetClass.Metal });
				type.AddParameter(new Parameter(new InternalDefinition { Name = MATERIAL }, StorageType.ElementId, steel.Id));
			}
			return type;
		}

		/// <summary>The content generator's bar type of the bar in the parameter's steel: "<bar>-<steel>", made when there is none.</summary>
		private RebarBarType SetRebarCG(REXBar bar, REXBarParam param)
		{
			return SetRebar(new REXBar(bar.Name + "-" + param.Material.Name, bar.Diameter, param));
		}

		/// <summary>The document's hook type of the hook's name and style, made when there is none; null for no hook.</summary>
		public RebarHookType SetHook(REXHook hook, RebarStyle style)
		{
			if (hook == null || hook.Name == "" || hook.Angle == 0.0 || Document == null)
				return null;
			RebarHookType type = FamilyHooks.FirstOrDefault(h => h.Name == hook.Name && h.Style == style);
			if (type == null)
				type = Document.Add(new RebarHookType { Name = hook.Name, HookAngle = hook.Angle, Style = style, StraightLineMultiplier = hook.Length });
			return type;
		}

		public int DefineBar(double[] points, double[] normal, RebarBarType bar, RebarHookType hookStart, RebarHookType hookEnd,
			REXTypeHookOrient orientStart, REXTypeHookOrient orientEnd, double[] distribution)
		{
			return Define(RebarStyle.Standard, points, normal, bar, hookStart, hookEnd, orientStart, orientEnd, distribution);
		}

		public int DefineStirrup(double[] points, double[] normal, RebarBarType bar, RebarHookType hookStart, RebarHookType hookEnd,
			REXTypeHookOrient orientStart, REXTypeHookOrient orientEnd, double[] distribution)
		{
			return Define(RebarStyle.StirrupTie, points, normal, bar, hookStart, hookEnd, orientStart, orientEnd, distribution);
		}

		public int DefineBarCG(double[] points, double[] normal, REXBar bar, REXHook hookStart, REXHook hookEnd,
			REXTypeHookOrient orientStart, REXTypeHookOrient orientEnd, REXBarParam param, double[] distribution, string shapeCode)
		{
			return DefineBar(points, normal, SetRebarCG(bar, param), SetHook(hookStart, RebarStyle.Standard), SetHook(hookEnd, RebarStyle.Standard), orientStart, orientEnd, distribution);
		}

		public int DefineStirrupCG(double[] points, double[] normal, REXBar bar, REXHook hookStart, REXHook hookEnd,
			REXTypeHookOrient orientStart, REXTypeHookOrient orientEnd, REXBarParam param, double[] distribution, string shapeCode)
		{
			return DefineStirrup(points, normal, SetRebarCG(bar, param), SetHook(hookStart, RebarStyle.StirrupTie), SetHook(hookEnd, RebarStyle.StirrupTie), orientStart, orientEnd, distribution);
		}

		/// <summary>
		/// Makes the defined bar's set: count bars at the spacing, the first at start along the
		/// set's direction. False when the definition is unknown or the host refuses the set.
		/// </summary>
		public bool DrawZoneBars(int definition, double start, double spacing, int count)
		{
			if (definition < 0 || definition >= m_Definitions.Count || count <= 0)
				return false;
			BarDefinition d = m_Definitions[definition];
			start /= HostFoot;
			XYZ shift = new XYZ(d.Direction.X * start, d.Direction.Y * start, d.Direction.Z * start);
			Rebar rebar = Create(d, d.Curves.Select(c => Move(c, shift)).ToList(), d.Direction);
			if (rebar == null)
				return false;
			if (count > 1)
				rebar.SetLayoutAsNumberWithSpacing(count, spacing / HostFoot, true, true, true);
			return true;
		}

		public bool DrawZoneBarsCG(int definition, double start, double spacing, int count)
		{
			return DrawZoneBars(definition, start, spacing, count);
		}

		public bool DrawZoneStirr(int definition, double start, double spacing, int count)
		{
			return DrawZoneBars(definition, start, spacing, count);
		}

		public bool DrawZoneStirrCG(int definition, double start, double spacing, int count)
		{
			return DrawZoneBars(definition, start, spacing, count);
		}

		/// <summary>One bar along the points, offset along its normal; false when the host refuses it.</summary>
		public bool DrawSingleBars(double[] points, double[] normal, double offset, RebarBarType bar, RebarHookType hookStart, RebarHookType hookEnd,
			REXTypeHookOrient orientStart, REXTypeHookOrient orientEnd)
		{
			int index = Define(RebarStyle.Standard, points, normal, bar, hookStart, hookEnd, orientStart, orientEnd, normal);
			BarDefinition d = m_Definitions[index];
			offset /= HostFoot;
			XYZ shift = new XYZ(d.Direction.X * offset, d.Direction.Y * offset, d.Direction.Z * offset);
			return Create(d, d.Curves.Select(c => Move(c, shift)).ToList(), d.Direction) != null;
		}

		public bool DrawSingleBarsCG(double[] points, double[] normal, double offset, REXBar bar, REXHook hookStart, REXHook hookEnd,
			REXTypeHookOrient orientStart, REXTypeHookOrient orientEnd, REXBarParam param, string shapeCode)
		{
			return DrawSingleBars(points, normal, offset, SetRebarCG(bar, param), SetHook(hookStart, RebarStyle.Standard), SetHook(hookEnd, RebarStyle.Standard), orientStart, orientEnd);
		}

		private Element Host()
		{
			return REXElementMngr != null ? REXElementMngr.FamilyObj() : null;
		}

		private int Define(RebarStyle style, double[] points, double[] normal, RebarBarType bar, RebarHookType hookStart, RebarHookType hookEnd,
			REXTypeHookOrient orientStart, REXTypeHookOrient orientEnd, double[] distribution)
		{
			List<Curve> curves = new List<Curve>();
			int n = points != null ? points.Length / 3 : 0;
			for (int i = 0; i + 1 < n; i++)
			{
				XYZ a = new XYZ(points[3 * i] / HostFoot, points[3 * i + 1] / HostFoot, points[3 * i + 2] / HostFoot);
				XYZ b = new XYZ(points[3 * i + 3] / HostFoot, points[3 * i + 4] / HostFoot, points[3 * i + 5] / HostFoot);
				if (a.DistanceTo(b) > 1e-9)
					curves.Add(Line.CreateBound(a, b));
			}
			XYZ direction = Unit(distribution) ?? Unit(normal) ?? new XYZ(0, 0, 1);
			m_Definitions.Add(new BarDefinition
			{
				Curves = curves,
				Direction = direction,
				Style = style,
				BarType = bar,
				HookStart = hookStart,
				HookEnd = hookEnd,
				OrientStart = Orientation(orientStart),
				OrientEnd = Orientation(orientEnd),
			});
			return m_Definitions.Count - 1;
		}

		private Rebar Create(BarDefinition d, IList<Curve> curves, XYZ normal)
		{
			Element host = Host();
			Document doc = Document;
			if (doc == null || host == null)
				return null;
			Rebar rebar = Rebar.CreateFromCurves(doc, d.Style, d.BarType, d.HookStart, d.HookEnd, host, normal, curves, d.OrientStart, d.OrientEnd, true, false);
			if (rebar == null)
				return null;
			m_Drawn.Add(rebar);
			if (ProgressBarVisit && GenerateReinfForElement != null)
				GenerateReinfForElement(rebar);
			return rebar;
		}

		private static RebarHookOrientation Orientation(REXTypeHookOrient orient)
		{
			return orient == REXTypeHookOrient.Orient0 || orient == REXTypeHookOrient.Orient1 ? RebarHookOrientation.Left : RebarHookOrientation.Right;
		}

		private static Curve Move(Curve curve, XYZ shift)
		{
			XYZ a = curve.GetEndPoint(0), b = curve.GetEndPoint(1);
			return Line.CreateBound(new XYZ(a.X + shift.X, a.Y + shift.Y, a.Z + shift.Z), new XYZ(b.X + shift.X, b.Y + shift.Y, b.Z + shift.Z));
		}

		private static XYZ Unit(double[] v)
		{
			if (v == null || v.Length < 3)
				return null;
			double len = System.Math.Sqrt(v[0] * v[0] + v[1] * v[1] + v[2] * v[2]);
			return len > 1e-12 ? new XYZ(v[0] / len, v[1] / len, v[2] / len) : null;
		}
	}
}
