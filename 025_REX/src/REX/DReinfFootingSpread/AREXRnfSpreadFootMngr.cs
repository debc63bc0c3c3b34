/*
 * Builds the reinforcement of a spread footing from geometry, bar, stirrup, dowel and steel
 * parameters and returns it as one RnfSpreadFoot. Run first makes the outlines consistent: the
 * column outline falls back to the top outline, and every flagged polygon is reordered clockwise.
 * It then builds two or four main bar layers, one stirrup shape spread vertically, and the dowels.
 * That order matters because dowels are placed against the stirrup built before them. Geometry
 * travels as flat xyz arrays addressed by 1-based point number through AREXRnfUtil, with vector
 * maths in AREXRnfGeom. GetFootReinf is a separate path that only packs ready-made bars, stirrups
 * and zones into a fresh result without reading any geometry.
 */
using System;
using System.Collections.Generic;
using REX.Common.Reinforcement;
using REX.Common.Geometry;

namespace REX.DReinfFootingSpread
{
    /// <summary>
    /// Holds the five parameter sets and the result being built. The creation methods communicate
    /// only through resRnf, the parameter fields and the shared tool objects, so they must run in
    /// the order Run uses.
    /// </summary>
    class AREXRnfSpreadFootMngr
    {
        /// <summary>
        /// Run writes into these as well as reading them. Initialize may replace and reorder
        /// outline arrays of rcGeom, and the L-shaped dowel path flips a hook sign inside rcSteel,
        /// so a later Run on the same instance sees the changed values.
        /// </summary>
        private RnfSpreadFootGeomParam rcGeom; 
        private RnfSpreadFootBarParam rcBar;
        private RnfSpreadFootDowelsParam rcDowel;
        private RnfSpreadFootStirParam rcStir;
        private RnfSpreadFootSteelElemParam rcSteel;

        //Results
        private RnfSpreadFoot resRnf;

        /// <summary>
        /// Created only in Initialize and null before it, so the private creation methods work only
        /// after Run has called Initialize. Bar and DZone hold the most recently built bar or zone
        /// and are overwritten on each use.
        /// </summary>
        AREXRnfUtil Util;
        AREXRnfGeom Geom;
        AREXRnfStructure Stru;
        AREXRnfBar Bar;
        AREXRnfDistZone DZone;

        /// <summary>
        /// Stores the parameter sets without checks, so a null set fails only when Run first reads
        /// it.
        /// </summary>
        public AREXRnfSpreadFootMngr(RnfSpreadFootGeomParam _geom, RnfSpreadFootSteelElemParam _steel, RnfSpreadFootBarParam _bar, 
            RnfSpreadFootDowelsParam _dowel, RnfSpreadFootStirParam _stir )
        {
            this.rcGeom     = _geom;
            this.rcBar      = _bar;
            this.rcDowel    = _dowel;
            this.rcStir     = _stir;
            this.rcSteel    = _steel;
        }

        /// <summary>
        /// Leaves every parameter field null, so only GetFootReinf, which reads none of them, can
        /// be used on such an instance.
        /// </summary>
        public AREXRnfSpreadFootMngr() { }

        /// <summary>
        /// Initialize must come first because it creates the tool objects and settles the column
        /// outline. CreateStirRnf must precede CreateDowelRnf because dowel placement reads
        /// resRnf.Stir when stirrups are enabled.
        /// </summary>
        public RnfSpreadFoot Run()
        {
             // initialize output variable
            resRnf = new RnfSpreadFoot();

            // initialize 
            Initialize();

            // process reinforcement of spread foot
            CreateMainRnf();
            CreateStirRnf();
            CreateDowelRnf();

            // return spread foot reinforcement
            return resRnf;
        }

        /// <summary>
        /// Distributing Reinforcement parameters to Robot API variables 
        /// </summary>
        public RnfSpreadFoot GetFootReinf(List<RnfBar> bar, List<List<RnfDistZone>> barZones, List<double[]> barZoneVectors,
                                         List<RnfStirrup> stirrups, List<List<RnfDistZone>> stirZones, List<double[]> stirZoneVectors)
        {
            // Bars and stirrups are filled independently. Either part stays unset when its three
            // lists are empty or differ in length.
            resRnf = new RnfSpreadFoot();
            CalculateBar(bar, barZones, barZoneVectors);
            CalculateStr(stirrups, stirZones, stirZoneVectors);

            return resRnf;
        }

        /// <summary>
        /// Copies bars, zone lists and distribution vectors index by index into resRnf. The three
        /// lists must have equal, non-zero counts; otherwise nothing is written and the bar fields
        /// keep their defaults. Only the first three components of each vector are copied, so each
        /// vector needs at least three entries.
        /// </summary>
        private void CalculateBar(List<RnfBar> bars, List<List<RnfDistZone>> barZones,List<double[]> barZoneVectors)
        {
            if (bars.Count != 0 && bars.Count == barZones.Count
                                && barZoneVectors.Count == bars.Count)
            {
                // numBar follows the list count here, not the fixed two or four layers that
                // CreateMainRnf uses.
                resRnf.numBar = bars.Count;
                resRnf.Bar = new RnfBar[bars.Count];
                resRnf.BarDistZone = new RnfDistZone[barZones.Count][];
                resRnf.BarDistVec = new double[barZones.Count][];

                //parameters of barsRebars
                for (int iReb = 0; iReb < bars.Count; iReb++)
                {
                    resRnf.Bar[iReb] = bars[iReb];
                }

                //parameters of distributions along barsRebars
                for (int iReb = 0; iReb < barZones.Count; iReb++)
                {
                    // A null zone list still gets its vector copied but no zones. An empty,
                    // non-null list leaves both its zone slot and its vector slot null.
                    if (barZones[iReb] != null)
                    {
                        List<RnfDistZone> BarDistZones = barZones[iReb];
                        if (BarDistZones.Count != 0)
                        {
                            resRnf.BarDistZone[iReb] = new RnfDistZone[BarDistZones.Count];
                            // The vector goes into a new 3-element array, so later changes to the
                            // caller's array do not reach the result.
                            resRnf.BarDistVec[iReb] = new double[3];
                            resRnf.BarDistVec[iReb][0] = barZoneVectors[iReb][0];
                            resRnf.BarDistVec[iReb][1] = barZoneVectors[iReb][1];
                            resRnf.BarDistVec[iReb][2] = barZoneVectors[iReb][2];

                            for (int j = 0; j < BarDistZones.Count; j++)
                            {
                                resRnf.BarDistZone[iReb][j] = BarDistZones[j];
                            }
                        }
                    }
                    else
                    {
                        resRnf.BarDistZone[iReb] = null;
                        resRnf.BarDistVec[iReb] = new double[3];
                        resRnf.BarDistVec[iReb][0] = barZoneVectors[iReb][0];
                        resRnf.BarDistVec[iReb][1] = barZoneVectors[iReb][1];
                        resRnf.BarDistVec[iReb][2] = barZoneVectors[iReb][2];
                    }
                }
            }
        }

        /// <summary>
        /// Same packing as CalculateBar for stirrups, but written to the RobotStir fields rather
        /// than Stir. Unlike CalculateBar, a zone list here must not be null, since its Count is
        /// read directly.
        /// </summary>
        private void CalculateStr(List<RnfStirrup> stirrups, List<List<RnfDistZone>> stirZones, List<double[]> stirZoneVectors)
        {
            if (stirrups.Count != 0 && stirrups.Count == stirZones.Count
                                    && stirZoneVectors.Count == stirZones.Count)
            {
                //Stirrup
                resRnf.numRobotStir = stirrups.Count;
                resRnf.RobotStir = new RnfStirrup[stirrups.Count];
                resRnf.RobotStirDistZone = new RnfDistZone[stirZones.Count][];
                resRnf.RobotStirDistVec = new double[stirZones.Count][];

                //parameters of stirrup bars
                for (int iStr = 0; iStr < stirrups.Count; iStr++)
                {
                    resRnf.RobotStir[iStr] = stirrups[iStr];
                }

                //parameters of distributions along stirrup bars
                for (int iStr = 0; iStr < stirZones.Count; iStr++)
                {
                    List<RnfDistZone> StirDistZones = stirZones[iStr];
                    // This stores the caller's array itself. It is replaced by a 3-element copy
                    // only when the zone list is non-empty, so for an empty list the result shares
                    // the caller's vector.
                    resRnf.RobotStirDistVec[iStr] = stirZoneVectors[iStr];

                    if (StirDistZones.Count != 0)
                    {
                        resRnf.RobotStirDistZone[iStr] = new RnfDistZone[StirDistZones.Count];
                        resRnf.RobotStirDistVec[iStr] = new double[3];
                        resRnf.RobotStirDistVec[iStr][0] = stirZoneVectors[iStr][0];
                        resRnf.RobotStirDistVec[iStr][1] = stirZoneVectors[iStr][1];
                        resRnf.RobotStirDistVec[iStr][2] = stirZoneVectors[iStr][2];
                        for (int j = 0; j < StirDistZones.Count; j++)
                        {
                            resRnf.RobotStirDistZone[iStr][j] = StirDistZones[j];
                        }
                    }
                }
            }
        }

        #region Auxiliary

        /// <summary>
        /// When there is no column outline, or the column is a steel profile, the top outline is
        /// copied into a new array and used as the column outline, together with its orientation
        /// flag. The separate array lets MakeGeometryClockwise reorder it without touching the top
        /// outline again.
        /// </summary>
        private void Initialize()
        {
            // Tool-classes initialize
            Util = new AREXRnfUtil();
            Geom = new AREXRnfGeom();
            Stru = new AREXRnfStructure();

            // outline of spread foot                  
            if (rcGeom.dblOutlineColumn == null || rcGeom.ColumnShape == eSpreadFootColumn.STEEL_PROFILE)
            { 
                rcGeom.dblOutlineColumn = new double[rcGeom.dblOutlineTop.Length];
                rcGeom.dblOutlineTop.CopyTo(rcGeom.dblOutlineColumn, 0);

                rcGeom.blnIsColumnOutlineClockwise = rcGeom.blnIsTopOutlineClockwise;
            }

            MakeGeometryClockwise();
        }

        /// <summary>
        /// The result of CounterClockPoints is not assigned, so only changes it makes to the passed
        /// array take effect. Circle columns are skipped because their stirrup outline is generated
        /// from column point 1 and the radius.
        /// </summary>
        private void MakeGeometryClockwise()
        {
            if (! rcGeom.blnIsBottomOutlineClockwise) 
                Util.CounterClockPoints(rcGeom.dblOutlineBottom);

            if (! rcGeom.blnIsTopOutlineClockwise)
                Util.CounterClockPoints(rcGeom.dblOutlineTop);

            if (rcGeom.ColumnShape != eSpreadFootColumn.CIRCLE && ! rcGeom.blnIsColumnOutlineClockwise)
                Util.CounterClockPoints(rcGeom.dblOutlineColumn);
        }

        #endregion Auxiliary

        #region Main rebars
        /// <summary>
        /// Trapezium footings get no top layers even when rcBar.blnAddTop is set. Slots are fixed:
        /// 0 and 1 are the bottom lower and upper layers, and 2 and 3 are the top ones.
        /// </summary>
        private void CreateMainRnf()
        {
            bool blnIsTopNeeded = rcBar.blnAddTop && ! (rcGeom.FootShape == eSpreadFoot.TRAPEZIUM);
            // Set here so the arrays below have room for the top layers. CreateMainRnfDist and
            // CreateMainBar write into these arrays, so they must exist first.
            resRnf.numBar = blnIsTopNeeded ? 4 : 2;

            // idxBarMat is sized here and filled slot by slot in CreateMainBar.
            resRnf.Bar = new RnfBar[resRnf.numBar];
            resRnf.idxBarMat = new int[resRnf.numBar];
            resRnf.BarDistZone = new RnfDistZone[resRnf.numBar][];
            resRnf.BarDistVec = new double[resRnf.numBar][];

            CreateBottomMainRnf();
            if (blnIsTopNeeded)
                CreateTopMainRnf();     
        }

        /// <summary>
        /// Each direction first builds its distribution (CreateMainRnfDist) and then its bar
        /// (CreateMainBar), which reads that distribution. The cover across the spread adds half
        /// the bar diameter to reach the bar axis. When the crossing layer's bar has a hook at
        /// either end, it also adds that bar's diameter and half its hook bend diameter, keeping
        /// the outermost bars clear of those hooks.
        /// </summary>
        private void CreateBottomMainRnf()
        {
            // in first direction
            double dSideCover = rcBar.dblBottomUpperSideCover 
                            + 0.5 * rcSteel.Elem[rcBar.intBottomLowerIdx].dblDiam;

            int nHookIdx = rcBar.intBottomUpperIdx;
            if (rcSteel.Elem[nHookIdx].intHookStart != 0 || rcSteel.Elem[nHookIdx].intHookEnd != 0)
                dSideCover += rcSteel.Elem[nHookIdx].dblDiam + 0.5 * rcSteel.Elem[nHookIdx].dblHookBendDiam;

            // Layer 0 is spread along the edge starting at point intBottomLowerDistEdge. Its bar
            // runs along the preceding edge, which starts one point earlier.
            CreateMainRnfDist(0, rcBar.intBottomLowerDistEdge, dSideCover, rcBar.dblBottomLowerSpacing);

            dSideCover = rcBar.dblBottomCover + 0.5 * rcSteel.Elem[rcBar.intBottomLowerIdx].dblDiam;
            // Bottom layer axis height is bottom point 1's z plus cover plus half the diameter.
            // For example, z 0, cover 0.05 and lower diameter 0.016 give 0.058.
            double dzCoord = Util.GetZ(rcGeom.dblOutlineBottom, 1) + dSideCover;
            CreateMainBar(0, rcBar.intBottomLowerDistEdge - 1, rcBar.intBottomLowerIdx, rcBar.dblBottomLowerSideCover, new double[] { 0, 0, 1}, dzCoord);

            // in second direction
            dSideCover = rcBar.dblBottomLowerSideCover
                       + 0.5 * rcSteel.Elem[rcBar.intBottomUpperIdx].dblDiam;

            nHookIdx = rcBar.intBottomLowerIdx;
            if (rcSteel.Elem[nHookIdx].intHookStart != 0 || rcSteel.Elem[nHookIdx].intHookEnd != 0)
                dSideCover += rcSteel.Elem[nHookIdx].dblDiam + 0.5 * rcSteel.Elem[nHookIdx].dblHookBendDiam;

            // Layer 1 is spread along the next edge, and its bars run along the edge at
            // intBottomLowerDistEdge, so it crosses layer 0.
            CreateMainRnfDist(1, rcBar.intBottomLowerDistEdge + 1, dSideCover, rcBar.dblBottomUpperSpacing);

            dSideCover = rcBar.dblBottomCover + 0.5 * rcSteel.Elem[rcBar.intBottomUpperIdx].dblDiam;
            // The upper bottom layer rests on the lower one, raised by the lower diameter. With
            // cover 0.05, upper diameter 0.012 and lower diameter 0.016, its axis is 0.05 + 0.006
            // + 0.016 = 0.072 above the bottom.
            dzCoord = Util.GetZ(rcGeom.dblOutlineBottom, 1) + dSideCover + rcSteel.Elem[rcBar.intBottomLowerIdx].dblDiam;
            CreateMainBar(1, rcBar.intBottomLowerDistEdge, rcBar.intBottomUpperIdx, rcBar.dblBottomUpperSideCover, new double[]{0, 0, 1}, dzCoord);
        }

        /// <summary>
        /// Mirrors CreateBottomMainRnf, measured down from the top face at bottom z +
        /// dblBottomHeight, with hook vectors pointing down (0,0,-1). Layer 2 is the outer top
        /// layer, and layer 3 sits below it, lowered by layer 2's diameter.
        /// </summary>
        private void CreateTopMainRnf()
        {
            // in first direction
            double dSideCover = rcBar.dblTopLowerSideCover 
                              + 0.5 * rcSteel.Elem[rcBar.intTopUpperIdx].dblDiam;

            int nHookIdx = rcBar.intTopLowerIdx;
            if (rcSteel.Elem[nHookIdx].intHookStart != 0 || rcSteel.Elem[nHookIdx].intHookEnd != 0)
                dSideCover += rcSteel.Elem[nHookIdx].dblDiam + 0.5 * rcSteel.Elem[nHookIdx].dblHookBendDiam;

            CreateMainRnfDist(2, rcBar.intTopUpperDistEdge, dSideCover, rcBar.dblTopUpperSpacing);

            dSideCover = rcBar.dblTopCover + 0.5 * rcSteel.Elem[rcBar.intTopUpperIdx].dblDiam;
            // For example, bottom z 0, height 0.6, top cover 0.05 and a top upper diameter of
            // 0.012 put layer 2 at 0.6 - 0.056 = 0.544.
            double dzCoord = Util.GetZ(rcGeom.dblOutlineBottom, 1) + rcGeom.dblBottomHeight - dSideCover;
            CreateMainBar(2, rcBar.intTopUpperDistEdge - 1, rcBar.intTopUpperIdx, rcBar.dblTopUpperSideCover, new double[] {0, 0, -1}, dzCoord);

            // in second direction
            dSideCover = rcBar.dblTopUpperSideCover
                       + 0.5 * rcSteel.Elem[rcBar.intTopLowerIdx].dblDiam;

            nHookIdx = rcBar.intTopUpperIdx;
            if (rcSteel.Elem[nHookIdx].intHookStart != 0 || rcSteel.Elem[nHookIdx].intHookEnd != 0)
                dSideCover += rcSteel.Elem[nHookIdx].dblDiam + 0.5 * rcSteel.Elem[nHookIdx].dblHookBendDiam;

            CreateMainRnfDist(3, rcBar.intTopUpperDistEdge + 1, dSideCover, rcBar.dblTopLowerSpacing);

            dSideCover = rcBar.dblTopCover + 0.5 * rcSteel.Elem[rcBar.intTopLowerIdx].dblDiam;
            dzCoord = Util.GetZ(rcGeom.dblOutlineBottom, 1) + rcGeom.dblBottomHeight - dSideCover - rcSteel.Elem[rcBar.intTopUpperIdx].dblDiam;
            CreateMainBar(3, rcBar.intTopUpperDistEdge, rcBar.intTopLowerIdx, rcBar.dblTopLowerSideCover, new double[] {0, 0, -1}, dzCoord);
        }

        /// <summary>
        /// Builds a straight two-point bar at height zCoord along the outline edge from startIdx to
        /// startIdx + 1, pulled back from each end by cover. Indices below 1 wrap by adding the
        /// point count, so with 4 outline points startIdx 0 becomes the edge from point 4 to point
        /// 1. BarDistVec[resIdx] and BarDistZone[resIdx] must already be set by CreateMainRnfDist.
        /// </summary>
        private void CreateMainBar(int resIdx, int startIdx, int elemIdx, double cover, double[] dHookVec, double zCoord)
        {
            int endIdx = startIdx + 1;

            if (startIdx < 1) 
                startIdx += rcGeom.dblOutlineBottom.Length / 3;
            if (endIdx < 1) 
                endIdx += rcGeom.dblOutlineBottom.Length / 3;

            //distribution dir
            double[] dDistrDir = Geom.VecUnit(Geom.VecDefine(Util.GetPoint(rcGeom.dblOutlineBottom, startIdx), Util.GetPoint(rcGeom.dblOutlineBottom, endIdx)));
            // dDistrDir is the unit vector along the bar's own edge and is used only to shift its
            // end points. The direction reported on the bar is set later from BarDistVec.
            dHookVec = Geom.VecUnit(dHookVec);

            double[] dStartPos = new double[resRnf.BarDistVec[resIdx].Length];
            resRnf.BarDistVec[resIdx].CopyTo(dStartPos, 0);
            dStartPos = Geom.VecMultiply(Geom.VecUnit(dStartPos), resRnf.BarDistZone[resIdx][0].dblStartPos);

            double[] dPoint = new double[6];
            double[] dTempPoint = new double[3];
            int[] idx = { startIdx, endIdx };

            int j = 0;
            for (int i = 0; i < 2; i++)
            {
                Util.SetPnt(dTempPoint, 1, Util.GetX(rcGeom.dblOutlineBottom, idx[i]), Util.GetY(rcGeom.dblOutlineBottom, idx[i]), zCoord);

                // The first end moves forward by cover and the second backward. On a 2.0 edge with
                // cover 0.05, the bar spans 0.05 to 1.95 along it.
                dTempPoint = Geom.VecAdd(dTempPoint, Geom.VecMultiply(dDistrDir, ((i == 0) ? 1 : -1) * cover));

                Util.GetFromPnt(dPoint, j + 1, dTempPoint, 1);
                j++;
            }

            // The 2 is the number of points in dPoint.
            Bar = new AREXRnfBar(dPoint, dHookVec, 2, rcSteel.Elem[elemIdx].intHookStart,
                                            rcSteel.Elem[elemIdx].intHookEnd, rcSteel.Elem[elemIdx].dblDiam, rcSteel.Elem[elemIdx].strSteel, rcSteel.Elem[elemIdx].dblBendDiam, 
                                            rcSteel.Elem[elemIdx].dblHookBendDiam, elemIdx);

            resRnf.Bar[resIdx] = Bar.GetBar();
            // Overwrites the direction from GetBar with the spread direction stored by
            // CreateMainRnfDist.
            resRnf.Bar[resIdx].dblDistributionDir = Geom.VecUnit(resRnf.BarDistVec[resIdx]);
            resRnf.Bar[resIdx].dblHookStartLen = rcSteel.Elem[elemIdx].dblHookStartLen;
            resRnf.Bar[resIdx].dblHookEndLen = rcSteel.Elem[elemIdx].dblHookEndLen;
            resRnf.idxBarMat[resIdx] = elemIdx;
        }

        /// <summary>
        /// Spreads a layer along the edge from point startIdx to startIdx + 1. BarDistVec gets the
        /// edge's unit vector, and a single zone runs from sidecover to the edge length minus
        /// sidecover at one spacing. For example, edge 2.0 and sidecover 0.058 give a zone from
        /// 0.058 to 1.942.
        /// </summary>
        private void CreateMainRnfDist(int resIdx, int startIdx, double sidecover, double spacing)
        {
            // start reinforcement
            double[] dPoint = Geom.VecDefine(Util.GetPoint(rcGeom.dblOutlineBottom, startIdx), Util.GetPoint(rcGeom.dblOutlineBottom, startIdx + 1));
            double dFootLen = Geom.VecLen(dPoint); 

            // reinf direction
            resRnf.BarDistVec[resIdx] = Geom.VecUnit(dPoint);
            // CreateMainBar replaces this bar and sets the same direction on the new one.
            resRnf.Bar[resIdx].dblDistributionDir = Geom.VecUnit(dPoint);

            // reinf zone
            double[] dZonePos = new double[2]; 
            dZonePos[0] = sidecover;
            dZonePos[1] = dFootLen - sidecover;

            double[] dDistSpacing = new double[] { spacing };

            DZone = new AREXRnfDistZone(dZonePos, dDistSpacing);
            resRnf.BarDistZone[resIdx] = DZone.GetZonesArray();
        }
        #endregion Main rebars

        #region Stirrups
        /// <summary>
        /// Builds one horizontal stirrup around the column plus its vertical distribution.
        /// CreateStirDist runs first because the StirDistVec it sets is copied into the stirrup
        /// below.
        /// </summary>
        private void CreateStirRnf()
        {
            if (rcStir.blnAdd == false)
                return;

            CreateStirDist();

            double cover = rcStir.dblCover;
            // With dowels, the cover is raised to at least the dowel cover minus the stirrup
            // diameter. For example, stirrup cover 0.03, dowel cover 0.05 and stirrup diameter
            // 0.008 give max(0.03, 0.042) = 0.042.
            if (rcDowel.blnAdd)
                cover = Math.Max(cover, rcDowel.dblCover - rcSteel.Elem[rcStir.intIdx].dblDiam);

            double[] dOutline = null;
            int nOvlpdPts = 0;
            int nSides = 36;
            bool IsOvlpdPt = false;

            // if column has circle geometry then
            if (rcGeom.ColumnShape == eSpreadFootColumn.CIRCLE)
            {
                // nOvlpdPts is a local 0 passed by value and never changed here. So this path
                // yields 36 points, IsOvlpdPt stays false, nSides stays 36, and the stirrup
                // receives true as its third argument.
                dOutline = CreateCIRCLEStirOutline(nSides, nOvlpdPts);

                if (nOvlpdPts > 0)
                    IsOvlpdPt = true;

                nSides += nOvlpdPts + (IsOvlpdPt ? 1 : 0);
            }
            else
            {
                // Other shapes use a copy of the column outline with one side per point.
                dOutline = new double[rcGeom.dblOutlineColumn.Length];
                rcGeom.dblOutlineColumn.CopyTo(dOutline, 0);
                nSides = dOutline.Length / 3;
            }
            
            // save Epsilon
            double dEpsilon_local_save = REXGeometry.EpsilonLength;
            // EpsilonLength is a static setting shared with other code, so its previous value is
            // saved and put back once the stirrup and its fields are set.
            REXGeometry.EpsilonLength  = 0.0001;

            //Stirrup geometry creating
            AREXRnfStirrup Stirrup = new AREXRnfStirrup(dOutline, nSides, !IsOvlpdPt, rcSteel.Elem[rcStir.intIdx].dblDiam, rcSteel.Elem[rcStir.intIdx].strSteel,
                                        cover, rcSteel.Elem[rcStir.intIdx].dblBendDiam, rcSteel.Elem[rcStir.intIdx].dblHookBendDiam,
                                        rcSteel.Elem[rcStir.intIdx].intHookStart, rcSteel.Elem[rcStir.intIdx].intHookEnd, rcStir.intIdx);

            // Only one stirrup shape is recorded; its repetition up the footing comes from
            // StirDistZone.
            resRnf.Stir = Stirrup.GetStirrup();
            resRnf.idxStirMat = rcStir.intIdx;
            resRnf.numStir = 1;

            // parameters for calculating spacing
            resRnf.Stir.dblDistributionDir = new double[3];
            resRnf.StirDistVec.CopyTo(resRnf.Stir.dblDistributionDir, 0);
            resRnf.Stir.dblHookStartLen = rcSteel.Elem[rcStir.intIdx].dblHookStartLen;
            resRnf.Stir.dblHookEndLen = rcSteel.Elem[rcStir.intIdx].dblHookEndLen;
            // A +z normal means the stirrup lies in a horizontal plane.
            resRnf.Stir.dblNormal = new double[] { 0, 0, 1 };

            // restore the Epsilon
            REXGeometry.EpsilonLength = dEpsilon_local_save;
        }

        /// <summary>
        /// Spreads the stirrup vertically. The vector runs from bottom point 1, raised to the top
        /// outline's z, down to bottom point 1 itself. So StirDistVec points from top to bottom
        /// when the top is higher, and its length is the footing height.
        /// </summary>
        private void CreateStirDist()
        {
            // start reinforcement                                
            double[] dPoint = Geom.VecDefine(new double[]{       Util.GetX(rcGeom.dblOutlineBottom, 1), 
                                                                 Util.GetY(rcGeom.dblOutlineBottom, 1), 
                                                                 Util.GetZ(rcGeom.dblOutlineTop, 1)}, 
                                             Util.GetPoint(rcGeom.dblOutlineBottom, 1));
            resRnf.StirDistVec = Geom.VecUnit(dPoint);
            // The usable length starts at the height minus half the stirrup diameter. It then
            // loses the larger of the bottom bar stack (cover plus both bottom diameters) and the
            // stirrup cover. When dowels have a leg in the foot, it also loses the dowel diameter
            // plus half its bend diameter.
            double dFootLen = Geom.VecLen(dPoint) - 0.5 * rcSteel.Elem[rcStir.intIdx].dblDiam;

            // spreadfoot outer border
            dFootLen -= Util.Max(rcBar.dblBottomCover + rcSteel.Elem[rcBar.intBottomLowerIdx].dblDiam 
                               + rcSteel.Elem[rcBar.intBottomUpperIdx].dblDiam, rcStir.dblCover);

            // if exists dowels then move
            if (rcDowel.blnAdd && rcDowel.dblLengthInFoot > 0)
                dFootLen -= rcSteel.Elem[rcDowel.intIdx].dblDiam + 0.5 * rcSteel.Elem[rcDowel.intIdx].dblBendDiam;

            // stirrup cover
            double dSideCover = rcStir.dblCover + 0.5 * rcSteel.Elem[rcStir.intIdx].dblDiam;

            // top rebars
            if (rcBar.blnAddTop) 
                dSideCover = Math.Max(dSideCover, rcBar.dblTopCover
                                                    + rcSteel.Elem[rcBar.intTopUpperIdx].dblDiam
                                                    + rcSteel.Elem[rcBar.intTopLowerIdx].dblDiam
                                                    + 0.5 * rcSteel.Elem[rcStir.intIdx].dblDiam);
            // reinf zone
            DZone = new AREXRnfDistZone(dFootLen - dSideCover, rcStir.dblSpacing, 0, 0, 1, dSideCover);
            // The offset passed with the zone is the stirrup cover plus half its diameter, raised
            // when rcBar.blnAddTop is set to at least top cover plus both top diameters plus half
            // the stirrup diameter. For example, height 0.6, stirrup diameter 0.008, bottom cover
            // 0.05, bottom diameters 0.016 and 0.012, stirrup cover 0.03, no top bars and no
            // dowels give 0.6 - 0.004 - 0.078 = 0.518 and an offset of 0.034. The zone therefore
            // gets 0.484 and 0.034.
            resRnf.StirDistZone = DZone.GetZonesArray();
        }

        /// <summary>
        /// Places points on a circle of rcGeom.dblRadius around column point 1, at that point's z,
        /// stepping by 2π/nSides. The angle is -j*dAngle, so points advance clockwise seen from +z.
        /// With 36 sides they sit at 0°, -10° ... -350°, and the first point is not repeated. With
        /// nOvlpd &gt; 0, j starts at -1 and nOvlpd + 1 extra points are added, so the outline
        /// starts at +10° and runs on over its first points.
        /// </summary>
        private double[] CreateCIRCLEStirOutline(int nSides, int nOvlpd)
        {
            // check if overlapped points is needed
            bool bIsOvlpd = (nOvlpd > 0) ? true : false;
            double[] dOutline = new double[3 * (nSides + nOvlpd + (bIsOvlpd ? 1 : 0))];

            double dRadius = rcGeom.dblRadius;
            double dAngle = 2 * Math.PI / nSides;
            int j = (bIsOvlpd) ? -1 : 0;

            int i = 0;
            while (i < nSides + nOvlpd + (bIsOvlpd ? 1 : 0))
            {
                Util.SetPnt(dOutline, i + 1, Util.GetX(rcGeom.dblOutlineColumn, 1) + dRadius * Math.Cos(-j*dAngle),
                                             Util.GetY(rcGeom.dblOutlineColumn, 1) + dRadius * Math.Sin(-j*dAngle),
                                             Util.GetZ(rcGeom.dblOutlineColumn, 1) );
                j++;
                i++;
            }

            return dOutline;
        }
        #endregion Stirrups

        #region Dowels
        /// <summary>
        /// Places the dowel points, then builds one bar per point for the L shapes or one per pair
        /// of points for the U shape. Any other Shape value builds no dowels, but idxDowelMat is
        /// still set.
        /// </summary>
        private void CreateDowelRnf()
        {
            if (! rcDowel.blnAdd)
                return;

            double[] dPoint = null;
            double[] dHookDir = null;
            double[] dDistrDir = null;

            CreateDowelPointDistribution(ref dPoint, ref dHookDir, ref dDistrDir);

            double dDowelDiam = rcSteel.Elem[rcDowel.intIdx].dblDiam;
            // zTop is the top face z plus the length into the column when that length is positive;
            // otherwise the dowel ends dblCover below the top face.
            double zTop = Util.GetZ(rcGeom.dblOutlineTop, 1) + (rcDowel.dblLengthInColumn > 0 ? rcDowel.dblLengthInColumn : - rcDowel.dblCover);
            // zBottom puts the dowel axis on the bottom mesh. For example, 0 + 0.05 + 0.016 +
            // 0.012 + 0.008 = 0.086 for a 0.016 dowel.
            double zBottom = Util.GetZ(rcGeom.dblOutlineBottom, 1) + rcBar.dblBottomCover 
                                                                    + rcSteel.Elem[rcBar.intBottomLowerIdx].dblDiam 
                                                                    + rcSteel.Elem[rcBar.intBottomUpperIdx].dblDiam
                                                                    + 0.5 * dDowelDiam;
            switch (rcDowel.Shape)
            {
                case eSpreadFootDowel.L_SHAPED:
                    CreateDowelsTypeLShape(dPoint, dHookDir, dDistrDir, zBottom, zTop);
                    break;
                case eSpreadFootDowel.L_SHAPED_INVERSE:
                    CreateDowelsTypeLShapeInv(dPoint, dHookDir, dDistrDir, zBottom, zTop);
                    break;
                case eSpreadFootDowel.U_SHAPED:
                    CreateDowelsTypeUShape(dPoint, dHookDir, dDistrDir, zBottom, zTop);
                    break;
            }
            resRnf.idxDowelMat = rcDowel.intIdx;
        }

        /// <summary>
        /// Fills dPoint with dowel positions as flat xyz points and dHookDir with one direction per
        /// point. dDistrDir is copied from the hook directions before the corner points are
        /// changed, so only dHookDir carries the corner adjustments.
        /// </summary>
        private void CreateDowelPointDistribution(ref double[] dPoint, ref double[] dHookDir, ref double[] dDistrDir)
        {
            if (rcGeom.ColumnShape == eSpreadFootColumn.CIRCLE)
            {
                double[] dHook = new double[] { 1, 0, 0 };
                // For circle columns, intNumSideA dowels go on the circle about column point 1.
                // They are inset by the stirrup's cover plus diameter when stirrups exist, so
                // resRnf.Stir must already be built, and by the dowel cover otherwise.
                Stru.SetPtDistrOnCircle(ref dPoint, ref dHookDir, Util.GetPoint(rcGeom.dblOutlineColumn, 1), dHook, rcGeom.dblRadius,
                                            rcStir.blnAdd ? (resRnf.Stir.dblCover + resRnf.Stir.dblDiam) : rcDowel.dblCover, rcDowel.intNumSideA, rcSteel.Elem[rcDowel.intIdx].dblDiam, true);

                dDistrDir = new double[dHookDir.Length];
                dHookDir.CopyTo(dDistrDir, 0);

                return;
            }

            REX.Common.Reinforcement.RnfStirrup _stirrup; 
            if (rcStir.blnAdd == false)
            {
                // Without stirrups, a zero-diameter, hookless stirrup is built on the column
                // outline at the dowel cover only to locate the dowels; it is not stored in the
                // result.
                AREXRnfStirrup CNTRZ_Stir = new AREXRnfStirrup(rcGeom.dblOutlineColumn, rcGeom.dblOutlineColumn.Length / 3, true, 0, "",
                                                                rcDowel.dblCover, 0, 0, 0, 0, 0);
                _stirrup = CNTRZ_Stir.GetStirrup();
            }
            else
            {
                _stirrup = resRnf.Stir;
            }            

            // Holds one count per stirrup side, alternating the side A and side B counts. Two
            // entries are written per pass, so intNumPts - 1 must be even: intNumPts 5 gives A, B,
            // A, B.
            int[] dNums = new int[_stirrup.intNumPts - 1];
            int i = 0;
            while (i < dNums.Length)
            {  
                dNums[i++] = rcDowel.intNumSideA;
                dNums[i++] = rcDowel.intNumSideB; 
            }

            Stru.SetPtDistrOnStir(ref dPoint, ref dHookDir, _stirrup, dNums, 1, rcSteel.Elem[rcDowel.intIdx].dblDiam);
            dDistrDir = new double[dHookDir.Length];
            dHookDir.CopyTo(dDistrDir, 0);

            // Must follow the copy above, so the distribution directions keep the values from
            // SetPtDistrOnStir.
            ChangeCornerPointsDir(ref dHookDir);
        }

        /// <summary>
        /// Rewrites the hook direction of each corner dowel. Corners are shared by adjacent sides,
        /// so a side with n dowels advances k by n - 1; with intNumSideA 3 and intNumSideB 2, the
        /// corners are points 1, 3, 4 and 6 of 6. Each pass takes an A side and then a B side, so
        /// the column outline is expected to have an even point count. The A side's corner uses
        /// VecNorm of the side when A is shorter and VecUnit otherwise, and the B side's corner
        /// does the opposite.
        /// </summary>
        private void ChangeCornerPointsDir(ref double[] dHookDir)
        {
            if (rcGeom.ColumnShape == eSpreadFootColumn.CIRCLE)
                return;

            int j = 0, k = 1;
            bool bAisShorter = ASideIsShorter();

            while (j < rcGeom.dblOutlineColumn.Length / 3)
            { 
                double[] dSide = SideVec(j++ + 1);
                double[] _dDistrDir;

                if (bAisShorter)
                    _dDistrDir = Geom.VecNorm(dSide);
                else
                    _dDistrDir = Geom.VecUnit(dSide); 

                Util.GetFromPnt(dHookDir, k, _dDistrDir, 1);
                k += rcDowel.intNumSideA - 1 ;

                dSide = SideVec(j++ + 1);
                if (! bAisShorter)
                    _dDistrDir = Geom.VecNorm(dSide);
                else
                    _dDistrDir = Geom.VecUnit(dSide);
                
                Util.GetFromPnt(dHookDir, k, _dDistrDir, 1);
                k += rcDowel.intNumSideB - 1 ;
            }
        }

        /// <summary>
        /// Builds one bar per dowel point with a vertical leg from zTop to zBottom. When
        /// dblLengthInFoot is positive, a foot leg of that length is added, pointing against the
        /// point's hook direction and ending with a downward hook direction. Otherwise the bar is
        /// straight and both hook directions are equal.
        /// </summary>
        private void CreateDowelsTypeLShape(double[] _dPoint, double[] _dHookDir, double[] _dDistrDir, double zBottom, double zTop)
        {
            int numDowels = _dPoint.Length / 3;
            bool blnIsInFoot = rcDowel.dblLengthInFoot > 0;

            // Before iteration
            double[] dPoint = new double[(blnIsInFoot ? 3 : 2) * 3];

            // Save result parameters
            resRnf.numDowel = numDowels;
            resRnf.Dowel = new REX.Common.Reinforcement.RnfBar[numDowels];

            // rcSteel persists across calls, so this flip stays in the element and each later
            // L-shaped build flips it again.
            rcSteel.Elem[rcDowel.intIdx].intHookEnd *= -1;   // correction of the sign of final hook
            for (int idx = 0; idx < numDowels; idx++)
            {
                double dx = Util.GetX(_dPoint, idx + 1);
                double dy = Util.GetY(_dPoint, idx + 1);

                // assigning start and end hook directions
                double[] dStartHookDir = Util.GetPoint(_dHookDir, idx + 1);
                double[] dEndHookDir = blnIsInFoot ? new double[] { 0, 0, -1 } : dStartHookDir; 

                double[] distrDir = Util.GetPoint(_dDistrDir, idx + 1);
   
                // dowel geometry
                Util.SetPnt(dPoint, 1, dx, dy, zTop);
                Util.SetPnt(dPoint, 2, dx, dy, zBottom);
                if (blnIsInFoot)
                    Util.GetFromPnt(dPoint, 3, Geom.VecAdd(Util.GetPoint(dPoint, 2), Geom.VecMultiply(dStartHookDir, -rcDowel.dblLengthInFoot)), 1);

                Bar = new AREXRnfBar(dPoint, distrDir, dStartHookDir, dEndHookDir, blnIsInFoot ? 3 : 2, rcSteel.Elem[rcDowel.intIdx].intHookStart, 
                                                rcSteel.Elem[rcDowel.intIdx].intHookEnd, rcSteel.Elem[rcDowel.intIdx].dblDiam, rcSteel.Elem[rcDowel.intIdx].strSteel, rcSteel.Elem[rcDowel.intIdx].dblBendDiam,
                                                rcSteel.Elem[rcDowel.intIdx].dblHookBendDiam, rcDowel.intIdx);

                resRnf.Dowel[idx] = Bar.GetBar();
                resRnf.Dowel[idx].dblHookStartLen = rcSteel.Elem[rcDowel.intIdx].dblHookStartLen;
                resRnf.Dowel[idx].dblHookEndLen = rcSteel.Elem[rcDowel.intIdx].dblHookEndLen;
            }
        }

        /// <summary>
        /// Builds dowels in pairs found by FindSecondIdx. Each foot leg points along the hook
        /// direction, the reverse of CreateDowelsTypeLShape, and the end hook direction is +z. A
        /// dowel is stored at its 1-based point number minus one, so the pairs must cover every
        /// point once to fill Dowel.
        /// </summary>
        private void CreateDowelsTypeLShapeInv(double[] _dPoint, double[] _dHookDir, double[] _dDistrDir, double zBottom, double zTop)
        {
            int numDowels = _dPoint.Length / 3;
            int idx;
            bool blnIsInFoot = rcDowel.dblLengthInFoot > 0;
            bool blnZWasShift, blnIsLoop;

            // Before iteration
            double[] dNormal = new double[] { 0, 0, 1 };
            double[] dPoint = new double[(blnIsInFoot ? 3 : 2) * 3];

            double[][] dStartHookDir = new double[2][] {null, null};
            double[][] dEndHookDir = new double[2][] { null, null };
            double[][] distrDir = new double[2][] { null, null };

            double[] dx = new double[2];
            double[] dy = new double[2];

            // Save result parameters
            resRnf.numDowel = numDowels;
            resRnf.Dowel = new REX.Common.Reinforcement.RnfBar[numDowels];
            
            // Create reinforcement
            int i = 0;
            int j = 1;
            int j_Opp = 0; 
            // When FindSecondIdx reports a loop, the step does not count as a pair (i is not
            // incremented), so the loop still produces numDowels/2 pairs.
            while (i < numDowels / 2)
            {
                j_Opp = FindSecondIdx(j, out blnZWasShift, out blnIsLoop);
                if (blnIsLoop)
                {
                    j++;
                    continue;
                }

                for (int k = 0; k < 2; k++)
                {
                    idx = k == 0 ? j : j_Opp;
                    dx[k] = Util.GetX(_dPoint, idx);
                    dy[k] = Util.GetY(_dPoint, idx);

                    // assigning start and end hook directions
                    dStartHookDir[k] = Util.GetPoint(_dHookDir, idx);
                    dEndHookDir[k] = blnIsInFoot ? dNormal : dStartHookDir[k];

                    distrDir[k] = Util.GetPoint(_dDistrDir, idx);
                }

                // When a pair's legs could meet, both are turned slightly before any point of the
                // pair is built.
                if (blnIsInFoot) 
                    CheckAngles(dx, dy, ref dStartHookDir, rcDowel.dblLengthInFoot, rcSteel.Elem[rcDowel.intIdx].dblDiam);
                
                for (int k = 0; k < 2; k++)
                {
                    idx = k == 0 ? j : j_Opp;

                    // dowel geometry
                    Util.SetPnt(dPoint, 1, dx[k], dy[k], zTop);
                    // Pairs flagged by FindSecondIdx are raised one dowel diameter, so their legs
                    // lie above those of unflagged pairs.
                    Util.SetPnt(dPoint, 2, dx[k], dy[k], zBottom + (blnZWasShift ? rcSteel.Elem[rcDowel.intIdx].dblDiam : 0));

                    if (blnIsInFoot)
                        Util.GetFromPnt(dPoint, 3, Geom.VecAdd(Util.GetPoint(dPoint, 2), Geom.VecMultiply(dStartHookDir[k], rcDowel.dblLengthInFoot)), 1);

                    Bar = new AREXRnfBar(dPoint, distrDir[k], dStartHookDir[k], dEndHookDir[k], blnIsInFoot ? 3 : 2, rcSteel.Elem[rcDowel.intIdx].intHookStart,
                                                    rcSteel.Elem[rcDowel.intIdx].intHookEnd, rcSteel.Elem[rcDowel.intIdx].dblDiam, rcSteel.Elem[rcDowel.intIdx].strSteel, rcSteel.Elem[rcDowel.intIdx].dblBendDiam,
                                                    rcSteel.Elem[rcDowel.intIdx].dblHookBendDiam, rcDowel.intIdx);
                    resRnf.Dowel[idx - 1] = Bar.GetBar();
                    resRnf.Dowel[idx - 1].dblHookStartLen = rcSteel.Elem[rcDowel.intIdx].dblHookStartLen;
                    resRnf.Dowel[idx - 1].dblHookEndLen = rcSteel.Elem[rcDowel.intIdx].dblHookEndLen;
                }

                i++;
                j++;
            }
        }

        /// <summary>
        /// Turns both start hook directions in the xy plane by asin(diameter / distance), but only
        /// when the two dowels are no more than twice the leg length apart. For example, distance
        /// 0.5 and diameter 0.016 give asin(0.032) ≈ 0.032 rad, about 1.8°. Coincident points are
        /// skipped because the ratio would divide by zero.
        /// </summary>
        private void CheckAngles(double[] dX, double[] dY, ref double[][] dStartHook, double dLen, double dDiam)
        {
            double dD = Geom.VecLen(Geom.VecDefine(new double[] { dX[0], dY[0], 0 }, new double[] { dX[1], dY[1], 0 }));
            if (dD > 2 * dLen | dD == 0)
                return;

            double dAlpha = Math.Asin(dDiam / dD);
            for (int i = 0; i < 2; i++)
            {
                dStartHook[i] = Geom.VecRotateXY(dStartHook[i], dAlpha);
            }
        }

        /// <summary>
        /// Each pair of points gives one four-point U bar: down at the first point, across the
        /// bottom to its partner at the same height, and up again. The bar count is therefore half
        /// the point count. The bottom run is raised one dowel diameter for flagged pairs, and the
        /// two legs' distribution directions are packed into one 6-value array.
        /// </summary>
        private void CreateDowelsTypeUShape(double[] _dPoint, double[] _dHookDir, double[] _dDistrDir, double zBottom, double zTop)
        {
            int numDowels = _dPoint.Length / 6;

            // Before iteration
            double[] dPoint = new double[4 * 3];

            // Save result parameters
            resRnf.numDowel = numDowels;
            resRnf.Dowel = new REX.Common.Reinforcement.RnfBar[numDowels];

            // Create reinforcement
            double dx1, dy1, dx2, dy2;
            bool CZshift, IsLoop;
            int i = 0;
            int j = 1;
            int j_Opp = 0;
            while (i < numDowels)
            {
                j_Opp = FindSecondIdx(j, out CZshift, out IsLoop);
                if (IsLoop)
                {
                    j++;
                    continue;
                }
                dx1 = Util.GetX(_dPoint, j);
                dy1 = Util.GetY(_dPoint, j);
                dx2 = Util.GetX(_dPoint, j_Opp);
                dy2 = Util.GetY(_dPoint, j_Opp);

                // dowel geometry (2 outline points)
                Util.SetPnt(dPoint, 1, dx1, dy1, zTop);
                Util.SetPnt(dPoint, 2, dx1, dy1, zBottom + (CZshift ? rcSteel.Elem[rcDowel.intIdx].dblDiam : 0));
                Util.SetPnt(dPoint, 3, dx2, dy2, Util.GetZ(dPoint, 2));
                Util.SetPnt(dPoint, 4, dx2, dy2, zTop);

                double[] distrDir = new double[6] { 0, 0, 0, 0, 0, 0 };
                Util.GetFromPnt(distrDir, 1, _dDistrDir, j);
                Util.GetFromPnt(distrDir, 2, _dDistrDir, j_Opp);

                Bar = new AREXRnfBar(dPoint, distrDir, Util.GetPoint(_dHookDir, j), Util.GetPoint(_dHookDir, j_Opp), 4, rcSteel.Elem[rcDowel.intIdx].intHookStart,
                                                rcSteel.Elem[rcDowel.intIdx].intHookEnd, rcSteel.Elem[rcDowel.intIdx].dblDiam, rcSteel.Elem[rcDowel.intIdx].strSteel, rcSteel.Elem[rcDowel.intIdx].dblBendDiam,
                                                rcSteel.Elem[rcDowel.intIdx].dblHookBendDiam, rcDowel.intIdx);
                resRnf.Dowel[i] = Bar.GetBar();
                resRnf.Dowel[i].dblHookStartLen = rcSteel.Elem[rcDowel.intIdx].dblHookStartLen;
                resRnf.Dowel[i].dblHookEndLen = rcSteel.Elem[rcDowel.intIdx].dblHookEndLen;

                i++;
                j++;
            }
        }

        /// <summary>
        /// Returns the 1-based point paired with idx, with points numbered round the column so side
        /// A holds points 1 to intNumSideA. nSides is really the point count, (A + B - 2) * 2,
        /// since corners are shared. CZShift flags the pair for raising, and IsLoop marks point A
        /// when it was already paired with point 1. Example with A 3 and B 2 (6 points): when A is
        /// shorter, callers pair 1-6, 2-5 and 3-4 and stop. Otherwise they pair 1-3, then 2-5
        /// raised, skip 3, and pair 4-6.
        /// </summary>
        private int FindSecondIdx(int idx, out bool CZShift, out bool IsLoop)
        {
            CZShift = false;
            IsLoop = false;
            bool bIsASideShorter = ASideIsShorter();
            int nSides = (rcDowel.intNumSideA + rcDowel.intNumSideB - 2) * 2;
            if (idx == 1)
            {
                if (bIsASideShorter)
                    return nSides - rcDowel.intNumSideB + 2;
                else
                    return rcDowel.intNumSideA;
            }
            else if (idx < rcDowel.intNumSideA)
            {
                CZShift = ! bIsASideShorter;
                return nSides - rcDowel.intNumSideB + 2 - (idx - 1);
            }
            else if (idx == rcDowel.intNumSideA)
            {
                if (bIsASideShorter)
                    return idx + rcDowel.intNumSideB - 1;
                else
                {
                    IsLoop = true;
                    return 0;
                }
            }
            else
            {
                CZShift = bIsASideShorter;
                return nSides - (idx - rcDowel.intNumSideA) + 1;
            }
        }

        /// <summary>
        /// Compares the first two column sides with a 0.0001 tolerance, so equal sides count as A
        /// shorter: 0.40 and 0.40 give true, while 0.50 and 0.40 give false. Circle columns always
        /// give false.
        /// </summary>
        private bool ASideIsShorter()
        {
            if (rcGeom.ColumnShape == eSpreadFootColumn.CIRCLE)
                return false;

            double dLenSideA = Geom.VecLen(SideVec(1));
            double dLenSideB = Geom.VecLen(SideVec(2));

            return (dLenSideA - 0.0001 < dLenSideB) ? true : false;
        }

        /// <summary>
        /// Returns the vector from column point nSide to the next point, with the last side
        /// wrapping back to point 1. A side number beyond the point count gives null.
        /// </summary>
        private double[] SideVec(int nSide)
        {
            if (nSide > rcGeom.dblOutlineColumn.Length / 3)
                return null;

            return Geom.VecDefine(Util.GetPoint(rcGeom.dblOutlineColumn, nSide),
                     Util.GetPoint(rcGeom.dblOutlineColumn, (nSide == rcGeom.dblOutlineColumn.Length / 3) ? 1 : (nSide + 1)) );
        }
        #endregion Dowels
     }
}
