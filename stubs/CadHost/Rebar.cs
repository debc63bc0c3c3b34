// Stand-in for the CAD host's reinforcement classes (Autodesk.Revit.DB.Structure): bar, hook, cover and
// shape types, and the bar sets themselves, kept as elements of the document.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB.Structure
{
	public enum RebarStyle { Standard = 0, StirrupTie = 1 }

	public enum RebarHookOrientation { Right = -1, Left = 1 }

	/// <summary>A bar size; lengths in the document's base unit (feet).</summary>
	public class RebarBarType : ElementType
	{
		public double BarDiameter { get; set; }
		public double StandardBendDiameter { get; set; }
		public double StandardHookBendDiameter { get; set; }
		public double StirrupTieBendDiameter { get; set; }
	}

	/// <summary>A hook: its bend angle (radians), the style of bars it fits and its straight length.</summary>
	public class RebarHookType : ElementType
	{
		public double HookAngle { get; set; }
		public RebarStyle Style { get; set; }
		/// <summary>The hook's straight length as a multiple of the bar diameter.</summary>
		public double StraightLineMultiplier { get; set; }
	}

	public class RebarCoverType : ElementType
	{
		public double CoverDistance { get; set; }
	}

	public class RebarShape : ElementType
	{
		public RebarStyle RebarStyle { get; set; }
	}

	/// <summary>
	/// A bar set in its host: the bar's axis curves, its types, and how many bars at what spacing are
	/// laid along the normal.
	/// </summary>
	public class Rebar : Element
	{
		private readonly List<Curve> curves = new List<Curve>();
		private readonly Dictionary<int, bool> unobscured = new Dictionary<int, bool>();
		private readonly Dictionary<int, bool> solid = new Dictionary<int, bool>();

		public ElementId HostId { get; set; }
		public RebarStyle Style { get; private set; }
		public ElementId BarTypeId { get { return TypeId; } }
		public ElementId HookStartTypeId { get; private set; }
		public ElementId HookEndTypeId { get; private set; }
		/// <summary>The rebar shape the set follows; none for bars laid along free curves.</summary>
		public ElementId ShapeId { get; set; }
		public XYZ Normal { get; private set; }
		public int Quantity { get; private set; }
		public double Spacing { get; private set; }
		public IList<Curve> Curves { get { return curves.AsReadOnly(); } }

		/// <summary>
		/// A single bar along the curves in the host, added to the host's document; null if there is
		/// no host, bar type or curve.
		/// </summary>
		public static Rebar CreateFromCurves(Document doc, RebarStyle style, RebarBarType barType, RebarHookType startHook, RebarHookType endHook,
			Element host, XYZ norm, IList<Curve> curves, RebarHookOrientation startHookOrient, RebarHookOrientation endHookOrient,
			bool useExistingShapeIfPossible, bool createNewShape)
		{
			if (doc == null || host == null || barType == null || curves == null || curves.Count == 0)
				return null;
			Rebar rebar = new Rebar();
			rebar.Name = barType.Name;
			rebar.TypeId = barType.Id;
			rebar.Style = style;
			rebar.HostId = host.Id;
			rebar.HookStartTypeId = startHook != null ? startHook.Id : ElementId.InvalidElementId;
			rebar.HookEndTypeId = endHook != null ? endHook.Id : ElementId.InvalidElementId;
			rebar.Normal = norm;
			rebar.curves.AddRange(curves);
			rebar.Quantity = 1;
			foreach (BuiltInParameter p in new[] { BuiltInParameter.ALL_MODEL_MARK, BuiltInParameter.REBAR_ELEM_IMAGE_URL, BuiltInParameter.REBAR_TRAY_ID })
				rebar.AddParameter(new Parameter(new InternalDefinition { Name = p.ToString(), BuiltInParameter = p }, StorageType.String, ""));
			return doc.Add(rebar);
		}

		/// <summary>
		/// Lays the set out as count bars at spacing along the normal (or against it).
		/// </summary>
		public void SetLayoutAsNumberWithSpacing(int count, double spacing, bool barsOnNormalSide, bool includeFirstBar, bool includeLastBar)
		{
			Quantity = count;
			Spacing = barsOnNormalSide ? spacing : -spacing;
		}

		public ElementId GetHostId() { return HostId ?? ElementId.InvalidElementId; }

		public ElementId GetShapeId() { return ShapeId ?? ElementId.InvalidElementId; }

		/// <summary>The hook types, the number of bars and their spacing (positive), as the set has them.</summary>
		internal override Parameter OwnValue(BuiltInParameter builtInParameter)
		{
			switch (builtInParameter)
			{
				case BuiltInParameter.REBAR_ELEM_HOOK_START_TYPE: return Own(builtInParameter, StorageType.ElementId, HookStartTypeId ?? ElementId.InvalidElementId);
				case BuiltInParameter.REBAR_ELEM_HOOK_END_TYPE: return Own(builtInParameter, StorageType.ElementId, HookEndTypeId ?? ElementId.InvalidElementId);
				case BuiltInParameter.REBAR_ELEM_QUANTITY_OF_BARS: return Own(builtInParameter, StorageType.Integer, Quantity);
				case BuiltInParameter.REBAR_ELEM_BAR_SPACING: return Own(builtInParameter, StorageType.Double, System.Math.Abs(Spacing));
				default: return null;
			}
		}

		private static Parameter Own(BuiltInParameter builtInParameter, StorageType storage, object value)
		{
			return new Parameter(new InternalDefinition { Name = builtInParameter.ToString(), BuiltInParameter = builtInParameter }, storage, value) { IsReadOnly = true };
		}

		public bool IsUnobscuredInView(View view)
		{
			bool value;
			return view != null && unobscured.TryGetValue(view.Id.IntegerValue, out value) && value;
		}

		public void SetUnobscuredInView(View view, bool value) { unobscured[view.Id.IntegerValue] = value; }

		public bool IsSolidInView(View3D view)
		{
			bool value;
			return view != null && solid.TryGetValue(view.Id.IntegerValue, out value) && value;
		}

		public void SetSolidInView(View3D view, bool value) { solid[view.Id.IntegerValue] = value; }

	}
}
