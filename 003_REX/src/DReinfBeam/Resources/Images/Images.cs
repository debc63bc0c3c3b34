/*
 * Gives typed access to the module's embedded images. The ResourceManager property creates one
 * manager on first use, and every bitmap property then asks it for the resource of the same name
 * in Culture and casts the result. Nothing is looked up or cached per image, so each read of a
 * property goes back to the manager.
 */
using System.Globalization;
using System.Resources;

namespace REX.DReinfBeam.Resources.Images
{
  /// <summary>The module's images (Images.resx beside this file).</summary>
  internal class Images
  {
    /// <summary>
    /// Null until the ResourceManager getter runs the first time; after that every image lookup
    /// shares this one instance.
    /// </summary>
    private static ResourceManager resourceMan;

    internal static ResourceManager ResourceManager
    {
      get
      {
        // The base name must match the name the image resources are embedded under in this class's
        // assembly, or every lookup below fails at run time.
        if (resourceMan == null)
          resourceMan = new ResourceManager("REX.DReinfBeam.Resources.Images.Images", typeof(Images).Assembly);
        return resourceMan;
      }
    }

    /// <summary>
    /// While this stays null, ResourceManager uses the thread's current UI culture; setting it
    /// makes every image property below look in that one culture instead, falling back to the
    /// neutral resources.
    /// </summary>
    internal static CultureInfo Culture { get; set; }

    /// <summary>
    /// Like each property below, this looks the image up by its own name on every read; a missing
    /// name gives null through the cast, while a resource of another type throws
    /// InvalidCastException.
    /// </summary>
    internal static System.Drawing.Bitmap BMP_StirrAdd11 { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("BMP_StirrAdd11", Culture); } }
    internal static System.Drawing.Bitmap BMP_StirrAdd12 { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("BMP_StirrAdd12", Culture); } }
    internal static System.Drawing.Bitmap BMP_StirrAdd21 { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("BMP_StirrAdd21", Culture); } }
    internal static System.Drawing.Bitmap BMP_StirrAdd22 { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("BMP_StirrAdd22", Culture); } }
    internal static System.Drawing.Bitmap BMP_StirrAdd31 { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("BMP_StirrAdd31", Culture); } }
    internal static System.Drawing.Bitmap BMP_StirrAdd32 { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("BMP_StirrAdd32", Culture); } }
    internal static System.Drawing.Bitmap BMP_StirrAdd41 { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("BMP_StirrAdd41", Culture); } }
    internal static System.Drawing.Bitmap BMP_StirrAdd42 { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("BMP_StirrAdd42", Culture); } }
    internal static System.Drawing.Bitmap BMP_StirrType1 { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("BMP_StirrType1", Culture); } }
    internal static System.Drawing.Bitmap BMP_StirrType2 { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("BMP_StirrType2", Culture); } }
    internal static System.Drawing.Bitmap BMP_StirrType3 { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("BMP_StirrType3", Culture); } }
    internal static System.Drawing.Bitmap BMP_StirrType4 { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("BMP_StirrType4", Culture); } }
    internal static System.Drawing.Bitmap Combo_Stirr1 { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Combo_Stirr1", Culture); } }
    internal static System.Drawing.Bitmap Combo_Stirr2 { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Combo_Stirr2", Culture); } }
    internal static System.Drawing.Bitmap Combo_Stirr3 { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Combo_Stirr3", Culture); } }
    internal static System.Drawing.Bitmap Combo_Stirr4 { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Combo_Stirr4", Culture); } }
    internal static System.Drawing.Bitmap LapSplice { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("LapSplice", Culture); } }
    internal static System.Drawing.Bitmap LengthOverSupportBottom { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("LengthOverSupportBottom", Culture); } }
    internal static System.Drawing.Bitmap LengthOverSupportTop { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("LengthOverSupportTop", Culture); } }
  }
}
