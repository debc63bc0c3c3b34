/*
 * Reads the module's page titles, grid headings and yes/no words by key from the embedded Texts
 * table. The manager is created on the first lookup and reused, and each property fetches its
 * string again on every read. The Extension takes its five page titles from here and sends all
 * other text names to ResourceManager directly.
 */
using System.Globalization;
using System.Resources;

namespace REX.DM2008SteelMembersCodeParameters.Resources.Strings
{
	/// <summary>
	/// The module's texts: page titles, grid columns and yes/no.
	/// </summary>
	internal class Texts
	{
		private static ResourceManager resourceMan;
		/// <summary>
		/// Never assigned in this file, so every lookup falls back to the thread's current UI
		/// culture.
		/// </summary>
		private static CultureInfo resourceCulture;

		internal static ResourceManager ResourceManager
		{
			get
			{
				// The name must equal the embedded resource's full name; a mismatch only surfaces
				// at the first GetString, as a MissingManifestResourceException.
				if (resourceMan == null)
					resourceMan = new ResourceManager("REX.DM2008SteelMembersCodeParameters.Resources.Strings.Texts", typeof(Texts).Assembly);
				return resourceMan;
			}
		}

		internal static string COLUMN_Buckling_active { get { return ResourceManager.GetString("COLUMN_Buckling_active", resourceCulture); } }
		internal static string COLUMN_Diagram_Type_Y { get { return ResourceManager.GetString("COLUMN_Diagram_Type_Y", resourceCulture); } }
		internal static string COLUMN_Diagram_Type_Z { get { return ResourceManager.GetString("COLUMN_Diagram_Type_Z", resourceCulture); } }
		internal static string COLUMN_element_check_tube { get { return ResourceManager.GetString("COLUMN_element_check_tube", resourceCulture); } }
		internal static string COLUMN_element_num { get { return ResourceManager.GetString("COLUMN_element_num", resourceCulture); } }
		internal static string COLUMN_omega_active { get { return ResourceManager.GetString("COLUMN_omega_active", resourceCulture); } }
		internal static string No { get { return ResourceManager.GetString("No", resourceCulture); } }
		internal static string Yes { get { return ResourceManager.GetString("Yes", resourceCulture); } }
		/// <summary>
		/// The Extension returns this one by name; any other name goes through ResourceManager,
		/// where an unknown key gives null.
		/// </summary>
		internal static string REX_ModuleDescription { get { return ResourceManager.GetString("REX_ModuleDescription", resourceCulture); } }
		internal static string Title_CONC_Bracing { get { return ResourceManager.GetString("Title_CONC_Bracing", resourceCulture); } }
		internal static string Title_CONC_Bracing_Elements { get { return ResourceManager.GetString("Title_CONC_Bracing_Elements", resourceCulture); } }
		internal static string Title_ECC_Elements { get { return ResourceManager.GetString("Title_ECC_Elements", resourceCulture); } }
		internal static string Title_ECC_Links { get { return ResourceManager.GetString("Title_ECC_Links", resourceCulture); } }
		internal static string Title_MRF_Columns { get { return ResourceManager.GetString("Title_MRF_Columns", resourceCulture); } }
		internal static string Verification { get { return ResourceManager.GetString("Verification", resourceCulture); } }
	}
}
