using Autodesk.REX.Framework;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using REX.Common.Structural.Concrete;
using REX.Common.Structural.Material;

namespace REX.Common.Revit.Concrete
{
	/// <summary>
	/// Conversions between the CAD host's reinforcement types and the modules' REX bars, hooks and
	/// lengths.
	/// </summary>
	public static class REXUtilities
	{
		/// <summary>
		/// A length of the host (a cover distance) in the modules' unit, the metre: the CAD host
		/// keeps feet; other hosts hand metres over.
		/// </summary>
		public static double REXUnitChar(REXContext Context, double HostLength)
		{
			return Context != null && Context.Product.Type == REXInterfaceType.RevitNative ? HostLength * REXRebar.HostFoot : HostLength;
		}

		/// <summary>
		/// The bar type as a REX bar (metres): its name, diameter, bend diameters (standard, stirrup, hook)
		/// and steel (the material its "Material" parameter names). An empty bar for no type.
		/// </summary>
		public static REXBar ConvertToREXBar(Document Doc, RebarBarType Type)
		{
			if (Type == null)
				return new REXBar();
			REXMaterialSteel steel = null;
			Parameter p = Type.LookupParameter(REXRebar.MATERIAL);
			Material material = (p != null && Doc != null) ? Doc.GetElement(p.AsElementId()) as Material : null;
			if (material != null)
				steel = new REXMaterialSteel { Name = material.Name };
			double f = REXRebar.HostFoot;
			return new REXBar(Type.Name, Type.BarDiameter * f,
				new REXBarParam(Type.StandardBendDiameter * f, Type.StirrupTieBendDiameter * f, Type.StandardHookBendDiameter * f, steel));
		}

		/// <summary>
		/// The hook type as a REX hook: name, angle and straight length in bar diameters. An empty
		/// hook (no angle) for no type.
		/// </summary>
		public static REXHook ConvertToREXHook(RebarHookType Type)
		{
			if (Type == null)
				return new REXHook("", 0.0, 0.0);
			return new REXHook(Type.Name, Type.HookAngle, Type.StraightLineMultiplier);
		}
	}
}
