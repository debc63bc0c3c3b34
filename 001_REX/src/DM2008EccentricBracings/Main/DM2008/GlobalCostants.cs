/*
 * Holds the name keys and pixel widths shared by grid columns. The members-verification dialog
 * uses the element keys as column names and these widths for sizing, so changing a key changes the
 * name its grid column gets.
 */
using System.Windows.Forms;
using REX.DM2008EccentricBracings.Resources.Strings;

namespace REX.DM2008EccentricBracings.Main.DM2008
{
    /// <summary>
    /// Classe contenente delle costanti primarie usate in tutto il programma.
    /// </summary>
    public static class GlobalCostants
    {
        /// <summary>
        /// Name keys for the bracing columns. All of them are distinct strings, and the element
        /// grid reads none of them.
        /// </summary>
        public const string COLUMNS_BRACING_NUM = "ColBracingNum";
        public const string COLUMNS_BRACING_LENGHT = "ColBracingLenght";
        public const string COLUMNS_BRACING_SECTION = "ColBracingSection";
        public const string COLUMNS_BRACING_MATERIAL = "ColBracingMaterial";
        public const string COLUMNS_NED_RATIO = "ColBracingNedRatio";
        public const string COLUMNS_NED_COMB = "ColBracingNedComb";
        public const string COLUMNS_MED_RATIO = "ColBracingMedRatio";
        public const string COLUMNS_MED_COMB = "ColBracingMedComb";
        public const string COLUMNS_VED_RATIO = "ColBracingVedRatio";
        public const string COLUMNS_VED_COMB = "ColBracingVedComb";
        public const string COLUMNS_TETA = "ColBracingTeta";

        /// <summary>
        /// Name keys for the element columns. The element grid adds NED, MEDY, MEDZ, COMBINATION
        /// and RATIO twice, once for the (+) half and once for the (-) half. A lookup by one of
        /// these names therefore finds only the first column of the pair, and the grid's columns
        /// are addressed by index instead.
        /// </summary>
        public const string COLUMNS_ELEMENT_CHECKED = "ColElementCheck";
        public const string COLUMNS_ELEMENT_STOREY = "ColElementStorey";
        public const string COLUMNS_ELEMENT_NUM = "ColElementNum";
        public const string COLUMNS_ELEMENT_MATERIAL_OVERTSTRENGTH = "ColElementMaterialOverstrength";
        public const string COLUMNS_ELEMENT_SECTION = "ColElementSection";
        public const string COLUMNS_ELEMENT_MATERIAL = "ColElementMaterial";
        public const string COLUMNS_ELEMENT_NED = "ColElementNed";
        public const string COLUMNS_ELEMENT_MEDY = "ColElementMedy";
        public const string COLUMNS_ELEMENT_MEDZ = "ColElementMedz";
        public const string COLUMNS_ELEMENT_COMBINATION = "ColElementCombination";
        public const string COLUMNS_ELEMENT_NPLRD = "ColElementNplrd";
        public const string COLUMNS_ELEMENT_RATIO = "ColElementRatio";

        /// <summary>
        /// Column widths in pixels. The element grid gives its image column VERY_SMALL (26) as both
        /// width and minimum width, and every other column gets ELEMENT (90).
        /// </summary>
        public const int COLUMNS_WIDTH_VERY_SMALL = 26;
        public const int COLUMNS_WIDTH_SMALL = 80;
        public const int COLUMNS_WIDTH_ELEMENT = 90;
        public const int COLUMNS_WIDTH_MEDIUM = 120;
        public const int COLUMNS_WIDTH_WIDE = 160;
        public const int COLUMNS_WIDTH_VERY_WIDE = 320;
    }
}
