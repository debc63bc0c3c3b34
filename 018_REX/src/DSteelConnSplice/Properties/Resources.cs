/*
 * Gives typed, name-based access to the bitmaps embedded in the assembly's Properties.Resources
 * resource set. One ResourceManager is created on first use and then reused. Every bitmap property
 * goes through Get, which asks that manager for the named object under the Culture override and
 * casts it to Bitmap. MainControl.SetImageList is the shown caller, reading b1 for a symmetrical
 * splice and b4 otherwise.
 */
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace REX.DSteelConnSplice.Properties
{
    /// <summary>
    /// The splice's images (Resources.resx beside this file): the plate layouts of the
    /// beam-to-beam (b1-b19) and column-to-column (c2c_1-c2c_19) splices.
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// Null until ResourceManager is first read; after that it holds the one manager that every
        /// lookup shares.
        /// </summary>
        private static ResourceManager resourceMan;
        /// <summary>
        /// Null by default, which makes the ResourceManager look up under the current UI culture;
        /// setting Culture forces another culture on every later lookup.
        /// </summary>
        private static CultureInfo resourceCulture;

        /// <summary>
        /// Nothing needs an instance, since every member used for lookups is static.
        /// </summary>
        internal Resources()
        {
        }

        internal static ResourceManager ResourceManager
        {
            get
            {
                // The base name must match the embedded resource's full name (namespace plus
                // class); if no matching resources are found, lookups throw
                // MissingManifestResourceException.
                if (resourceMan == null)
                    resourceMan = new ResourceManager("REX.DSteelConnSplice.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>
        /// A name absent from the resource set gives null, so the property returns null; an entry
        /// that is not a Bitmap makes the cast throw InvalidCastException.
        /// </summary>
        private static Bitmap Get(string name)
        {
            return (Bitmap)ResourceManager.GetObject(name, resourceCulture);
        }

        /// <summary>
        /// Each property looks up its own name again on every read; nothing is cached at this
        /// level.
        /// </summary>
        internal static Bitmap b1 { get { return Get("b1"); } }
        internal static Bitmap b2 { get { return Get("b2"); } }
        internal static Bitmap b3 { get { return Get("b3"); } }
        internal static Bitmap b4 { get { return Get("b4"); } }
        internal static Bitmap b5 { get { return Get("b5"); } }
        internal static Bitmap b6 { get { return Get("b6"); } }
        internal static Bitmap b7 { get { return Get("b7"); } }
        internal static Bitmap b8 { get { return Get("b8"); } }
        internal static Bitmap b9 { get { return Get("b9"); } }
        internal static Bitmap b10 { get { return Get("b10"); } }
        internal static Bitmap b11 { get { return Get("b11"); } }
        internal static Bitmap b12 { get { return Get("b12"); } }
        internal static Bitmap b13 { get { return Get("b13"); } }
        internal static Bitmap b14 { get { return Get("b14"); } }
        internal static Bitmap b15 { get { return Get("b15"); } }
        internal static Bitmap b16 { get { return Get("b16"); } }
        internal static Bitmap b17 { get { return Get("b17"); } }
        internal static Bitmap b18 { get { return Get("b18"); } }
        internal static Bitmap b19 { get { return Get("b19"); } }
        /// <summary>
        /// The column-to-column set uses the c2c_ prefix and is numbered 1 to 19, like the beam
        /// set.
        /// </summary>
        internal static Bitmap c2c_1 { get { return Get("c2c_1"); } }
        internal static Bitmap c2c_2 { get { return Get("c2c_2"); } }
        internal static Bitmap c2c_3 { get { return Get("c2c_3"); } }
        internal static Bitmap c2c_4 { get { return Get("c2c_4"); } }
        internal static Bitmap c2c_5 { get { return Get("c2c_5"); } }
        internal static Bitmap c2c_6 { get { return Get("c2c_6"); } }
        internal static Bitmap c2c_7 { get { return Get("c2c_7"); } }
        internal static Bitmap c2c_8 { get { return Get("c2c_8"); } }
        internal static Bitmap c2c_9 { get { return Get("c2c_9"); } }
        internal static Bitmap c2c_10 { get { return Get("c2c_10"); } }
        internal static Bitmap c2c_11 { get { return Get("c2c_11"); } }
        internal static Bitmap c2c_12 { get { return Get("c2c_12"); } }
        internal static Bitmap c2c_13 { get { return Get("c2c_13"); } }
        internal static Bitmap c2c_14 { get { return Get("c2c_14"); } }
        internal static Bitmap c2c_15 { get { return Get("c2c_15"); } }
        internal static Bitmap c2c_16 { get { return Get("c2c_16"); } }
        internal static Bitmap c2c_17 { get { return Get("c2c_17"); } }
        internal static Bitmap c2c_18 { get { return Get("c2c_18"); } }
        internal static Bitmap c2c_19 { get { return Get("c2c_19"); } }
    }
}
