/*
 * Serves the module's strings by name from the embedded resource table Texts. The ResourceManager
 * is built on first use, and each property asks it for the string with the same name in Culture.
 * The pages, layout titles and column headers read these properties, while the extension's
 * OnGetText goes to ResourceManager directly and passes no culture.
 */
using System.Globalization;
using System.Resources;

namespace REX.DM2008MRFVerifications.Resources.Strings
{
    /// <summary>
    /// The module's texts, read from Texts.resx beside this file.
    /// </summary>
    internal class Texts
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                // The manager is built once, on the first read. The name must match the embedded
                // resource's full name (namespace plus Texts), or lookups throw
                // MissingManifestResourceException.
                if (resourceMan == null)
                    resourceMan = new ResourceManager("REX.DM2008MRFVerifications.Resources.Strings.Texts", typeof(Texts).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// Culture stays null until it is set, and then GetString uses the current thread's UI
        /// culture. A set value changes every property below, but not lookups made through
        /// ResourceManager directly, such as the extension's OnGetText.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        /// <summary>
        /// A name that is not in the table gives null rather than an error, and callers pass that
        /// null on as it is.
        /// </summary>
        private static string Get(string name)
        {
            return ResourceManager.GetString(name, Culture);
        }

        /// <summary>
        /// Each property uses its own name as the resource key, so renaming a key in the table
        /// means renaming the matching property and its string too.
        /// </summary>
        internal static string COLUMN_bar_Section { get { return Get("COLUMN_bar_Section"); } }
        internal static string COLUMN_element_local_z { get { return Get("COLUMN_element_local_z"); } }
        internal static string COLUMN_element_material { get { return Get("COLUMN_element_material"); } }
        internal static string COLUMN_element_num { get { return Get("COLUMN_element_num"); } }
        internal static string COLUMN_element_section { get { return Get("COLUMN_element_section"); } }
        internal static string COLUMN_element_selected { get { return Get("COLUMN_element_selected"); } }
        internal static string COLUMN_element_type { get { return Get("COLUMN_element_type"); } }
        internal static string COLUMN_node_list_column_bottom { get { return Get("COLUMN_node_list_column_bottom"); } }
        internal static string COLUMN_node_list_column_top { get { return Get("COLUMN_node_list_column_top"); } }
        internal static string COLUMN_node_list_dir_y_beam { get { return Get("COLUMN_node_list_dir_y_beam"); } }
        internal static string COLUMN_node_list_dir_z_beam { get { return Get("COLUMN_node_list_dir_z_beam"); } }
        internal static string Column_Node { get { return Get("Column_Node"); } }
        internal static string Title_MRF_Beams { get { return Get("Title_MRF_Beams"); } }
        internal static string Title_MRF_Columns { get { return Get("Title_MRF_Columns"); } }
        internal static string Title_MRF_Nodes { get { return Get("Title_MRF_Nodes"); } }
        internal static string Layout_Beams { get { return Get("Layout_Beams"); } }
        internal static string Layout_Columns { get { return Get("Layout_Columns"); } }
        internal static string Layout_Nodes { get { return Get("Layout_Nodes"); } }
        internal static string REX_ModuleDescription { get { return Get("REX_ModuleDescription"); } }
        internal static string Layout_NodesResults { get { return Get("Layout_NodesResults"); } }
        internal static string Tab_Results { get { return Get("Tab_Results"); } }
        internal static string Tab_Warnings { get { return Get("Tab_Warnings"); } }
        internal static string COLUMN_node_verified { get { return Get("COLUMN_node_verified"); } }
        internal static string COLUMN_node_ratio_y { get { return Get("COLUMN_node_ratio_y"); } }
        internal static string COLUMN_node_combination_y { get { return Get("COLUMN_node_combination_y"); } }
        internal static string COLUMN_node_ratio_z { get { return Get("COLUMN_node_ratio_z"); } }
        internal static string COLUMN_node_combination_z { get { return Get("COLUMN_node_combination_z"); } }
        internal static string Verified { get { return Get("Verified"); } }
        internal static string NotVerified { get { return Get("NotVerified"); } }
    }
}
