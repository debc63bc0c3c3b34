using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace REX.NTC2008SecondaryElements.Resources.Strings
{
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [DebuggerNonUserCode]
    internal class Texts
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal Texts()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("REX.NTC2008SecondaryElements.Resources.Strings.Texts", typeof(Texts).Assembly);
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        private static string Get(string name)
        {
            return ResourceManager.GetString(name, resourceCulture);
        }

        internal static string EXCEL_error { get { return Get("EXCEL_error"); } }
        internal static string ElementType_Beam { get { return Get("ElementType_Beam"); } }
        internal static string ElementType_Column { get { return Get("ElementType_Column"); } }
        internal static string File_not_saved { get { return Get("File_not_saved"); } }
        internal static string Layout_Results { get { return Get("Layout_Results"); } }
        internal static string Layout_Secondary { get { return Get("Layout_Secondary"); } }
        internal static string Layout_Selection { get { return Get("Layout_Selection"); } }
        internal static string REX_ModuleDescription { get { return Get("REX_ModuleDescription"); } }
        internal static string TextAllShear { get { return Get("TextAllShear"); } }
    }
}
