using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
namespace REX.DSteelConnColumnB.Resources.Strings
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
                    resourceMan = new ResourceManager("REX.DSteelConnColumnB.Resources.Strings.Texts", typeof(Texts).Assembly);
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

        internal static string AddStiffColTypeDouble { get { return Get("AddStiffColTypeDouble"); } }
        internal static string AddStiffColTypeLeft { get { return Get("AddStiffColTypeLeft"); } }
        internal static string AddStiffColTypeNone { get { return Get("AddStiffColTypeNone"); } }
        internal static string AddStiffColTypePlate { get { return Get("AddStiffColTypePlate"); } }
        internal static string AddStiffColTypeRight { get { return Get("AddStiffColTypeRight"); } }
        internal static string ANCHORAGE_Class { get { return Get("ANCHORAGE_Class"); } }
        internal static string DemoVersionInfo { get { return Get("DemoVersionInfo"); } }
        internal static string Empty { get { return Get("Empty"); } }
        internal static string Error_BeamMaterial { get { return Get("Error_BeamMaterial"); } }
        internal static string Error_BeamNotSelected { get { return Get("Error_BeamNotSelected"); } }
        internal static string Error_ColumnMaterial { get { return Get("Error_ColumnMaterial"); } }
        internal static string Error_ColumnNotSelected { get { return Get("Error_ColumnNotSelected"); } }
        internal static string Error_FootingMaterial { get { return Get("Error_FootingMaterial"); } }
        internal static string Error_FootingNotSelected { get { return Get("Error_FootingNotSelected"); } }
        internal static string Error_SectionIncomplete { get { return Get("Error_SectionIncomplete"); } }
        internal static string ErrorCheckGeom { get { return Get("ErrorCheckGeom"); } }
        internal static string ErrorSelect { get { return Get("ErrorSelect"); } }
        internal static string ErrorSelectType { get { return Get("ErrorSelectType"); } }
        internal static string Layout_Anchorage { get { return Get("Layout_Anchorage"); } }
        internal static string Layout_Angles { get { return Get("Layout_Angles"); } }
        internal static string Layout_Bearning { get { return Get("Layout_Bearning"); } }
        internal static string Layout_Bolts { get { return Get("Layout_Bolts"); } }
        internal static string Layout_Brackets { get { return Get("Layout_Brackets"); } }
        internal static string Layout_CodeParams { get { return Get("Layout_CodeParams"); } }
        internal static string Layout_Column { get { return Get("Layout_Column"); } }
        internal static string Layout_EndPlate { get { return Get("Layout_EndPlate"); } }
        internal static string Layout_Foot { get { return Get("Layout_Foot"); } }
        internal static string Layout_Geometry { get { return Get("Layout_Geometry"); } }
        internal static string Layout_Stiffeners { get { return Get("Layout_Stiffeners"); } }
        internal static string Layout_Wedge { get { return Get("Layout_Wedge"); } }
        internal static string Layout_Welds { get { return Get("Layout_Welds"); } }
        internal static string LBL_Material { get { return Get("LBL_Material"); } }
        internal static string LBL_Profile { get { return Get("LBL_Profile"); } }
        internal static string LIST_Data { get { return Get("LIST_Data"); } }
        internal static string LIST_Results { get { return Get("LIST_Results"); } }
        internal static string MessageBox_CaptionQuestion { get { return Get("MessageBox_CaptionQuestion"); } }
        internal static string MessageBox_ErrorQuestion { get { return Get("MessageBox_ErrorQuestion"); } }
        internal static string REVIT_Family { get { return Get("REVIT_Family"); } }
        internal static string REVIT_Type { get { return Get("REVIT_Type"); } }
        internal static string REX_ModuleDescription { get { return Get("REX_ModuleDescription"); } }
        internal static string REX_VersionInfo { get { return Get("REX_VersionInfo"); } }
        internal static string ROBOT_ColumnB_Fixed { get { return Get("ROBOT_ColumnB_Fixed"); } }
        internal static string ROBOT_ColumnB_Pinned { get { return Get("ROBOT_ColumnB_Pinned"); } }
        internal static string RVT_ConnectionGeneration { get { return Get("RVT_ConnectionGeneration"); } }
        internal static string RVT_ERROR_Column2ShortExtend { get { return Get("RVT_ERROR_Column2ShortExtend"); } }
        internal static string RVT_ERROR_ColumnGeometryInvalid { get { return Get("RVT_ERROR_ColumnGeometryInvalid"); } }
        internal static string RVT_ERROR_ColumnMaterialCategoryInvalid { get { return Get("RVT_ERROR_ColumnMaterialCategoryInvalid"); } }
        internal static string RVT_ERROR_ColumnMaterialInvalid { get { return Get("RVT_ERROR_ColumnMaterialInvalid"); } }
        internal static string RVT_ERROR_ColumnNotDetected { get { return Get("RVT_ERROR_ColumnNotDetected"); } }
        internal static string RVT_ERROR_ColumnNotVertical { get { return Get("RVT_ERROR_ColumnNotVertical"); } }
        internal static string RVT_ERROR_ColumnSectionInvalid { get { return Get("RVT_ERROR_ColumnSectionInvalid"); } }
        internal static string RVT_ERROR_ColumnSectionNotSupported { get { return Get("RVT_ERROR_ColumnSectionNotSupported"); } }
        internal static string RVT_ERROR_ConnectionGeometryInvalid { get { return Get("RVT_ERROR_ConnectionGeometryInvalid"); } }
        internal static string RVT_ERROR_ElementsNotFound { get { return Get("RVT_ERROR_ElementsNotFound"); } }
        internal static string RVT_ERROR_FootingGeometryInvalid { get { return Get("RVT_ERROR_FootingGeometryInvalid"); } }
        internal static string RVT_ERROR_FootingMaterialCategoryInvalid { get { return Get("RVT_ERROR_FootingMaterialCategoryInvalid"); } }
        internal static string RVT_ERROR_FootingMaterialInvalid { get { return Get("RVT_ERROR_FootingMaterialInvalid"); } }
        internal static string RVT_ERROR_FootingNotDetected { get { return Get("RVT_ERROR_FootingNotDetected"); } }
        internal static string RVT_ERROR_FootingOrientationInvalid { get { return Get("RVT_ERROR_FootingOrientationInvalid"); } }
        internal static string RVT_ERROR_FootingSectionInvalid { get { return Get("RVT_ERROR_FootingSectionInvalid"); } }
        internal static string RVT_ERROR_FootingSectionNotSupported { get { return Get("RVT_ERROR_FootingSectionNotSupported"); } }
        internal static string RVT_ERROR_FundationGeometryInvalid { get { return Get("RVT_ERROR_FundationGeometryInvalid"); } }
        internal static string RVT_ERROR_GenerationFailed { get { return Get("RVT_ERROR_GenerationFailed"); } }
        internal static string RVT_ERROR_LoadFileNotCompatible { get { return Get("RVT_ERROR_LoadFileNotCompatible"); } }
        internal static string RVT_ERROR_MoreThan1ConnSelected { get { return Get("RVT_ERROR_MoreThan1ConnSelected"); } }
        internal static string RVT_ERROR_MoreThan2ElementsSelected { get { return Get("RVT_ERROR_MoreThan2ElementsSelected"); } }
        internal static string RVT_ERROR_MoreThen1ColumnSelected { get { return Get("RVT_ERROR_MoreThen1ColumnSelected"); } }
        internal static string RVT_ERROR_MoreThen1FootingSelected { get { return Get("RVT_ERROR_MoreThen1FootingSelected"); } }
        internal static string RVT_ERROR_SelectionIncomplete { get { return Get("RVT_ERROR_SelectionIncomplete"); } }
        internal static string RVT_ERROR_SerializedElementsNotFound { get { return Get("RVT_ERROR_SerializedElementsNotFound"); } }
        internal static string RVT_FamilyName { get { return Get("RVT_FamilyName"); } }
        internal static string RVT_Type { get { return Get("RVT_Type"); } }
        internal static string WEDGE_Ctrl_Spacing { get { return Get("WEDGE_Ctrl_Spacing"); } }
    }
}
