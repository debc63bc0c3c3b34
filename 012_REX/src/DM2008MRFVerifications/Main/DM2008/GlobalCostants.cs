/*
 * Holds the shared names and pixel widths for the DataGridView columns used by this module's
 * dialogs. The names identify columns when they are added and looked up, and the widths set how
 * wide they are. Three groups of column names follow: the element check panel, beam controls and
 * node selection. All members are constants, so their values are compiled into each place that
 * uses them.
 */
using System.Windows.Forms;
using DM2008Steel.DM2008GlobalFunctions;


namespace REX.DM2008MRFVerifications.Main.DM2008
{
    /// <summary>
    /// Static and holding only const members, so it needs no initialization and has no instance to
    /// create.
    /// </summary>
    internal static class GlobalCostants
    {
        /// <summary>
        /// Pannello controllo elementi
        /// </summary>
        public const string COLUMNS_ELEMENT_CHECKED = "ColElementCheck";
        public const string COLUMNS_ELEMENT_STOREY = "ColElementStorey";
        public const string COLUMNS_ELEMENT_NUM = "ColElementNum";
        public const string COLUMNS_ELEMENT_MATERIAL_OVERTSTRENGTH = "ColElementMaterialOverstrength";
        public const string COLUMNS_ELEMENT_SECTION = "ColElementSection";
        public const string COLUMNS_ELEMENT_MATERIAL = "ColElementMaterial";
        public const string COLUMNS_ELEMENT_NED_RATIO = "ColElementNedRatio";
        /// <summary>
        /// Holds the same string as COLUMNS_ELEMENT_RATIO, so a lookup by column name gives the
        /// same result for both constants.
        /// </summary>
        public const string COLUMNS_ELEMENT_MED_RATIO = "ColElementRatio";
        public const string COLUMNS_ELEMENT_COMBINATION = "ColElementCombination";
        public const string COLUMNS_ELEMENT_VED_RATIO = "ColElementVedRatio";
        public const string COLUMNS_ELEMENT_NED = "ColElementNed";
        public const string COLUMNS_ELEMENT_MEDY = "ColElementMedy";
        public const string COLUMNS_ELEMENT_MEDZ = "ColElementMedz";
        public const string COLUMNS_ELEMENT_NPLRD = "ColElementNplrd";
        public const string COLUMNS_ELEMENT_RATIO = "ColElementRatio";

        /// <summary>
        /// Larghezze delle colonne della griglia della sezioni/membrature
        /// </summary>
        public const int COLUMNS_WIDTH_VERY_SMALL = 22;
        /// <summary>
        /// The node selection dialog gives this width to its first column and COLUMNS_WIDTH_MEDIUM
        /// to the other four, which makes 100 + 4 × 120 = 580 pixels in all.
        /// </summary>
        public const int COLUMNS_WIDTH_SMALL = 100;
        /// <summary>
        /// Derived from COLUMNS_WIDTH_SMALL, so it stays 5 pixels wider: 100 + 5 = 105.
        /// </summary>
        public const int COLUMNS_WIDTH_ELEMENT = COLUMNS_WIDTH_SMALL + 5;
        public const int COLUMNS_WIDTH_MEDIUM = 120;
        public const int COLUMNS_WIDTH_WIDE = 200;
        public const int COLUMNS_WIDTH_VERY_WIDE = 320;


        /// <summary>
        /// RBS Controls
        /// </summary>
        public const string COLUMNS_BEAM_LOCAL_Z = "ColBeamLocalZ";
        public const string COLUMNS_BEAM_NUM = "ColBeamNum";
        public const string COLUMNS_BEAM_ELEMENT_TYPE = "ColBeamElementType";
        public const string COLUMNS_BEAM_SECTION = "ColBeamSection";
        public const string COLUMNS_BEAM_MATERIAL = "ColBeamMaterial";

        /// <summary>
        /// Nodes Selection
        /// </summary>
        public const string COLUMNS_NODE_NUMBER = "ColNodeNumber";
        public const string COLUMNS_NODE_TOP_COLUMN = "ColNodeTopColumn";
        public const string COLUMNS_NODE_BOTTOM_COLUMN = "ColNodeBottomColumn";
        public const string COLUMNS_NODE_BEAM_DIR_Y = "ColNodeBeamDirY";
        public const string COLUMNS_NODE_BEAM_DIR_Z = "ColNodeBeamDirZ";
    }
}
