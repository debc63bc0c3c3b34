/*
 * Looks up the tie joint's localized strings. Each static property asks one shared ResourceManager
 * for the string stored under a key equal to the property's own name, in the culture held in
 * Culture. No call order is needed, because the first property read creates the manager. Setting
 * Culture changes the language of every later read; while it stays null, lookups follow the
 * thread's current UI culture.
 */
using System.Globalization;
using System.Resources;

namespace REX.DSteelConnTie.Resources.Strings
{
	/// <summary>
	/// The tie joint's texts (Texts.resx).
	/// </summary>
	internal class Texts
	{
		/// <summary>
		/// Left null until ResourceManager is first read, then kept and shared by every string
		/// property of the class.
		/// </summary>
		private static ResourceManager resourceMan;

		/// <summary>
		/// The base name must match the namespace and file name of the embedded Texts resources. If
		/// it does not, the first lookup throws MissingManifestResourceException.
		/// </summary>
		internal static ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
					resourceMan = new ResourceManager("REX.DSteelConnTie.Resources.Strings.Texts", typeof(Texts).Assembly);
				return resourceMan;
			}
		}

		/// <summary>
		/// Null by default. A culture with no translation of a key falls back through its parent
		/// cultures to the neutral resources.
		/// </summary>
		internal static CultureInfo Culture { get; set; }

		/// <summary>
		/// Each getter looks its key up again on every read; nothing is cached here. A key absent
		/// from the resources returns null rather than throwing, so callers showing these texts may
		/// receive null.
		/// </summary>
		internal static string AlongAnArcSpacing { get { return ResourceManager.GetString("AlongAnArcSpacing", Culture); } }
		internal static string ControlBolts_Arrangement_Edge { get { return ResourceManager.GetString("ControlBolts_Arrangement_Edge", Culture); } }
		internal static string ControlBolts_Arrangement_Rectangular { get { return ResourceManager.GetString("ControlBolts_Arrangement_Rectangular", Culture); } }
		internal static string ControlBolts_Arrangement_Staggered { get { return ResourceManager.GetString("ControlBolts_Arrangement_Staggered", Culture); } }
		internal static string DistanceFromEdge { get { return ResourceManager.GetString("DistanceFromEdge", Culture); } }
		internal static string DistanceFromHorizontalEdgePlate { get { return ResourceManager.GetString("DistanceFromHorizontalEdgePlate", Culture); } }
		internal static string DistanceFromHorizontalEdgeSection { get { return ResourceManager.GetString("DistanceFromHorizontalEdgeSection", Culture); } }
		internal static string DistanceFromVerticalEdgePlate { get { return ResourceManager.GetString("DistanceFromVerticalEdgePlate", Culture); } }
		internal static string DistanceFromVerticalEdgeSection { get { return ResourceManager.GetString("DistanceFromVerticalEdgeSection", Culture); } }
		internal static string ErrorSelectType { get { return ResourceManager.GetString("ErrorSelectType", Culture); } }
		internal static string HorizontalSpacing { get { return ResourceManager.GetString("HorizontalSpacing", Culture); } }
		internal static string Layout_CodeParams { get { return ResourceManager.GetString("Layout_CodeParams", Culture); } }
		internal static string Layout_Connectors { get { return ResourceManager.GetString("Layout_Connectors", Culture); } }
		internal static string Layout_Geometry { get { return ResourceManager.GetString("Layout_Geometry", Culture); } }
		internal static string Layout_Plates { get { return ResourceManager.GetString("Layout_Plates", Culture); } }
		internal static string MessageBox_CaptionQuestion { get { return ResourceManager.GetString("MessageBox_CaptionQuestion", Culture); } }
		internal static string MessageBox_ErrorQuestion { get { return ResourceManager.GetString("MessageBox_ErrorQuestion", Culture); } }
		internal static string NumberOfBolts { get { return ResourceManager.GetString("NumberOfBolts", Culture); } }
		internal static string Plates_Label_Diameter { get { return ResourceManager.GetString("Plates_Label_Diameter", Culture); } }
		internal static string Plates_Label_Height { get { return ResourceManager.GetString("Plates_Label_Height", Culture); } }
		internal static string REX_ModuleDescription { get { return ResourceManager.GetString("REX_ModuleDescription", Culture); } }
		internal static string WeldsCalculationType_InternalForces { get { return ResourceManager.GetString("WeldsCalculationType_InternalForces", Culture); } }
		internal static string WeldsCalculationType_SectionCapacity { get { return ResourceManager.GetString("WeldsCalculationType_SectionCapacity", Culture); } }
		internal static string WeldsType_Butt { get { return ResourceManager.GetString("WeldsType_Butt", Culture); } }
		internal static string WeldsType_Fillet { get { return ResourceManager.GetString("WeldsType_Fillet", Culture); } }
	}
}
