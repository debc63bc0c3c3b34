using Autodesk.Revit.DB;
using Autodesk.Revit.ApplicationServices;
using System.Linq;

namespace REX.Common.Revit.Concrete
{
    /// <summary>
    /// Parameters for one group of bars; straight groups use StartZone, Space and Count, circular
    /// and spiral ones use the centre, radius and angles.
    /// </summary>
    struct GroupRebar
    {
        public double StartZone; // levý okraj výztuže, použitý při výpočtu void-ů na prutech;
        // relativní souřadnice nejlevějšího prutu (however, for some reason, the first item of ix must be decremented to be exact)

        public double Space; // odstup sousedních nebo je to rozteč 2+ vedle sebe (úprava po testování)?

        public int Count; // počet prutů v dané skupině
        public XYZ CenetrPt; // souřadnice středu spirály (kruhu)
        public double Radius; // poloměr spirály (kruhu)
        /// <summary>
        /// Angles are in degrees, not radians.
        /// </summary>
        public double StartAng; // Starting angle of the spiral in degrees, measured in the positive X direction in the XY plane from Center at the center height of the host or project level
        public double EndAng; // Ending angle of the spiral in degrees, measured in the positive X direction in the XY plane from Center at the center height of the host or project level
        public REXTurnAngleOrient OrientAng; // hodnota úhlu - levotočivý x pravotočivý (orient)
    }

}
