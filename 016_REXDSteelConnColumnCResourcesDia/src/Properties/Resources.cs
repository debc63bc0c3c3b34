/*
 * Serves the column base's bitmaps. Each property asks one shared ResourceManager for the object
 * stored under the property's own name, in the culture held in Culture, and casts it to Bitmap.
 * The plate and column pages choose one of their three sketches from this class by the footing
 * type in the data.
 */
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace REX.DSteelConnColumnC.Properties
{
	/// <summary>
	/// The module's images (Resources.resx): the footing types for the type list and the sketches of
	/// the footing, plate and column pages per footing type.
	/// </summary>
	internal class Resources
	{
		/// <summary>
		/// Made on the first read of ResourceManager and then shared by every image property.
		/// </summary>
		private static ResourceManager resourceMan;

		internal static ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
					resourceMan = new ResourceManager("REX.DSteelConnColumnC.Properties.Resources", typeof(Resources).Assembly);
				return resourceMan;
			}
		}

		internal static CultureInfo Culture { get; set; }

		/// <summary>
		/// GetObject returns null for a missing name, and the cast passes that null on. A stored
		/// object that is not a Bitmap makes the cast throw InvalidCastException.
		/// </summary>
		internal static Bitmap Combo_Foot_rect { get { return (Bitmap)ResourceManager.GetObject("Combo_Foot_rect", Culture); } }
		internal static Bitmap Combo_Foot_stepped { get { return (Bitmap)ResourceManager.GetObject("Combo_Foot_stepped", Culture); } }
		internal static Bitmap Combo_Foot_sloped { get { return (Bitmap)ResourceManager.GetObject("Combo_Foot_sloped", Culture); } }
		internal static Bitmap BMP_Foot_Rect { get { return (Bitmap)ResourceManager.GetObject("BMP_Foot_Rect", Culture); } }
		internal static Bitmap BMP_Foot_Stepped { get { return (Bitmap)ResourceManager.GetObject("BMP_Foot_Stepped", Culture); } }
		internal static Bitmap BMP_Foot_Sloped { get { return (Bitmap)ResourceManager.GetObject("BMP_Foot_Sloped", Culture); } }
		internal static Bitmap BMP_Plate_Rect { get { return (Bitmap)ResourceManager.GetObject("BMP_Plate_Rect", Culture); } }
		internal static Bitmap BMP_Plate_Stepped { get { return (Bitmap)ResourceManager.GetObject("BMP_Plate_Stepped", Culture); } }
		internal static Bitmap BMP_Plate_Sloped { get { return (Bitmap)ResourceManager.GetObject("BMP_Plate_Sloped", Culture); } }
		internal static Bitmap BMP_Column_Rect { get { return (Bitmap)ResourceManager.GetObject("BMP_Column_Rect", Culture); } }
		internal static Bitmap BMP_Column_Stepped { get { return (Bitmap)ResourceManager.GetObject("BMP_Column_Stepped", Culture); } }
		internal static Bitmap BMP_Column_Sloped { get { return (Bitmap)ResourceManager.GetObject("BMP_Column_Sloped", Culture); } }
	}
}
