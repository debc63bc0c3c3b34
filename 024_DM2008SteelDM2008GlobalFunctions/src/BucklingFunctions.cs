using DM2008Steel.DM2008GlobalCostants;

namespace DM2008Steel.DM2008GlobalFunctions
{
    /// <summary>
    /// Texts of the buckling settings the code-parameter pages show.
    /// </summary>
    public static class BucklingFunctions
    {
        /// <summary>
        /// The text of a lateral buckling diagram type given by its stored number (1 or 2); any other
        /// number gives an empty text.
        /// </summary>
        public static string LateralBucklingDiagramTypeToString(int diagramType)
        {
            switch ((LateralBucklingDiagramType)diagramType)
            {
                case LateralBucklingDiagramType.Type1:
                    return DM2008Steel.Resources.Strings.Texts.Lateral_Buckling_Diagram_Type1;
                case LateralBucklingDiagramType.Type2:
                    return DM2008Steel.Resources.Strings.Texts.Lateral_Buckling_Diagram_Type2;
            }
            return "";
        }
    }
}
