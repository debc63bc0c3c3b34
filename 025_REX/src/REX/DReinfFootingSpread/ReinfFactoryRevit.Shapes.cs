/*
 * Builds the steel material table and the rebar shape codes for spread-footing reinforcement in
 * two variants: one driven by Revit rebar bar and hook types, the other by Content Generator bars
 * and parameter sets. GetMaterialData and GetMaterialDataCG reuse a matching entry or append a new
 * one to the parallel SteelPar.Elem and RCAD_DB_Bar arrays, and return its index. Bars and
 * stirrups later carry that index as intMaterialIdx. The SetParamDataBase pair fill each new
 * database record with converted diameters, bend diameters and hook lengths. The shape methods
 * resolve family types for each bar, stirrup and dowel, run the shape analyser on them, and in the
 * parametric case append the results and distribution zones to the shared Data.ParamRnf lists.
 */
using System;

using REX.Common.Geometry;
using Rcad.Common;
using REX.Common.Reinforcement;
using REX.Common.Structural.Material;
using REX.Common.Revit.Concrete;
using Flexti = REX.ContentGenerator.Converters;
using Families = REX.ContentGenerator.Families;
using Generator = REX.ContentGenerator;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using System.Runtime.Remoting.Messaging;

using Autodesk.REX.Framework;
using Autodesk.Revit.UI;

using Concretes = REX.Common.Structural.Concrete;


namespace REX.DReinfFootingSpread
{
    #region Class ReinfFactoryRevit
    partial class ReinfFactoryRevit : ReinfFactoryBase, ReinfFactory
    {
        #region Method GetMaterialData()
        //=========================================================================
        /// <summary>
        /// <para>GetMaterialData</para>
        /// <para>Проверка типа арматуры и заполнение структуры = 
        /// «ARM_STEEL_ELEM» на случай, если тип не найден вернуть
        /// новый тип</para>
        /// </summary>
        //=========================================================================
        private int GetMaterialData(ref RnfSpreadFootSteelElemParam SteelPar,
            ref RCAD_DB_Bar[] dbParm, string Steel,
            RebarStyle StyleRebar, RebarBarType RebarObj,
            RebarHookType HookObjStart, RebarHookType HookObjEnd)
        {
            // The steel name is resolved first. When the form gave the no-material placeholder
            // text, the steel category is read from the bar type instead. An empty name then
            // becomes the empty-material text, so the name compared and stored below is never an
            // empty string.
            if (Steel == Resources.Strings.Texts.FormTypeMaterialNull)
                Steel = m_REXRebarMng.GetSteelNameCategory(RebarObj);
            
            if (Steel == "")
                Steel = Resources.Strings.Texts.EmptyMaterial;

            // Diameter and bend diameter come from the rebar manager for this bar type and style.
            // The hook bend diameter is set equal to the bend diameter, so entries made by this
            // method always hold the two as equal.
            double diam = m_REXRebarMng.GetDiameter(RebarObj);
            double BendDiam = m_REXRebarMng.GetBendDiameter(RebarObj, StyleRebar);
            
            double HookBendDiam = BendDiam;
            // Hook angles are converted from radians to rounded whole degrees. For example, π/2
            // gives 90 and 3π/4 gives 135, so the stored integers can be compared between entries.
            int HookAngleStart  = (int)Math.Round(m_REXRebarMng.GetHookAng(HookObjStart) * 180 / Math.PI);
            int HookAngleEnd    = (int)Math.Round(m_REXRebarMng.GetHookAng(HookObjEnd) * 180 / Math.PI);

            // idx stays -1 unless a new entry is appended, because a matching entry returns
            // straight out of the loop.
            int idx = -1;

            if (SteelPar.Elem != null)
            {
                for (int i = 0; i < SteelPar.Elem.Length; i++)
                {
                    // The hook style of the stored entry is read from its start hook, or from its
                    // end hook when it has no start hook. With neither hook, it keeps the
                    // requested style, so an entry without hooks always passes the style test
                    // below.
                    RebarStyle rsHookStart = StyleRebar;

                    if (SteelPar.Elem[i].HookObjStart != null)
                    {
                        if (SteelPar.Elem[i].HookObjStart is RebarHookType)
                            rsHookStart = m_REXRebarMng.GetHookStyle(
                                (RebarHookType)SteelPar.Elem[i].HookObjStart);
                    }
                    else if (SteelPar.Elem[i].HookObjEnd != null)
                    {
                        if (SteelPar.Elem[i].HookObjEnd is RebarHookType)
                            rsHookStart = m_REXRebarMng.GetHookStyle(
                                (RebarHookType)SteelPar.Elem[i].HookObjEnd);
                    }

                    // An entry is reused only when all of these hold: diameter, both bend
                    // diameters and both hook angles agree within REXGeometry.EpsilonRadian, its
                    // hook style equals the requested style, and the steel names are equal. The
                    // first such entry wins.
                    if (Math.Abs(SteelPar.Elem[i].dblDiam - diam)               < REXGeometry.EpsilonRadian &&
                        Math.Abs(SteelPar.Elem[i].dblBendDiam - BendDiam)       < REXGeometry.EpsilonRadian &&
                        Math.Abs(SteelPar.Elem[i].dblHookBendDiam - HookBendDiam) < REXGeometry.EpsilonRadian &&
                        Math.Abs(SteelPar.Elem[i].intHookStart - HookAngleStart) < REXGeometry.EpsilonRadian &&
                        Math.Abs(SteelPar.Elem[i].intHookEnd - HookAngleEnd)    < REXGeometry.EpsilonRadian &&
                        rsHookStart == StyleRebar &&
                        SteelPar.Elem[i].strSteel == Steel 
                        )
                    {
                        // Returning an existing index leaves both arrays untouched, so repeated
                        // calls with the same bar type, style and hooks yield the same index.
                        return i;
                    }
                }
            }

            // Reaching this point means no entry matched, so idx is still -1 and a new entry is
            // appended.
            if (idx == -1)
            {
                // The new index is the current length of dbParm, or 0 when it is null. For
                // example, with two stored entries both arrays are rebuilt with three slots and
                // the new entry goes to index 2. The copy loop reads SteelPar.Elem with the same
                // bound, so the two arrays have to stay the same length, which this method keeps
                // by growing them together.
                idx = dbParm == null ? 0 : dbParm.Length;

                RCAD_DB_Bar[] tmpdbParm = new RCAD_DB_Bar[idx + 1];
                RnfSteelElem[] tmpSteelPar = new RnfSteelElem[idx + 1];

                for (int i = 0; i < idx; i++)
                {
                    tmpdbParm[i] = dbParm[i];
                    tmpSteelPar[i] = SteelPar.Elem[i];
                }
                // The new entry stores the values used in the comparison above, plus the bar and
                // hook objects that the shape methods later read back through intMaterialIdx.
                tmpSteelPar[idx].dblDiam = diam;
                tmpSteelPar[idx].dblBendDiam = BendDiam;
                tmpSteelPar[idx].dblHookBendDiam = HookBendDiam;
                tmpSteelPar[idx].strSteel = Steel;
                tmpSteelPar[idx].HookObjStart = HookObjStart;
                tmpSteelPar[idx].HookObjEnd = HookObjEnd;
                tmpSteelPar[idx].RebarObj = RebarObj;
                tmpSteelPar[idx].intHookStart = HookAngleStart;
                tmpSteelPar[idx].intHookEnd = HookAngleEnd;

                // The database record takes its hook lengths from the start hook when there is
                // one, otherwise from the end hook, which may itself be null.
                if (HookObjStart != null)
                    SetParamDataBase(ref tmpdbParm[idx], Steel, StyleRebar, RebarObj, HookObjStart);
                else
                    SetParamDataBase(ref tmpdbParm[idx], Steel, StyleRebar, RebarObj, HookObjEnd);

                // The enlarged arrays replace the caller's arrays through the ref parameters. Any
                // other reference to the old arrays does not see the new entry.
                dbParm = tmpdbParm;
                SteelPar.Elem = tmpSteelPar;
            }

            return idx;
        }
        #endregion Method GetMaterialData()

        #region Method GetMaterialDataCG()
        //=========================================================================
        /// <summary>
        /// <para>GetMaterialDataCG</para>
        /// <para>Проверка типа арматуры и заполнение структуры
        /// «ARM_STEEL_ELEM»,
        /// на случай, если тип не найден вернуть
        /// новый тип (для Content Generator)</para>
        /// </summary>
        //=========================================================================
        private int GetMaterialDataCG(ref RnfSpreadFootSteelElemParam SteelPar,
            ref RCAD_DB_Bar[] dbParm, bool IsStirrup, Concretes.REXBar RebarObj,
            Concretes.REXBarParam Param,
            Concretes.REXHook HookObjStart, Concretes.REXHook HookObjEnd)
        {
            // Content Generator counterpart of GetMaterialData. The diameter comes from the
            // REXBar, and the bend diameters come from the parameter set: the stirrup values when
            // IsStirrup is set, the bar values otherwise.
            double diam         = RebarObj.Diameter;
            double BendDiam     = 0;
            double HookBendDiam = 0;

            if (!IsStirrup)
            {
                BendDiam = Param.BendDiameter;
                HookBendDiam = Param.BendHookDiameter;
            }
            else
            {
                BendDiam = Param.BendStirrupDiameter;
                HookBendDiam = Param.BendStirrupHookDiameter;
            }

            // A missing hook counts as angle 0, so a bar without hooks only matches entries whose
            // stored angle is also 0.
            int HookAngleStart = 0;

            if (HookObjStart != null)
                HookAngleStart = (int)Math.Round(HookObjStart.Angle * 180 / Math.PI);

            int HookAngleEnd = 0;

            if (HookObjEnd != null)
                HookAngleEnd = (int)Math.Round(HookObjEnd.Angle * 180 / Math.PI);

            int idx = -1;

            if (SteelPar.Elem != null)
            {
                for (int i = 0; i < SteelPar.Elem.Length; i++)
                {
                    // Matching uses the same tolerances as GetMaterialData but has no hook-style
                    // test. The steel is compared by the parameter set's material name rather than
                    // by a passed string.
                    if (Math.Abs(SteelPar.Elem[i].dblDiam - diam) < REXGeometry.EpsilonRadian &&
                        Math.Abs(SteelPar.Elem[i].dblBendDiam - BendDiam) < REXGeometry.EpsilonRadian &&
                        Math.Abs(SteelPar.Elem[i].dblHookBendDiam - HookBendDiam) < REXGeometry.EpsilonRadian &&
                        Math.Abs(SteelPar.Elem[i].intHookStart - HookAngleStart) < REXGeometry.EpsilonRadian &&
                        Math.Abs(SteelPar.Elem[i].intHookEnd - HookAngleEnd) < REXGeometry.EpsilonRadian &&
                        SteelPar.Elem[i].strSteel == Param.Material.Name
                        )
                    {
                        return i;
                    }
                }
            }

            if (idx == -1)
            {
                // Appending follows the same scheme as GetMaterialData: both arrays grow by one,
                // and the new index equals the old length of dbParm.
                idx = dbParm == null ? 0 : dbParm.Length;

                RCAD_DB_Bar[] tmpdbParm = new RCAD_DB_Bar[idx + 1];
                RnfSteelElem[] tmpSteelPar = new RnfSteelElem[idx + 1];

                for (int i = 0; i < idx; i++)
                {
                    tmpdbParm[i] = dbParm[i];
                    tmpSteelPar[i] = SteelPar.Elem[i];
                }
                tmpSteelPar[idx].dblDiam = diam;
                tmpSteelPar[idx].dblBendDiam = BendDiam;
                tmpSteelPar[idx].dblHookBendDiam = HookBendDiam;
                tmpSteelPar[idx].strSteel = Param.Material.Name;
                tmpSteelPar[idx].HookObjStart = HookObjStart;
                tmpSteelPar[idx].HookObjEnd = HookObjEnd;
                tmpSteelPar[idx].RebarObj = RebarObj;
                tmpSteelPar[idx].intHookStart = HookAngleStart;
                tmpSteelPar[idx].intHookEnd = HookAngleEnd;

                // Hook lengths are looked up by hook angle in radians, bar name, steel name and
                // the stirrup flag, and only for hooks that exist. A missing hook leaves its
                // length at the default value.
                if (HookObjStart != null)
                    tmpSteelPar[idx].dblHookStartLen = m_REXRebarMng.GetHookLengthCG(HookObjStart.Angle, RebarObj.Name, 
                        Param.Material.Name, IsStirrup);
                    
                if (HookObjEnd != null)
                    tmpSteelPar[idx].dblHookEndLen = m_REXRebarMng.GetHookLengthCG(HookObjEnd.Angle, RebarObj.Name,
                        Param.Material.Name, IsStirrup);

                // Here the database record is filled from the Content Generator database rather
                // than from Revit types.
                SetParamDataBaseCG(ref tmpdbParm[idx], RebarObj, Param);

                dbParm = tmpdbParm;
                SteelPar.Elem = tmpSteelPar;
            }

            return idx;
        }
        #endregion Method GetMaterialDataCG()

        #region Method SetParamDataBase()
        //=========================================================================
        /// <summary>
        /// <para>SetParamDataBase</para>
        /// <para>Задать значения параметров типа арматуры для сохранения базы для
        /// ревит</para>
        /// </summary>
        //=========================================================================
        private void SetParamDataBase(ref RCAD_DB_Bar dbParm, string Steel, RebarStyle StyleRebar,
            RebarBarType RebarObj, RebarHookType HookObj)
        {
            // The record is filled only for a non-zero diameter. With a diameter of 0, the passed
            // record is left exactly as it was.
            double diam = m_REXRebarMng.GetDiameter(RebarObj);

            if (diam != 0)
            {
                // The steel material is obtained by casting the manager to REXRebar. A null
                // material gives a mass of 0 further down.
                REXMaterialSteel m = ((REXRebar)m_REXRebarMng).REXMaterial(RebarObj);

                // Each value is converted to RCAD units through a unit code: diameters with
                // UC_SectionDiam, bend diameters with UC_Coeff, and mass with UC_ForceDistLen.
                dbParm.Diameter = ConvertToRCAD(diam, "UC_SectionDiam");
                
                dbParm.BarBendFormerDiam = ConvertToRCAD(
                    m_REXRebarMng.GetBendDiameter(RebarObj, StyleRebar), "UC_Coeff");

                // The stirrup and hook bend diameters both get the bend diameter of this bar type
                // and style, so the three bend values in the record are equal.
                dbParm.StirrupBendFormerDiam = dbParm.BarBendFormerDiam;
                
                dbParm.HookBendFormerDiam = ConvertToRCAD(
                    m_REXRebarMng.GetBendDiameter(RebarObj, StyleRebar), "UC_Coeff");
                
                dbParm.Steel = Steel;

                // Cross-section area of a round bar, πd²/4. For example, d = 0.02 gives about
                // 0.000314 in the squared unit of the diameter.
                double S = Math.PI * diam * diam / 4.0;

                dbParm.Mass = m != null ? m.UnitWeight : 0;
                // Unit weight times area gives a weight per length, which is then converted with
                // UC_ForceDistLen. The previous line only picks the unit weight, or 0 when there
                // is no material.
                dbParm.Mass = ConvertToRCAD(dbParm.Mass * S, "UC_ForceDistLen");

                // The hook lengths for 90, 180 and 135 degrees are all computed from the one hook
                // passed in, together with the bar type, diameter and style.
                dbParm.BarHookLen90 = SetAngle90Len(RebarObj, HookObj, diam, StyleRebar);
                dbParm.BarHookLen180 = SetAngle180Len(RebarObj, HookObj, diam, StyleRebar);
                dbParm.BarHookLen135 = SetAngle135Len(RebarObj, HookObj, diam, StyleRebar);
            }
        }
        #endregion Method SetParamDataBase()

        #region Method SetParamDataBaseCG()
        //=========================================================================
        /// <summary>
        /// <para>SetParamDataBaseCG</para>
        /// <para>Задать значения параметров типа арматуры для сохранения базы для
        /// ревит при использовании RebarContentGenerator</para>
        /// </summary>
        //=========================================================================
        private void SetParamDataBaseCG(ref RCAD_DB_Bar dbParm, Concretes.REXBar Bar, Concretes.REXBarParam Param)
        {
            // Opens a family converter in read mode and looks up the bar type family in the
            // Content Generator database by steel name and bar size. The database name and
            // directory come from the rebar manager.
            Flexti.REXFamilyConverter impBar = new Flexti.REXFamilyConverter();
            impBar.Settings.DatabaseAccess = Flexti.EDBAccess.READ;
            Families.REXRebarBarTypeDescription descrIn
                = new Families.REXRebarBarTypeDescription(m_REXRebarMng.DbNameCG);
            descrIn.Directory = m_REXRebarMng.GetDbPath();
            descrIn.Steel = Param.Material.Name;
            descrIn.BarSize = Bar.Name;
            Families.REXFamilyType typeIn = null;
            typeIn = impBar.GetFamily(descrIn, Families.EElementType.RebarBarType);
            // When no family is found, the record keeps its previous values. The converter is
            // closed in either case.
            if (typeIn != null)
            {
                Families.REXFamilyType_RebarBarType typeBar = typeIn
                    as Families.REXFamilyType_RebarBarType;

                // Unlike the Revit variant, the stirrup and hook bend diameters come from their
                // own family parameters and can differ from the bar bend diameter. Mass is not set
                // by this method.
                dbParm.Diameter = ConvertToRCAD(typeBar.Parameters.BarDiameter, "UC_SectionDiam");
                dbParm.Steel = descrIn.Steel;
                dbParm.BarBendFormerDiam = ConvertToRCAD(typeBar.Parameters.StandardBendDiamBar, "UC_Coeff");
                dbParm.StirrupBendFormerDiam = ConvertToRCAD(typeBar.Parameters.StirrupBendDiamBar, "UC_Coeff");
                dbParm.HookBendFormerDiam = ConvertToRCAD(typeBar.Parameters.StandardBendDiamHook, "UC_Coeff");
            
                // Hook lengths come from the family's 90, 135 and 180 degree entries and are
                // converted with the diameter unit code.
                dbParm.BarHookLen90 = ConvertToRCAD(typeBar.Parameters.BarHook.Angle90, "UC_SectionDiam");
                dbParm.BarHookLen135 = ConvertToRCAD(typeBar.Parameters.BarHook.Angle135, "UC_SectionDiam");
                dbParm.BarHookLen180 = ConvertToRCAD(typeBar.Parameters.BarHook.Angle180, "UC_SectionDiam");
            }

            descrIn = null;
            // Closing releases the converter opened at the start. No further lookup is made with
            // it.
            impBar.Close();
        }
        #endregion Method SetParamDataBaseCG()

        #region Method GetParametricShapes()
        //=========================================================================
        /// <summary>
        /// <para>GetParametricShapes()</para>
        /// <para>Оформление кода обозначения арматур для параметического варианта
        /// (оболочек)</para>
        /// </summary>
        //=========================================================================
        private bool GetParametricShapes(RnfSpreadFoot Reinf, RnfSpreadFootSteelElemParam SteelPar)
        {
            // Defaults to the Content Generator shape database name held by the rebar manager.
            return GetParametricShapes(Reinf, SteelPar, m_REXRebarMng.ShapeDbNameCG);
        }
        private bool GetParametricShapes(
            RnfSpreadFoot Reinf,
            RnfSpreadFootSteelElemParam SteelPar,
            string ShapeDbName)
        {
            // Results go into the extension's shared Data object. Every analysed stirrup, bar,
            // dowel and zone is appended to the matching list of data.ParamRnf, so calling this
            // twice without clearing those lists adds every item twice.
            Data data = ((Extension)ThisExtension).Data;
            // The shape analyser opens the given shape database in the rebar manager's directory.
            // It is closed at the end, before returning.
            AREXShapeAnalyse rsa = new AREXShapeAnalyse(ShapeDbName, m_REXRebarMng.GetDbPath());
            Families.REXFamilyType_RebarBarType typeBarStir = null;
            Families.REXFamilyType_RebarHook typeHookStart = null;
            Families.REXFamilyType_RebarHook typeHookEnd = null;
            RebarBarType rvtBar = null;
            RebarHookType rvtHookStart = null, rvtHookEnd = null;

            // Each analysis call receives the shape code of the previous item of the same kind,
            // starting from an empty string. Stirrups, bars and dowels each keep their own chain.
            string strLastShape = "";
            for (int i = 0; i < Reinf.numStir; i++)
            {
                // All numStir stirrups are built from the same Reinf.Stir description and share
                // one material index. The family types are therefore looked up for the first
                // stirrup only and reused for the rest.
                AREXRnfShapeStirrup Stir = new AREXRnfShapeStirrup(Reinf.Stir);
                RnfStirrup stirrup = Stir.GetStirrup();
                if (i == 0)
                {
                    rvtBar = SteelPar.Elem[stirrup.intMaterialIdx].RebarObj as RebarBarType;
                    rvtHookStart = SteelPar.Elem[stirrup.intMaterialIdx].HookObjStart as RebarHookType;
                    rvtHookEnd = SteelPar.Elem[stirrup.intMaterialIdx].HookObjEnd as RebarHookType;
                    m_REXRebarMng.GetRexFamilyTypes(rvtBar, rvtHookStart, rvtHookEnd, out typeBarStir, out typeHookStart, out typeHookEnd);
                }
                // Hooks are set on the shape before it is analysed. Both steps take the same
                // family hook types.
                rsa.SetHooks(Stir, typeHookStart, typeHookEnd);
                rsa.GetStirShape(Stir, typeBarStir, typeHookStart, typeHookEnd, strLastShape, true);
                data.ParamRnf.Stirrups.Add(Stir);

                strLastShape = Stir.ShapeCode;
            }

            if (Reinf.Bar != null)
            {
                string strLastShape2 = "";
                // Bars can use different materials, so the Revit bar and hook types are read
                // through each bar's intMaterialIdx and converted to family types on every
                // iteration.
                for (int i = 0; i < Reinf.Bar.Length; i++)
                {
                    AREXRnfShapeBar Bar = new AREXRnfShapeBar(Reinf.Bar[i]);
                    RnfBar bar = Bar.GetBar();
                    rvtBar = SteelPar.Elem[bar.intMaterialIdx].RebarObj as RebarBarType;
                    rvtHookStart = SteelPar.Elem[bar.intMaterialIdx].HookObjStart as RebarHookType;
                    rvtHookEnd = SteelPar.Elem[bar.intMaterialIdx].HookObjEnd as RebarHookType;
                    m_REXRebarMng.GetRexFamilyTypes(rvtBar, rvtHookStart, rvtHookEnd, out typeBarStir, out typeHookStart, out typeHookEnd);
                    rsa.SetHooks(Bar, typeHookStart, typeHookEnd);
                    rsa.GetBarShape(Bar, typeBarStir, typeHookStart, typeHookEnd, strLastShape2);
                    data.ParamRnf.Bars.Add(Bar);

                    strLastShape2 = Bar.ShapeCode;
                }
            }

            // Dowels resolve their family types from the first dowel only and reuse them for all
            // following dowels.
            if (Reinf.Dowel != null)
            {
                string strLastShape3 = "";
                for (int i = 0; i < Reinf.Dowel.Length; i++)
                {
                    AREXRnfShapeBar dowel = new AREXRnfShapeBar(Reinf.Dowel[i]);
                    RnfBar bar = dowel.GetBar();
                    if (i == 0)
                    {
                        rvtBar = SteelPar.Elem[bar.intMaterialIdx].RebarObj as RebarBarType;
                        rvtHookStart = SteelPar.Elem[bar.intMaterialIdx].HookObjStart as RebarHookType;
                        rvtHookEnd = SteelPar.Elem[bar.intMaterialIdx].HookObjEnd as RebarHookType;
                        m_REXRebarMng.GetRexFamilyTypes(rvtBar, rvtHookStart, rvtHookEnd, out typeBarStir, out typeHookStart, out typeHookEnd);
                    }
                    rsa.SetHooks(dowel, typeHookStart, typeHookEnd);
                    rsa.GetBarShape(dowel, typeBarStir, typeHookStart, typeHookEnd, strLastShape3);
                    data.ParamRnf.Dowels.Add(dowel);

                    strLastShape3 = dowel.ShapeCode;
                }
            }

            // Distribution zones are wrapped and added without shape analysis: one stirrup zone,
            // plus one wrapper for each element of the BarDistZone and RobotStirDistZone arrays.
            if (Reinf.StirDistZone != null)
            {
                AREXRnfDistZone StirZone = new AREXRnfDistZone(Reinf.StirDistZone);
                data.ParamRnf.StirZones.Add(StirZone);
            }

            if (Reinf.BarDistZone != null)
            {
                for (int i = 0; i < Reinf.BarDistZone.Length; i++)
                {
                    AREXRnfDistZone BarZone = new AREXRnfDistZone(Reinf.BarDistZone[i]);
                    data.ParamRnf.BarZones.Add(BarZone);
                }
            }

            if (Reinf.RobotStirDistZone != null)
            {
                for (int i = 0; i < Reinf.RobotStirDistZone.Length; i++)
                {
                    AREXRnfDistZone RobotStirZone = new AREXRnfDistZone(Reinf.RobotStirDistZone[i]);
                    data.ParamRnf.RobotStirZones.Add(RobotStirZone);
                }
            }

            rsa.Close();
            // Always returns true.
            return true;
        }
        #endregion Method GetParametricShapes()

        #region Method GetParametricShapesCG()
        //=========================================================================
        /// <summary>
        /// <para>GetParametricShapesCG()</para>
        /// <para>Оформление кода обозначения арматур для параметического варианта
        /// (оболочек) при использовании RebarContentGenerator</para>
        /// </summary>
        //=========================================================================
        private bool GetParametricShapesCG(
            RnfSpreadFoot Reinf,
            RnfSpreadFootSteelElemParam SteelPar,
            string ShapeDbName)
        {
            // Content Generator variant of GetParametricShapes. Bar family types come from the
            // Content Generator database by steel and bar size instead of from Revit types, and
            // bars are analysed before stirrups.
            Data data = ((Extension)ThisExtension).Data;
            AREXShapeAnalyse rsa = new AREXShapeAnalyse(ShapeDbName, m_REXRebarMng.GetDbPath());
            // One read-only converter and one bar-type description serve all lookups. Only Steel
            // and BarSize change between calls.
            Flexti.REXFamilyConverter impBar = new Flexti.REXFamilyConverter();
            impBar.Settings.DatabaseAccess = Flexti.EDBAccess.READ;
            Families.REXRebarBarTypeDescription descrBar
                = new Families.REXRebarBarTypeDescription(m_REXRebarMng.DbNameCG);
            descrBar.Directory = m_REXRebarMng.GetDbPath();
            Families.REXFamilyType_RebarBarType typeBarStir = null;
            Families.REXFamilyType_RebarHook typeHookStart = null;
            Families.REXFamilyType_RebarHook typeHookEnd = null;
            Concretes.REXBar cgBar = null;
            Concretes.REXBarParam cgBarParam = null;

            if (Reinf.Bar != null)
            {
                string strLastShape = "";
                for (int i = 0; i < Reinf.Bar.Length; i++)
                {
                    AREXRnfShapeBar Bar = new AREXRnfShapeBar(Reinf.Bar[i]);
                    RnfBar bar = Bar.GetBar();
                    // Here the material entry holds a REXBar, as stored by GetMaterialDataCG, and
                    // its name is used as the bar size for the lookup.
                    cgBar = SteelPar.Elem[bar.intMaterialIdx].RebarObj as Concretes.REXBar;

                    // The parameter set depends on the bar's position in Reinf.Bar. When the
                    // top-reinforcement form is initialised, index 1 takes bottom width, 2 takes
                    // top long, 3 takes top width, and 0 or any index above 3 falls to the
                    // default, bottom long. Otherwise index 1 takes bottom width and every other
                    // index takes bottom long.
                    if (data.FormsRnfT.CheckInit)
                    {
                        switch (i)
                        {
                            default:
                                cgBarParam = data.FormsRnfB.ParamLong;
                                break;
                            case 1:
                                cgBarParam = data.FormsRnfB.ParamWidth;
                                break;
                            case 2:
                                cgBarParam = data.FormsRnfT.ParamLong;
                                break;
                            case 3:
                                cgBarParam = data.FormsRnfT.ParamWidth;
                                break;
                        }
                    }
                    else
                    {
                        if (i != 1)
                        {
                            cgBarParam = data.FormsRnfB.ParamLong;
                        }
                        else
                        {
                            cgBarParam = data.FormsRnfB.ParamWidth;
                        }
                    }

                    // The family lookup uses the steel of the chosen parameter set, not the steel
                    // stored in the material entry.
                    descrBar.Steel = cgBarParam.Material.Name;
                    descrBar.BarSize = cgBar.Name;
                    typeBarStir = impBar.GetFamily(descrBar, Families.EElementType.RebarBarType) 
                        as Families.REXFamilyType_RebarBarType;
                    // Fresh hook family type objects are created for both ends of every bar,
                    // instead of types read from a database.
                    typeHookStart = new Families.REXFamilyType_RebarHook();
                    typeHookEnd = new Families.REXFamilyType_RebarHook();
                    rsa.SetHooks(Bar, typeHookStart, typeHookEnd);
                    rsa.GetBarShape(Bar, typeBarStir, typeHookStart, typeHookEnd, strLastShape);
                    data.ParamRnf.Bars.Add(Bar);

                    strLastShape = Bar.ShapeCode;
                }
            }

            string strLastShape2 = "";
            // Stirrups take their parameter set from the stirrup form. The bar family and hook
            // objects are made for the first stirrup only and shared by all numStir copies.
            for (int i = 0; i < Reinf.numStir; i++)
            {
                AREXRnfShapeStirrup Stir = new AREXRnfShapeStirrup(Reinf.Stir);
                RnfStirrup stirrup = Stir.GetStirrup();
                if (i == 0)
                {
                    cgBar = SteelPar.Elem[stirrup.intMaterialIdx].RebarObj as Concretes.REXBar;
                    cgBarParam = data.FormsRnfS.ParamMain;
                    descrBar.Steel = cgBarParam.Material.Name;
                    descrBar.BarSize = cgBar.Name;
                    typeBarStir = impBar.GetFamily(descrBar, Families.EElementType.RebarBarType) 
                        as Families.REXFamilyType_RebarBarType;
                    typeHookStart = new Families.REXFamilyType_RebarHook();
                    typeHookEnd = new Families.REXFamilyType_RebarHook();
                }
                rsa.SetHooks(Stir, typeHookStart, typeHookEnd);
                rsa.GetStirShape(Stir, typeBarStir, typeHookStart, typeHookEnd, strLastShape2, true);
                data.ParamRnf.Stirrups.Add(Stir);

                strLastShape2 = Stir.ShapeCode;
            }

            // Dowels take their parameters from the dowel form, resolved once for the first dowel
            // and reused for the rest.
            if (Reinf.Dowel != null)
            {
                string strLastShape3 = "";
                for (int i = 0; i < Reinf.Dowel.Length; i++)
                {
                    AREXRnfShapeBar dowel = new AREXRnfShapeBar(Reinf.Dowel[i]);
                    RnfBar bar = dowel.GetBar();
                    if (i == 0)
                    {
                        cgBar = SteelPar.Elem[bar.intMaterialIdx].RebarObj as Concretes.REXBar;
                        cgBarParam = data.FormsRnfD.ParamMain;
                        descrBar.Steel = cgBarParam.Material.Name;
                        descrBar.BarSize = cgBar.Name;
                        typeBarStir = impBar.GetFamily(descrBar, Families.EElementType.RebarBarType) 
                            as Families.REXFamilyType_RebarBarType;
                        typeHookStart = new Families.REXFamilyType_RebarHook();
                        typeHookEnd = new Families.REXFamilyType_RebarHook();
                    }
                    rsa.SetHooks(dowel, typeHookStart, typeHookEnd);
                    rsa.GetBarShape(dowel, typeBarStir, typeHookStart, typeHookEnd, strLastShape3);
                    data.ParamRnf.Dowels.Add(dowel);

                    strLastShape3 = dowel.ShapeCode;
                }
            }

            // Zones are added exactly as in GetParametricShapes.
            if (Reinf.StirDistZone != null)
            {
                AREXRnfDistZone StirZone = new AREXRnfDistZone(Reinf.StirDistZone);
                data.ParamRnf.StirZones.Add(StirZone);
            }

            if (Reinf.BarDistZone != null)
            {
                for (int i = 0; i < Reinf.BarDistZone.Length; i++)
                {
                    AREXRnfDistZone BarZone = new AREXRnfDistZone(Reinf.BarDistZone[i]);
                    data.ParamRnf.BarZones.Add(BarZone);
                }
            }

            if (Reinf.RobotStirDistZone != null)
            {
                for (int i = 0; i < Reinf.RobotStirDistZone.Length; i++)
                {
                    AREXRnfDistZone RobotStirZone = new AREXRnfDistZone(Reinf.RobotStirDistZone[i]);
                    data.ParamRnf.RobotStirZones.Add(RobotStirZone);
                }
            }

            // The shape analyser is closed here, as in the other variants.
            rsa.Close();
            // The converter used for the family lookups is released after the analyser.
            impBar.Close();
            return true;
        }
        #endregion Method GetParametricShapesCG()

        #region Method GetArbitraryShapes()
        //=========================================================================
        /// <summary>
        /// <para>GetArbitraryShapes()</para>
        /// <para>Оформление кода обозначения арматур для произвольного варианта
        /// (сеток)</para>
        /// </summary>
        //=========================================================================
        private bool GetArbitraryShapes(RnfSpreadFootSteelElemParam SteelPar)
        {
            // Defaults to the Content Generator shape database name.
            return GetArbitraryShapes(SteelPar, m_REXRebarMng.ShapeDbNameCG);
        }
        private bool GetArbitraryShapes(RnfSpreadFootSteelElemParam SteelPar,
            string ShapeDbName)
        {
            // Analyses the shapes already held in data.ArbitRnf in place: nothing is appended to
            // any list. The shape calls receive no previous shape code.
            Data data = ((Extension)ThisExtension).Data;
            AREXShapeAnalyse rsa = new AREXShapeAnalyse(ShapeDbName, m_REXRebarMng.GetDbPath());
            Flexti.REXFamilyConverter impBar = new Flexti.REXFamilyConverter();
            impBar.Settings.DatabaseAccess = Flexti.EDBAccess.READ;
            Families.REXRebarBarTypeDescription descrBar
                = new Families.REXRebarBarTypeDescription(m_REXRebarMng.DbNameCG);
            descrBar.Directory = m_REXRebarMng.GetDbPath();
            Families.REXFamilyType_RebarBarType typeBarStir = null;
            Families.REXFamilyType_RebarHook typeHookStart = null;
            Families.REXFamilyType_RebarHook typeHookEnd = null;
            RebarBarType rvtBar = null;
            RebarHookType rvtHookStart = null, rvtHookEnd = null;
            Concretes.REXBar cgBar = null;
            Concretes.REXBarParam cgBarParam = null;
            Data.ArbitraryReinf ar = data.ArbitRnf;

            // Nothing is done when ArbitRnf is missing or its bar list is null or empty. The same
            // checks guard the stirrups.
            if (ar != null && ar.Bars != null && ar.Bars.Count > 0)
            {
                for (int i = 0; i < ar.Bars.Count; i++)
                {
                    AREXRnfShapeBar bar = ar.Bars[i];
                    RnfBar Bar = bar.GetBar();
                    // cgBar is reset for every bar, so the fallback below depends only on this
                    // bar's own lookup.
                    cgBar = null;

                    if (data.UsingContentGenerator)
                    {
                        // With the Content Generator in use, the bar is looked up by a name built
                        // from its diameter and steel. On success, its parameter set supplies the
                        // steel for the family lookup, and fresh hook objects are used for both
                        // ends.
                        cgBar = GetRexRebarCG(GetNameRebarCG(Bar.dblDiam, Bar.strSteel),
                            Bar.strSteel, out cgBarParam);
                        if (cgBar != null)
                        {
                            descrBar.Steel = cgBarParam.Material.Name;
                            descrBar.BarSize = cgBar.Name;
                            typeBarStir = impBar.GetFamily(descrBar, Families.EElementType.RebarBarType) 
                                as Families.REXFamilyType_RebarBarType;
                            typeHookStart = new Families.REXFamilyType_RebarHook();
                            typeHookEnd = new Families.REXFamilyType_RebarHook();
                        }
                    }

                    // When the Content Generator is off or has no such bar, the Revit bar and hook
                    // types are read through intMaterialIdx and converted to family types.
                    // SteelPar must therefore have an entry at that index.
                    if (cgBar == null)
                    {
                        rvtBar = SteelPar.Elem[Bar.intMaterialIdx].RebarObj as RebarBarType;
                        rvtHookStart = SteelPar.Elem[Bar.intMaterialIdx].HookObjStart as RebarHookType;
                        rvtHookEnd = SteelPar.Elem[Bar.intMaterialIdx].HookObjEnd as RebarHookType;
                        m_REXRebarMng.GetRexFamilyTypes(rvtBar, rvtHookStart, rvtHookEnd, out typeBarStir, out typeHookStart, out typeHookEnd);
                    }

                    rsa.SetHooks(bar, typeHookStart, typeHookEnd);
                    rsa.GetBarShape(bar, typeBarStir, typeHookStart, typeHookEnd);
                }
            }

            // Stirrups follow the same lookup and fallback as bars, using each stirrup's own
            // diameter, steel and material index.
            if (ar != null && ar.Stirrups != null && ar.Stirrups.Count > 0)
            {
                for (int i = 0; i < ar.Stirrups.Count; i++)
                {
                    AREXRnfShapeStirrup stir = ar.Stirrups[i];
                    RnfStirrup Stir = stir.GetStirrup();
                    cgBar = null;

                    if (data.UsingContentGenerator)
                    {
                        cgBar = GetRexRebarCG(GetNameRebarCG(Stir.dblDiam, Stir.strSteel),
                            Stir.strSteel, out cgBarParam);
                        if (cgBar != null)
                        {
                            descrBar.Steel = cgBarParam.Material.Name;
                            descrBar.BarSize = cgBar.Name;
                            typeBarStir = impBar.GetFamily(descrBar, Families.EElementType.RebarBarType) 
                                as Families.REXFamilyType_RebarBarType;
                            typeHookStart = new Families.REXFamilyType_RebarHook();
                            typeHookEnd = new Families.REXFamilyType_RebarHook();
                        }
                    }

                    if (cgBar == null)
                    {
                        rvtBar = SteelPar.Elem[Stir.intMaterialIdx].RebarObj as RebarBarType;
                        rvtHookStart = SteelPar.Elem[Stir.intMaterialIdx].HookObjStart as RebarHookType;
                        rvtHookEnd = SteelPar.Elem[Stir.intMaterialIdx].HookObjEnd as RebarHookType;
                        m_REXRebarMng.GetRexFamilyTypes(rvtBar, rvtHookStart, rvtHookEnd, out typeBarStir, out typeHookStart, out typeHookEnd);
                    }

                    rsa.SetHooks(stir, typeHookStart, typeHookEnd);
                    rsa.GetStirShape(stir, typeBarStir, typeHookStart, typeHookEnd);
                }
            }

            // Always returns true after closing the analyser.
            rsa.Close();
            return true;
        }
        #endregion Method GetArbitraryShapes()

    }
    #endregion Class ReinfFactoryRevit
}
