/*
 * Converts DM2008SteelElementType values to and from text. Two methods turn an element type into a
 * localized string: one gives the label shown in the interface, the other the entry text for a
 * combo box. Two methods go the other way. One parses an interface label by comparing it with the
 * same resource texts. The other parses the enum member name that ToString produces. Both parsers
 * warn the user with a modal message box when nothing matches and then return MRF_COLUMN, so every
 * caller always gets a usable type.
 */
using System.Windows.Forms;
using DM2008Steel.Resources.Strings;

namespace DM2008Steel.DM2008GlobalFunctions
{
    /// <summary>
    /// The class is not static, but every member is static, so it is used without creating an
    /// instance.
    /// </summary>
    public class ElementTypeFunctions
    {

        /// <summary>
        /// Maps each of the fifteen listed element types to its localized display text in Texts.
        /// The result is meant to round-trip through DM2008GUIStringToElementType. If a case here
        /// is changed, the matching comparison there must change too, or the label will no longer
        /// parse back.
        /// </summary>
        public static  string DM2008ElementTypeToGUIString(DM2008GlobalCostants.DM2008SteelElementType dm2008ElementType)
        {
            // Any type without a case below keeps this initial value and is returned unchanged.
            string dm2008TypeGUIString = "";
            switch (dm2008ElementType)
            {
                case DM2008GlobalCostants.DM2008SteelElementType.MRF_PRIMARY_BEAM:
                    {
                        dm2008TypeGUIString = Texts.MRF_Primary_Beam;
                        break;
                    }
                case DM2008GlobalCostants.DM2008SteelElementType.MRF_SECONDARY_BEAM:
                    {
                        dm2008TypeGUIString = Texts.MRF_Secondary_Beam;
                        break;
                    }
                case DM2008GlobalCostants.DM2008SteelElementType.MRF_RBS_BEAM:
                    {
                        dm2008TypeGUIString = Texts.MRF_RBS_Beam;
                        break;
                    }
                case DM2008GlobalCostants.DM2008SteelElementType.MRF_COLUMN:
                    {
                        dm2008TypeGUIString = Texts.MRF_Column;
                        break;
                    }
                // The X bracing type uses the X_Diagonal resource text, not a text named after the
                // enum member. The reverse lookup compares against this same resource.
                case DM2008GlobalCostants.DM2008SteelElementType.X_CONCENTRIC_BRACINGS:
                    {
                        dm2008TypeGUIString = Texts.X_Diagonal_Concentric_Bracing;
                        break;
                    }
                case DM2008GlobalCostants.DM2008SteelElementType.DIAGONAL_CONCENTRIC_BRACINGS:
                    {
                        dm2008TypeGUIString = Texts.Diagonal_Concentric_Bracing;
                        break;
                    }
                case DM2008GlobalCostants.DM2008SteelElementType.V_CONCENTRIC_BRACINGS:
                    {
                        dm2008TypeGUIString = Texts.V_Concentric_Bracing;
                        break;
                    }
                // The enum name puts BEAM first, while the resource name puts Beams last. Both
                // refer to the same member, and the reverse check also uses
                // Concentric_Bracings_Beams.
                case DM2008GlobalCostants.DM2008SteelElementType.BEAM_CONCENTRIC_BRACINGS:
                    {

                        dm2008TypeGUIString = Texts.Concentric_Bracings_Beams;
                        break;
                    }
                case DM2008GlobalCostants.DM2008SteelElementType.BEAM_V_CONCENTRIC_BRACINGS:
                    {

                        dm2008TypeGUIString = Texts.V_Concentric_Bracings_Beams;
                        break;
                    }
                // COLUMNS_CONCENTRIC_BRACINGS maps to Concentric_Bracings_Columns, the same
                // resource the parser tests when it returns this type.
                case DM2008GlobalCostants.DM2008SteelElementType.COLUMNS_CONCENTRIC_BRACINGS:
                    {
                        dm2008TypeGUIString = Texts.Concentric_Bracings_Columns;
                        break;
                    }
                case DM2008GlobalCostants.DM2008SteelElementType.ECCENTRIC_BRACINGS_HORIZONTAL_LINKS:
                    {
                        dm2008TypeGUIString = Texts.Eccentric_Bracings_Horizontal_Links;
                        break;
                    }
                case DM2008GlobalCostants.DM2008SteelElementType.ECCENTRIC_BRACINGS_VERTICAL_LINKS:
                    {
                        dm2008TypeGUIString = Texts.Eccentric_Bracings_Vertical_Links;
                        break;
                    }
                case DM2008GlobalCostants.DM2008SteelElementType.ECCENTRIC_BRACINGS_BEAMS:
                    {
                        dm2008TypeGUIString = Texts.Eccentric_Bracings_Beams;
                        break;
                    }
                case DM2008GlobalCostants.DM2008SteelElementType.ECCENTRIC_BRACINGS_COLUMNS:
                    {
                        dm2008TypeGUIString = Texts.Eccentric_Bracings_Columns;
                        break;
                    }
                case DM2008GlobalCostants.DM2008SteelElementType.ECCENTRIC_BRACINGS_DIAGONALS:
                    {
                        dm2008TypeGUIString = Texts.Eccentric_Bracings_Diagonals;
                        break;
                    }
                // No message is shown here, unlike the parsers, so an unmapped type passes through
                // silently as the initial value.
                default:
                    {
                        break;
                    }
            }
            return dm2008TypeGUIString;
        }

        /// <summary>
        /// Works like DM2008ElementTypeToGUIString but returns the *_Combobox resource texts. No
        /// method here parses these texts back. DM2008GUIStringToElementType compares only against
        /// the non-combobox texts, so a combo-box string maps back only if its resource value
        /// equals the display text for that type.
        /// </summary>
        public static string DM2008ElementTypeToComboBoxString(DM2008GlobalCostants.DM2008SteelElementType dm2008ElementType)
        {
            // An element type with no case below returns this initial value, the same way the
            // display-text method does.
            string dm2008TypeComboBoxString = "";
            switch (dm2008ElementType)
            {
                case DM2008GlobalCostants.DM2008SteelElementType.MRF_PRIMARY_BEAM:
                    {
                        dm2008TypeComboBoxString = Texts.MRF_Primary_Beam_Combobox;
                        break;
                    }
                case DM2008GlobalCostants.DM2008SteelElementType.MRF_SECONDARY_BEAM:
                    {
                        dm2008TypeComboBoxString = Texts.MRF_Secondary_Beam_Combobox;
                        break;
                    }
                case DM2008GlobalCostants.DM2008SteelElementType.MRF_RBS_BEAM:
                    {
                        dm2008TypeComboBoxString = Texts.MRF_RBS_Beam_Combobox;
                        break;
                    }
                case DM2008GlobalCostants.DM2008SteelElementType.MRF_COLUMN:
                    {
                        dm2008TypeComboBoxString = Texts.MRF_Column_Combobox;
                        break;
                    }
                case DM2008GlobalCostants.DM2008SteelElementType.X_CONCENTRIC_BRACINGS:
                    {
                        dm2008TypeComboBoxString = Texts.X_Diagonal_Concentric_Bracing_Combobox;
                        break;
                    }
                case DM2008GlobalCostants.DM2008SteelElementType.DIAGONAL_CONCENTRIC_BRACINGS:
                    {
                        dm2008TypeComboBoxString = Texts.Diagonal_Concentric_Bracing_Combobox;
                        break;
                    }
                case DM2008GlobalCostants.DM2008SteelElementType.V_CONCENTRIC_BRACINGS:
                    {
                        dm2008TypeComboBoxString = Texts.V_Concentric_Bracing_Combobox;
                        break;
                    }
                // As in the display mapping, BEAM_CONCENTRIC_BRACINGS uses the resource named
                // Concentric_Bracings_Beams, here with the _Combobox suffix.
                case DM2008GlobalCostants.DM2008SteelElementType.BEAM_CONCENTRIC_BRACINGS:
                    {

                        dm2008TypeComboBoxString = Texts.Concentric_Bracings_Beams_Combobox;
                        break;
                    }
                case DM2008GlobalCostants.DM2008SteelElementType.BEAM_V_CONCENTRIC_BRACINGS:
                    {

                        dm2008TypeComboBoxString = Texts.V_Concentric_Bracings_Beams_Combobox;
                        break;
                    }
                case DM2008GlobalCostants.DM2008SteelElementType.COLUMNS_CONCENTRIC_BRACINGS:
                    {
                        dm2008TypeComboBoxString = Texts.Concentric_Bracings_Columns_Combobox;
                        break;
                    }
                case DM2008GlobalCostants.DM2008SteelElementType.ECCENTRIC_BRACINGS_HORIZONTAL_LINKS:
                    {
                        dm2008TypeComboBoxString = Texts.Eccentric_Bracings_Horizontal_Links_Combobox;
                        break;
                    }
                case DM2008GlobalCostants.DM2008SteelElementType.ECCENTRIC_BRACINGS_VERTICAL_LINKS:
                    {
                        dm2008TypeComboBoxString = Texts.Eccentric_Bracings_Vertical_Links_Combobox;
                        break;
                    }
                case DM2008GlobalCostants.DM2008SteelElementType.ECCENTRIC_BRACINGS_BEAMS:
                    {
                        dm2008TypeComboBoxString = Texts.Eccentric_Bracings_Beams_Combobox;
                        break;
                    }
                case DM2008GlobalCostants.DM2008SteelElementType.ECCENTRIC_BRACINGS_COLUMNS:
                    {
                        dm2008TypeComboBoxString = Texts.Eccentric_Bracings_Columns_Combobox;
                        break;
                    }
                case DM2008GlobalCostants.DM2008SteelElementType.ECCENTRIC_BRACINGS_DIAGONALS:
                    {
                        dm2008TypeComboBoxString = Texts.Eccentric_Bracings_Diagonals_Combobox;
                        break;
                    }
                // Unmapped types fall through without a warning, so the caller receives the
                // initial value and must handle it.
                default:
                    {
                        break;
                    }
            }
            return dm2008TypeComboBoxString;
        }

        /// <summary>
        /// Reverses DM2008ElementTypeToGUIString by testing the input against each resource text in
        /// turn. The comparison is the ordinal, case-sensitive string equality of ==, so the text
        /// must match the current localized label exactly. The checks run in order and the first
        /// match wins. If two resources ever held the same text, the type tested earlier would
        /// always be returned.
        /// </summary>
        public static DM2008GlobalCostants.DM2008SteelElementType DM2008GUIStringToElementType(string dm2008ElementTypeGUIStr)
        {
            if (dm2008ElementTypeGUIStr == Texts.MRF_Primary_Beam)
            {
                return DM2008GlobalCostants.DM2008SteelElementType.MRF_PRIMARY_BEAM;
            }
            if (dm2008ElementTypeGUIStr == Texts.MRF_Secondary_Beam)
            {
                return DM2008GlobalCostants.DM2008SteelElementType.MRF_SECONDARY_BEAM;
            }
            if (dm2008ElementTypeGUIStr == Texts.MRF_RBS_Beam)
            {
                return DM2008GlobalCostants.DM2008SteelElementType.MRF_RBS_BEAM;
            }
            if (dm2008ElementTypeGUIStr == Texts.MRF_Column)
            {
                return DM2008GlobalCostants.DM2008SteelElementType.MRF_COLUMN;
            }
            if (dm2008ElementTypeGUIStr == Texts.X_Diagonal_Concentric_Bracing)
            {
                return DM2008GlobalCostants.DM2008SteelElementType.X_CONCENTRIC_BRACINGS;
            }
            if (dm2008ElementTypeGUIStr == Texts.Diagonal_Concentric_Bracing)
            {
                return DM2008GlobalCostants.DM2008SteelElementType.DIAGONAL_CONCENTRIC_BRACINGS;
            }
            if (dm2008ElementTypeGUIStr == Texts.V_Concentric_Bracing)
            {
                return DM2008GlobalCostants.DM2008SteelElementType.V_CONCENTRIC_BRACINGS;
            }
            if (dm2008ElementTypeGUIStr == Texts.Concentric_Bracings_Beams)
            {
                return DM2008GlobalCostants.DM2008SteelElementType.BEAM_CONCENTRIC_BRACINGS;
            }
            if (dm2008ElementTypeGUIStr == Texts.V_Concentric_Bracings_Beams)
            {
                return DM2008GlobalCostants.DM2008SteelElementType.BEAM_V_CONCENTRIC_BRACINGS;
            }
            if (dm2008ElementTypeGUIStr == Texts.Concentric_Bracings_Columns)
            {
                return DM2008GlobalCostants.DM2008SteelElementType.COLUMNS_CONCENTRIC_BRACINGS;
            }
            if (dm2008ElementTypeGUIStr == Texts.Eccentric_Bracings_Horizontal_Links)
            {
                return DM2008GlobalCostants.DM2008SteelElementType.ECCENTRIC_BRACINGS_HORIZONTAL_LINKS;
            }
            if (dm2008ElementTypeGUIStr == Texts.Eccentric_Bracings_Vertical_Links)
            {
                return DM2008GlobalCostants.DM2008SteelElementType.ECCENTRIC_BRACINGS_VERTICAL_LINKS;
            }
            if (dm2008ElementTypeGUIStr == Texts.Eccentric_Bracings_Beams)
            {
                return DM2008GlobalCostants.DM2008SteelElementType.ECCENTRIC_BRACINGS_BEAMS;
            }
            if (dm2008ElementTypeGUIStr == Texts.Eccentric_Bracings_Columns)
            {
                return DM2008GlobalCostants.DM2008SteelElementType.ECCENTRIC_BRACINGS_COLUMNS;
            }
            if (dm2008ElementTypeGUIStr == Texts.Eccentric_Bracings_Diagonals)
            {
                return DM2008GlobalCostants.DM2008SteelElementType.ECCENTRIC_BRACINGS_DIAGONALS;
            }
            // Reached only when no text matched. The dialog is modal, so the calling thread waits
            // until the user closes it.
            MessageBox.Show(Texts.MessageBox_Incorrect_Element_Description, Texts.MessageBox_Incorrect_Element_Description_Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            // The fallback is indistinguishable from a genuine MRF_COLUMN match. A caller that
            // needs to detect bad input cannot rely on the return value alone.
            return DM2008GlobalCostants.DM2008SteelElementType.MRF_COLUMN;
        }

        /// <summary>
        /// Parses the enum member name, the form produced by ToString on DM2008SteelElementType.
        /// For example, "MRF_RBS_BEAM" returns MRF_RBS_BEAM. "mrf_rbs_beam" matches nothing because
        /// the comparison is case-sensitive, so the message box appears and MRF_COLUMN is returned.
        /// Only the fifteen members tested below are recognised, and the order of the checks does
        /// not affect the result.
        /// </summary>
        public static DM2008GlobalCostants.DM2008SteelElementType DM2008StringToElementType(string dm2008ElementTypeStr)
        {
            // Each test builds the expected name with ToString, so renaming an enum member changes
            // which input strings are accepted here.
            if (dm2008ElementTypeStr == DM2008GlobalCostants.DM2008SteelElementType.MRF_PRIMARY_BEAM.ToString())
            {
                return DM2008GlobalCostants.DM2008SteelElementType.MRF_PRIMARY_BEAM;
            }
            if (dm2008ElementTypeStr == DM2008GlobalCostants.DM2008SteelElementType.MRF_SECONDARY_BEAM.ToString())
            {
                return DM2008GlobalCostants.DM2008SteelElementType.MRF_SECONDARY_BEAM;
            }
            if (dm2008ElementTypeStr == DM2008GlobalCostants.DM2008SteelElementType.MRF_RBS_BEAM.ToString())
            {
                return DM2008GlobalCostants.DM2008SteelElementType.MRF_RBS_BEAM;
            }
            if (dm2008ElementTypeStr == DM2008GlobalCostants.DM2008SteelElementType.MRF_COLUMN.ToString())
            {
                return DM2008GlobalCostants.DM2008SteelElementType.MRF_COLUMN;
            }
            if (dm2008ElementTypeStr == DM2008GlobalCostants.DM2008SteelElementType.X_CONCENTRIC_BRACINGS.ToString())
            {
                return DM2008GlobalCostants.DM2008SteelElementType.X_CONCENTRIC_BRACINGS;
            }
            if (dm2008ElementTypeStr == DM2008GlobalCostants.DM2008SteelElementType.DIAGONAL_CONCENTRIC_BRACINGS.ToString())
            {
                return DM2008GlobalCostants.DM2008SteelElementType.DIAGONAL_CONCENTRIC_BRACINGS;
            }
            if (dm2008ElementTypeStr == DM2008GlobalCostants.DM2008SteelElementType.V_CONCENTRIC_BRACINGS.ToString())
            {
                return DM2008GlobalCostants.DM2008SteelElementType.V_CONCENTRIC_BRACINGS;
            }
            if (dm2008ElementTypeStr == DM2008GlobalCostants.DM2008SteelElementType.BEAM_CONCENTRIC_BRACINGS.ToString())
            {
                return DM2008GlobalCostants.DM2008SteelElementType.BEAM_CONCENTRIC_BRACINGS;
            }
            if (dm2008ElementTypeStr == DM2008GlobalCostants.DM2008SteelElementType.BEAM_V_CONCENTRIC_BRACINGS.ToString())
            {
                return DM2008GlobalCostants.DM2008SteelElementType.BEAM_V_CONCENTRIC_BRACINGS;
            }
            if (dm2008ElementTypeStr == DM2008GlobalCostants.DM2008SteelElementType.COLUMNS_CONCENTRIC_BRACINGS.ToString())
            {
                return DM2008GlobalCostants.DM2008SteelElementType.COLUMNS_CONCENTRIC_BRACINGS;
            }
            if (dm2008ElementTypeStr == DM2008GlobalCostants.DM2008SteelElementType.ECCENTRIC_BRACINGS_HORIZONTAL_LINKS.ToString())
            {
                return DM2008GlobalCostants.DM2008SteelElementType.ECCENTRIC_BRACINGS_HORIZONTAL_LINKS;
            }
            if (dm2008ElementTypeStr == DM2008GlobalCostants.DM2008SteelElementType.ECCENTRIC_BRACINGS_VERTICAL_LINKS.ToString())
            {
                return DM2008GlobalCostants.DM2008SteelElementType.ECCENTRIC_BRACINGS_VERTICAL_LINKS;
            }
            if (dm2008ElementTypeStr == DM2008GlobalCostants.DM2008SteelElementType.ECCENTRIC_BRACINGS_BEAMS.ToString())
            {
                return DM2008GlobalCostants.DM2008SteelElementType.ECCENTRIC_BRACINGS_BEAMS;
            }
            if (dm2008ElementTypeStr == DM2008GlobalCostants.DM2008SteelElementType.ECCENTRIC_BRACINGS_COLUMNS.ToString())
            {
                return DM2008GlobalCostants.DM2008SteelElementType.ECCENTRIC_BRACINGS_COLUMNS;
            }
            if (dm2008ElementTypeStr == DM2008GlobalCostants.DM2008SteelElementType.ECCENTRIC_BRACINGS_DIAGONALS.ToString())
            {
                return DM2008GlobalCostants.DM2008SteelElementType.ECCENTRIC_BRACINGS_DIAGONALS;
            }
            // Uses the same warning text and caption as the interface-label parser, so the user
            // sees the same message whichever parser failed.
            MessageBox.Show(Texts.MessageBox_Incorrect_Element_Description, Texts.MessageBox_Incorrect_Element_Description_Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            // As in the other parser, an unrecognised name yields MRF_COLUMN, and the caller
            // cannot tell this fallback from a real match.
            return DM2008GlobalCostants.DM2008SteelElementType.MRF_COLUMN;
        }

    }
}
