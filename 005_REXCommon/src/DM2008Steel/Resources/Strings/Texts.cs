using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
namespace DM2008Steel.Resources.Strings
{
    /// <summary>
    /// The texts of the DM2008 family's shared helpers (DM2008Steel.DM2008GlobalFunctions): element
    /// types as shown in grids and in combo boxes, the report footer, and the warnings.
    /// </summary>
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
                    resourceMan = new ResourceManager("DM2008Steel.Resources.Strings.Texts", typeof(Texts).Assembly);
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

        internal static string BarMessage_Section_Not_Valid { get { return Get("BarMessage_Section_Not_Valid"); } }
        internal static string Lateral_Buckling_Diagram_Type1 { get { return Get("Lateral_Buckling_Diagram_Type1"); } }
        internal static string Lateral_Buckling_Diagram_Type2 { get { return Get("Lateral_Buckling_Diagram_Type2"); } }
        internal static string Concentric_Bracings_Beams { get { return Get("Concentric_Bracings_Beams"); } }
        internal static string Concentric_Bracings_Beams_Combobox { get { return Get("Concentric_Bracings_Beams_Combobox"); } }
        internal static string Concentric_Bracings_Columns { get { return Get("Concentric_Bracings_Columns"); } }
        internal static string Concentric_Bracings_Columns_Combobox { get { return Get("Concentric_Bracings_Columns_Combobox"); } }
        internal static string Date { get { return Get("Date"); } }
        internal static string Diagonal_Concentric_Bracing { get { return Get("Diagonal_Concentric_Bracing"); } }
        internal static string Diagonal_Concentric_Bracing_Combobox { get { return Get("Diagonal_Concentric_Bracing_Combobox"); } }
        internal static string Eccentric_Bracings_Beams { get { return Get("Eccentric_Bracings_Beams"); } }
        internal static string Eccentric_Bracings_Beams_Combobox { get { return Get("Eccentric_Bracings_Beams_Combobox"); } }
        internal static string Eccentric_Bracings_Columns { get { return Get("Eccentric_Bracings_Columns"); } }
        internal static string Eccentric_Bracings_Columns_Combobox { get { return Get("Eccentric_Bracings_Columns_Combobox"); } }
        internal static string Eccentric_Bracings_Diagonals { get { return Get("Eccentric_Bracings_Diagonals"); } }
        internal static string Eccentric_Bracings_Diagonals_Combobox { get { return Get("Eccentric_Bracings_Diagonals_Combobox"); } }
        internal static string Eccentric_Bracings_Horizontal_Links { get { return Get("Eccentric_Bracings_Horizontal_Links"); } }
        internal static string Eccentric_Bracings_Horizontal_Links_Combobox { get { return Get("Eccentric_Bracings_Horizontal_Links_Combobox"); } }
        internal static string Eccentric_Bracings_Vertical_Links { get { return Get("Eccentric_Bracings_Vertical_Links"); } }
        internal static string Eccentric_Bracings_Vertical_Links_Combobox { get { return Get("Eccentric_Bracings_Vertical_Links_Combobox"); } }
        internal static string Filename { get { return Get("Filename"); } }
        internal static string MRF_Column { get { return Get("MRF_Column"); } }
        internal static string MRF_Column_Combobox { get { return Get("MRF_Column_Combobox"); } }
        internal static string MRF_Primary_Beam { get { return Get("MRF_Primary_Beam"); } }
        internal static string MRF_Primary_Beam_Combobox { get { return Get("MRF_Primary_Beam_Combobox"); } }
        internal static string MRF_RBS_Beam { get { return Get("MRF_RBS_Beam"); } }
        internal static string MRF_RBS_Beam_Combobox { get { return Get("MRF_RBS_Beam_Combobox"); } }
        internal static string MRF_Secondary_Beam { get { return Get("MRF_Secondary_Beam"); } }
        internal static string MRF_Secondary_Beam_Combobox { get { return Get("MRF_Secondary_Beam_Combobox"); } }
        internal static string MessageBox_Incorrect_Element_Description { get { return Get("MessageBox_Incorrect_Element_Description"); } }
        internal static string MessageBox_Incorrect_Element_Description_Caption { get { return Get("MessageBox_Incorrect_Element_Description_Caption"); } }
        internal static string V_Concentric_Bracing { get { return Get("V_Concentric_Bracing"); } }
        internal static string V_Concentric_Bracing_Combobox { get { return Get("V_Concentric_Bracing_Combobox"); } }
        internal static string V_Concentric_Bracings_Beams { get { return Get("V_Concentric_Bracings_Beams"); } }
        internal static string V_Concentric_Bracings_Beams_Combobox { get { return Get("V_Concentric_Bracings_Beams_Combobox"); } }
        internal static string Warning_Incorrect_Project_Type { get { return Get("Warning_Incorrect_Project_Type"); } }
        internal static string X_Diagonal_Concentric_Bracing { get { return Get("X_Diagonal_Concentric_Bracing"); } }
        internal static string X_Diagonal_Concentric_Bracing_Combobox { get { return Get("X_Diagonal_Concentric_Bracing_Combobox"); } }
    }
}
