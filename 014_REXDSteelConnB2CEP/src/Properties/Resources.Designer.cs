namespace REX.DSteelConnB2CEP.Properties {
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    /// <summary>
    ///   The module's images (pictures of the joint and the page list), by name.
    /// </summary>
    internal class Resources {

        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal Resources() {
        }

        internal static ResourceManager ResourceManager {
            get {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("REX.DSteelConnB2CEP.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static Bitmap BMP_BC_geom_welded {
            get { return (Bitmap)ResourceManager.GetObject("BMP_BC_geom_welded", resourceCulture); }
        }

        internal static Bitmap BMP_BC_geom_bolted {
            get { return (Bitmap)ResourceManager.GetObject("BMP_BC_geom_bolted", resourceCulture); }
        }

        internal static Bitmap BMP_picture_geom_welds {
            get { return (Bitmap)ResourceManager.GetObject("BMP_picture_geom_welds", resourceCulture); }
        }

        internal static Bitmap BMP_picture_geom_bolds {
            get { return (Bitmap)ResourceManager.GetObject("BMP_picture_geom_bolds", resourceCulture); }
        }

        internal static Bitmap List_Geometry {
            get { return (Bitmap)ResourceManager.GetObject("List_Geometry", resourceCulture); }
        }

        internal static Bitmap List_Brackets {
            get { return (Bitmap)ResourceManager.GetObject("List_Brackets", resourceCulture); }
        }

        internal static Bitmap List_Bolts {
            get { return (Bitmap)ResourceManager.GetObject("List_Bolts", resourceCulture); }
        }

        internal static Bitmap List_Plate {
            get { return (Bitmap)ResourceManager.GetObject("List_Plate", resourceCulture); }
        }

        internal static Bitmap List_Stiffeners {
            get { return (Bitmap)ResourceManager.GetObject("List_Stiffeners", resourceCulture); }
        }

        internal static Bitmap List_Welds {
            get { return (Bitmap)ResourceManager.GetObject("List_Welds", resourceCulture); }
        }

        internal static Bitmap List_CodeParams {
            get { return (Bitmap)ResourceManager.GetObject("List_CodeParams", resourceCulture); }
        }
    }
}
