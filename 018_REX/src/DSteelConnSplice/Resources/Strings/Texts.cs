using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace REX.DSteelConnSplice.Resources.Strings
{
    /// <summary>
    /// The splice's texts (Texts.resx beside this file).
    /// </summary>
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
                    resourceMan = new ResourceManager("REX.DSteelConnSplice.Resources.Strings.Texts", typeof(Texts).Assembly);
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

        internal static string ConnectionTypeBolted { get { return Get("ConnectionTypeBolted"); } }
        internal static string ConnectionTypeWelded { get { return Get("ConnectionTypeWelded"); } }
        internal static string ControlBolts_ShearPlane_Threaded { get { return Get("ControlBolts_ShearPlane_Threaded"); } }
        internal static string ControlBolts_ShearPlane_Unthreaded { get { return Get("ControlBolts_ShearPlane_Unthreaded"); } }
        internal static string GeometryExternalPlateParameters { get { return Get("GeometryExternalPlateParameters"); } }
        internal static string GeometryInternalPlateParameters { get { return Get("GeometryInternalPlateParameters"); } }
        internal static string GeometryLeftPlates { get { return Get("GeometryLeftPlates"); } }
        internal static string GeometryLeftSide { get { return Get("GeometryLeftSide"); } }
        internal static string GeometryLowerPlates { get { return Get("GeometryLowerPlates"); } }
        internal static string GeometryLowerSide { get { return Get("GeometryLowerSide"); } }
        internal static string GeometryRightPlates { get { return Get("GeometryRightPlates"); } }
        internal static string GeometryRightSide { get { return Get("GeometryRightSide"); } }
        internal static string GeometryUpperPlates { get { return Get("GeometryUpperPlates"); } }
        internal static string GeometryUpperSide { get { return Get("GeometryUpperSide"); } }
        internal static string Layout_FlangeBolts { get { return Get("Layout_FlangeBolts"); } }
        internal static string Layout_FlangePlates { get { return Get("Layout_FlangePlates"); } }
        internal static string Layout_GeneralSettings { get { return Get("Layout_GeneralSettings"); } }
        internal static string ErrorSelectType { get { return Get("ErrorSelectType"); } }
        internal static string Layout_Geometry { get { return Get("Layout_Geometry"); } }
        internal static string Layout_LeftBolts { get { return Get("Layout_LeftBolts"); } }
        internal static string Layout_LeftPlates { get { return Get("Layout_LeftPlates"); } }
        internal static string Layout_LowerFlangeBolts { get { return Get("Layout_LowerFlangeBolts"); } }
        internal static string Layout_LowerFlangePlates { get { return Get("Layout_LowerFlangePlates"); } }
        internal static string Layout_RightBolts { get { return Get("Layout_RightBolts"); } }
        internal static string Layout_RightPlates { get { return Get("Layout_RightPlates"); } }
        internal static string Layout_UpperFlangeBolts { get { return Get("Layout_UpperFlangeBolts"); } }
        internal static string Layout_UpperFlangePlates { get { return Get("Layout_UpperFlangePlates"); } }
        internal static string Layout_WebBolts { get { return Get("Layout_WebBolts"); } }
        internal static string Layout_WebPlates { get { return Get("Layout_WebPlates"); } }
        internal static string Layout_Welds { get { return Get("Layout_Welds"); } }
        internal static string REX_ModuleDescription { get { return Get("REX_ModuleDescription"); } }
        internal static string Title_DistanceFromExternalEdgeBarFlange { get { return Get("Title_DistanceFromExternalEdgeBarFlange"); } }
        internal static string Title_DistanceFromLeftBarEdge { get { return Get("Title_DistanceFromLeftBarEdge"); } }
        internal static string Title_DistanceFromLowerBarAxis { get { return Get("Title_DistanceFromLowerBarAxis"); } }
        internal static string Title_DistanceFromLowerBarEdge { get { return Get("Title_DistanceFromLowerBarEdge"); } }
        internal static string Title_DistanceFromRightBarAxis { get { return Get("Title_DistanceFromRightBarAxis"); } }
        internal static string Title_DistanceFromRightBarEdge { get { return Get("Title_DistanceFromRightBarEdge"); } }
        internal static string Title_DistanceFromUpperBarEdge { get { return Get("Title_DistanceFromUpperBarEdge"); } }
    }
}
