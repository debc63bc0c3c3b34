/*
 * Loads the tie joint's bitmaps from the assembly's embedded resources by name: pictures of the
 * stiffener types for round and rectangular plates, and the four page-list icons. One shared
 * ResourceManager, created on first use, serves every property, and each property looks up its
 * image for Culture and casts the result to Bitmap.
 */
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace REX.DSteelConnTie.Properties
{
	/// <summary>
	/// The tie joint's images (Resources.resx): the stiffener types and the page list.
	/// </summary>
	internal class Resources
	{
		private static ResourceManager resourceMan;

		internal static ResourceManager ResourceManager
		{
			get
			{
				// Created on the first read and then reused; its base name must match the embedded
				// resource's full name, or the lookups fail.
				if (resourceMan == null)
					resourceMan = new ResourceManager("REX.DSteelConnTie.Properties.Resources", typeof(Resources).Assembly);
				return resourceMan;
			}
		}

		/// <summary>
		/// While left null, GetObject uses the current thread's UI culture; setting it applies to
		/// every image read afterwards.
		/// </summary>
		internal static CultureInfo Culture { get; set; }

		internal static Bitmap Stiffeners_No_Circle { get { return (Bitmap)ResourceManager.GetObject("Stiffeners_No_Circle", Culture); } }
		internal static Bitmap Stiffeners_Circle { get { return (Bitmap)ResourceManager.GetObject("Stiffeners_Circle", Culture); } }
		internal static Bitmap Stiffeners_2Bolts_Circle { get { return (Bitmap)ResourceManager.GetObject("Stiffeners_2Bolts_Circle", Culture); } }
		internal static Bitmap Stiffeners_No_Rect { get { return (Bitmap)ResourceManager.GetObject("Stiffeners_No_Rect", Culture); } }
		internal static Bitmap Stiffeners_Rect_V { get { return (Bitmap)ResourceManager.GetObject("Stiffeners_Rect_V", Culture); } }
		internal static Bitmap Stiffeners_Rect_H { get { return (Bitmap)ResourceManager.GetObject("Stiffeners_Rect_H", Culture); } }
		internal static Bitmap Stiffeners_Rect_VH { get { return (Bitmap)ResourceManager.GetObject("Stiffeners_Rect_VH", Culture); } }
		internal static Bitmap Stiffeners_Rect_X { get { return (Bitmap)ResourceManager.GetObject("Stiffeners_Rect_X", Culture); } }
		/// <summary>
		/// MainControl.SetImageList adds these four in this order, so their indexes follow the
		/// pages' layout indexes 0 to 3.
		/// </summary>
		internal static Bitmap List_Geometry { get { return (Bitmap)ResourceManager.GetObject("List_Geometry", Culture); } }
		internal static Bitmap List_Connectors { get { return (Bitmap)ResourceManager.GetObject("List_Connectors", Culture); } }
		internal static Bitmap List_Plates { get { return (Bitmap)ResourceManager.GetObject("List_Plates", Culture); } }
		internal static Bitmap List_CodeParams { get { return (Bitmap)ResourceManager.GetObject("List_CodeParams", Culture); } }
	}
}
