/*
 * Gives typed access to the column pages' bitmaps, which are stored in an embedded resource and
 * fetched by name through one shared ResourceManager.
 */
using System.Drawing;
using System.Resources;

namespace REX.DReinfColumn.Resources.Images
{
	/// <summary>
	/// The pictures of the column pages (section shapes, dowel types, stirrup kinds).
	/// </summary>
	internal static class Images
	{
		/// <summary>
		/// Created on first use by the ResourceManager property and reused after that.
		/// </summary>
		private static ResourceManager resourceMan;

		internal static ResourceManager ResourceManager
		{
			get
			{
				// There is no lock, so simultaneous first reads may each create a manager, and the
				// last assignment is the one kept.
				if (resourceMan == null)
					resourceMan = new ResourceManager("REX.DReinfColumn.Resources.Images.Images", typeof(Images).Assembly);
				return resourceMan;
			}
		}

		/// <summary>
		/// Each property looks its bitmap up again on every read. If the name is absent, GetObject
		/// returns null. If the entry is not a Bitmap, the cast throws InvalidCastException.
		/// </summary>
		public static Bitmap BMP_dowel_shapebar1 { get { return (Bitmap)ResourceManager.GetObject("BMP_dowel_shapebar1"); } }
		public static Bitmap BMP_dowel_shapebar1_L { get { return (Bitmap)ResourceManager.GetObject("BMP_dowel_shapebar1_L"); } }
		public static Bitmap BMP_dowel_shapebar1_T { get { return (Bitmap)ResourceManager.GetObject("BMP_dowel_shapebar1_T"); } }
		public static Bitmap BMP_dowel_shapebar1_walec { get { return (Bitmap)ResourceManager.GetObject("BMP_dowel_shapebar1_walec"); } }
		public static Bitmap BMP_dowel_shapebar2 { get { return (Bitmap)ResourceManager.GetObject("BMP_dowel_shapebar2"); } }
		public static Bitmap BMP_dowel_shapebar2_L { get { return (Bitmap)ResourceManager.GetObject("BMP_dowel_shapebar2_L"); } }
		public static Bitmap BMP_dowel_shapebar2_T { get { return (Bitmap)ResourceManager.GetObject("BMP_dowel_shapebar2_T"); } }
		public static Bitmap BMP_dowel_shapebar2_walec { get { return (Bitmap)ResourceManager.GetObject("BMP_dowel_shapebar2_walec"); } }
		public static Bitmap BMP_dowel_shapebar3 { get { return (Bitmap)ResourceManager.GetObject("BMP_dowel_shapebar3"); } }
		public static Bitmap BMP_dowel_shapebar3_L { get { return (Bitmap)ResourceManager.GetObject("BMP_dowel_shapebar3_L"); } }
		public static Bitmap BMP_dowel_shapebar3_T { get { return (Bitmap)ResourceManager.GetObject("BMP_dowel_shapebar3_T"); } }
		public static Bitmap BMP_dowel_shapebar3_walec { get { return (Bitmap)ResourceManager.GetObject("BMP_dowel_shapebar3_walec"); } }
		public static Bitmap BMP_dowel_shapebar4 { get { return (Bitmap)ResourceManager.GetObject("BMP_dowel_shapebar4"); } }
		public static Bitmap BMP_dowel_shapebar4_L { get { return (Bitmap)ResourceManager.GetObject("BMP_dowel_shapebar4_L"); } }
		public static Bitmap BMP_dowel_shapebar4_T { get { return (Bitmap)ResourceManager.GetObject("BMP_dowel_shapebar4_T"); } }
		public static Bitmap BMP_dowel_shapebar4_walec { get { return (Bitmap)ResourceManager.GetObject("BMP_dowel_shapebar4_walec"); } }
		/// <summary>
		/// The section-shape pictures follow the same lookup pattern, keyed by their exact resource
		/// names.
		/// </summary>
		public static Bitmap BMP_shapebar2 { get { return (Bitmap)ResourceManager.GetObject("BMP_shapebar2"); } }
		public static Bitmap BMP_shapebar2_L { get { return (Bitmap)ResourceManager.GetObject("BMP_shapebar2_L"); } }
		public static Bitmap BMP_shapebar2_T { get { return (Bitmap)ResourceManager.GetObject("BMP_shapebar2_T"); } }
		public static Bitmap BMP_shapebar2_bundles { get { return (Bitmap)ResourceManager.GetObject("BMP_shapebar2_bundles"); } }
		public static Bitmap BMP_shapebar2_walec { get { return (Bitmap)ResourceManager.GetObject("BMP_shapebar2_walec"); } }
		/// <summary>
		/// The Combo_ names hold the pictures shown for bar and stirrup choices.
		/// </summary>
		public static Bitmap Combo_Bar1 { get { return (Bitmap)ResourceManager.GetObject("Combo_Bar1"); } }
		public static Bitmap Combo_Bar2 { get { return (Bitmap)ResourceManager.GetObject("Combo_Bar2"); } }
		public static Bitmap Combo_Bar3 { get { return (Bitmap)ResourceManager.GetObject("Combo_Bar3"); } }
		public static Bitmap Combo_Bar4 { get { return (Bitmap)ResourceManager.GetObject("Combo_Bar4"); } }
		public static Bitmap Combo_Stirr1 { get { return (Bitmap)ResourceManager.GetObject("Combo_Stirr1"); } }
		public static Bitmap Combo_Stirr2 { get { return (Bitmap)ResourceManager.GetObject("Combo_Stirr2"); } }
		public static Bitmap Combo_Stirr3 { get { return (Bitmap)ResourceManager.GetObject("Combo_Stirr3"); } }
		public static Bitmap Combo_Stirr4 { get { return (Bitmap)ResourceManager.GetObject("Combo_Stirr4"); } }
		public static Bitmap Combo_Stirr5 { get { return (Bitmap)ResourceManager.GetObject("Combo_Stirr5"); } }
		public static Bitmap Combo_Stirr_L1 { get { return (Bitmap)ResourceManager.GetObject("Combo_Stirr_L1"); } }
		public static Bitmap Combo_Stirr_T1 { get { return (Bitmap)ResourceManager.GetObject("Combo_Stirr_T1"); } }
		/// <summary>
		/// Each stirrup kind has a full-size picture and a _small variant, which are separate
		/// resources.
		/// </summary>
		public static Bitmap diamond { get { return (Bitmap)ResourceManager.GetObject("diamond"); } }
		public static Bitmap diamond_small { get { return (Bitmap)ResourceManager.GetObject("diamond_small"); } }
		public static Bitmap pin { get { return (Bitmap)ResourceManager.GetObject("pin"); } }
		public static Bitmap pin_small { get { return (Bitmap)ResourceManager.GetObject("pin_small"); } }
		public static Bitmap shackle { get { return (Bitmap)ResourceManager.GetObject("shackle"); } }
		public static Bitmap shackle_small { get { return (Bitmap)ResourceManager.GetObject("shackle_small"); } }
		public static Bitmap stirrup { get { return (Bitmap)ResourceManager.GetObject("stirrup"); } }
		public static Bitmap stirrup2U { get { return (Bitmap)ResourceManager.GetObject("stirrup2U"); } }
		public static Bitmap stirrup2U_small { get { return (Bitmap)ResourceManager.GetObject("stirrup2U_small"); } }
		public static Bitmap stirrup_small { get { return (Bitmap)ResourceManager.GetObject("stirrup_small"); } }
	}
}
