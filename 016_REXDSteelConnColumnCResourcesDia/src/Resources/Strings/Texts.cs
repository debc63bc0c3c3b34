/*
 * Gives the column base's localized strings: each property looks up its own name in one shared
 * ResourceManager, using the culture in Culture.
 */
using System.Globalization;
using System.Resources;

namespace REX.DSteelConnColumnC.Resources.Strings
{
	/// <summary>
	/// The module's texts (Texts.resx): its description and the page names.
	/// </summary>
	internal class Texts
	{
		private static ResourceManager resourceMan;

		internal static ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
					resourceMan = new ResourceManager("REX.DSteelConnColumnC.Resources.Strings.Texts", typeof(Texts).Assembly);
				return resourceMan;
			}
		}

		internal static CultureInfo Culture { get; set; }

		/// <summary>
		/// Extension.OnGetText reads the same manager by key without Culture, so its results match
		/// these properties only while Culture is null.
		/// </summary>
		internal static string REX_ModuleDescription { get { return ResourceManager.GetString("REX_ModuleDescription", Culture); } }
		internal static string Layout_Column { get { return ResourceManager.GetString("Layout_Column", Culture); } }
		internal static string Layout_Plate { get { return ResourceManager.GetString("Layout_Plate", Culture); } }
		internal static string Layout_Foot { get { return ResourceManager.GetString("Layout_Foot", Culture); } }
	}
}
