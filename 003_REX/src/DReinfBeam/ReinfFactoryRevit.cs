/*
 * Turns the beam's parametric and arbitrary reinforcement descriptions into Revit rebar, and
 * places the beam's mounting parts. GenerateReinforcement shifts each stirrup or bar by one offset
 * taken from the first section, converts its normal and points to Revit coordinates, and picks
 * hook orientations with GetHookOrient. It then hands the shape either to the content-generator
 * path (m_REXRebarMng's CG methods with REXBar and REXHook objects) or to the native path
 * (RebarBarType and RebarHookType taken from SteelPar). A stirrup is defined once, and the handle
 * that call returns is reused to lay out each spacing zone. Each reinforcement group keeps its own
 * success flag and reports its own error message, so a failing group does not stop later groups;
 * only an exception ends the whole pass.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using System.Windows.Forms;

using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Revit;
using REX.Common.Revit.Concrete;
using REX.Common.Revit.Geometry;
using REX.Common.Structural;
using REX.Common.Structural.Concrete;
using REX.Common.Reinforcement;
using REX.Common.Geometry;

using static REX.DReinfBeam.Data;
using Rcad.Common;
using REX.DReinfBeam.Resources.Strings;

namespace REX.DReinfBeam
{
    internal partial class ReinfFactoryRevit : ReinfFactoryBase, ReinfFactory
    {
        #region <methods for generate reinfocement>

        /// <summary>
        /// Runs one pass in a fixed order: parametric stirrups, side stirrups, top bars, bottom
        /// bars, additional top bars, additional bottom bars, direct bars, then arbitrary bars and
        /// stirrups. The arbitrary part depends only on GenerateArbitrary and Arbit.Exist, so it
        /// runs even when no parametric reinforcement exists. Errors are reported through
        /// ext.GenerateError and nothing is returned; the count of created rebar lives in the rebar
        /// manager and the progress bar, not in this method.
        /// </summary>
        private void GenerateReinforcement(RnfBeamReinforcement Reinf,
            RnfBeamSteelElemParam SteelPar,
            RCAD_DB_Bar[] dbParm,
            Extension ext,
            bool GenerateArbitrary)
        {
            // The post-generation correction on the family converter is turned off by default. It
            // is turned on below only when m_delRebarUSER holds at least one entry, so a null or
            // empty list leaves it off for this pass.
            m_REXRebarMng.GetRvtFamilyConverter().Settings.RebarPostGenerateCorrection = false;
            if (m_delRebarUSER!=null &&m_delRebarUSER.Count>0)
            {
                m_REXRebarMng.GetRvtFamilyConverter().Settings.RebarPostGenerateCorrection = true;
            }
            // Holds the handle returned by DefineStirrup or DefineStirrupCG for the stirrup just
            // defined. The zone-drawing calls take this handle, so each stirrup's zones must be
            // drawn before the next stirrup overwrites it.
            int NReinfRebarRevit = 0;

            // The native path keeps the bar type and both hook types here. They are cast with
            // "as", so an element whose object is not of the expected Revit type gives null rather
            // than an exception.
            Autodesk.Revit.DB.Structure.RebarBarType rebarTypeRevit = null;
            Autodesk.Revit.DB.Structure.RebarHookType rebarhookTypeRevitStart = null;
            Autodesk.Revit.DB.Structure.RebarHookType rebarhookTypeRevitEnd = null;
            // Default orientations: Orient1 at the start and Orient3 at the end. GetHookOrient
            // overwrites both for every item before they are used.
            REXTypeHookOrient hookStartOrient = REXTypeHookOrient.Orient1;
            REXTypeHookOrient hookEndOrient = REXTypeHookOrient.Orient3;

            double[] norm;

            // The content-generator path keeps its state here: the bar object, its parameter block
            // filled by GetRexRebarCG through its out argument, and the start and end hook
            // objects.
            REXBar contgenerRebar = null;
            REXBarParam param = null;
            REXHook hookStart = null;
            REXHook hookEnd = null;

            // Called before SectionParam so that the section manager is prepared for the beam
            // element before the first cut is read.
            m_REXSectMng.REXElement();

            // Only the first cut is used, so every bar and stirrup along the beam gets the same
            // shift computed from this section.
            ParamSection p = m_REXSectMng.SectionParam(REXSectionTypeCut.First);
            // The bounding box of the first section's contour; entries 0 and 3 feed the X shift
            // used for RST data below.
            double[] geometry = REXGeometry.GetBoundaryBox(p.dblContour);

            // trD is a pure shift (only Origin is set). Every stirrup and bar gets it through
            // Transform before any coordinate conversion, so the conversions always see shifted
            // geometry.
            TransformDbl trD = new TransformDbl();

            // For RST data the X shift is the average of bounding-box entries 0 and 3; for other
            // sources X stays 0. In both cases Y is 0.
            if (ext.Data.SourceProgram == eSourceProgram.RST)
            {
                // Z is half the original first support width minus the X of the section face
                // origin. For example, with a support width of 0.40 and a face origin X of 0.10, Z
                // becomes 0.20 − 0.10 = 0.10.
                trD.Origin = new double[] { 0.5 * (geometry[0] + geometry[3]), 0, 0.5* m_originalFirstSupWidth - p.transformFace.Origin.X };
            }
            else
            {
                // Non-RST sources get no X shift; only the support-width term in Z is applied.
                trD.Origin = new double[] { 0, 0, 0.5 * m_originalFirstSupWidth - p.transformFace.Origin.X };
            }

            // Any exception inside the whole generation block goes to the single catch at the end.
            // That stops every group that has not run yet, while rebar already created stays in
            // place.
            try
            {
                // m_numberReinf is kept in a field and sized from Reinf. Here it only drives the
                // progress bar's step count.
                m_numberReinf = SetCountProgress(Reinf);

                // Both sources come from the extension data. Param feeds the parametric groups,
                // which run only when Param.Exist is set; Arbit feeds the arbitrary groups at the
                // end.
                ParametricReinf Param = ext.Data.ParamRnf;
                ArbitraryReinf Arbit = ext.Data.ArbitRnf;
                bool bResult;

                // The progress bar is sized for each reinforcement item times each section. For
                // example, 12 items over 3 sections gives 36 steps. ProgressBarVisit lets the
                // rebar manager advance it as rebar is created.
                if (m_flagProgressRevit)
                {
                    m_REXRebarMng.ProgressBarVisit = true;
                    int nSteps = m_numberReinf * m_REXSectMng.Count;
                    ext.System.SystemBase.Tools.Prograss.Show(nSteps);
                    ext.System.SystemBase.Tools.Prograss.Header = Texts.ProgressHeader;
                    ext.System.SystemBase.Tools.Prograss.Text = Texts.ProgressGenerated;
                    ext.System.SystemBase.Tools.Prograss.Steps = nSteps;
                }

                // bResult is a per-group success flag. Each group sets its own starting value and
                // reports its own message when the flag is false at the end of that group.
                bResult = false;
                #region <Parametric reinforcement generation>
                if (Param.Exist)
                {
                    // The stirrup flag starts false when the list is empty. So a beam with no
                    // parametric stirrups still reports ErrorStirrupGener after the loop, even
                    // though nothing was attempted.
                    bResult = (Param.Stirrups.Count == 0) ? false : true;
                    
                    #region <stirrups>
                    
                    // Each parametric stirrup is defined once and then spread along the beam by
                    // the zones stored at the same index in Param.StirZones.
                    for (int i = 0; i < Param.Stirrups.Count; i++)
                    {
                        AREXRnfShapeStirrup mngShapeStirr = Param.Stirrups[i];
                        RnfStirrup stirr = mngShapeStirr.GetStirrup();
                        // The shift has to be applied before OnConvertCoor. Converting first would
                        // apply trD in the wrong coordinate system.
                        stirr.Transform(trD);
                        // Content-generator path: the bar is looked up by a name built from
                        // diameter and steel grade. The hooks are looked up by the stirrup's hook
                        // indices without checking their sign.
                        if (ext.Data.UsingContentGenerator)
                        {
                            contgenerRebar = this.GetRexRebarCG(this.GetNameRebarCG(stirr.dblDiam,
                                                                                     stirr.strSteel),
                                                                                     stirr.strSteel, out param);
                            // When no content-generator bar matches, the stirrup is skipped
                            // without clearing bResult, so a missing bar type does not by itself
                            // raise the stirrup error. Its zones are skipped as well.
                            if (contgenerRebar == null) continue;
                            hookStart = this.GetRexHookCG(stirr.intHookStart);
                            hookEnd = this.GetRexHookCG(stirr.intHookEnd);
                        }
                        else
                        {
                            // Native path: intMaterialIdx selects the steel element that supplies
                            // the bar type and both hook types. The index must lie within
                            // SteelPar.Elem, otherwise the exception ends the whole pass through
                            // the catch.
                            rebarTypeRevit = SteelPar.Elem[stirr.intMaterialIdx].RebarObj as Autodesk.Revit.DB.Structure.RebarBarType;
                            rebarhookTypeRevitStart = SteelPar.Elem[stirr.intMaterialIdx].HookObjStart as Autodesk.Revit.DB.Structure.RebarHookType;
                            rebarhookTypeRevitEnd = SteelPar.Elem[stirr.intMaterialIdx].HookObjEnd as Autodesk.Revit.DB.Structure.RebarHookType;
                        }

                        // The stirrup normal is converted on its own. The same converted normal is
                        // later passed as both the plane normal and the distribution direction of
                        // the stirrup.
                        norm = stirr.dblNormal;
                        OnConvertCoor(ref norm);
                        // The points are converted with the bar object or bar type because the
                        // conversion overloads take them. The native path also passes the
                        // StirrupTie style, while the main bars pass Standard.
                        if (ext.Data.UsingContentGenerator) OnConvertCoor(ref stirr.dblPoints, contgenerRebar);
                        else OnConvertCoor(ref stirr.dblPoints, rebarTypeRevit, RebarStyle.StirrupTie);
                        // A negative hook index flips that end's orientation. The sign only
                        // decides the orientation, not which hook object was chosen.
                        GetHookOrient(stirr, out hookStartOrient, out hookEndOrient);

                        // Seismic stirrups pass their converted points through GetPointStirrCG or
                        // GetPointStirr before definition. Other stirrup types use the converted
                        // points directly.
                        if (Reinf.StirType == RnfStirType.SEISMIC)
                        {
                            if (ext.Data.UsingContentGenerator) NReinfRebarRevit = m_REXRebarMng.DefineStirrupCG(GetPointStirrCG(stirr.dblPoints, contgenerRebar),
                                                                                                            norm, contgenerRebar,
                                                                                                            hookStart, hookEnd,
                                                                                                            hookStartOrient, hookEndOrient,
                                                                                                            param, norm, mngShapeStirr.ShapeCode);
                            else NReinfRebarRevit = m_REXRebarMng.DefineStirrup(GetPointStirr(stirr.dblPoints, rebarTypeRevit),
                                                                                    norm, rebarTypeRevit,
                                                                                    rebarhookTypeRevitStart, rebarhookTypeRevitEnd,
                                                                                    hookStartOrient, hookEndOrient, norm);
                        }
                        else
                        {
                            // Non-seismic stirrups are defined from the converted points as they
                            // are; the converted normal again serves as the distribution
                            // direction.
                            if (ext.Data.UsingContentGenerator) NReinfRebarRevit = m_REXRebarMng.DefineStirrupCG(stirr.dblPoints, norm, contgenerRebar,
                                                                                                            hookStart, hookEnd,
                                                                                                            hookStartOrient, hookEndOrient,
                                                                                                            param,
                                                                                                            norm, mngShapeStirr.ShapeCode);
                            else NReinfRebarRevit = m_REXRebarMng.DefineStirrup(stirr.dblPoints, norm, rebarTypeRevit,
                                                                                    rebarhookTypeRevitStart, rebarhookTypeRevitEnd,
                                                                                    hookStartOrient, hookEndOrient, norm);
                        }
                        // Zones are optional: the list may be null, shorter than the stirrup list,
                        // or hold a null entry. In each of these cases the stirrup stays defined
                        // but no zone is drawn for it.
                        if (Param.StirZones != null && Param.StirZones.Count > i && Param.StirZones[i] != null)
                        {
                            foreach (AREXRnfDistZone Zones in Param.StirZones[i])
                            {
                                if (Zones != null)
                                {
                                    RnfDistZone[] arrayZone = Zones.GetZonesArray();
                                    if (arrayZone != null)
                                    {
                                        foreach (RnfDistZone distZone in arrayZone)
                                        {
                                            // A zone with zero or negative element count is
                                            // skipped and does not count as a failure.
                                            if (distZone.intElemNum > 0)
                                            {
                                                if (ext.Data.UsingContentGenerator)
                                                {
                                                    // The zone is laid out from the stirrup handle with
                                                    // a start position, a spacing and a count. For
                                                    // example, start 0.05, spacing 0.15 and count 4
                                                    // describes copies at 0.05, 0.20, 0.35 and 0.50,
                                                    // assuming the manager places them from the start at
                                                    // equal steps. A false return marks the group failed
                                                    // but drawing continues.
                                                    if (!m_REXRebarMng.DrawZoneStirrCG(NReinfRebarRevit,
                                                                                      distZone.dblStartPos,
                                                                                      distZone.dblSpacing,
                                                                                      distZone.intElemNum)) bResult = false;
                                                }
                                                else
                                                {
                                                    if (!m_REXRebarMng.DrawZoneStirr(NReinfRebarRevit,
                                                                                     distZone.dblStartPos,
                                                                                     distZone.dblSpacing,
                                                                                     distZone.intElemNum)) bResult = false;
                                                }

                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Reported once per pass, however many stirrups or zones failed, and also when
                    // the list was empty.
                    if (!bResult)
                    {
                        ext.GenerateError(Texts.ErrorStirrupGener, REXErrorLevel.REXERROR);
                    }
                    // Resetting to true makes the side-stirrup group start clean: an empty
                    // ShrStirrups list raises no error, and only a failed zone can report one.
                    bResult = true;
 
                    #endregion

                    #region <side stirrups>
                    // Side stirrups follow the stirrup pattern, with two differences: the
                    // distribution direction is fixed, and the content-generator path converts
                    // points without the bar object.
                    for (int i = 0; i < Param.ShrStirrups.Count; i++)
                    {
                        AREXRnfShapeStirrup mngShapeStirr = Param.ShrStirrups[i];
                        RnfStirrup stirr = mngShapeStirr.GetStirrup();
                        stirr.Transform(trD);
                        if (ext.Data.UsingContentGenerator)
                        {
                            contgenerRebar = this.GetRexRebarCG(this.GetNameRebarCG(stirr.dblDiam,
                                                                                     stirr.strSteel),
                                                                                     stirr.strSteel, out param);
                            if (contgenerRebar == null) continue;
                            hookStart = this.GetRexHookCG(stirr.intHookStart);
                            hookEnd = this.GetRexHookCG(stirr.intHookEnd);
                        }
                        else
                        {
                            rebarTypeRevit = SteelPar.Elem[stirr.intMaterialIdx].RebarObj as Autodesk.Revit.DB.Structure.RebarBarType;
                            rebarhookTypeRevitStart = SteelPar.Elem[stirr.intMaterialIdx].HookObjStart as Autodesk.Revit.DB.Structure.RebarHookType;
                            rebarhookTypeRevitEnd = SteelPar.Elem[stirr.intMaterialIdx].HookObjEnd as Autodesk.Revit.DB.Structure.RebarHookType;
                        }

                        norm = stirr.dblNormal;
                        OnConvertCoor(ref norm);
                        // The distribution direction is the unit X vector. It is built after the
                        // normal is converted and is not converted itself, so it is passed to the
                        // manager as written here.
                        double[] distDir = new double[] { 1, 0, 0 };

                        // The content-generator branch uses the plain point conversion overload,
                        // while the native branch still passes the bar type and the StirrupTie
                        // style.
                        if (ext.Data.UsingContentGenerator) OnConvertCoor(ref stirr.dblPoints);
                        else OnConvertCoor(ref stirr.dblPoints, rebarTypeRevit, RebarStyle.StirrupTie);
                        GetHookOrient(stirr, out hookStartOrient, out hookEndOrient);
                        // Unlike the main stirrups, no seismic case applies here: side stirrups
                        // are always defined from their converted points with the fixed X
                        // distribution direction.
                        if (ext.Data.UsingContentGenerator) NReinfRebarRevit = m_REXRebarMng.DefineStirrupCG(stirr.dblPoints, norm, contgenerRebar,
                                                                                                            hookStart, hookEnd,
                                                                                                            hookStartOrient, hookEndOrient,
                                                                                                            param, distDir, mngShapeStirr.ShapeCode);
                        else NReinfRebarRevit = m_REXRebarMng.DefineStirrup(stirr.dblPoints, norm, rebarTypeRevit,
                                                                                    rebarhookTypeRevitStart, rebarhookTypeRevitEnd,
                                                                                    hookStartOrient, hookEndOrient, distDir);
                        // The same optional-zone rules apply as for the main stirrups, with zone
                        // sets taken from ShrStirZones at the stirrup's index.
                        if (Param.ShrStirZones != null && Param.ShrStirZones.Count > i && Param.ShrStirZones[i] != null)
                        {
                            foreach (AREXRnfDistZone Zones in Param.ShrStirZones[i])
                            {
                                if (Zones != null)
                                {
                                    RnfDistZone[] arrayZone = Zones.GetZonesArray();
                                    if (arrayZone != null)
                                    {
                                        foreach (RnfDistZone distZone in arrayZone)
                                        {
                                            if (distZone.intElemNum > 0)
                                            {
                                                if (ext.Data.UsingContentGenerator)
                                                {
                                                    if (!m_REXRebarMng.DrawZoneStirrCG(NReinfRebarRevit,
                                                                                      distZone.dblStartPos,
                                                                                      distZone.dblSpacing,
                                                                                      distZone.intElemNum)) bResult = false;
                                                }
                                                else
                                                {
                                                    if (!m_REXRebarMng.DrawZoneStirr(NReinfRebarRevit,
                                                                                    distZone.dblStartPos,
                                                                                    distZone.dblSpacing,
                                                                                    distZone.intElemNum)) bResult = false;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Raised only when a zone draw returned false in this group.
                    if (!bResult)
                    {
                        ext.GenerateError(Texts.ErrorShrikeGener, REXErrorLevel.REXERROR);
                    }

                    #endregion

                    #region <main reinforcing bars>

                    #region <top reinforcement>

                    // As with stirrups, an empty UpBars list starts the flag false, so
                    // ErrorBarsTopGener is reported even though nothing was drawn.
                    bResult = (Param.UpBars.Count == 0) ? false : true;
                    
                    // UpBarsCount is reused for the bottom group below; it always holds the outer
                    // count of the group being processed.
                    int UpBarsCount = Param.UpBars.Count;
                    // One buffer is shared by the top and bottom groups. It holds either the
                    // single bar or its segments, and it is cleared before each shape so entries
                    // never carry over.
                    List<AREXRnfShapeBar> longBars = new List<AREXRnfShapeBar>();
                    for (int i = 0; i < UpBarsCount; i++)
                    {
                        for (int j = 0; j < Param.UpBars[i].Count; j++)
                        {

                            AREXRnfShapeBar mngShapeBarRnf = Param.UpBars[i][j];

                            // A shape with more than one segment is drawn as its segments, each as
                            // its own straight rebar. A shape with one segment or fewer is drawn
                            // whole.
                            bool isSegments = mngShapeBarRnf.SegmentCount > 1;

                            longBars.Clear();
                            if (isSegments)
                            {
                                foreach(AREXRnfShapeBar segment in mngShapeBarRnf.ShapeSegments)
                                {
                                    longBars.Add(segment);
                                }
                            }
                            else
                            {
                                longBars.Add(mngShapeBarRnf);
                            }

                            // mngShapeBarRnf is reassigned to the segment, so the ShapeCode passed
                            // to DrawSingleBarsCG below is the segment's code and not the parent
                            // shape's.
                            for(int k = 0; k < longBars.Count; k++)
                            {
                                mngShapeBarRnf = longBars[k];

                                // GetBar supplies the geometry that is shifted and converted here;
                                // the shape object itself is only read afterwards for ShapeCode.
                                RnfBar bar = mngShapeBarRnf.GetBar();
                                bar.Transform(trD);

                                if (ext.Data.UsingContentGenerator)
                                {
                                    contgenerRebar = this.GetRexRebarCG(this.GetNameRebarCG(bar.dblDiam,
                                                                                            bar.strSteel),
                                                                                            bar.strSteel, out param);
                                    if (contgenerRebar == null) continue;
                                    // Main bars only look up hooks for positive indices; zero or
                                    // negative gives a null hook. The sign is still read by
                                    // GetHookOrient, so a negative index changes the orientation
                                    // while leaving the hook empty.
                                    if (bar.intHookStart > 0)
                                    {
                                        hookStart = this.GetRexHookCG(bar.intHookStart);
                                    }
                                    else hookStart = null;
                                    if (bar.intHookEnd > 0)
                                    {
                                        hookEnd = this.GetRexHookCG(bar.intHookEnd);
                                    }
                                    else hookEnd = null;
                                }
                                else
                                {
                                    // The native path applies the same rule: the hook type is
                                    // taken from the steel element only for a positive index and
                                    // is null otherwise.
                                    rebarTypeRevit = SteelPar.Elem[bar.intMaterialIdx].RebarObj as Autodesk.Revit.DB.Structure.RebarBarType;
                                    if (bar.intHookStart > 0)
                                    {
                                        rebarhookTypeRevitStart = SteelPar.Elem[bar.intMaterialIdx].HookObjStart as Autodesk.Revit.DB.Structure.RebarHookType;
                                    }
                                    else rebarhookTypeRevitStart = null;
                                    if (bar.intHookEnd > 0)
                                    {
                                        rebarhookTypeRevitEnd = SteelPar.Elem[bar.intMaterialIdx].HookObjEnd as Autodesk.Revit.DB.Structure.RebarHookType;
                                    }
                                    else rebarhookTypeRevitEnd = null;
                                }
                                // The draw call below passes norm, read from bar.dblNormal, while
                                // the conversion is applied to the bar's own field.
                                norm = bar.dblNormal;
                                OnConvertCoor(ref bar.dblNormal);
                                // Main bars use the Standard rebar style in the native conversion,
                                // unlike the StirrupTie style used for stirrups.
                                if (ext.Data.UsingContentGenerator) OnConvertCoor(ref bar.dblPoints, contgenerRebar);
                                else OnConvertCoor(ref bar.dblPoints, rebarTypeRevit, RebarStyle.Standard);
                                GetHookOrient(bar, out hookStartOrient, out hookEndOrient);
                                // Each bar or segment is drawn as a single rebar. A false return
                                // clears the group flag but does not stop the loop.
                                if (ext.Data.UsingContentGenerator)
                                {
                                    if (!m_REXRebarMng.DrawSingleBarsCG(bar.dblPoints, norm,
                                                                          0, contgenerRebar,
                                                                          hookStart, hookEnd,
                                                                          hookStartOrient, hookEndOrient,
                                                                          param, mngShapeBarRnf.ShapeCode)) bResult = false;
                                }
                                else if (!m_REXRebarMng.DrawSingleBars(bar.dblPoints, norm,
                                                                        0, rebarTypeRevit,
                                                                        rebarhookTypeRevitStart, rebarhookTypeRevitEnd,
                                                                        hookStartOrient, hookEndOrient)) bResult = false;
                            }
                            
                        }
                    }

                    // Reported once for the whole top group, either after any failed draw or when
                    // UpBars was empty.
                    if (!bResult)
                    {
                        ext.GenerateError(Texts.ErrorBarsTopGener, REXErrorLevel.REXERROR);
                    }

                    #endregion

                    #region <bottom reinforcement>

                    // The bottom group repeats the top logic over DownBars. An empty list again
                    // starts the flag false and raises ErrorBarsBotGener.
                    bResult = (Param.DownBars.Count == 0) ? false : true;
                    UpBarsCount = Param.DownBars.Count;
                    for (int i = 0; i < UpBarsCount; i++)
                    {
                        for (int j = 0; j < Param.DownBars[i].Count; j++)
                        {
                            AREXRnfShapeBar mngShapeBarRnf = Param.DownBars[i][j];

                            bool isSegments = mngShapeBarRnf.SegmentCount > 1;

                            longBars.Clear();
                            if (isSegments)
                            {
                                foreach (AREXRnfShapeBar segment in mngShapeBarRnf.ShapeSegments)
                                {
                                    longBars.Add(segment);
                                }
                            }
                            else
                            {
                                longBars.Add(mngShapeBarRnf);
                            }

                            for (int k = 0; k < longBars.Count; k++)
                            {
                                mngShapeBarRnf = longBars[k];

                                RnfBar bar = mngShapeBarRnf.GetBar();
                                bar.Transform(trD);
                                if (ext.Data.UsingContentGenerator)
                                {
                                    contgenerRebar = this.GetRexRebarCG(this.GetNameRebarCG(bar.dblDiam,
                                                                                            bar.strSteel),
                                                                                            bar.strSteel, out param);
                                    if (contgenerRebar == null) continue;
                                    if (bar.intHookStart > 0)
                                    {
                                        hookStart = this.GetRexHookCG(bar.intHookStart);
                                    }
                                    else hookStart = null;
                                    if (bar.intHookEnd > 0)
                                    {
                                        hookEnd = this.GetRexHookCG(bar.intHookEnd);
                                    }
                                    else hookEnd = null;
                                }
                                else
                                {
                                    rebarTypeRevit = SteelPar.Elem[bar.intMaterialIdx].RebarObj as Autodesk.Revit.DB.Structure.RebarBarType;
                                    if (bar.intHookStart > 0)
                                    {
                                        rebarhookTypeRevitStart = SteelPar.Elem[bar.intMaterialIdx].HookObjStart as Autodesk.Revit.DB.Structure.RebarHookType;
                                    }
                                    else rebarhookTypeRevitStart = null;
                                    if (bar.intHookEnd > 0)
                                    {
                                        rebarhookTypeRevitEnd = SteelPar.Elem[bar.intMaterialIdx].HookObjEnd as Autodesk.Revit.DB.Structure.RebarHookType;
                                    }
                                    else rebarhookTypeRevitEnd = null;
                                }
                                norm = bar.dblNormal;
                                OnConvertCoor(ref bar.dblNormal);
                                if (ext.Data.UsingContentGenerator) OnConvertCoor(ref bar.dblPoints, contgenerRebar);
                                else OnConvertCoor(ref bar.dblPoints, rebarTypeRevit, RebarStyle.Standard);
                                GetHookOrient(bar, out hookStartOrient, out hookEndOrient);
                                if (ext.Data.UsingContentGenerator)
                                {
                                    if (!m_REXRebarMng.DrawSingleBarsCG(bar.dblPoints, norm,
                                                                          0, contgenerRebar,
                                                                          hookStart, hookEnd,
                                                                          hookStartOrient, hookEndOrient,
                                                                          param, mngShapeBarRnf.ShapeCode)) bResult = false;
                                }
                                else if (!m_REXRebarMng.DrawSingleBars(bar.dblPoints, norm,
                                                                        0, rebarTypeRevit,
                                                                        rebarhookTypeRevitStart, rebarhookTypeRevitEnd,
                                                                        hookStartOrient, hookEndOrient)) bResult = false;
                            }
                        }
                    }


                    // Reported once for the whole bottom group.
                    if (!bResult)
                    {
                        ext.GenerateError(Texts.ErrorBarsBotGener, REXErrorLevel.REXERROR);
                    }

                    #endregion

                    #region <additional top reinforcement>

                    // Additional bars start true, so an empty or missing set of additional top
                    // bars is not an error.
                    bResult = true;
                    if (Param.AddUpBars.Count > 0)
                    {
                        for (int i = 0; i < Param.AddUpBars.Count; i++)
                        {
                            for (int j = 0; j < Param.AddUpBars[i].Count; j++)
                            {
                                // Additional bars are not split into segments; each shape is drawn
                                // whole from GetBar.
                                AREXRnfShapeBar mngShapeBarRnf = Param.AddUpBars[i][j];
                                RnfBar bar = mngShapeBarRnf.GetBar();
                                bar.Transform(trD);
                                if (ext.Data.UsingContentGenerator)
                                {
                                    contgenerRebar = this.GetRexRebarCG(this.GetNameRebarCG(bar.dblDiam,
                                                                                            bar.strSteel),
                                                                                            bar.strSteel, out param);
                                    if (contgenerRebar == null) continue;
                                    // Here hooks are looked up for every index, including zero and
                                    // negative ones, unlike the main bars. The native branch below
                                    // likewise always takes both hook types from the steel
                                    // element.
                                    hookStart = this.GetRexHookCG(bar.intHookStart);
                                    hookEnd = this.GetRexHookCG(bar.intHookEnd);
                                }
                                else
                                {
                                    rebarTypeRevit = SteelPar.Elem[bar.intMaterialIdx].RebarObj as Autodesk.Revit.DB.Structure.RebarBarType;
                                    rebarhookTypeRevitStart = SteelPar.Elem[bar.intMaterialIdx].HookObjStart as Autodesk.Revit.DB.Structure.RebarHookType;
                                    rebarhookTypeRevitEnd = SteelPar.Elem[bar.intMaterialIdx].HookObjEnd as Autodesk.Revit.DB.Structure.RebarHookType;
                                }
                                norm = bar.dblNormal;
                                OnConvertCoor(ref bar.dblNormal);
                                if (ext.Data.UsingContentGenerator) OnConvertCoor(ref bar.dblPoints, contgenerRebar);
                                else OnConvertCoor(ref bar.dblPoints, rebarTypeRevit, RebarStyle.Standard);
                                GetHookOrient(bar, out hookStartOrient, out hookEndOrient);
                                if (ext.Data.UsingContentGenerator)
                                {
                                    if (!m_REXRebarMng.DrawSingleBarsCG(bar.dblPoints, norm,
                                                                          0, contgenerRebar,
                                                                          hookStart, hookEnd,
                                                                          hookStartOrient, hookEndOrient,
                                                                          param, mngShapeBarRnf.ShapeCode)) bResult = false;
                                }
                                else if (!m_REXRebarMng.DrawSingleBars(bar.dblPoints, norm,
                                                                        0, rebarTypeRevit,
                                                                        rebarhookTypeRevitStart, rebarhookTypeRevitEnd,
                                                                        hookStartOrient, hookEndOrient)) bResult = false;

                            }
                        }
                    }
                    // Raised only when at least one additional top bar failed to draw.
                    if (!bResult)
                    {
                        ext.GenerateError(Texts.ErrorBarsAddTopGener, REXErrorLevel.REXERROR);
                    }

                    #endregion

                    #region <additional bottom reinforcement>

                    // Same rules as the additional top bars, applied to AddDownBars; an empty list
                    // reports nothing.
                    bResult = true;
                    if (Param.AddDownBars.Count > 0)
                    {
                        for (int i = 0; i < Param.AddDownBars.Count; i++)
                        {
                            for (int j = 0; j < Param.AddDownBars[i].Count; j++)
                            {
                                AREXRnfShapeBar mngShapeBarRnf= Param.AddDownBars[i][j];
                                RnfBar bar = mngShapeBarRnf.GetBar();
                                bar.Transform(trD);
                                if (ext.Data.UsingContentGenerator)
                                {
                                    contgenerRebar = this.GetRexRebarCG(this.GetNameRebarCG(bar.dblDiam,
                                                                                            bar.strSteel),
                                                                                            bar.strSteel, out param);
                                    if (contgenerRebar == null) continue;
                                    hookStart = this.GetRexHookCG(bar.intHookStart);
                                    hookEnd = this.GetRexHookCG(bar.intHookEnd);
                                }
                                else
                                {
                                    rebarTypeRevit = SteelPar.Elem[bar.intMaterialIdx].RebarObj as Autodesk.Revit.DB.Structure.RebarBarType;
                                    rebarhookTypeRevitStart = SteelPar.Elem[bar.intMaterialIdx].HookObjStart as Autodesk.Revit.DB.Structure.RebarHookType;
                                    rebarhookTypeRevitEnd = SteelPar.Elem[bar.intMaterialIdx].HookObjEnd as Autodesk.Revit.DB.Structure.RebarHookType;
                                }
                                norm = bar.dblNormal;
                                OnConvertCoor(ref bar.dblNormal);
                                if (ext.Data.UsingContentGenerator) OnConvertCoor(ref bar.dblPoints, contgenerRebar);
                                else OnConvertCoor(ref bar.dblPoints, rebarTypeRevit, RebarStyle.Standard);
                                GetHookOrient(bar, out hookStartOrient, out hookEndOrient);
                                if (ext.Data.UsingContentGenerator)
                                {
                                    if (!m_REXRebarMng.DrawSingleBarsCG(bar.dblPoints, norm,
                                                                          0, contgenerRebar,
                                                                          hookStart, hookEnd,
                                                                          hookStartOrient, hookEndOrient,
                                                                          param, mngShapeBarRnf.ShapeCode)) bResult = false;
                                }
                                else if (!m_REXRebarMng.DrawSingleBars(bar.dblPoints, norm,
                                                                        0, rebarTypeRevit,
                                                                        rebarhookTypeRevitStart, rebarhookTypeRevitEnd,
                                                                        hookStartOrient, hookEndOrient)) bResult = false;

                            }
                        }
                    }
                    // Raised only when at least one additional bottom bar failed to draw.
                    if (!bResult)
                    {
                        ext.GenerateError(Texts.ErrorBarsAddBotGener, REXErrorLevel.REXERROR);
                    }

                    #endregion

                    #region <direct bars>

                    // Direct bars come from ShrBars, a flat list, so there is one index and no
                    // segment handling.
                    bResult = true;
                    for (int i = 0; i < Param.ShrBars.Count; i++)
                    {
                        AREXRnfShapeBar mngShapeBarRnf = Param.ShrBars[i];
                        RnfBar bar = mngShapeBarRnf.GetBar();
                        bar.Transform(trD);
                        if (ext.Data.UsingContentGenerator)
                        {
                            contgenerRebar = this.GetRexRebarCG(this.GetNameRebarCG(bar.dblDiam,
                                                                                    bar.strSteel),
                                                                                    bar.strSteel, out param);
                            if (contgenerRebar == null) continue;
                            hookStart = this.GetRexHookCG(bar.intHookStart);
                            hookEnd = this.GetRexHookCG(bar.intHookEnd);
                        }
                        else
                        {
                            rebarTypeRevit = SteelPar.Elem[bar.intMaterialIdx].RebarObj as Autodesk.Revit.DB.Structure.RebarBarType;
                            rebarhookTypeRevitStart = SteelPar.Elem[bar.intMaterialIdx].HookObjStart as Autodesk.Revit.DB.Structure.RebarHookType;
                            rebarhookTypeRevitEnd = SteelPar.Elem[bar.intMaterialIdx].HookObjEnd as Autodesk.Revit.DB.Structure.RebarHookType;
                        }
                        norm = bar.dblNormal;
                        OnConvertCoor(ref bar.dblNormal);
                        if (ext.Data.UsingContentGenerator) OnConvertCoor(ref bar.dblPoints, contgenerRebar);
                        else OnConvertCoor(ref bar.dblPoints, rebarTypeRevit, RebarStyle.Standard);
                        GetHookOrient(bar, out hookStartOrient, out hookEndOrient);
                        // Unlike the other bar groups, this call passes bar.dblNormal, the
                        // converted field, instead of the local norm.
                        if (ext.Data.UsingContentGenerator)
                        {
                            m_REXRebarMng.DrawSingleBarsCG(bar.dblPoints, bar.dblNormal,
                                                                      0, contgenerRebar,
                                                                      hookStart, hookEnd,
                                                                      hookStartOrient, hookEndOrient,
                                                                      param, mngShapeBarRnf.ShapeCode);
                        }
                        else m_REXRebarMng.DrawSingleBars(bar.dblPoints, bar.dblNormal,
                                                                0, rebarTypeRevit,
                                                                rebarhookTypeRevitStart, rebarhookTypeRevitEnd,
                                                                hookStartOrient, hookEndOrient);
                    }

                    #endregion

                    #endregion
                }
                #endregion

                #region <Arbitrary reinforcement>
                // Arbitrary reinforcement needs both the caller's GenerateArbitrary switch and
                // Arbit.Exist. It runs after every parametric group, whether or not Param.Exist
                // was set.
                if (GenerateArbitrary && Arbit.Exist)
                {
                    bResult = true;
                    // Arbitrary bars follow the additional-bar pattern: whole shapes, hooks looked
                    // up for every index, and the converted bar.dblNormal passed to the draw call.
                    for (int i = 0; i < Arbit.Bars.Count; i++)
                    {
                        AREXRnfShapeBar mngShapeBarRnf = Arbit.Bars[i];
                        RnfBar bar = mngShapeBarRnf.GetBar();
                        bar.Transform(trD);
                        if (ext.Data.UsingContentGenerator)
                        {
                            contgenerRebar = this.GetRexRebarCG(this.GetNameRebarCG(bar.dblDiam,
                                                                                    bar.strSteel),
                                                                                    bar.strSteel, out param);
                            if (contgenerRebar == null) continue;
                            hookStart = this.GetRexHookCG(bar.intHookStart);
                            hookEnd = this.GetRexHookCG(bar.intHookEnd);
                        }
                        else
                        {
                            rebarTypeRevit = SteelPar.Elem[bar.intMaterialIdx].RebarObj as Autodesk.Revit.DB.Structure.RebarBarType;
                            rebarhookTypeRevitStart = SteelPar.Elem[bar.intMaterialIdx].HookObjStart as Autodesk.Revit.DB.Structure.RebarHookType;
                            rebarhookTypeRevitEnd = SteelPar.Elem[bar.intMaterialIdx].HookObjEnd as Autodesk.Revit.DB.Structure.RebarHookType;
                        }
                        norm = bar.dblNormal;
                        OnConvertCoor(ref bar.dblNormal);
                        if (ext.Data.UsingContentGenerator) OnConvertCoor(ref bar.dblPoints, contgenerRebar);
                        else OnConvertCoor(ref bar.dblPoints, rebarTypeRevit, RebarStyle.Standard);
                        GetHookOrient(bar, out hookStartOrient, out hookEndOrient);
                        if (ext.Data.UsingContentGenerator)
                        {
                            if (!m_REXRebarMng.DrawSingleBarsCG(bar.dblPoints, bar.dblNormal,
                                                                      0, contgenerRebar,
                                                                      hookStart, hookEnd,
                                                                      hookStartOrient, hookEndOrient,
                                                                      param, mngShapeBarRnf.ShapeCode)) bResult = false;
                        }
                        else if (!m_REXRebarMng.DrawSingleBars(bar.dblPoints, bar.dblNormal,
                                                                0, rebarTypeRevit,
                                                                rebarhookTypeRevitStart, rebarhookTypeRevitEnd,
                                                                hookStartOrient, hookEndOrient)) bResult = false;
                    }
                    // A failed arbitrary bar reports ErrorShrikeGener, the same message used for
                    // the side-stirrup group.
                    if (!bResult)
                    {
                        ext.GenerateError(Texts.ErrorShrikeGener, REXErrorLevel.REXERROR);
                    }

                    // Arbitrary stirrups carry their own distribution direction and zone list
                    // instead of the fixed or normal-based directions used for parametric
                    // stirrups.
                    bResult = true;
                    for (int i = 0; i < Arbit.Stirrups.Count; i++)
                    {
                        AREXRnfShapeStirrup mngShapeStirr = Arbit.Stirrups[i];
                        RnfStirrup stirr = mngShapeStirr.GetStirrup();
                        stirr.Transform(trD);
                        if (ext.Data.UsingContentGenerator)
                        {
                            contgenerRebar = this.GetRexRebarCG(this.GetNameRebarCG(stirr.dblDiam,
                                                                                    stirr.strSteel),
                                                                                    stirr.strSteel, out param);
                            if (contgenerRebar == null) continue;
                            hookStart = this.GetRexHookCG(stirr.intHookStart);
                            hookEnd = this.GetRexHookCG(stirr.intHookEnd);
                        }
                        else
                        {
                            rebarTypeRevit = SteelPar.Elem[stirr.intMaterialIdx].RebarObj as Autodesk.Revit.DB.Structure.RebarBarType;
                            rebarhookTypeRevitStart = SteelPar.Elem[stirr.intMaterialIdx].HookObjStart as Autodesk.Revit.DB.Structure.RebarHookType;
                            rebarhookTypeRevitEnd = SteelPar.Elem[stirr.intMaterialIdx].HookObjEnd as Autodesk.Revit.DB.Structure.RebarHookType;
                        }

                        // Normal, points and distribution direction all use the plain conversion
                        // overload, on both the content-generator and native paths. No bar type or
                        // rebar style is passed for these stirrups.
                        OnConvertCoor(ref stirr.dblNormal);
                        OnConvertCoor(ref stirr.dblPoints);
                        OnConvertCoor(ref stirr.dblDistributionDir);
                        // This call uses the two-output overload, so orientation depends only on
                        // the sign of the hook indices and not on the stored distribution
                        // direction.
                        GetHookOrient(stirr, out hookStartOrient, out hookEndOrient);
                        // The stirrup's own converted distribution direction is passed, so its
                        // copies are spread along that vector rather than along the normal.
                        if (ext.Data.UsingContentGenerator) NReinfRebarRevit = m_REXRebarMng.DefineStirrupCG(stirr.dblPoints, stirr.dblNormal, contgenerRebar,
                                                                                                        hookStart, hookEnd,
                                                                                                        hookStartOrient, hookEndOrient,
                                                                                                        param, stirr.dblDistributionDir, mngShapeStirr.ShapeCode);
                        else NReinfRebarRevit = m_REXRebarMng.DefineStirrup(stirr.dblPoints, stirr.dblNormal, rebarTypeRevit,
                                                                                rebarhookTypeRevitStart, rebarhookTypeRevitEnd,
                                                                                hookStartOrient, hookEndOrient, stirr.dblDistributionDir);
                        // Precondition: Arbit.StirZones must hold a zone set at each stirrup
                        // index, and GetZonesArray must return an array. Zones are drawn without
                        // an element-count filter, so each entry goes straight to the manager.
                        foreach (RnfDistZone Zones in Arbit.StirZones[i].GetZonesArray())
                        {
                            if (ext.Data.UsingContentGenerator)
                            {
                                if (!m_REXRebarMng.DrawZoneStirrCG(NReinfRebarRevit,
                                                                  Zones.dblStartPos,
                                                                  Zones.dblSpacing,
                                                                  Zones.intElemNum)) bResult = false;
                            }
                            else
                            {
                                if (!m_REXRebarMng.DrawZoneStirr(NReinfRebarRevit,
                                                                 Zones.dblStartPos,
                                                                 Zones.dblSpacing,
                                                                 Zones.intElemNum)) bResult = false;
                            }
                        }
                    }
                    // Reported once when any arbitrary stirrup zone failed to draw.
                    if (!bResult)
                    {
                        ext.GenerateError(Texts.ErrorStirrupGener, REXErrorLevel.REXERROR);
                    }
                }
                #endregion
            }
            catch (System.Exception ex)
            {
                // The exception message is reported as an error. Groups after the failing one are
                // not attempted in this call.
                ext.GenerateError(ex.Message, REXErrorLevel.REXERROR);
            }
        }

        /// <summary>
        /// Draws each mounting part in list order through the mounting-part manager. An exception
        /// reports its message and stops the remaining parts; parts already drawn stay.
        /// </summary>
        private void GenerateMountingParts(Extension ext)
        {
            try
            {
                List<MountingPart> listMountingPart = ext.Data.FormsMountParts.MountingPartList;
                for (int i = 0; i < listMountingPart.Count; i++)
                {
                    // Each MountingPart is passed whole; the manager does the geometry and
                    // placement.
                    m_REXMountPartMng.DrawMountingParts(listMountingPart[i]);
                }
            }
            catch (System.Exception ex)
            {
                ext.GenerateError(ex.Message, REXErrorLevel.REXERROR);
            }
        }



        #endregion

        #region <methods for Revit>

        /// <summary>
        /// Maps the sign of a bar's hook indices to orientations. By default the start gets Orient1
        /// and the end Orient3; a negative start index gives Orient3 and a negative end index gives
        /// Orient1. For example, start −2 and end 3 gives Orient3 and Orient3. Zero counts as
        /// non-negative and keeps the default, and the method always returns true.
        /// </summary>
        private bool GetHookOrient(RnfBar bar,
            out REXTypeHookOrient oStart,
            out REXTypeHookOrient oEnd)
        {
            oStart = REXTypeHookOrient.Orient1;
            oEnd = REXTypeHookOrient.Orient3;

            if (bar.intHookStart < 0) oStart = REXTypeHookOrient.Orient3;
            if (bar.intHookEnd < 0) oEnd = REXTypeHookOrient.Orient1;

            return true;
        }

        /// <summary>
        /// The same sign rule as the bar overload, applied to a stirrup's hook indices. This is the
        /// overload used for every stirrup in GenerateReinforcement.
        /// </summary>
        private bool GetHookOrient(RnfStirrup stir,
            out REXTypeHookOrient oStart,
            out REXTypeHookOrient oEnd)
        {
            oStart = REXTypeHookOrient.Orient1;
            oEnd = REXTypeHookOrient.Orient3;

            if (stir.intHookStart < 0)
            {
                oStart = REXTypeHookOrient.Orient3;
            }
            if (stir.intHookEnd < 0)
            {
                oEnd = REXTypeHookOrient.Orient1;
            }

            return true;
        }

        /// <summary>
        /// Applies the sign rule first, then swaps both orientations when the stirrup normal and
        /// the given distribution direction point differently. For example, a positive start and
        /// positive end give Orient1 and Orient3; with normal (0,0,1) and direction (1,0,0) they
        /// become Orient3 and Orient1.
        /// </summary>
        private bool GetHookOrient(RnfStirrup stir,
            out REXTypeHookOrient oStart,
            out REXTypeHookOrient oEnd ,
            double[] distDir)
        {
            oStart = REXTypeHookOrient.Orient1;
            oEnd = REXTypeHookOrient.Orient3;

            if (stir.intHookStart < 0)
            {
                oStart = REXTypeHookOrient.Orient3;
            }
            if (stir.intHookEnd < 0)
            {
                oEnd = REXTypeHookOrient.Orient1;
            }

            // Both vectors are made unit length first, so only direction counts. Equal directions
            // of different lengths, such as (0,0,2) and (0,0,5), do not trigger the swap.
            double[] stirNorm = REXGeometry.GetUnitVector(stir.dblNormal);
            double[] dDirPoints = REXGeometry.GetUnitVector(distDir);

            // Components are compared one by one with a 0.001 tolerance. Opposite vectors such as
            // (0,0,1) and (0,0,−1) count as different and cause the swap.
            if ((Math.Abs(stirNorm[0] - dDirPoints[0]) > 1.0e-3) ||
                (Math.Abs(stirNorm[1] - dDirPoints[1]) > 1.0e-3) ||
                (Math.Abs(stirNorm[2] - dDirPoints[2]) > 1.0e-3))
            {
                // The swap trades Orient1 and Orient3. Since the earlier steps only ever set these
                // two values, the swap simply reverses each end's orientation.
                if (oStart == REXTypeHookOrient.Orient3)
                {
                    oStart = REXTypeHookOrient.Orient1;
                }
                else
                {
                    oStart = REXTypeHookOrient.Orient3;
                }
                if (oEnd == REXTypeHookOrient.Orient3)
                {
                    oEnd = REXTypeHookOrient.Orient1;
                }
                else
                {
                    oEnd = REXTypeHookOrient.Orient3;
                }
            }
            // Always returns true; callers get the result only through the two out parameters.
            return true;
        }
        #endregion
    }

}
