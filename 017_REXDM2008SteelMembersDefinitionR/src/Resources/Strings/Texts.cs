/*
 * Gives typed access to the strings embedded in the assembly under the base name
 * REX.DM2008SteelMembersDefinition.Resources.Strings.Texts. A single ResourceManager serves every
 * property and is made on the first read of ResourceManager. Each property asks for the string
 * whose key is its own name and passes resourceCulture, so translations in satellite assemblies
 * are picked by culture.
 */
using System.Globalization;
using System.Resources;

namespace REX.DM2008SteelMembersDefinition.Resources.Strings
{
	/// <summary>
	/// The module's texts: grid columns, frame kinds, page titles and messages.
	/// </summary>
	internal class Texts
	{
		private static ResourceManager resourceMan;
		/// <summary>
		/// Culture for every lookup; while it is null, the manager uses the current UI culture and
		/// then falls back to the neutral resources.
		/// </summary>
		private static CultureInfo resourceCulture;

		internal static ResourceManager ResourceManager
		{
			get
			{
				// Created on first use and reused afterwards, so every property reads through one
				// manager.
				if (resourceMan == null)
					resourceMan = new ResourceManager("REX.DM2008SteelMembersDefinition.Resources.Strings.Texts", typeof(Texts).Assembly);
				return resourceMan;
			}
		}

		/// <summary>
		/// GetString returns null when the key is missing, so a renamed resource entry shows up as
		/// a null text rather than an error; it throws if the entry exists but is not a string.
		/// </summary>
		internal static string COLUMN_bar_number { get { return ResourceManager.GetString("COLUMN_bar_number", resourceCulture); } }
		internal static string COLUMN_element_type { get { return ResourceManager.GetString("COLUMN_element_type", resourceCulture); } }
		internal static string COLUMN_section { get { return ResourceManager.GetString("COLUMN_section", resourceCulture); } }
		internal static string COLUMN_material { get { return ResourceManager.GetString("COLUMN_material", resourceCulture); } }
		internal static string Item_CONC { get { return ResourceManager.GetString("Item_CONC", resourceCulture); } }
		internal static string Item_ECC { get { return ResourceManager.GetString("Item_ECC", resourceCulture); } }
		internal static string Item_MRF { get { return ResourceManager.GetString("Item_MRF", resourceCulture); } }
		internal static string Layout_Groups { get { return ResourceManager.GetString("Layout_Groups", resourceCulture); } }
		internal static string Layout_Members { get { return ResourceManager.GetString("Layout_Members", resourceCulture); } }
		internal static string MessageBox_Caption_Warnings { get { return ResourceManager.GetString("MessageBox_Caption_Warnings", resourceCulture); } }
		internal static string MessageBox_Elements_Already_Present { get { return ResourceManager.GetString("MessageBox_Elements_Already_Present", resourceCulture); } }
		internal static string MessageBox_Elements_Not_Steel { get { return ResourceManager.GetString("MessageBox_Elements_Not_Steel", resourceCulture); } }
		internal static string MessageBox_Secondary_Elements { get { return ResourceManager.GetString("MessageBox_Secondary_Elements", resourceCulture); } }
		internal static string MessageBox_Warning_Title { get { return ResourceManager.GetString("MessageBox_Warning_Title", resourceCulture); } }
		internal static string REX_ModuleDescription { get { return ResourceManager.GetString("REX_ModuleDescription", resourceCulture); } }
	}
}
