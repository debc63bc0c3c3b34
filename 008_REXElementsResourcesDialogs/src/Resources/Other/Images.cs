using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;
namespace REX.Elements.Resources.Other
{
    /// <summary>The images of the element list: the plus/minus icon of a type row.</summary>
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
                    resourceMan = new ResourceManager("REX.Elements.Resources.Other.Images", typeof(Images).Assembly);
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static Bitmap minus
        {
            get { return (Bitmap)ResourceManager.GetObject("minus", resourceCulture); }
        }

        internal static Bitmap plus
        {
            get { return (Bitmap)ResourceManager.GetObject("plus", resourceCulture); }
        }
    }
}
