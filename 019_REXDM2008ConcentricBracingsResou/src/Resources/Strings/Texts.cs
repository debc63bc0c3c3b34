/*
 * Looks up the module's texts by key in an embedded resource table, loading the table on first use
 * and reading each string in the culture held by Culture. Each property wraps one key; the
 * Extension reads the layout titles from here and passes every other text name straight to
 * ResourceManager.
 */
using System.Globalization;
using System.Resources;

namespace REX.DM2008ConcentricBracings.Resources.Strings
{
    /// <summary>
    /// The module's texts, read from Texts.resx beside this file.
    /// </summary>
    internal class Texts
    {
        /// <summary>
        /// Stays null until ResourceManager is first read, then is shared by every lookup.
        /// </summary>
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                // The name must match the embedded resource's full name; a mismatch only shows at
                // the first string read, as a MissingManifestResourceException.
                if (resourceMan == null)
                    resourceMan = new ResourceManager("REX.DM2008ConcentricBracings.Resources.Strings.Texts", typeof(Texts).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// While this is null, each lookup uses the thread's current UI culture; setting it changes
        /// every text read afterwards.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        private static string Get(string name)
        {
            // An unknown key gives null rather than an error, so a property with a misspelled key
            // returns null.
            return ResourceManager.GetString(name, Culture);
        }

        /// <summary>
        /// None of these properties caches its text: each read asks the manager again, so a change
        /// to Culture shows at the next read.
        /// </summary>
        internal static string COLUMN_element_Ned_on_Nplrd { get { return Get("COLUMN_element_Ned_on_Nplrd"); } }
        internal static string COLUMN_element_check { get { return Get("COLUMN_element_check"); } }
        internal static string COLUMN_element_material { get { return Get("COLUMN_element_material"); } }
        internal static string COLUMN_element_material_overstrength { get { return Get("COLUMN_element_material_overstrength"); } }
        internal static string COLUMN_element_num { get { return Get("COLUMN_element_num"); } }
        internal static string COLUMN_element_section { get { return Get("COLUMN_element_section"); } }
        internal static string COLUMN_element_section_class { get { return Get("COLUMN_element_section_class"); } }
        internal static string COLUMN_element_storey { get { return Get("COLUMN_element_storey"); } }
        internal static string COLUMN_landay { get { return Get("COLUMN_landay"); } }
        internal static string COLUMN_landaz { get { return Get("COLUMN_landaz"); } }
        internal static string ComboBoxBracings { get { return Get("ComboBoxBracings"); } }
        internal static string ComboBoxBracingsStoreys { get { return Get("ComboBoxBracingsStoreys"); } }
        internal static string ComboBoxStoreys { get { return Get("ComboBoxStoreys"); } }
        internal static string NotVerified { get { return Get("NotVerified"); } }
        internal static string Title_CBF_Columns { get { return Get("Title_CBF_Columns"); } }
        internal static string Title_CBF_Links { get { return Get("Title_CBF_Links"); } }
        internal static string Verified { get { return Get("Verified"); } }
        internal static string Layout_Columns { get { return Get("Layout_Columns"); } }
        internal static string Layout_Bracings { get { return Get("Layout_Bracings"); } }
        internal static string Layout_Storeys { get { return Get("Layout_Storeys"); } }
    }
}
