using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;
namespace DM2008Steel.Resources.Other
{
    /// <summary>The images of the DM2008 family's shared helpers: the verified / not verified marks of the reports.</summary>
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [DebuggerNonUserCode]
    internal class Images
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal Images()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("DM2008Steel.Resources.Other.Images", typeof(Images).Assembly);
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static Bitmap NotVerified
        {
            get { return (Bitmap)ResourceManager.GetObject("NotVerified", resourceCulture); }
        }

        internal static Bitmap Verified
        {
            get { return (Bitmap)ResourceManager.GetObject("Verified", resourceCulture); }
        }
    }
}
