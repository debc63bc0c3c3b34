/*
 * Gives typed access to bitmaps embedded in the assembly under the base name
 * REX.DM2008SteelMembersDefinition.Properties.Resources. One ResourceManager serves every
 * property: it is created on the first read of ResourceManager and reused afterwards. Each
 * property fetches the object whose key equals its own name, passes resourceCulture so a
 * culture-specific copy can be chosen, and casts the result to Bitmap.
 */
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace REX.DM2008SteelMembersDefinition.Properties
{
	/// <summary>
	/// The module's images: the colour marks of the member roles on the group page.
	/// </summary>
	internal class Resources
	{
		private static ResourceManager resourceMan;
		/// <summary>
		/// Culture passed to every lookup; while it is null the manager uses the current UI
		/// culture.
		/// </summary>
		private static CultureInfo resourceCulture;

		internal static ResourceManager ResourceManager
		{
			get
			{
				// Built on first use, so the assembly's resources are not opened until an image or
				// the manager itself is first asked for.
				if (resourceMan == null)
					resourceMan = new ResourceManager("REX.DM2008SteelMembersDefinition.Properties.Resources", typeof(Resources).Assembly);
				return resourceMan;
			}
		}

		internal static Bitmap ICON_Color_01
		{
			// If no resource has this key, GetObject returns null and the property yields null; an
			// object of another type makes the cast throw InvalidCastException.
			get { return (Bitmap)ResourceManager.GetObject("ICON_Color_01", resourceCulture); }
		}

		internal static Bitmap ICON_Color_02
		{
			get { return (Bitmap)ResourceManager.GetObject("ICON_Color_02", resourceCulture); }
		}

		internal static Bitmap ICON_Color_05
		{
			get { return (Bitmap)ResourceManager.GetObject("ICON_Color_05", resourceCulture); }
		}

		internal static Bitmap ICON_Color_06
		{
			get { return (Bitmap)ResourceManager.GetObject("ICON_Color_06", resourceCulture); }
		}

		internal static Bitmap ICON_Color_07
		{
			get { return (Bitmap)ResourceManager.GetObject("ICON_Color_07", resourceCulture); }
		}

		internal static Bitmap ICON_Color_08
		{
			get { return (Bitmap)ResourceManager.GetObject("ICON_Color_08", resourceCulture); }
		}

		internal static Bitmap ICON_Color_11
		{
			get { return (Bitmap)ResourceManager.GetObject("ICON_Color_11", resourceCulture); }
		}

		internal static Bitmap ICON_Color_14
		{
			get { return (Bitmap)ResourceManager.GetObject("ICON_Color_14", resourceCulture); }
		}

		internal static Bitmap ICON_Color_15
		{
			get { return (Bitmap)ResourceManager.GetObject("ICON_Color_15", resourceCulture); }
		}

		internal static Bitmap ICON_Color_16
		{
			get { return (Bitmap)ResourceManager.GetObject("ICON_Color_16", resourceCulture); }
		}

		internal static Bitmap ICON_Color_17
		{
			get { return (Bitmap)ResourceManager.GetObject("ICON_Color_17", resourceCulture); }
		}

		internal static Bitmap ICON_Color_18
		{
			get { return (Bitmap)ResourceManager.GetObject("ICON_Color_18", resourceCulture); }
		}

		internal static Bitmap ICON_Color_19
		{
			get { return (Bitmap)ResourceManager.GetObject("ICON_Color_19", resourceCulture); }
		}

		internal static Bitmap ICON_Color_22
		{
			get { return (Bitmap)ResourceManager.GetObject("ICON_Color_22", resourceCulture); }
		}
	}
}
