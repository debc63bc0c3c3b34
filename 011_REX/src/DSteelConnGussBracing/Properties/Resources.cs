/*
 * Serves the module's bitmaps by name from the assembly's embedded resource table. One shared
 * ResourceManager is built on first use, and every image property reads through it with the
 * optional Culture. The pages stack several of these images into one picture: the plate background
 * first, then the diagonal layers, then the bar numbers. The page list takes the three List_*
 * icons.
 */
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace REX.DSteelConnGussBracing.Properties
{
	/// <summary>
	/// The gusset bracing's images (Resources.resx): the geometry sketch's layers (plate, each
	/// diagonal bolted or welded, the uncut pairs, the bars' numbers), the bar positions the bars
	/// pages offer (Pos_*) and the page list (List_*).
	/// </summary>
	internal class Resources
	{
		/// <summary>
		/// Null until the first property read creates it; after that every lookup reuses the same
		/// manager.
		/// </summary>
		private static ResourceManager resourceMan;

		internal static ResourceManager ResourceManager
		{
			get
			{
				// The base name must equal the embedded table's full name. If it does not, every
				// GetObject call below throws MissingManifestResourceException instead of
				// returning an image.
				if (resourceMan == null)
					resourceMan = new ResourceManager("REX.DSteelConnGussBracing.Properties.Resources", typeof(Resources).Assembly);
				return resourceMan;
			}
		}

		/// <summary>
		/// Null means GetObject looks up with the current UI culture, which is the usual case here.
		/// </summary>
		internal static CultureInfo Culture { get; set; }

		/// <summary>
		/// Each property casts GetObject's result. A name missing from the table gives null, and
		/// the cast passes that null on to the caller.
		/// </summary>
		internal static Bitmap BMP_Plate_Backround { get { return (Bitmap)ResourceManager.GetObject("BMP_Plate_Backround", Culture); } }
		internal static Bitmap BMP_Geom_plate { get { return (Bitmap)ResourceManager.GetObject("BMP_Geom_plate", Culture); } }
		internal static Bitmap BMP_Geom_bar1_Bolted { get { return (Bitmap)ResourceManager.GetObject("BMP_Geom_bar1_Bolted", Culture); } }
		internal static Bitmap BMP_Geom_bar1_Welded { get { return (Bitmap)ResourceManager.GetObject("BMP_Geom_bar1_Welded", Culture); } }
		internal static Bitmap BMP_Geom_bar2_Bolted { get { return (Bitmap)ResourceManager.GetObject("BMP_Geom_bar2_Bolted", Culture); } }
		internal static Bitmap BMP_Geom_bar2_Welded { get { return (Bitmap)ResourceManager.GetObject("BMP_Geom_bar2_Welded", Culture); } }
		internal static Bitmap BMP_Geom_bar3_Bolted { get { return (Bitmap)ResourceManager.GetObject("BMP_Geom_bar3_Bolted", Culture); } }
		internal static Bitmap BMP_Geom_bar3_Welded { get { return (Bitmap)ResourceManager.GetObject("BMP_Geom_bar3_Welded", Culture); } }
		internal static Bitmap BMP_Geom_bar4_Bolted { get { return (Bitmap)ResourceManager.GetObject("BMP_Geom_bar4_Bolted", Culture); } }
		internal static Bitmap BMP_Geom_bar4_Welded { get { return (Bitmap)ResourceManager.GetObject("BMP_Geom_bar4_Welded", Culture); } }
		internal static Bitmap BMP_Geom_bar13_Bolted { get { return (Bitmap)ResourceManager.GetObject("BMP_Geom_bar13_Bolted", Culture); } }
		internal static Bitmap BMP_Geom_bar13_Welded { get { return (Bitmap)ResourceManager.GetObject("BMP_Geom_bar13_Welded", Culture); } }
		internal static Bitmap BMP_Geom_bar24_Bolted { get { return (Bitmap)ResourceManager.GetObject("BMP_Geom_bar24_Bolted", Culture); } }
		internal static Bitmap BMP_Geom_bar24_Welded { get { return (Bitmap)ResourceManager.GetObject("BMP_Geom_bar24_Welded", Culture); } }
		/// <summary>
		/// The bar number layers are drawn last, over the diagonal layers, so the numbers stay
		/// visible.
		/// </summary>
		internal static Bitmap BMP_bar1_Number { get { return (Bitmap)ResourceManager.GetObject("BMP_bar1_Number", Culture); } }
		internal static Bitmap BMP_bar2_Number { get { return (Bitmap)ResourceManager.GetObject("BMP_bar2_Number", Culture); } }
		internal static Bitmap BMP_bar3_Number { get { return (Bitmap)ResourceManager.GetObject("BMP_bar3_Number", Culture); } }
		internal static Bitmap BMP_bar4_Number { get { return (Bitmap)ResourceManager.GetObject("BMP_bar4_Number", Culture); } }
		/// <summary>
		/// MainControl adds these icons in this order, matching the layout's image indexes 0, 1 and
		/// 2.
		/// </summary>
		internal static Bitmap List_Geometry { get { return (Bitmap)ResourceManager.GetObject("List_Geometry", Culture); } }
		internal static Bitmap List_Bars { get { return (Bitmap)ResourceManager.GetObject("List_Bars", Culture); } }
		internal static Bitmap List_Connectors { get { return (Bitmap)ResourceManager.GetObject("List_Connectors", Culture); } }
	}
}
