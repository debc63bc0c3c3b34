/*
 * Serves the Lambda bitmap from the embedded Properties.Resources table, creating its
 * ResourceManager on the first lookup and reusing it afterwards.
 */
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace REX.DM2008SteelMembersCodeParameters.Properties
{
	/// <summary>
	/// The module's images: the λ sign beside the slenderness check.
	/// </summary>
	internal class Resources
	{
		private static ResourceManager resourceMan;
		private static CultureInfo resourceCulture;

		internal static ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
					resourceMan = new ResourceManager("REX.DM2008SteelMembersCodeParameters.Properties.Resources", typeof(Resources).Assembly);
				return resourceMan;
			}
		}

		internal static Bitmap Lambda
		{
			// resourceCulture is never set here, so the current UI culture applies; an absent
			// entry gives null.
			get { return (Bitmap)ResourceManager.GetObject("Lambda", resourceCulture); }
		}
	}
}
