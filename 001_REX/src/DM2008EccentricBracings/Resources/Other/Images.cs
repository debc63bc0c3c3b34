using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;
namespace REX.DM2008EccentricBracings.Resources.Other
{
    /// <summary>The module's images: the verified / not verified marks of the results page.</summary>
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
                    resourceMan = new ResourceManager("REX.DM2008EccentricBracings.Resources.Other.Images", typeof(Images).Assembly);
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
