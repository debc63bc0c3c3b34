/*
 * Serves the Lambda bitmap from a second embedded table, Resources.Other.Images, which has its own
 * lazily created manager.
 */
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace REX.DM2008SteelMembersCodeParameters.Resources.Other
{
	/// <summary>
	/// The pictures of the module's reports: the λ sign.
	/// </summary>
	internal class Images
	{
		private static ResourceManager resourceMan;
		private static CultureInfo resourceCulture;

		internal static ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
					resourceMan = new ResourceManager("REX.DM2008SteelMembersCodeParameters.Resources.Other.Images", typeof(Images).Assembly);
				return resourceMan;
			}
		}

		internal static Bitmap Lambda
		{
			// Each read asks the manager again; with resourceCulture null, the current UI culture
			// is used.
			get { return (Bitmap)ResourceManager.GetObject("Lambda", resourceCulture); }
		}
	}
}
