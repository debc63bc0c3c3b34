using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace REX.NTC2008QCalculator.Resources.Strings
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
                    resourceMan = new ResourceManager("REX.NTC2008QCalculator.Resources.Strings.Texts", typeof(Texts).Assembly);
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

        internal static string Layout_Masonry { get { return Get("Layout_Masonry"); } }
        internal static string Layout_RC { get { return Get("Layout_RC"); } }
        internal static string Layout_Steel { get { return Get("Layout_Steel"); } }
        internal static string Masonry_Group1_Type1 { get { return Get("Masonry_Group1_Type1"); } }
        internal static string Masonry_Group1_Type2 { get { return Get("Masonry_Group1_Type2"); } }
        internal static string Masonry_Group1_Type3 { get { return Get("Masonry_Group1_Type3"); } }
        internal static string Masonry_Group2_Type1 { get { return Get("Masonry_Group2_Type1"); } }
        internal static string Masonry_Group2_Type2 { get { return Get("Masonry_Group2_Type2"); } }
        internal static string Masonry_Group3_Type1 { get { return Get("Masonry_Group3_Type1"); } }
        internal static string Masonry_Group3_Type2 { get { return Get("Masonry_Group3_Type2"); } }
        internal static string Masonry_Name { get { return Get("Masonry_Name"); } }
        internal static string RC_Duct_CDA { get { return Get("RC_Duct_CDA"); } }
        internal static string RC_Duct_CDB { get { return Get("RC_Duct_CDB"); } }
        internal static string RC_Duct_none { get { return Get("RC_Duct_none"); } }
        internal static string RC_Frame_Type1 { get { return Get("RC_Frame_Type1"); } }
        internal static string RC_Frame_Type2 { get { return Get("RC_Frame_Type2"); } }
        internal static string RC_Frame_Type3 { get { return Get("RC_Frame_Type3"); } }
        internal static string RC_Torsion { get { return Get("RC_Torsion"); } }
        internal static string RC_Wall_Type1 { get { return Get("RC_Wall_Type1"); } }
        internal static string RC_Wall_Type2 { get { return Get("RC_Wall_Type2"); } }
        internal static string RC_Wall_Type3 { get { return Get("RC_Wall_Type3"); } }
        internal static string RC_pendulum { get { return Get("RC_pendulum"); } }
        internal static string RC_type { get { return Get("RC_type"); } }
        internal static string REX_ModuleDescription { get { return Get("REX_ModuleDescription"); } }
        internal static string Steel_Duct_CDA { get { return Get("Steel_Duct_CDA"); } }
        internal static string Steel_Duct_CDB { get { return Get("Steel_Duct_CDB"); } }
        internal static string Steel_Duct_none { get { return Get("Steel_Duct_none"); } }
        internal static string Steel_Name { get { return Get("Steel_Name"); } }
        internal static string Steel_Type1 { get { return Get("Steel_Type1"); } }
        internal static string Steel_Type2 { get { return Get("Steel_Type2"); } }
        internal static string Steel_Type3 { get { return Get("Steel_Type3"); } }
        internal static string Steel_Type4 { get { return Get("Steel_Type4"); } }
        internal static string Steel_Type5 { get { return Get("Steel_Type5"); } }
        internal static string Steel_Type6 { get { return Get("Steel_Type6"); } }
        internal static string Steel_Type7 { get { return Get("Steel_Type7"); } }
        internal static string Steel_type { get { return Get("Steel_type"); } }
    }
}
