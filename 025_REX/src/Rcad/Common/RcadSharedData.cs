/*
 * Shared Rcad types: a bar database record with steel name, diameter, mass, hook lengths for three
 * bend angles and bend former diameters, plus unit, side and fold diameter enumerations.
 */
using Rcad.Common;
using Rcad.Common.Acad;
using Rcad.Common.Reinforcement;

namespace Rcad.Common
{
    public enum EFoldDiam
    {
        MM,
        NxFi
    };

    public struct RCAD_DB_Bar
    {
        public string Steel;
        public double Diameter;
        public string DiameterLabel;
        public double Mass;
        public double BarHookLen90;
        public double BarHookLen135;
        public double BarHookLen180;
        public double StirrupBendFormerDiam;
        public double HookBendFormerDiam;
        public double BarBendFormerDiam;
    }

    public enum EUnit 
    {
        /// <summary>
        /// NOT_SET is zero, so a default EUnit means no unit was chosen; length, area and mass
        /// units follow in that order.
        /// </summary>
        NOT_SET,
        MM,
        CM,
        DM,
        M ,
        IN ,             
        FT ,             
                                              
        M2 ,             
        CM2,             
        MM2,             
        IN2,             
        FT2,

        KG ,            
        T  ,             
                        
        LB ,            
        USTONS,        
    }

    public enum ESide
    {
        /// <summary>
        /// NULL, zero, means no side; the rest run clockwise starting from TOP.
        /// </summary>
        NULL,
        TOP,
        TOP_RIGHT,
        RIGHT,
        BOTTOM_RIGHT,
        BOTTOM,
        BOTTOM_LEFT,
        LEFT,
        TOP_LEFT
    };
}
