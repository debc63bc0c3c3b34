using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using REX.Common.Structural.Material;

namespace REX.Common.Revit.Concrete
{
	/// <summary>
	/// The CAD host's bar and hook types as the reinforcement modules read them: diameters, bend
	/// diameters, hook angles and lengths, and the bar's steel (the material its "Material"
	/// parameter names). Lengths in metres (the host keeps feet), angles in radians.
	/// </summary>
	internal class REXRebar
	{
		internal const string MATERIAL = "Material";

		/// <summary>The CAD host's length unit, the foot, in metres: the host's lengths are read times it.</summary>
		internal const double HostFoot = 0.3048;

		/// <summary>The document the types are read from.</summary>
		protected virtual Document Document { get { return null; } }

		/// <summary>The bar types of the document, in id order.</summary>
		public ReadOnlyCollection<RebarBarType> FamilyBars
		{
			get { return GetDocumentRebarBarTypes().AsReadOnly(); }
		}

		/// <summary>The hook types of the document, in id order.</summary>
		public ReadOnlyCollection<RebarHookType> FamilyHooks
		{
			get { return (Document != null ? Document.Elements.OfType<RebarHookType>().ToList() : new List<RebarHookType>()).AsReadOnly(); }
		}

		public List<RebarBarType> GetDocumentRebarBarTypes()
		{
			return Document != null ? Document.Elements.OfType<RebarBarType>().ToList() : new List<RebarBarType>();
		}

		public double GetDiameter(RebarBarType type)
		{
			return type != null ? type.BarDiameter * HostFoot : 0.0;
		}

		/// <summary>The bend diameter for bars of the style (stirrups and ties: the tie bend diameter).</summary>
		public double GetBendDiameter(RebarBarType type, RebarStyle style)
		{
			if (type == null)
				return 0.0;
			return (style == RebarStyle.StirrupTie ? type.StirrupTieBendDiameter : type.StandardBendDiameter) * HostFoot;
		}

		/// <summary>The bend diameter of the type for the style of the bar set.</summary>
		public double GetBendDiameter(RebarBarType type, Rebar rebar)
		{
			return GetBendDiameter(type, rebar != null ? rebar.Style : RebarStyle.Standard);
		}

		/// <summary>The hook's bend angle; 0 for no hook.</summary>
		public double GetHookAng(RebarHookType hook)
		{
			return hook != null ? hook.HookAngle : 0.0;
		}

		public RebarStyle GetHookStyle(RebarHookType hook)
		{
			return hook != null ? hook.Style : RebarStyle.Standard;
		}

		/// <summary>The hook's straight length in bar diameters; 0 for no hook.</summary>
		public double GetHookLenFactor(RebarHookType hook)
		{
			return hook != null ? hook.StraightLineMultiplier : 0.0;
		}

		/// <summary>The hook's straight length in diameters of the bar (the same for every bar and style).</summary>
		public double GetHookLenFactor(RebarBarType type, RebarHookType hook, RebarStyle style)
		{
			return GetHookLenFactor(hook);
		}

		/// <summary>The bar's steel: the material its "Material" parameter names; null when none.</summary>
		public Material GetMaterial(RebarBarType type)
		{
			if (type == null || Document == null)
				return null;
			Parameter p = type.LookupParameter(MATERIAL);
			return p != null ? Document.GetElement(p.AsElementId()) as Material : null;
		}

		/// <summary>The bar's steel as a material of the project (by name); null when the bar has none.</summary>
		public REXMaterialSteel REXMaterial(RebarBarType type)
		{
			Material material = GetMaterial(type);
			return material != null ? new REXMaterialSteel { Name = material.Name } : null;
		}

		/// <summary>The name of the bar's steel; "" when it has none.</summary>
		public string GetSteelName(RebarBarType type)
		{
			Material material = GetMaterial(type);
			return material != null ? material.Name : "";
		}

		/// <summary>The steel grade of the bar, as the host names it (its material's name).</summary>
		public string GetSteelNameCategory(RebarBarType type)
		{
			return GetSteelName(type);
		}
	}
}
