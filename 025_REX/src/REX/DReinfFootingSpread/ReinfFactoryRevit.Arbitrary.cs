/*
 * Reads the user's Revit rebars into the footing's arbitrary-reinforcement store and supplies
 * helpers for hook lengths, point ordering and hook directions. GetArbitrary empties the ArbitRnf
 * object held on the extension's data. For each rebar in m_delRebarUSER it takes the contour, bar
 * type and end hooks, and classifies the rebar as a stirrup or a straight bar by comparing its
 * direction with the zone's Z axis. It then moves the points and directions into the zone's local
 * frame and appends a shape plus one distribution zone to paired lists.
 * CreateArbitraryStirDistZones later reads those stirrups back and groups alike ones, and the
 * angle helpers find hook lengths from a given hook or from the family hook list.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using REX.Common.Geometry;
using REX.Common.Revit.Concrete;
using REX.ContentGenerator;
using REX.ContentGenerator.Converters;
using REX.ContentGenerator.Geometry;
using REX.Common.Structural.Concrete;
using REX.Common.Structural.Material;
using REX.Common.Reinforcement;
using REX.Common.Revit.Geometry;
using Rcad.Common;

namespace REX.DReinfFootingSpread
{
    partial class ReinfFactoryRevit:ReinfFactoryBase, ReinfFactory
    {
        /// <summary>
        /// Fills theExtension.Data.ArbitRnf from the user rebars and returns true, or returns false
        /// when there are none. Stirrups go to Stirrups with a matching entry in StirZones, and
        /// other rebars go to Bars with a matching entry in BarZones, so each shape list stays
        /// index-aligned with its zone list. When SetMaterialData is true, each shape also receives
        /// a material index from GetMaterialData, which may add entries to SteelPar and dbParm
        /// through the ref parameters.
        /// </summary>
        private bool GetArbitrary(ref RnfSpreadFootSteelElemParam SteelPar, ref Rcad.Common.RCAD_DB_Bar[] dbParm, bool SetMaterialData)
        {
            Extension theExtension = (Extension)ThisExtension;
            Data.ArbitraryReinf ArbRnf = theExtension.Data.ArbitRnf;
            // The store is emptied and marked absent before the empty check, so with no user
            // rebars it stays cleared with Exist false.
            ArbRnf.Clear();
            ArbRnf.Exist = false;
            if (m_delRebarUSER.Count == 0)
                return false;

            // The zone's rvtTransform serves two purposes: it decides stirrup versus bar, and it
            // maps every point and direction into local coordinates.
            REXElement REXZone = m_REXSectMng.REXElement();
            // Slot 5 of the box is overwritten with the third coordinate of the top section, so
            // that slot takes its value from the top section rather than from the bottom outline.
            double[] BoundBox = REXGeometry.GetBoundaryBox(theExtension.Data.GeomData.secionBot);
            BoundBox[5] = theExtension.Data.GeomData.secionTop[2];


            // The rebar manager's converter is reused when it has one; otherwise a new converter
            // is built on the active document.
            RVTFamilyConverter rvtFamConv = m_REXRebarMng.GetRvtFamilyConverter();
            if (rvtFamConv == null)
                rvtFamConv = new RVTFamilyConverter(m_commandData.Application.ActiveUIDocument.Document, true);

            // These four values are declared outside the loop and passed by ref, so whatever the
            // converter leaves in them for one rebar is still present when the next rebar is read.
            REXxyz globDir = null;
            REXxyz globNorm = null;
            double currDist = 0;
            int numBar = 0;
            for (int k = 0; k < m_delRebarUSER.Count; k++)
            {
                Rebar rebarObj = m_delRebarUSER[k];
                // Besides the contour, the call reports through ref the bar's direction, the
                // spacing (currDist), the bar count (numBar) and an optional distribution normal.
                // All four are used further down.
                Contour_3D prof = rvtFamConv.GetRebarContour(rebarObj, ref globDir, ref currDist, ref numBar, ref globNorm);
                RebarBarType type = REXGeometryRvt.GetRebarBarType(rebarObj, m_activeDocument);
                m_activeDocument.GetElement(rebarObj.GetShapeId());
                // The start hook parameter feeds sHook and the end hook parameter feeds eHook. A
                // hook type is looked up only when the stored element id is positive, so a
                // hook-less end keeps a null hook.
                Parameter ParamHookTop = rebarObj.get_Parameter(BuiltInParameter.REBAR_ELEM_HOOK_START_TYPE);
                Parameter ParamHookBottom = rebarObj.get_Parameter(BuiltInParameter.REBAR_ELEM_HOOK_END_TYPE);
                RebarHookType sHook = null;
                if (ParamHookTop.AsElementId().IntegerValue > 0)
                {
                    ElementId idSHook = ParamHookTop.AsElementId();
                    sHook = m_activeDocument.GetElement(idSHook) as RebarHookType;
                }

                RebarHookType eHook = null;
                if (ParamHookBottom.AsElementId().IntegerValue > 0)
                {
                    ElementId idEHook = ParamHookBottom.AsElementId();
                    eHook = m_activeDocument.GetElement(idEHook) as RebarHookType;
                }
                // problema orientazioni assi locali
                double[] dirFamily = { Math.Abs(globDir.x), Math.Abs(globDir.y), Math.Abs(globDir.z) };
                double[] dirBIM = { Math.Abs(REXZone.rvtTransform.BasisZ[0]), Math.Abs(REXZone.rvtTransform.BasisZ[1]), Math.Abs(REXZone.rvtTransform.BasisZ[2]) };

                // Absolute components make the test independent of sign. A direction of (0,0,-1)
                // against a zone Z of (0,0,1) gives two identical unit vectors and a difference of
                // 0, below the 0.01 limit, so the rebar is treated as a stirrup. Any rebar whose
                // direction is not parallel to the zone Z goes to the bar branch.
                if (REXGeometry.GetLength(REXGeometry.Subtract(REXGeometry.GetUnitVector(dirFamily), REXGeometry.GetUnitVector(dirBIM))) < 0.01)
                {
                    // Stirrups are stored open (blnIsClosed false) with zero cover, and the hook
                    // bend diameter is set equal to the bar's bend diameter.
                    RnfStirrup bar = new RnfStirrup();
                    bar.dblDiam = m_REXRebarMng.GetDiameter(type);
                    bar.blnIsClosed = false;
                    bar.dblCover = 0;
                    bar.dblBend = m_REXRebarMng.GetBendDiameter(type, rebarObj);
                    bar.dblHookBend = bar.dblBend;
                    // The hook angle comes back in radians and is stored as negated whole degrees.
                    // For example, a π/2 hook becomes 90 and is stored as -90.
                    bar.intHookEnd = -(int)Math.Round((m_REXRebarMng.GetHookAng(eHook) * 180 / Math.PI));
                    // Hook length is the hook's length factor times the bar diameter. For example,
                    // a factor of 12 on a 0.016 diameter gives 0.192.
                    bar.dblHookEndLen = m_REXRebarMng.GetHookLenFactor(eHook) * bar.dblDiam;
                    bar.intHookStart = -(int)Math.Round((m_REXRebarMng.GetHookAng(sHook) * 180 / Math.PI));
                    bar.dblHookStartLen = m_REXRebarMng.GetHookLenFactor(sHook) * bar.dblDiam;
                    bar.strSteel = m_REXRebarMng.GetSteelName(type);
                    // The rebar direction becomes the normal. The distribution direction prefers
                    // the separate normal and falls back to the same rebar direction when that
                    // normal is null.
                    if (globDir != null)
                        bar.dblNormal = globDir.getDblArray();
                    if (globNorm != null)
                        bar.dblDistributionDir = globNorm.getDblArray();
                    else if (globDir != null)
                        bar.dblDistributionDir = globDir.getDblArray();
                    // Stirrups register their material under the StirrupTie style, so the same
                    // steel may yield a different index than a bar registered under Standard.
                    if (SetMaterialData)
                        bar.intMaterialIdx = GetMaterialData(ref SteelPar, ref dbParm, bar.strSteel, RebarStyle.StirrupTie, type, sHook, eHook);
                    List<REXxyz> pts = prof.GetPointList(true);
                    bar.intNumPts = pts.Count;
                    bar.intNumOutlnPts = bar.intNumPts;
                    // Points are packed flat as x,y,z triples, so n contour points need 3n
                    // doubles. Points and outline start with the same count.
                    bar.dblPoints = new double[bar.intNumPts * 3];
                    bar.dblOutline = new double[bar.intNumPts * 3];

                    for (int i = 0; i < pts.Count; i++)
                    {
                        REXxyz pt = pts[i];
                        // Each contour point is converted from model coordinates into the zone's
                        // local frame before it is stored. If there is no zone, the point is kept
                        // as given.
                        if (REXZone != null)
                        {
                            XYZ localPt = new XYZ(pt.x, pt.y, pt.z);
                            localPt = REXGeometryRvt.TransformSinglePt2Local(localPt, REXZone.rvtTransform);
                            pt = new REXxyz(localPt.X, localPt.Y, localPt.Z);
                        }

                        bar.dblPoints[i * 3] = pt.x;
                        bar.dblPoints[i * 3 + 1] = pt.y;
                        bar.dblPoints[i * 3 + 2] = pt.z;
                    }
                    // The outline begins as an exact copy of the transformed centreline points.
                    bar.dblPoints.CopyTo(bar.dblOutline, 0);
                    // Directions are converted with the vector transform rather than the point
                    // one, so the zone's translation does not shift them.
                    bar.dblNormal = DirToLocal(bar.dblNormal, REXZone);
                    bar.dblDistributionDir = DirToLocal(bar.dblDistributionDir, REXZone);

                    // Hook directions are perpendicular to both the end segment and the normal:
                    // the start uses outline points 0→1 and the end uses the last two points. This
                    // needs at least two points. The null checks keep any hook direction that is
                    // already set.
                    double[] seg = REXGeometry.Subtract(REXGeometry.GetXYZ(bar.dblOutline, 1), REXGeometry.GetXYZ(bar.dblOutline, 0));
                    if (bar.dblHookDirStart == null)
                        bar.dblHookDirStart = REXGeometry.GetUnitVector(REXGeometry.CrossProduct(seg, bar.dblNormal));
                    double[] seg2 = REXGeometry.Subtract(REXGeometry.GetXYZ(bar.dblOutline, bar.intNumOutlnPts - 1), REXGeometry.GetXYZ(bar.dblOutline, bar.intNumOutlnPts - 2));
                    if (bar.dblHookDirEnd == null)
                        bar.dblHookDirEnd = REXGeometry.GetUnitVector(REXGeometry.CrossProduct(seg2, bar.dblNormal));

                    // The stirrup shape computes its own outline from the bar data before it is
                    // stored.
                    AREXRnfShapeStirrup barShape = new AREXRnfShapeStirrup(bar);
                    barShape.CalculateOutline();
                    ArbRnf.Stirrups.Add(barShape);

                    // A set of several bars gets a real distribution zone. A single bar gets an
                    // empty zone, so the shape list and zone list stay the same length.
                    if (numBar > 1)
                    {
                        RnfDistZone distZone = new RnfDistZone();
                        if (Math.Abs(bar.dblDistributionDir[0]) == 1)
                        {
                            if (bar.dblDistributionDir[0] == 1)
                            {
                                double deltaMin = bar.dblPoints[0];
                                double deltaMax = BoundBox[0];
                            }
                            else
                            {
                                double deltaMax = BoundBox[3];
                                double deltaMin = bar.dblPoints[0];
                            }
                        }
                        else if (Math.Abs(bar.dblDistributionDir[1]) == 1)
                        {
                            if (bar.dblDistributionDir[1] == 1)
                            {
                                double deltaMin = bar.dblPoints[1];
                                double deltaMax = BoundBox[1];
                            }
                            else
                            {
                                double deltaMax = BoundBox[4];
                                double deltaMin = bar.dblPoints[1];
                            }
                        }
                        else if (bar.dblDistributionDir[2] == 1)
                        {
                            double deltaMin = bar.dblPoints[2];
                            double deltaMax = BoundBox[2];
                        }
                        else
                        {
                            double deltaMax = BoundBox[5];
                            double deltaMin = bar.dblPoints[2];
                        }

                        // The zone starts at 0 and spans spacing times count. For example,
                        // currDist 0.5 with numBar 4 gives a zone length of 2.0 holding 4 bars at
                        // 0.5.
                        distZone.SetZone(0, currDist * numBar, currDist, numBar);
                        AREXRnfDistZone distZoneRnf = new AREXRnfDistZone(new RnfDistZone[] { distZone });
                        ArbRnf.StirZones.Add(distZoneRnf);
                    }
                    else
                        ArbRnf.StirZones.Add(new AREXRnfDistZone());
                }
                else
                {
                    // The bar branch repeats the stirrup steps with these differences: the shape
                    // is marked visible, the material uses the Standard style, no outline
                    // calculation is run, and the results go to Bars and BarZones.
                    RnfBar bar = new RnfBar();
                    bar.dblDiam = m_REXRebarMng.GetDiameter(type);
                    bar.dblBend = m_REXRebarMng.GetBendDiameter(type, rebarObj);
                    bar.dblHookBend = bar.dblBend;
                    bar.dblCover = 0;
                    bar.Visible = true;
                    bar.intHookEnd = -(int)Math.Round((m_REXRebarMng.GetHookAng(eHook) * 180 / Math.PI));
                    bar.dblHookEndLen = m_REXRebarMng.GetHookLenFactor(eHook) * bar.dblDiam;
                    bar.intHookStart = -(int)Math.Round((m_REXRebarMng.GetHookAng(sHook) * 180 / Math.PI));
                    bar.dblHookStartLen = m_REXRebarMng.GetHookLenFactor(sHook) * bar.dblDiam;
                    if (globDir != null)
                        bar.dblNormal = globDir.getDblArray();
                    if (globNorm != null)
                        bar.dblDistributionDir = globNorm.getDblArray();
                    else if (globDir != null)
                        bar.dblDistributionDir = globDir.getDblArray();
                    bar.strSteel = m_REXRebarMng.GetSteelName(type);
                    if (SetMaterialData)
                        bar.intMaterialIdx = GetMaterialData(ref SteelPar, ref dbParm, bar.strSteel, RebarStyle.Standard, type, sHook, eHook);
                    List<REXxyz> pts = prof.GetPointList(true);
                    bar.intNumPts = pts.Count;
                    bar.intNumOutlnPts = bar.intNumPts;
                    bar.dblPoints = new double[bar.intNumPts * 3];
                    bar.dblOutline = new double[bar.intNumPts * 3];

                    for (int i = 0; i < pts.Count; i++)
                    {
                        REXxyz pt = pts[i];
                        if (REXZone != null)
                        {
                            XYZ localPt = new XYZ(pt.x, pt.y, pt.z);
                            localPt = REXGeometryRvt.TransformSinglePt2Local(localPt, REXZone.rvtTransform);
                            pt = new REXxyz(localPt.X, localPt.Y, localPt.Z);
                        }

                        bar.dblPoints[i * 3] = pt.x;
                        bar.dblPoints[i * 3 + 1] = pt.y;
                        bar.dblPoints[i * 3 + 2] = pt.z;
                    }
                    bar.dblPoints.CopyTo(bar.dblOutline, 0);
                    bar.dblNormal = DirToLocal(bar.dblNormal, REXZone);
                    bar.dblDistributionDir = DirToLocal(bar.dblDistributionDir, REXZone);

                    double[] seg = REXGeometry.Subtract(REXGeometry.GetXYZ(bar.dblOutline, 1), REXGeometry.GetXYZ(bar.dblOutline, 0));
                    if (bar.dblHookDirStart == null)
                        bar.dblHookDirStart = REXGeometry.GetUnitVector(REXGeometry.CrossProduct(seg, bar.dblNormal));
                    double[] seg2 = REXGeometry.Subtract(REXGeometry.GetXYZ(bar.dblOutline, bar.intNumOutlnPts - 1), REXGeometry.GetXYZ(bar.dblOutline, bar.intNumOutlnPts - 2));
                    if (bar.dblHookDirEnd == null)
                        bar.dblHookDirEnd = REXGeometry.GetUnitVector(REXGeometry.CrossProduct(seg2, bar.dblNormal));

                    // Unlike the stirrup branch, no CalculateOutline call is made here, so the bar
                    // shape keeps the copied centreline outline.
                    AREXRnfShapeBar barShape = new AREXRnfShapeBar(bar);
                    ArbRnf.Bars.Add(barShape);

                    // As with stirrups, each bar gets exactly one zone entry, real or empty, so
                    // BarZones[i] always belongs to Bars[i].
                    if (numBar > 1)
                    {
                        RnfDistZone distZone = new RnfDistZone();
                        if (Math.Abs(bar.dblDistributionDir[0]) == 1)
                        {
                            if (bar.dblDistributionDir[0] == 1)
                            {
                                double deltaMin = bar.dblPoints[0];
                                double deltaMax = BoundBox[0];
                            }
                            else
                            {
                                double deltaMax = BoundBox[3];
                                double deltaMin = bar.dblPoints[0];
                            }
                        }
                        else if (Math.Abs(bar.dblDistributionDir[1]) == 1)
                        {
                            if (bar.dblDistributionDir[1] == 1)
                            {
                                double deltaMin = bar.dblPoints[1];
                                double deltaMax = BoundBox[1];
                            }
                            else
                            {
                                double deltaMax = BoundBox[4];
                                double deltaMin = bar.dblPoints[1];
                            }
                        }
                        else if (bar.dblDistributionDir[2] == 1)
                        {
                            double deltaMin = bar.dblPoints[2];
                            double deltaMax = BoundBox[2];
                        }
                        else
                        {
                            double deltaMax = BoundBox[5];
                            double deltaMin = bar.dblPoints[2];
                        }

                        distZone.SetZone(0, currDist * numBar, currDist, numBar);
                        AREXRnfDistZone distZoneRnf = new AREXRnfDistZone(new RnfDistZone[] { distZone });
                        ArbRnf.BarZones.Add(distZoneRnf);
                    }
                    else
                        ArbRnf.BarZones.Add(new AREXRnfDistZone());
                }
            }
            // Exist is set only after every user rebar has been converted.
            ArbRnf.Exist = true;
            return true;
        }

        /// <summary>
        /// Returns the vector unchanged when there is no vector or no zone. Otherwise it expresses
        /// the vector in the zone's local frame using the zone transform as a double array.
        /// </summary>
        private static double[] DirToLocal(double[] v, REXElement zone)
        {
            if (v == null || zone == null)
                return v;
            return REXGeometry.TransformVector2Local(v, zone.rvtTransform.GetTransformDbl());
        }

        /// <summary>
        /// Groups stored stirrups that are alike. A stirrup that joins an earlier group is flagged
        /// so that it cannot start a group of its own. The method returns true whether or not there
        /// are stirrups.
        /// </summary>
        private bool CreateArbitraryStirDistZones()
        {
            Extension theExtension = (Extension)ThisExtension;
            Data.ArbitraryReinf ArbRnf = theExtension.Data.ArbitRnf;

            //Separazione staffe differenti in liste distinte
            List<AREXRnfDistZone> newStirZones = ArbRnf.StirZones;
            if (ArbRnf.Stirrups.Count > 0)
            {
                // One flag per stirrup marks the ones already taken into an earlier group.
                bool[] flag = new bool[ArbRnf.Stirrups.Count];

                List<List<AREXRnfShapeStirrup>> stirrups = new List<List<AREXRnfShapeStirrup>>();
                // Each pass adds one list. For an unflagged stirrup i, the list holds i followed
                // by every later stirrup that IsLike reports as matching it.
                for (int i = 0; i < ArbRnf.Stirrups.Count - 1; i++)
                {
                    List<AREXRnfShapeStirrup> currStir = new List<AREXRnfShapeStirrup>();
                    if (flag[i] == false)
                    {
                        AREXRnfShapeStirrup shape1 = ArbRnf.Stirrups[i];
                        currStir.Add(shape1);
                        for (int j = i + 1; j < ArbRnf.Stirrups.Count; j++)
                        {
                            AREXRnfShapeStirrup shape2 = ArbRnf.Stirrups[j];
                            // Only stirrups after i are compared, and a match is flagged so that a
                            // later outer pass skips it. For example, with A, B, A′ where A′ is
                            // like A, pass 0 collects A and A′.
                            if (shape2.IsLike(shape1))
                            {
                                flag[j] = true;
                                currStir.Add(shape2);
                            }
                        }
                    }
                    // The list is added even on a pass where stirrup i was already flagged, and in
                    // that case it is empty.
                    stirrups.Add(currStir);
                }
            }
            return true;
        }
        /// <summary>
        /// Returns the length of a 180° hook as length factor × Diam. The given hook is used when
        /// its angle is within EpsilonRadian of π. Otherwise the first family hook at that angle is
        /// used. If none matches, the result is 0.
        /// </summary>
        private double SetAngle180Len(RebarBarType RebarObj, RebarHookType HookObj, double Diam, RebarStyle rebarStyle)
        {
            double ang180 = Math.PI;
            // A null hook skips straight to the search through the family hook list.
            if ((HookObj != null) && (Math.Abs(m_REXRebarMng.GetHookAng(HookObj) - ang180) < REXGeometry.EpsilonRadian))
            {
                return m_REXRebarMng.GetHookLenFactor(RebarObj, HookObj, rebarStyle) * Diam;
            }
            else
            {
                foreach (RebarHookType h in m_REXRebarMng.FamilyHooks)
                {
                    if (Math.Abs(m_REXRebarMng.GetHookAng(h) - ang180) < REXGeometry.EpsilonRadian)
                    {
                        return m_REXRebarMng.GetHookLenFactor(RebarObj, h, rebarStyle) * Diam;
                    }
                }
            }
            // Zero means that neither the given hook nor any family hook is a 180° hook.
            return 0.0;
        }
        /// <summary>
        /// Content-generator counterpart of SetAngle180Len. It reads REXHook.Angle directly and
        /// searches REXFamilyHooks, with the same choice order and the same 0 fallback.
        /// </summary>
        private double SetAngle180LenCG(REXBar RebarObj, REXHook HookObj, double Diam)
        {
            double ang180 = Math.PI;
            if ((null != HookObj) && (Math.Abs(HookObj.Angle - ang180) < REXGeometry.EpsilonRadian))
            {
                return m_REXRebarMng.GetHookLenFactor(RebarObj, HookObj) * Diam;
            }
            else
            {
                foreach (REXHook h in m_REXRebarMng.REXFamilyHooks)
                {
                    if (Math.Abs(h.Angle - ang180) < REXGeometry.EpsilonRadian)
                    {
                        return m_REXRebarMng.GetHookLenFactor(RebarObj, h) * Diam;
                    }
                }
            }
            return 0.0;
        }

        /// <summary>
        /// Accepts a hook whose angle is within EpsilonRadian of either π/4 or 3π/4, checking the
        /// given hook first and then each family hook in order. It returns length factor × Diam for
        /// the first match, or 0 if none matches.
        /// </summary>
        private double SetAngle135Len(RebarBarType RebarObj, RebarHookType HookObj, double Diam, RebarStyle rebarStyle)
        {
            if (HookObj != null)
            {
                double ang135 = Math.PI / 4;
                double libAng = m_REXRebarMng.GetHookAng(HookObj);
                if (Math.Abs(libAng - ang135) < REXGeometry.EpsilonRadian)
                {
                    return m_REXRebarMng.GetHookLenFactor(RebarObj, HookObj, rebarStyle) * Diam;
                }
                // The second accepted value is π/4 + π/2 = 3π/4, that is 135°.
                ang135 = ang135 + Math.PI / 2;
                if (Math.Abs(libAng - ang135) < REXGeometry.EpsilonRadian)
                {
                    return m_REXRebarMng.GetHookLenFactor(RebarObj, HookObj, rebarStyle) * Diam;
                }
            }
            // The family search runs even when the given hook exists but has neither accepted
            // angle.
            foreach (RebarHookType h in m_REXRebarMng.FamilyHooks)
            {
                double ang135 = Math.PI / 4;
                double libAng = m_REXRebarMng.GetHookAng(h);

                if (Math.Abs(libAng - ang135) < REXGeometry.EpsilonRadian)
                {
                    return m_REXRebarMng.GetHookLenFactor(RebarObj, h, rebarStyle) * Diam;
                }
                ang135 = ang135 + Math.PI / 2;
                if (Math.Abs(libAng - ang135) < REXGeometry.EpsilonRadian)
                {
                    return m_REXRebarMng.GetHookLenFactor(RebarObj, h, rebarStyle) * Diam;
                }
            }
            return 0.0;
        }

        /// <summary>
        /// Content-generator counterpart of SetAngle135Len. It uses REXHook.Angle and
        /// REXFamilyHooks with the same two accepted angles and the same 0 fallback.
        /// </summary>
        private double SetAngle135LenCG(REXBar RebarObj, REXHook HookObj, double Diam)
        {
            if (null != HookObj)
            {
                double ang135 = Math.PI / 4;
                double libAng = HookObj.Angle;
                if (Math.Abs(libAng - ang135) < REXGeometry.EpsilonRadian)
                {
                    return m_REXRebarMng.GetHookLenFactor(RebarObj, HookObj) * Diam;
                }
                ang135 = ang135 + Math.PI / 2;
                if (Math.Abs(libAng - ang135) < REXGeometry.EpsilonRadian)
                {
                    return m_REXRebarMng.GetHookLenFactor(RebarObj, HookObj) * Diam;
                }
            }
            foreach (REXHook h in m_REXRebarMng.REXFamilyHooks)
            {
                double ang135 = Math.PI / 4;
                double libAng = h.Angle;

                if (Math.Abs(libAng - ang135) < REXGeometry.EpsilonRadian)
                {
                    return m_REXRebarMng.GetHookLenFactor(RebarObj, h) * Diam;
                }
                ang135 = ang135 + Math.PI / 2;
                if (Math.Abs(libAng - ang135) < REXGeometry.EpsilonRadian)
                {
                    return m_REXRebarMng.GetHookLenFactor(RebarObj, h) * Diam;
                }
            }
            return 0.0;
        }
        /// <summary>
        /// Accepts a hook whose angle is within EpsilonRadian of π/2 or 3π/2, checking the given
        /// hook first and then the family hooks. It returns length factor × Diam for the first
        /// match, or 0 if none matches.
        /// </summary>
        private double SetAngle90Len(RebarBarType RebarObj, RebarHookType HookObj, double Diam, RebarStyle rebarStyle)
        {
            if (HookObj != null)
            {
                double ang90 = Math.PI / 2;
                double libAng = m_REXRebarMng.GetHookAng(HookObj);
                if (Math.Abs(libAng - ang90) < REXGeometry.EpsilonRadian)
                {
                    return m_REXRebarMng.GetHookLenFactor(RebarObj, HookObj, rebarStyle) * Diam;
                }
                // The second accepted value is π/2 + π = 3π/2. An angle of -π/2 does not fall
                // within the tolerance of either value.
                ang90 = ang90 + Math.PI;
                if (Math.Abs(libAng - ang90) < REXGeometry.EpsilonRadian)
                {
                    return m_REXRebarMng.GetHookLenFactor(RebarObj, HookObj, rebarStyle) * Diam;
                }
            }
            foreach (RebarHookType h in m_REXRebarMng.FamilyHooks)
            {
                double ang90 = Math.PI / 2;
                double libAng = m_REXRebarMng.GetHookAng(h);
                if (Math.Abs(libAng - ang90) < REXGeometry.EpsilonRadian)
                {
                    return m_REXRebarMng.GetHookLenFactor(RebarObj, h, rebarStyle) * Diam;
                }
                ang90 = ang90 + Math.PI;
                if (Math.Abs(libAng - ang90) < REXGeometry.EpsilonRadian)
                {
                    return m_REXRebarMng.GetHookLenFactor(RebarObj, h, rebarStyle) * Diam;
                }
            }
            return 0.0;
        }

        /// <summary>
        /// Content-generator counterpart of SetAngle90Len. It compares REXHook.Angle against π/2
        /// and 3π/2 over REXFamilyHooks.
        /// </summary>
        private double SetAngle90LenCG(REXBar RebarObj, REXHook HookObj, double Diam)
        {
            if (null != HookObj)
            {
                double ang90 = Math.PI / 2;
                double libAng = HookObj.Angle;
                if (Math.Abs(libAng - ang90) < REXGeometry.EpsilonRadian)
                {
                    return m_REXRebarMng.GetHookLenFactor(RebarObj, HookObj) * Diam;
                }
                ang90 = ang90 + Math.PI;
                if (Math.Abs(libAng - ang90) < REXGeometry.EpsilonRadian)
                {
                    return m_REXRebarMng.GetHookLenFactor(RebarObj, HookObj) * Diam;
                }
            }
            foreach (REXHook h in m_REXRebarMng.REXFamilyHooks)
            {
                double ang90 = Math.PI / 2;
                double libAng = h.Angle;
                if (Math.Abs(libAng - ang90) < REXGeometry.EpsilonRadian)
                {
                    return m_REXRebarMng.GetHookLenFactor(RebarObj, h) * Diam;
                }
                ang90 = ang90 + Math.PI;
                if (Math.Abs(libAng - ang90) < REXGeometry.EpsilonRadian)
                {
                    return m_REXRebarMng.GetHookLenFactor(RebarObj, h) * Diam;
                }
            }
            return 0.0;
        }
        /// <summary>
        /// Linear search by exact, case-sensitive name that returns the first match, or null when
        /// no material has that name.
        /// </summary>
        private REXMaterialSteel GetSteelParam(List<REXMaterialSteel> sParam, string name)
        {
            for (int i = 0; i < sParam.Count; i++)
            {
                if (sParam[i].Name == name)
                    return sParam[i];
            }
            return null;
        }

        /// <summary>
        /// Rotates a flat x,y,z point list one point forward when its first segment is longer than
        /// its second, so that the list then starts at what was the second point. A non-empty array
        /// needs at least nine values. The rotation is done in place, and the same array is
        /// returned.
        /// </summary>
        private double[] CorrectedPt(double[] pt)
        {
            if ((pt != null) && (pt.Length != 0))
            {
                // Dist01 is the length of segment 0→1 and Dist02 the length of segment 1→2, both
                // in 3D.
                double Dist01 = Math.Sqrt((pt[0] - pt[3]) * (pt[0] - pt[3]) + (pt[1] - pt[4]) * (pt[1] - pt[4]) + (pt[2] - pt[5]) * (pt[2] - pt[5]));
                double Dist02 = Math.Sqrt((pt[3] - pt[6]) * (pt[3] - pt[6]) + (pt[4] - pt[7]) * (pt[4] - pt[7]) + (pt[5] - pt[8]) * (pt[5] - pt[8]));
                // For example, points A,B,C,D with |AB| = 5 and |BC| = 2 become B,C,D,A. When the
                // lengths are equal, the order is kept.
                if (Dist01 > Dist02)
                {
                    double[] NewPt = new double[3];
                    NewPt[0] = pt[0];
                    NewPt[1] = pt[1];
                    NewPt[2] = pt[2];

                    int UpPt = pt.GetUpperBound(0);

                    // Every coordinate moves three slots left, and the saved first point is then
                    // written into the last three slots.
                    for (int i = 3; i <= UpPt; i++)
                        pt[i - 3] = pt[i];
                    pt[UpPt - 0] = NewPt[2];//z
                    pt[UpPt - 1] = NewPt[1];//y
                    pt[UpPt - 2] = NewPt[0];//x
                }
            }
            return pt;
        }

        /// <summary>
        /// Returns a new array with the same points, rotated cyclically so that it starts at the
        /// point found to be lowest in both x and y. The input array is not modified.
        /// </summary>
        private double[] StartFromMinXY(double[] points)
        {
            double tol = 0.001;
            double[] newPoints = new double[points.Length];
            // Starting bounds of 999999 and 9999999 mean that any point with smaller coordinates
            // is accepted on the first test.
            double minX = 999999;
            double minY = 9.999999E+006;
            int ind = -1;
            int numPts = points.Length / 3;
            for (int i = 0; i < numPts; i++)
            {
                double[] pt = REXGeometry.GetXYZ(points, i);
                // A later point replaces the current choice only when both its x and its y are no
                // more than 0.001 above it. For example, with points (2,2), (0,0), (1,3), index 1
                // is chosen, and (1,3) is rejected because its x of 1 is well above 0.
                if (pt[0] < minX + tol && pt[1] < minY + tol)
                {
                    minX = pt[0];
                    minY = pt[1];
                    ind = i;
                }
            }
            points.CopyTo(newPoints, 0);
            // If no point was chosen, or the chosen point is already first, the copy is returned
            // unchanged.
            if (ind > 0)
            {
                for (int i = 0; i < numPts; i++)
                {
                    // Output slot i takes input point (i + ind) mod n. With ind 1 and three
                    // points, the order becomes 1,2,0.
                    double[] pt = REXGeometry.GetXYZ(points, (i + ind) % numPts);
                    newPoints[i * 3] = pt[0];
                    newPoints[i * 3 + 1] = pt[1];
                    newPoints[i * 3 + 2] = pt[2];
                }
            }
            return newPoints;
        }

        /// <summary>
        /// Returns, as a flat array, the cross product of the start hook direction with a reference
        /// axis. The end hook only helps choose the axis and its own value is discarded. Both
        /// inputs need at least three values.
        /// </summary>
        private double[] SearchHookDir(double[] startHook, double[] endHook)
        {
            XYZ hookStart = new XYZ(startHook[0], startHook[1], startHook[2]);
            XYZ hookEnd = new XYZ(endHook[0], endHook[1], endHook[2]);

            // When both hooks lie along X or both lie along Y, the reference is Z. When both are
            // vertical (|Z| about 1), the reference is X. Every other case also uses Z. Each check
            // uses EpsilonRadian as its tolerance.
            if (Math.Abs(hookStart.Y) < REXGeometry.EpsilonRadian && Math.Abs(hookStart.Z) < REXGeometry.EpsilonRadian
                && Math.Abs(hookEnd.Y) < REXGeometry.EpsilonRadian && Math.Abs(hookEnd.Z) < REXGeometry.EpsilonRadian)
                hookEnd = new XYZ(0, 0, 1);
            else if (Math.Abs(hookStart.X) < REXGeometry.EpsilonRadian && Math.Abs(hookStart.Z) < REXGeometry.EpsilonRadian
                && Math.Abs(hookEnd.X) < REXGeometry.EpsilonRadian && Math.Abs(hookEnd.Z) < REXGeometry.EpsilonRadian)
                hookEnd = new XYZ(0, 0, 1);
            else if (Math.Abs(Math.Abs(hookStart.Z) - 1) < REXGeometry.EpsilonRadian && Math.Abs(Math.Abs(hookEnd.Z) - 1) < REXGeometry.EpsilonRadian)
                hookEnd = new XYZ(1, 0, 0);
            else
                hookEnd = new XYZ(0, 0, 1);
            // For hookStart (1,0,0) the reference is (0,0,1), and a standard cross product gives
            // (0,-1,0).
            XYZ hookPerp = REXGeometryRvt.CrossProduct(hookStart, hookEnd);
            XYZArray hookArray = new XYZArray();
            hookArray.Append(hookPerp);
            // The single vector is packed into an XYZArray so that the library can flatten it into
            // a double array.
            double[] dir = REXGeometryRvt.XYZArrayToDoubleArray(hookArray);
            return dir;
        }

        /// <summary>
        /// Returns the value unchanged for the three listed dimension names. Any other name, null
        /// included, falls to the default and yields 0.
        /// </summary>
        private double ConvertToRCAD(double val, string NameDimen)
        {
            switch (NameDimen)
            {
                case "UC_SectionDiam": return val;//Diametro
                case "UC_Coeff": return val;//Coefficiente
                case "UC_ForceDistLen": return val;// Forze e distanza
                default: return 0;
            }
        }
    }
}
