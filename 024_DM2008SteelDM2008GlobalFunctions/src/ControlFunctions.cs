/*
 * Checks a Robot project before steel design and classifies bar sections by shape, reading
 * everything through the RobotOM interfaces. CheckProjectType reports problems by appending text
 * to a caller-owned message, so the caller can gather several warnings in one string.
 * IsAValidSection accepts either a label or a section name; the name overload looks the label up
 * and then uses the label overload.
 */
using RobotOM;

namespace DM2008Steel.DM2008GlobalFunctions
{
    public static class ControlFunctions
    {
        
        /// <summary>
        /// Returns true unless the project type is one of the six non-steel types listed below. The
        /// switch has no default, so a type missing from every case also keeps the initial true. On
        /// false, the localized warning and a CRLF are appended to the existing text of message,
        /// never replacing it.
        /// </summary>
        public static bool CheckProjectType(ref string message, RobotProject robotProject)
        {
            bool isACorrectType = true;
            switch (robotProject.Type)
            {
                case IRobotProjectType.I_PT_ALUMINIUM:
                    {
                        isACorrectType = false;
                        break;
                    }

                case IRobotProjectType.I_PT_CONCRETE:
                    {
                        isACorrectType = false;
                        break;
                    }

                case IRobotProjectType.I_PT_CONCRETE_BRIDGE:
                    {
                        isACorrectType = false;
                        break;
                    }

                case IRobotProjectType.I_PT_REINFORCED_CONCRETE:
                    {
                        isACorrectType = false;
                        break;
                    }

                case IRobotProjectType.I_PT_FOUNDATION_PLATE:
                    {
                        isACorrectType = false;
                        break;
                    }

                case IRobotProjectType.I_PT_TIMBER:
                    {
                        isACorrectType = false;
                        break;
                    }

                // These types are listed only for clarity. Their empty block leaves isACorrectType
                // at true, the same result an unlisted type gets.
                case IRobotProjectType.I_PT_STEEL:
                case IRobotProjectType.I_PT_STEEL_PLUS:
                case IRobotProjectType.I_PT_3D_STRUCTURE:
                case IRobotProjectType.I_PT_STEEL_1989:
                case IRobotProjectType.I_PT_STEEL_2005:
                case IRobotProjectType.I_PT_STEEL_2008:
                    {

                        break;
                    }
            }

            // Because this appends, two failed calls on the same message produce two warning
            // lines, one per call.
            if (!isACorrectType)
                message = message + DM2008Steel.Resources.Strings.Texts.Warning_Incorrect_Project_Type + "\r\n";
            return isACorrectType;
        }

        /// <summary>
        /// The label's Data is cast to IRobotBarSectionData, so the label must be a bar-section
        /// label. The result is true only for the shape types listed in the case group.
        /// </summary>
        public static bool IsAValidSection(IRobotLabel sectionLabel)
        {
            bool isAValidSection = false;
            switch (((IRobotBarSectionData)sectionLabel.Data).ShapeType)
            {
                case IRobotBarSectionShapeType.I_BSST_CAN:
                case IRobotBarSectionShapeType.I_BSST_CAN_T:
                case IRobotBarSectionShapeType.I_BSST_CHAN:
                case IRobotBarSectionShapeType.I_BSST_CHAN_T:
                case IRobotBarSectionShapeType.I_BSST_CIRCLE:
                case IRobotBarSectionShapeType.I_BSST_CHS:
                case IRobotBarSectionShapeType.I_BSST_CHS_T:
                case IRobotBarSectionShapeType.I_BSST_I:
                case IRobotBarSectionShapeType.I_BSST_I_T:
                case IRobotBarSectionShapeType.I_BSST_I_DIF:
                case IRobotBarSectionShapeType.I_BSST_I_T_DIF:
                case IRobotBarSectionShapeType.I_BSST_I_SYM:
                case IRobotBarSectionShapeType.I_BSST_I_T_SYM:
                case IRobotBarSectionShapeType.I_BSST_L:
                case IRobotBarSectionShapeType.I_BSST_L_T:
                case IRobotBarSectionShapeType.I_BSST_ROUND:
                case IRobotBarSectionShapeType.I_BSST_RHS:
                case IRobotBarSectionShapeType.I_BSST_RHS_T:
                case IRobotBarSectionShapeType.I_BSST_T:
                case IRobotBarSectionShapeType.I_BSST_T_I:
                case IRobotBarSectionShapeType.I_BSST_TUBE:
                case IRobotBarSectionShapeType.I_BSST_TUBE_T:
                case IRobotBarSectionShapeType.I_BSST_TUBE_ENC:
                case IRobotBarSectionShapeType.I_BSST_TUBE_ENC_T:
                case IRobotBarSectionShapeType.I_BSST_Z:
                case IRobotBarSectionShapeType.I_BSST_Z_T:
                case IRobotBarSectionShapeType.I_BSST_A_RC_COLUMN:
                case IRobotBarSectionShapeType.I_BSST_T_DIF:
                case IRobotBarSectionShapeType.I_BSST_V:
                case IRobotBarSectionShapeType.I_BSST_U:
                case IRobotBarSectionShapeType.I_BSST_W:
                case IRobotBarSectionShapeType.I_BSST_CHS_Z:
                case IRobotBarSectionShapeType.I_BSST_RHS_Z:
                case IRobotBarSectionShapeType.I_BSST_2L:
                case IRobotBarSectionShapeType.I_BSST_2C:
                    {
                        isAValidSection = true;
                        break;
                    }
              
                // Any shape type not named above, including values the enum may gain later, is
                // reported as invalid.
                default:
                    {
                        isAValidSection = false;
                        break;
                    }

            }
            return isAValidSection;
        }

        /// <summary>
        /// Looks the name up among the active project's bar-section labels and passes the found
        /// label to the label overload.
        /// </summary>
        public static bool IsAValidSection(RobotApplication robotApp, string sectionName)
        {
            return IsAValidSection(robotApp.Project.Structure.Labels.Get(IRobotLabelType.I_LT_BAR_SECTION, sectionName));
        }
    }
}
