namespace REX.DSteelConnB2CEP.Resources.Strings {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Texts {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Texts() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("REX.DSteelConnB2CEP.Resources.Strings.Texts", typeof(Texts).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string AddStiffColTypeDouble {
            get {
                return ResourceManager.GetString("AddStiffColTypeDouble", resourceCulture);
            }
        }
        
        internal static string AddStiffColTypeLeft {
            get {
                return ResourceManager.GetString("AddStiffColTypeLeft", resourceCulture);
            }
        }
        
        internal static string AddStiffColTypeNone {
            get {
                return ResourceManager.GetString("AddStiffColTypeNone", resourceCulture);
            }
        }
        
        internal static string AddStiffColTypePlate {
            get {
                return ResourceManager.GetString("AddStiffColTypePlate", resourceCulture);
            }
        }
        
        internal static string AddStiffColTypeRight {
            get {
                return ResourceManager.GetString("AddStiffColTypeRight", resourceCulture);
            }
        }
        
        internal static string DemoVersionInfo {
            get {
                return ResourceManager.GetString("DemoVersionInfo", resourceCulture);
            }
        }
        
        internal static string Empty {
            get {
                return ResourceManager.GetString("Empty", resourceCulture);
            }
        }
        
        internal static string Error_BeamMaterial {
            get {
                return ResourceManager.GetString("Error_BeamMaterial", resourceCulture);
            }
        }
        
        internal static string Error_BeamNotSelected {
            get {
                return ResourceManager.GetString("Error_BeamNotSelected", resourceCulture);
            }
        }
        
        internal static string Error_ColumnMaterial {
            get {
                return ResourceManager.GetString("Error_ColumnMaterial", resourceCulture);
            }
        }
        
        internal static string Error_ColumnNotSelected {
            get {
                return ResourceManager.GetString("Error_ColumnNotSelected", resourceCulture);
            }
        }
        
        internal static string Error_ElementGeometry {
            get {
                return ResourceManager.GetString("Error_ElementGeometry", resourceCulture);
            }
        }
        
        internal static string Error_SectionIncomplete {
            get {
                return ResourceManager.GetString("Error_SectionIncomplete", resourceCulture);
            }
        }
        
        internal static string ErrorCheckGeom {
            get {
                return ResourceManager.GetString("ErrorCheckGeom", resourceCulture);
            }
        }
        
        internal static string ErrorSelect {
            get {
                return ResourceManager.GetString("ErrorSelect", resourceCulture);
            }
        }
        
        internal static string ErrorSelectType {
            get {
                return ResourceManager.GetString("ErrorSelectType", resourceCulture);
            }
        }
        
        internal static string Layout_Bolts {
            get {
                return ResourceManager.GetString("Layout_Bolts", resourceCulture);
            }
        }
        
        internal static string Layout_Brackets {
            get {
                return ResourceManager.GetString("Layout_Brackets", resourceCulture);
            }
        }
        
        internal static string Layout_CodeParams {
            get {
                return ResourceManager.GetString("Layout_CodeParams", resourceCulture);
            }
        }
        
        internal static string Layout_EndPlate {
            get {
                return ResourceManager.GetString("Layout_EndPlate", resourceCulture);
            }
        }
        
        internal static string Layout_Geometry {
            get {
                return ResourceManager.GetString("Layout_Geometry", resourceCulture);
            }
        }
        
        internal static string Layout_StiffenerDetails {
            get {
                return ResourceManager.GetString("Layout_StiffenerDetails", resourceCulture);
            }
        }
        
        internal static string Layout_Stiffeners {
            get {
                return ResourceManager.GetString("Layout_Stiffeners", resourceCulture);
            }
        }
        
        internal static string Layout_Welds {
            get {
                return ResourceManager.GetString("Layout_Welds", resourceCulture);
            }
        }
        
        internal static string LIST_Data {
            get {
                return ResourceManager.GetString("LIST_Data", resourceCulture);
            }
        }
        
        internal static string LIST_Results {
            get {
                return ResourceManager.GetString("LIST_Results", resourceCulture);
            }
        }
        
        internal static string MessageBox_CaptionQuestion {
            get {
                return ResourceManager.GetString("MessageBox_CaptionQuestion", resourceCulture);
            }
        }
        
        internal static string MessageBox_ErrorQuestion {
            get {
                return ResourceManager.GetString("MessageBox_ErrorQuestion", resourceCulture);
            }
        }
        
        internal static string REVIT_Family {
            get {
                return ResourceManager.GetString("REVIT_Family", resourceCulture);
            }
        }
        
        internal static string REVIT_Type {
            get {
                return ResourceManager.GetString("REVIT_Type", resourceCulture);
            }
        }
        
        internal static string REX_ModuleDescription {
            get {
                return ResourceManager.GetString("REX_ModuleDescription", resourceCulture);
            }
        }
        
        internal static string REX_VersionInfo {
            get {
                return ResourceManager.GetString("REX_VersionInfo", resourceCulture);
            }
        }
        
        internal static string ROBOT_B2CFrameKnee {
            get {
                return ResourceManager.GetString("ROBOT_B2CFrameKnee", resourceCulture);
            }
        }
        
        internal static string ROBOT_Beam2Column {
            get {
                return ResourceManager.GetString("ROBOT_Beam2Column", resourceCulture);
            }
        }
        
        internal static string RVT_ConnectionGeneration {
            get {
                return ResourceManager.GetString("RVT_ConnectionGeneration", resourceCulture);
            }
        }
        
        internal static string RVT_ERROR_BeamGeometryInvalid {
            get {
                return ResourceManager.GetString("RVT_ERROR_BeamGeometryInvalid", resourceCulture);
            }
        }
        
        internal static string RVT_ERROR_BeamMatCatInvalid {
            get {
                return ResourceManager.GetString("RVT_ERROR_BeamMatCatInvalid", resourceCulture);
            }
        }
        
        internal static string RVT_ERROR_BeamMaterialInvalid {
            get {
                return ResourceManager.GetString("RVT_ERROR_BeamMaterialInvalid", resourceCulture);
            }
        }
        
        internal static string RVT_ERROR_BeamNotDetected {
            get {
                return ResourceManager.GetString("RVT_ERROR_BeamNotDetected", resourceCulture);
            }
        }
        
        internal static string RVT_ERROR_BeamSectionInvalid {
            get {
                return ResourceManager.GetString("RVT_ERROR_BeamSectionInvalid", resourceCulture);
            }
        }
        
        internal static string RVT_ERROR_ColMatCatInvalid {
            get {
                return ResourceManager.GetString("RVT_ERROR_ColMatCatInvalid", resourceCulture);
            }
        }
        
        internal static string RVT_ERROR_Column2ShortExtend {
            get {
                return ResourceManager.GetString("RVT_ERROR_Column2ShortExtend", resourceCulture);
            }
        }
        
        internal static string RVT_ERROR_ColumnGeometryInvalid {
            get {
                return ResourceManager.GetString("RVT_ERROR_ColumnGeometryInvalid", resourceCulture);
            }
        }
        
        internal static string RVT_ERROR_ColumnMaterialInvalid {
            get {
                return ResourceManager.GetString("RVT_ERROR_ColumnMaterialInvalid", resourceCulture);
            }
        }
        
        internal static string RVT_ERROR_ColumnNotDetected {
            get {
                return ResourceManager.GetString("RVT_ERROR_ColumnNotDetected", resourceCulture);
            }
        }
        
        internal static string RVT_ERROR_ColumnSectionInvalid {
            get {
                return ResourceManager.GetString("RVT_ERROR_ColumnSectionInvalid", resourceCulture);
            }
        }
        
        internal static string RVT_ERROR_ConnectionGeometryInvalid {
            get {
                return ResourceManager.GetString("RVT_ERROR_ConnectionGeometryInvalid", resourceCulture);
            }
        }
        
        internal static string RVT_ERROR_ElementsNotFound {
            get {
                return ResourceManager.GetString("RVT_ERROR_ElementsNotFound", resourceCulture);
            }
        }
        
        internal static string RVT_ERROR_GenerationFailed {
            get {
                return ResourceManager.GetString("RVT_ERROR_GenerationFailed", resourceCulture);
            }
        }
        
        internal static string RVT_ERROR_MoreThan1ConnSelected {
            get {
                return ResourceManager.GetString("RVT_ERROR_MoreThan1ConnSelected", resourceCulture);
            }
        }
        
        internal static string RVT_ERROR_MoreThan2ElementsSelected {
            get {
                return ResourceManager.GetString("RVT_ERROR_MoreThan2ElementsSelected", resourceCulture);
            }
        }
        
        internal static string RVT_ERROR_SerializedElementsNotFound {
            get {
                return ResourceManager.GetString("RVT_ERROR_SerializedElementsNotFound", resourceCulture);
            }
        }
        
        internal static string RVT_ErrorLoadFilesData {
            get {
                return ResourceManager.GetString("RVT_ErrorLoadFilesData", resourceCulture);
            }
        }
        
        internal static string RVT_FamilyName {
            get {
                return ResourceManager.GetString("RVT_FamilyName", resourceCulture);
            }
        }
        
        internal static string RVT_Type {
            get {
                return ResourceManager.GetString("RVT_Type", resourceCulture);
            }
        }
    }
}
