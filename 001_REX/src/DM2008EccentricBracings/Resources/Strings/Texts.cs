/*
 * Serves the module's texts by key from the embedded Texts resources. One ResourceManager is built
 * on first use and shared by every property. Each property asks for its key through Get, so a text
 * is looked up again on every read and follows the Culture setting. Extension also uses this
 * manager directly, both for OnGetText and for the page titles of its L1 to L4 layout items.
 */
using System.Globalization;
using System.Resources;

namespace REX.DM2008EccentricBracings.Resources.Strings
{
    /// <summary>
    /// The module's texts, read from Texts.resx beside this file.
    /// </summary>
    internal class Texts
    {
        /// <summary>
        /// Cached manager. It stays null until the ResourceManager getter first runs.
        /// </summary>
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                // The base name has to match the embedded Texts.resx's full name, namespace plus
                // file name, or lookups will not find the strings.
                if (resourceMan == null)
                    resourceMan = new ResourceManager("REX.DM2008EccentricBracings.Resources.Strings.Texts", typeof(Texts).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// Left null, GetString falls back to the thread's current UI culture.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        /// <summary>
        /// Every text property goes through here, so setting Culture changes all of them at once. A
        /// key absent from every culture gives null.
        /// </summary>
        private static string Get(string name)
        {
            return ResourceManager.GetString(name, Culture);
        }

        /// <summary>
        /// Each property name is also its resource key, spelling included, so renaming one means
        /// renaming the key too.
        /// </summary>
        internal static string COLUMN_bracing_lenght { get { return Get("COLUMN_bracing_lenght"); } }
        internal static string COLUMN_element_check { get { return Get("COLUMN_element_check"); } }
        internal static string COLUMN_element_definition { get { return Get("COLUMN_element_definition"); } }
        internal static string COLUMN_element_material { get { return Get("COLUMN_element_material"); } }
        internal static string COLUMN_element_material_overstrength { get { return Get("COLUMN_element_material_overstrength"); } }
        internal static string COLUMN_element_section { get { return Get("COLUMN_element_section"); } }
        internal static string COLUMN_element_type { get { return Get("COLUMN_element_type"); } }
        internal static string COLUMN_member { get { return Get("COLUMN_member"); } }
        internal static string Column_Combination { get { return Get("Column_Combination"); } }
        internal static string NotVerified { get { return Get("NotVerified"); } }
        internal static string OmegaListError { get { return Get("OmegaListError"); } }
        internal static string Title_ECC_Elements { get { return Get("Title_ECC_Elements"); } }
        internal static string Title_ECC_Links { get { return Get("Title_ECC_Links"); } }
        internal static string Title_ECC_Links_Verification { get { return Get("Title_ECC_Links_Verification"); } }
        internal static string Title_ECC_Members_Verification { get { return Get("Title_ECC_Members_Verification"); } }
        internal static string Title_warnings { get { return Get("Title_warnings"); } }
        internal static string Verified { get { return Get("Verified"); } }
        internal static string Warning_Omega_not_verified { get { return Get("Warning_Omega_not_verified"); } }
        /// <summary>
        /// The titles of the four pages that Extension adds to its layout.
        /// </summary>
        internal static string Layout_LinksSelection { get { return Get("Layout_LinksSelection"); } }
        internal static string Layout_LinksVerifications { get { return Get("Layout_LinksVerifications"); } }
        internal static string Layout_MembersSelection { get { return Get("Layout_MembersSelection"); } }
        internal static string Layout_MembersVerifications { get { return Get("Layout_MembersVerifications"); } }
    }
}
