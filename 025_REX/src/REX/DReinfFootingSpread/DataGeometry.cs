using System;
using System.IO;
using Autodesk.REX.Framework;
using REX.Common.Geometry;


namespace REX.DReinfFootingSpread
{
    //============================================================================
    /// <summary>
    /// Container with input parameters for element reinforcement.
    /// </summary>
    public class DataGeometry : API.REXElementData
    {
        #region Variables

        /// <summary>
        /// Brief explanation of the reinforcement for model explorer window. 
        /// </summary>
        string m_description;

        /// <summary>
        /// Indicator for numumber of elements in input (2 - two walls define footing, 1 - one wall, 0 - solid 3D object)
        /// </summary>

        public int NumberOfElements=1;
        /// <summary>
        /// Footing (structural) type.
        /// </summary>
        public TypeFooting typeFooting;

        /// <summary>
        /// Structural column type.
        /// </summary>
        public TypeColumn typeColumn;

        /// <summary>
        /// Section of the bottom base of the footing.
        /// </summary>
        public double[] secionBot;

        /// <summary>
        /// Section under the column.
        /// </summary>
        public double[] secionTop;

        /// <summary>
        /// Section of the column itself.
        /// </summary>
        public double[] secionColumn;

        /// <summary>
        /// Height of the footing - Rectangular or Trapezoidal .
        /// </summary>
        public double H;

        /// <summary>
        /// Thickness of the T-section stiffener (column).
        /// </summary>
        public double Hadd;

        /// <summary>
        /// Distance between axis of the column and axis of the bottom base of the footing in the global X direction.
        /// </summary>
        public double Xt;

        /// <summary>
        /// Distance between axis of the column and axis of the stiffener (column) in the global X direction.
        /// </summary>
        public double Xc;

        /// <summary>
        /// Distance between axis of the column and axis of the bottom base of the footing in the global Y direction.
        /// </summary>
        public double Yt;

        /// <summary>
        /// Distance between axis of the column and axis of the stiffener (column) in the global Y direction.
        /// </summary>
        public double Yc;

        /// <summary>
        /// Width of the footing in the Y direction.
        /// </summary>
        public double B_Bottom;

        /// <summary>
        /// Length of the footing in the X direction.
        /// </summary>
        public double L_Bottom;

        /// <summary>
        /// Width of the column in the Y direction.
        /// </summary>
        public double B_Top;

        /// <summary>
        /// Length of the column in the X direction.
        /// </summary>
        public double L_Top;

        /// <summary>
        /// Width of the stiffener (column) in the Y direction.
        /// </summary>
        public double B_Column;

        /// <summary>
        /// Length of the stiffener (column) in the X direction.
        /// </summary>
        public double L_Column;

        /// <summary>
        /// Column radius.
        /// </summary>
        public double Rad;

        /// <summary>
        /// Angle of element rotation in global XY plane.
        /// </summary>
        public double Ang;
    

        /// <summary>
        /// Height of the column in T-section tpe of structural element involved  
        /// </summary>
        public double Htc;

        /// <summary>
        ///  Thickness of the T-section tpe of structural element involved  
        /// </summary>
        public double Hs;
        /// <summary>
        /// Profile of the Steel Section  
        /// </summary>
        public string SteelSection;


        /// <summary>
        /// Indicates if need to draw of the Steel section 
        /// </summary>
        public bool DrawSteelColumn;

        /// <summary>
        /// Level of the Base of the Footing 
        /// </summary>
        public double BottomLevel;

        /// <summary>
        /// Axis text in X direcion
        /// </summary>
        public string AxisX;

        /// <summary>
        /// Axis text in Y direcion
        /// </summary>
        public string AxisY;

        /// <summary>
        /// Height of the footing - Trapezoidal.
        /// </summary>
        public double HTrap;

        /// <summary>
        /// Thickness of the T-section stiffener (column), hadd - Trapezoidal.
        /// </summary>
        public double HaddTrap;

        /// <summary>
        /// Bottom reference points - offest and height
        /// </summary>
        public double[] BottomRefPt;

       
        #endregion

        #region Constructor

        /// <summary>
        /// Constructor. Containers are created in all particular interfaces { Revit.AddIn.ButtonClass.cs, Robot.AddIn.ButtonClass.cs, Autocad.AddIn.AButtonClass.cs}
        /// </summary>
        public DataGeometry() { Clear(); }

        #endregion

        #region Events

        #endregion

        #region Public Method

        /// <summary>
        /// Reset all fields in Data container.
        /// </summary>
        public void Clear()
        {
            // Clear leaves every field in a known empty state; SetDefault may then overwrite some
            // of them.
            typeColumn = TypeColumn.NULL;
            typeFooting = TypeFooting.NULL;

            // One is the neutral element count; zero would mean a solid 3D object.
            NumberOfElements = 1;
            H = 0.00;
            Hadd = 0.00;
            Xt = 0.00;
            Xc = 0.00;
            Yt = 0.00;
            Yc = 0.00;
            B_Bottom = 0.00;
            L_Bottom = 0.00;
            B_Top = 0.00;
            L_Top = 0.00;
            B_Column = 0.00;
            L_Column = 0.00;
            Rad = 0.00;
            Ang = 0.00;
            secionBot = null;
                 secionTop = null;
                 secionColumn = null;
           

             Htc = 0.00;
            Hs = 0.00;
            SteelSection = "";
            DrawSteelColumn = false;

            BottomLevel = 0.0;
            AxisX = "";
            AxisY = "";
            HTrap = 0.0;
            HaddTrap = 0.0;
            // An empty array rather than null, so code reading the points can iterate without a
            // null check.
            BottomRefPt = new double[0];
        }
        /// <summary>
        /// Setting the default value of the data Container
        /// </summary>
        public void SetDefault()
        {
        }
        /// <summary>
        /// Setting the default value for Revit and AutoCad interface
        /// </summary>
        public void SetDefault(REXInterfaceType ItfType, REXUnitsSystemType UnitSystem)
        {
            // Only the Revit interface gets defaults, so for other interfaces the values left by
            // Clear stay in place.
            if (ItfType == REXInterfaceType.REVIT)
            {
                if (UnitSystem == REXUnitsSystemType.IMP)
                {
                   
                        // The imperial branch returns early, so the SI branch below can never
                        // overwrite it.
                        typeColumn = TypeColumn.RECTANGLE;
                        typeFooting = TypeFooting.T_SECTION;
                        H = 1.2;
                        Hadd = 0.8;
                        Xt = 0.9;
                        Xc = 0.3;
                        Yt = 0.6;
                        Yc = 0.3;
                        B_Bottom = 1.6;
                        L_Bottom = 2.4;
                        B_Top = 1.0;
                        L_Top = 1.2;
                        B_Column = 0.4;
                        L_Column = 0.6;
                        Rad = 0.3;
                        Ang = 0.0;
                        Htc = 0.05;
                        Hs = 1.0;
                        SteelSection = "";
                        DrawSteelColumn = true;

                        BottomLevel = 0.0;

                        AxisX = "X";
                        AxisY = "Y";

                        HTrap = 0.8;
                        HaddTrap = 0.2;
                    

                   return;
                }
                if (UnitSystem == REXUnitsSystemType.SI)
                {
                    // Defaults for SI units; every value here is a multiple of 0.3048, for example
                    // Xc = 1 × 0.3048 = 0.3048 and H = 4 × 0.3048 = 1.2192.
                    typeColumn = TypeColumn.RECTANGLE;
                    typeFooting = TypeFooting.T_SECTION;
                    H = 1.2192;
                    Hadd = 0.8128;
                    Xt = 0.9144;
                    Xc = 0.3048;
                    Yt = 0.6096;
                    Yc = 0.3048;
                    B_Bottom = 1.6256;
                    L_Bottom = 2.4384;
                    B_Top = 1.016;
                    L_Top = 1.2192;
                    B_Column = 0.4064;
                    L_Column = 0.6096;
                    Rad = 0.3048;
                    Ang = 0.0;
                    Htc = 0.0508;
                    Hs = 1.016;
                    SteelSection = "";
                    DrawSteelColumn = true;

                    BottomLevel = 0.0;

                    AxisX = "X";
                    AxisY = "Y";
                    

                    HTrap = 0.8128;
                    HaddTrap = 0.2032;
                }
            }
        }
        //-------------------------------------------------------
        /// <summary>
        /// Save the data using save function with double parameter
        /// </summary>        
        public void Save(BinaryWriter Data, double Version)
        {
            // The version argument is ignored; the layout written is always the newest one.
            Save(Data);
        }
        /// <summary>
        /// Save the data using save function with no double parameter
        /// </summary>        
        public void Save(BinaryWriter Data)
        {
            // The field order here must match the read order in Load exactly, since the binary
            // stream carries no field names.
            Data.Write((int)typeFooting);
            Data.Write((int)typeColumn);
            Data.Write(H);
            Data.Write(Hadd);
            Data.Write(Xt);
            Data.Write(Xc);
            Data.Write(Yt);
            Data.Write(Yc);
            Data.Write(B_Bottom);
            Data.Write(L_Bottom);
            Data.Write(B_Top);
            Data.Write(L_Top);
            Data.Write(B_Column);
            Data.Write(L_Column);
            Data.Write(Rad);
            Data.Write(Ang);
            
            Data.Write(Htc);
            Data.Write(Hs);
            Data.Write(SteelSection);
            Data.Write(DrawSteelColumn);

            Data.Write(BottomLevel);
            Data.Write(AxisX);
            Data.Write(AxisY);
            Data.Write(HTrap);
            Data.Write(HaddTrap);
            // A null array is written as count 0, so Load gets back an empty array instead of
            // null.
            if (BottomRefPt != null)
            {
                Data.Write(BottomRefPt.GetLength(0));

                for (int i = 0; i < BottomRefPt.GetLength(0); i++)
                {
                    Data.Write(BottomRefPt[i]);
                }
            }
            else
                Data.Write(0);

            // Written last because it is read only for stream version 15 and later, so older
            // layouts stay a prefix of this one.
            Data.Write(NumberOfElements);
        }
        /// <summary>
        /// Load the data using Load function with double parameter
        /// </summary>       
        public void Load(BinaryReader Data, double Version)
        {
            // The version argument is ignored; the gates below use Data.VersionLoad, which must be
            // set before this call.
            Load(Data);
        }
        /// <summary>
        /// Load the data using Load function with no double parameter
        /// </summary>       
        public void Load(BinaryReader Data)
        {
            typeFooting = (TypeFooting)Data.ReadInt32();
            typeColumn = (TypeColumn)Data.ReadInt32();
            // Stored lengths are multiplied by Data.ImpToMetric as they are read; a value saved
            // and loaded again is therefore scaled by that factor.
            H = Data.ReadDouble() * REX.DReinfFootingSpread.Data.ImpToMetric;
            Hadd = Data.ReadDouble() * REX.DReinfFootingSpread.Data.ImpToMetric;
            Xt = Data.ReadDouble() * REX.DReinfFootingSpread.Data.ImpToMetric;
            Xc = Data.ReadDouble() * REX.DReinfFootingSpread.Data.ImpToMetric;
            Yt = Data.ReadDouble() * REX.DReinfFootingSpread.Data.ImpToMetric;
            Yc = Data.ReadDouble() * REX.DReinfFootingSpread.Data.ImpToMetric;
            B_Bottom = Data.ReadDouble() * REX.DReinfFootingSpread.Data.ImpToMetric;
            L_Bottom = Data.ReadDouble() * REX.DReinfFootingSpread.Data.ImpToMetric;
            B_Top = Data.ReadDouble() * REX.DReinfFootingSpread.Data.ImpToMetric;
            L_Top = Data.ReadDouble() * REX.DReinfFootingSpread.Data.ImpToMetric;
            B_Column = Data.ReadDouble() * REX.DReinfFootingSpread.Data.ImpToMetric;
            L_Column = Data.ReadDouble() * REX.DReinfFootingSpread.Data.ImpToMetric;
            Rad = Data.ReadDouble() * REX.DReinfFootingSpread.Data.ImpToMetric;
            // The angle is not a length, so it is not scaled.
            Ang = Data.ReadDouble();

            

            // Fields added in later stream versions are read only when the loaded version includes
            // them; otherwise they keep their previous values.
            if (REX.DReinfFootingSpread.Data.VersionLoad >= 5.0)
            {
                Htc = Data.ReadDouble() * REX.DReinfFootingSpread.Data.ImpToMetric;
                Hs = Data.ReadDouble() * REX.DReinfFootingSpread.Data.ImpToMetric;

                SteelSection = Data.ReadString();
                DrawSteelColumn = Data.ReadBoolean();

                BottomLevel = Data.ReadDouble() * REX.DReinfFootingSpread.Data.ImpToMetric;
                AxisX = Data.ReadString();
                AxisY = Data.ReadString();
            }

            if (REX.DReinfFootingSpread.Data.VersionLoad >= 6.0)
            {

                HTrap = Data.ReadDouble() * REX.DReinfFootingSpread.Data.ImpToMetric;
                HaddTrap = Data.ReadDouble() * REX.DReinfFootingSpread.Data.ImpToMetric;
            }
            if (REX.DReinfFootingSpread.Data.VersionLoad >= 14.0)
            {

                // The stored count sets the array size; a count of 0 gives an empty array.
                int size = Data.ReadInt32();
              
                    BottomRefPt = new double[size];
                     for (int i = 0; i < size; i++)
                    {
                        BottomRefPt[i] = Data.ReadDouble();

                    }
               
            }

            if (REX.DReinfFootingSpread.Data.VersionLoad >= 15.0)
            {
                NumberOfElements = Data.ReadInt32();
            }
        }

       
        [InterChange("Short description")]
        public string SetShortDescription { set { m_description = value; } }

        public override string GetShortDescription()
        {
            return m_description;
        }
       


        #endregion

        #region public static functions
        public static bool operator ==(DataGeometry cntr1, DataGeometry cntr2)
        {
            if ((object)cntr1 != null && (object)cntr2 != null)
            {
                // For version 3 and later, geometry and offsets are compared field by field within
                // the REXGeometry.EpsilonLength tolerance.
                if (Data.VersionLoad >= 3.00)
                {
                    if (cntr1.typeColumn != cntr2.typeColumn)
                        return false;
                    // different footing types are only equal when one is a T_SECTION with H equal to Hadd and the other is a RECTANGLE
                    if (cntr1.typeFooting != cntr2.typeFooting)
                    {
                        // A T_SECTION whose H equals Hadd has no step, so it matches a RECTANGLE
                        // with the same dimensions.
                        if (!(cntr1.typeFooting == TypeFooting.T_SECTION && Math.Abs(cntr1.H - cntr1.Hadd) < REXGeometry.EpsilonLength && cntr2.typeFooting == TypeFooting.RECTANGLE)
                            && !(cntr2.typeFooting == TypeFooting.T_SECTION && Math.Abs(cntr2.H - cntr2.Hadd) < REXGeometry.EpsilonLength && cntr1.typeFooting == TypeFooting.RECTANGLE))
                            return false;
                    }
                    if (Math.Abs(cntr1.Ang - cntr2.Ang) > REXGeometry.EpsilonLength)
                        return false;
                    if (Math.Abs(cntr1.B_Bottom - cntr2.B_Bottom) > REXGeometry.EpsilonLength)
                        return false;
                    if (Math.Abs(cntr1.B_Column - cntr2.B_Column) > REXGeometry.EpsilonLength)
                        return false;
                    if (Math.Abs(cntr1.B_Top - cntr2.B_Top) > REXGeometry.EpsilonLength)
                        return false;
                    // Heights take part in the comparison only from version 8.
                    if (Data.VersionLoad >= 8.00)
                    {
                        if (Math.Abs(cntr1.H - cntr2.H) > REXGeometry.EpsilonLength)
                            return false;
                        if (Math.Abs(cntr1.Hadd - cntr2.Hadd) > REXGeometry.EpsilonLength)
                            return false;
                    }
                  
                    if (Math.Abs(cntr1.L_Bottom - cntr2.L_Bottom) > REXGeometry.EpsilonLength)
                        return false;
                    if (Math.Abs(cntr1.L_Column - cntr2.L_Column) > REXGeometry.EpsilonLength)
                        return false;
                    if (Math.Abs(cntr1.L_Top - cntr2.L_Top) > REXGeometry.EpsilonLength)
                        return false;
                    if (Math.Abs(cntr1.Rad - cntr2.Rad) > REXGeometry.EpsilonLength)
                        return false;
                  
                  
                    if (Math.Abs(cntr1.Xc - cntr2.Xc) > REXGeometry.EpsilonLength)
                        return false;
                    if (Math.Abs(cntr1.Xt - cntr2.Xt) > REXGeometry.EpsilonLength)
                        return false;
                    if (Math.Abs(cntr1.Yc - cntr2.Yc) > REXGeometry.EpsilonLength)
                        return false;
                    if (Math.Abs(cntr1.Yt - cntr2.Yt) > REXGeometry.EpsilonLength)
                        return false;

                }
                if (Data.VersionLoad >= 5.00)
                {
                    if (Math.Abs(cntr1.Hs - cntr2.Hs) > REXGeometry.EpsilonLength)
                        return false;
                    if (!cntr1.SteelSection.Equals(cntr2.SteelSection))
                        return false;
                }
                if (Data.VersionLoad >= 6.00)
                {
                    if (Math.Abs(cntr1.HTrap - cntr2.HTrap) > REXGeometry.EpsilonLength)
                        return false;
                    if (Math.Abs(cntr1.HaddTrap - cntr2.HaddTrap) > REXGeometry.EpsilonLength)
                        return false;
                }
                if (Data.VersionLoad < 3.00)
                {
                    if (cntr1.typeColumn != cntr2.typeColumn)
                        return false;

                    if (Math.Abs(cntr1.B_Bottom - cntr2.B_Bottom) > REXGeometry.EpsilonLength)
                        return false;
                    if (Math.Abs(cntr1.B_Top - cntr2.B_Top) > REXGeometry.EpsilonLength)
                        return false;
                    if (Math.Abs(cntr1.L_Bottom - cntr2.L_Bottom) > REXGeometry.EpsilonLength)
                        return false;
                    if (Math.Abs(cntr1.L_Top - cntr2.L_Top) > REXGeometry.EpsilonLength)
                        return false;
                }

            }
            else
            {
                // Exactly one null operand makes the result unequal; two null operands fall
                // through as equal.
                if ((object)cntr1 != null && (object)cntr2 == null) return false;
                else if ((object)cntr2 != null && (object)cntr1 == null) return false;
            }
            return true;
        }
        public static bool operator !=(DataGeometry cntr1, DataGeometry cntr2)
        {
            if (cntr1 == cntr2)
                return false;
            else
                return true;
        }
        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion
    }
    //============================================================================
}
