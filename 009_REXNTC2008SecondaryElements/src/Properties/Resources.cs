/*
 * Hands out the module's bitmaps by name through one resource manager, which is built on first use
 * and kept in a static field for every later lookup.
 */
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace REX.NTC2008SecondaryElements.Properties
{
	/// <summary>
	/// The module's images: the add and remove buttons of the name filters.
	/// </summary>
	internal class Resources
	{
		private static ResourceManager resourceMan;
		private static CultureInfo resourceCulture;

		internal static ResourceManager ResourceManager
		{
			get
			{
				// Built on the first read only; every later read reuses the same manager.
				if (resourceMan == null)
					resourceMan = new ResourceManager("REX.NTC2008SecondaryElements.Properties.Resources", typeof(Resources).Assembly);
				return resourceMan;
			}
		}

		internal static Bitmap BUTTON_and
		{
			// With resourceCulture null, GetObject picks the image for the current UI culture.
			get { return (Bitmap)ResourceManager.GetObject("BUTTON_and", resourceCulture); }
		}

		internal static Bitmap BUTTON_sub
		{
			get { return (Bitmap)ResourceManager.GetObject("BUTTON_sub", resourceCulture); }
		}
	}
}
