/*
 * Connects the beam reinforcement dialog to a Robot concrete beam. When the factory is created, it
 * checks the Robot version, reads the current beam's section and spans into DataGeometry, and
 * loads the bar and hook catalogs from the beam's bar norm database. OnDataLoaded and OnSetDialogs
 * reconcile the saved dialog data with the Robot beam, import the beam's existing Robot bars as
 * arbitrary reinforcement, and reset the control defaults. OnRun turns the dialog data into
 * parameter structs whose steel entries share one running index, asks AREXRnfBeamMngr for the
 * reinforcement, and converts the resulting shapes to Robot rebars tagged with span numbers. It
 * then writes them to the beam and saves the parameters to the host under the beam's unique id.
 * m_Settings is created only in OnCreate, so OnCreate must run before OnRun or
 * GetReinforcementParameters.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using ROBarNormDbLib;
using REX.API.Reinforcement;
using REX.Common;
using REX.Common.Geometry;
using REX.Common.Math;
using REX.Common.Parameters;
using REX.Common.Reinforcement;
using REX.Common.Revit.Concrete;
using REX.Common.Robot;
using REX.Common.Robot.Reinforcement;
using REX.Common.Structural;
using REX.Common.Structural.Concrete;
using REX.Common.Structural.Material;
using butl;
using bbm;

using strrsc = REX.DReinfBeam.Resources.Strings;

namespace REX.DReinfBeam
{
    /// <summary>
    /// Robot-side reinforcement factory for a continuous beam. The dialog state lives in
    /// Extension.Data, reached through ThisExtension. Robot objects are never cached, except for
    /// the optional m_RcBeam; each method opens a fresh RobotImport.
    /// </summary>
    class ReinfFactoryRobot : ReinfFactoryBase, ReinfFactory
    {
        /// <summary>
        /// Set in OnCreate from LoadFromHost on the beam's unique id, which reads what OnRun saved
        /// with SaveToHost. When true, OnCreate warns if the geometry no longer matches, and
        /// OnSetDialogs keeps the stored covers instead of deriving them from Robot's bottom cover.
        /// </summary>
        public bool IsLoadedFromHost = false;
        /// <summary>
        /// Set by OnDataLoaded when the dialog file was read. OnRun then removes all of the beam's
        /// reinforcement and re-creates the arbitrary set from Data.ArbitRnf before the parametric
        /// bars are written.
        /// </summary>
        public bool IsDataLoadedFromRXD = false;

        /// <summary>
        /// Created at the end of OnCreate. OnRun and GetReinforcementParameters write the code
        /// name, database names and frozen state into it just before handing it to RobotImport.
        /// </summary>
        protected RobotReinfSettings m_Settings;
        /// <summary>
        /// When non-null, this beam is used instead of the one returned by
        /// RobotImport.GetCurrentRnfBeam in OnDataLoaded, OnSetDialogs, OnRun and
        /// GetReinforcementParameters.
        /// </summary>
        protected RobotOM.IRConcrBeam m_RcBeam;
        protected string m_AsdObjectId;
        

        /// <summary>
        /// ThisExtension, used throughout, comes from the base class initialised here.
        /// </summary>
        public ReinfFactoryRobot(REX.Common.REXExtension Extension)
            : base(Extension)
        {
        }

        /// <summary>
        /// Maps a Robot support to the dialog's connection type: LEFTPIN gives DOWN_JOINT, OTHER
        /// gives CENTER_JOINT, and every other type gives NULL. A null support, which is how
        /// getGeometryFromRobot passes a cantilever end, also gives NULL.
        /// </summary>
        private TypeSupportConnect getNodType(RobotOM.IRConcrBeamSupport nod)
        {
            // Default for null supports and for Robot support types not listed in the switch.
            TypeSupportConnect retVal = TypeSupportConnect.NULL;

            if (nod != null)
            {
                // Only two Robot support types are mapped; adding a case here changes
                // GeomSuppConnect and, through CreateBeamGeomParam, the support types handed to
                // the reinforcement manager.
                switch (nod.Type)
                {
                    case RobotOM.IRConcrBeamSupportType.I_RCBSUPPORT_LEFTPIN: retVal = TypeSupportConnect.DOWN_JOINT; break;
                    case RobotOM.IRConcrBeamSupportType.I_RCBSUPPORT_OTHER: retVal = TypeSupportConnect.CENTER_JOINT; break;
                }
            }

            return retVal;
        }

        #region RXF functions
        /// <summary>
        /// Init function for rxf factory
        /// </summary>
        void ReinfFactory.OnCreate()
        {
            // Requires a Robot build at least as new as MinVersion. On failure the create is
            // marked failed with a message that shows both versions, and the method returns before
            // m_Settings is created.
            Extension MyExt = ((Extension)ThisExtension);
            RobotImport import = new RobotImport();
            string MinVersion = "24.7.0.3700";

            if (!import.IsVersion(MinVersion))
            {
                string strMessage = string.Format(strrsc.Texts.ROBOT_VersionInfo, MinVersion, import.ProgramVersion);
                MyExt.SetCreateFail(strMessage);
                return;
            }

            // May return null when no reinforced beam is active in Robot. Then the dialog data is
            // left unchanged and only the settings object is created.
            RobotOM.IRConcrBeam robotBeam = (RobotOM.IRConcrBeam)import.GetCurrentRnfBeam();

            if (robotBeam != null)
            {
                // A source program already set, for example by a loaded file, is kept; only an
                // unset source is marked as RSA.
                if (MyExt.Data.SourceProgram == eSourceProgram.NONE)
                    MyExt.Data.SourceProgram = eSourceProgram.RSA;

                // True when OnRun stored parameters for this beam earlier with SaveToHost under
                // the same unique id.
                IsLoadedFromHost = MyExt.Robot.Parameters.LoadFromHost(robotBeam.UniqueId);

                DataGeometry geomData = getGeometryFromRobot(robotBeam);
                // Robot's geometry always replaces differing dialog geometry here. The warning
                // appears only when host parameters were loaded, because those were saved for a
                // different beam shape.
                if (MyExt.Data.GeomData != geomData)
                {
                    if (IsLoadedFromHost)
                        MessageBox.Show(MyExt.GetWindowForParent(), strrsc.Texts.MSG_Robot_CouldNotRetrieveParams, strrsc.Texts.REX_ModuleDescription, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    MyExt.Data.GeomData = geomData;
                }

                // The info context receives the bar diameters and hook angles offered by the
                // dialog combos.
                Data.InfoContx dataCtx = MyExt.Data.InfoData;
                FillInfoDataFromRobot(robotBeam, ref dataCtx);
            }

            m_Settings = new RobotReinfSettings();
        }

        /// <summary>
        /// Close function for rxf factory
        /// </summary>
        void ReinfFactory.OnClose()
        {
        }

        /// <summary>
        /// Fills Info data from Robot
        /// </summary>
        private void FillInfoDataFromRobot(RobotOM.IRConcrBeam robotBeam, ref Data.InfoContx d)
        {
            // Opens the bar norm database whose path Robot stores for this beam's steel. The
            // lookups below index it by steel and by diameter within a steel.
            RobotBarNormDb barNorm = new RobotBarNormDb();
            barNorm.Open(robotBeam.Steel.BarsDatabasePath);

            // First pass: collects each diameter name once across all steels, in the order first
            // met, so a name shared by several steels becomes a single REXBar.
            List<string> diamNames = new List<string>();
            // The database holds diameters and lengths in millimetres when metric and in inches
            // otherwise. Both are scaled to metres below, for example 16 mm to 0.016 m and 0.5 in
            // to 0.0127 m.
            bool isMetric = barNorm.Access.IsMetric() != 0;
            int steelSize = barNorm.Access.SteelSize();
            for (int i = 0; i < steelSize; i++)
            {
                int diamSize = barNorm.Access.Steel_DiamSize(i);
                for (int j = 0; j < diamSize; j++)
                {
                    string diamName = barNorm.Access.GetSteelDiam_Name(i, j);
                    if (!diamNames.Contains(diamName)) diamNames.Add(diamName);
                }
            }
            // Second pass: for each name, every steel that offers it adds one REXBarParam carrying
            // that steel's name and maximum bar length. The diameter is overwritten on each match,
            // so the last steel found sets it.
            foreach (string name in diamNames)
            {
                REXBar rebar = new REXBar(name, 0.0);

                for (int i = 0; i < steelSize; i++)
                {
                    int diamSize = barNorm.Access.Steel_DiamSize(i);
                    for (int j = 0; j < diamSize; j++)
                    {
                        if (barNorm.Access.GetSteelDiam_Name(i, j) == name)
                        {
                            rebar.Diameter = barNorm.Access.GetSteelDiam(i, j) * (isMetric ? 0.001 : 0.0254);

                            REXMaterial steel = new REXMaterial();
                            steel.Name = barNorm.Access.GetSteel(i);
                            double maxLength = barNorm.Access.GetSteelDiam_MaxLength(i, j) * (isMetric ? 0.001 : 0.0254);

                            REXBarParam barParam = new REXBarParam(0.0, 0.0, 0.0, steel, maxLength);
                            rebar.AddParameter(barParam);
                        }
                    }
                }
                // Bars are added in the same order as diamNames, so the combo order follows the
                // database order of first appearance.
                if (rebar.CountParameter > 0) d.Add_ReinfBar(rebar);
            }

            // Both hook lists start with a zero-angle entry captioned ComboNull, which gives the
            // combos a "no hook" choice at index 0.
            d.Add_ReinfHook(new REXHook(strrsc.Texts.ComboNull, 0, 0));
            d.Add_ReinfStirrupTieHook(new REXHook(strrsc.Texts.ComboNull, 0, 0));
            int hookSize = barNorm.Access.HookAngleSize();
            for (int i = 0; i < hookSize; i++)
            {
                // The stored angle is truncated to whole degrees; zero and negative angles are
                // skipped. A 90 degree entry becomes a hook of about 1.5708 rad, captioned in the
                // current rotation units.
                int angle = (int)barNorm.Access.GetHookAngle(i);
                if (angle > 0)
                {
                    string text = base.ThisExtension.Units.DisplayTextFromBase(REXConstData.ToRad(angle), EUnitType.UT_ROTATION, true);
                    d.Add_ReinfHook(new REXHook(text, REXConstData.ToRad(angle), 0));
                    d.Add_ReinfStirrupTieHook(new REXHook(text, REXConstData.ToRad(angle), 0));
                }
            }
        }

        /// <summary>
        /// Convert geometry to ASD data class
        /// </summary>
        private DataGeometry getGeometryFromRobot(RobotOM.IRConcrBeam robotBeam)
        {
            DataGeometry retVal = new DataGeometry();
            // The section is taken from span 1, segment 1 only, so a beam whose section changes
            // along its length is described by its first segment. Robot span and segment numbers
            // start at 1.
            RobotOM.IRConcrBeamSegment beamSec = robotBeam.Geometry.get_Span(1).get_segment(1);

            double l1 = 0;
            double l2 = 0;
            double h1 = 0;
            // Width and height are read for every section type; the flange dimensions are read
            // only for the T and L cases.
            double b = beamSec.get_Dim(RobotOM.IRConcrBeamSectionDimType.I_RCBDT_b);
            double h = beamSec.get_Dim(RobotOM.IRConcrBeamSectionDimType.I_RCBDT_h);
            // A section type outside the four cases below leaves Section at its default value,
            // with zero flange sizes.
            switch (beamSec.SectionType)
            {
                case RobotOM.IRConcrBeamSectionType.I_RCBSECTION_RECTANGLE:
                    retVal.Section = eBeamSection.Rectangular;

                    // A rectangular section has no flanges, so all three flange values stay zero.
                    l1 = 0;
                    l2 = 0;
                    h1 = 0;

                    break;
                // A T section takes both flange widths (bl, br) and the flange height hh.
                case RobotOM.IRConcrBeamSectionType.I_RCBSECTION_T:
                    retVal.Section = eBeamSection.Tshape;

                    l1 = beamSec.get_Dim(RobotOM.IRConcrBeamSectionDimType.I_RCBDT_bl);
                    l2 = beamSec.get_Dim(RobotOM.IRConcrBeamSectionDimType.I_RCBDT_br);
                    h1 = beamSec.get_Dim(RobotOM.IRConcrBeamSectionDimType.I_RCBDT_hh);
                    break;

                // Robot's right-L section is stored as LshapeLeft with only the left flange width,
                // and Robot's left-L section is stored as LshapeRight with only the right flange
                // width. Both take the flange height from the hh dimension, as the T section does.
                case RobotOM.IRConcrBeamSectionType.I_RCBSECTION_L_RIGHT:
                    // Robot's right-L maps to LshapeLeft, carrying only bl, with br forced to
                    // zero.
                    retVal.Section = eBeamSection.LshapeLeft;

                    l1 = beamSec.get_Dim(RobotOM.IRConcrBeamSectionDimType.I_RCBDT_bl);
                    l2 = 0;
                    h1 = beamSec.get_Dim(RobotOM.IRConcrBeamSectionDimType.I_RCBDT_hh);
                    break;

                case RobotOM.IRConcrBeamSectionType.I_RCBSECTION_L_LEFT:
                    // Robot's left-L maps to LshapeRight, carrying only br, with bl forced to
                    // zero.
                    retVal.Section = eBeamSection.LshapeRight;

                    l1 = 0;
                    l2 = beamSec.get_Dim(RobotOM.IRConcrBeamSectionDimType.I_RCBDT_br);
                    h1 = beamSec.get_Dim(RobotOM.IRConcrBeamSectionDimType.I_RCBDT_hh);
                    break;
            }

            retVal.GeomBBeam = b;
            retVal.GeomHBeam = h;

            retVal.GeomL1 = l1;
            retVal.GeomL2 = l2;
            retVal.GeomH1 = h1;

            // The outline is the web rectangle only, with flanges ignored. It runs from top right
            // down to bottom right, across to bottom left and up to top left, centred on x = 0
            // with the top face at y = 0.
            retVal.OutlineContur = new double[]{
                0.5 * b, 0, 0,
                0.5 * b, -h, 0,
                -0.5 * b, -h, 0,
                -0.5 * b, 0, 0
            };

            // There is one support more than there are spans, and both arrays below are indexed
            // from 0.
            short spanNo = robotBeam.Geometry.SpanNumber;

            retVal.GeomNumberSpan = spanNo;
            retVal.GeomSpan = new double[retVal.GeomNumberSpan];
            retVal.GeomSpanSupp = new double[retVal.GeomNumberSpan];
            // A cantilever end has no support: the first span's left support or the last span's
            // right support is replaced by null, which gives a width of 0 and a connection of
            // NULL.
            bool leftCantilever = robotBeam.Geometry.LeftCantilever;
            bool rightCantilever = robotBeam.Geometry.RightCantilever;

            // A beam with n spans gets n + 1 support slots. Cantilever ends still occupy a slot,
            // with zero width.
            short suppNo = (short)(spanNo + 1);
			
			retVal.GeomNumberSupp = suppNo;
            retVal.GeomSupp = new double[suppNo];
            retVal.GeomSuppConnect = new TypeSupportConnect[suppNo];

            // The length accumulates as the first support width plus, for each span, its Robot
            // length and the right support width. Spans of 5.0 and 4.0 with supports of 0.3, 0.4
            // and 0.3 give 0.3 + 5.0 + 0.4 + 4.0 + 0.3 = 10.0.
            retVal.GeomLength = 0;
		
            for (short si = 1; si <= spanNo; si++)
            {
                RobotOM.IRConcrBeamSpan span = robotBeam.Geometry.get_Span(si);
                // Cantilever ends are dropped here, so the width and getNodType below see null for
                // them.
                RobotOM.IRConcrBeamSupport supp1 = (si == 1 && leftCantilever) ? null : span.LeftSupport;
                RobotOM.IRConcrBeamSupport supp2 = (si == spanNo && rightCantilever) ? null : span.RightSupport;
                double width1 = (supp1 == null) ? 0 : supp1.Width;
                double width2 = (supp2 == null) ? 0 : supp2.Width;

                // Only the first span writes the leftmost support. Every later span writes only
                // its right support, so each shared support is written once.
                if (si == 1)
                {
                    retVal.GeomSupp[si - 1] = width1;
                    retVal.GeomSuppConnect[si - 1] = TypeSupportConnect.NULL;
                    retVal.GeomSuppConnect[si - 1] = getNodType(supp1);

                    retVal.GeomLength += width1;
                }

                retVal.GeomSupp[si] = width2;
                retVal.GeomSuppConnect[si] = TypeSupportConnect.NULL;
                retVal.GeomSuppConnect[si] = getNodType(supp2);

                // Robot's span length is kept as the clear length between supports. GeomSpan adds
                // half of each adjacent support to get the axis length: 5.0 with supports of 0.3
                // and 0.4 gives 5.35.
                retVal.GeomSpanSupp[si - 1] = span.Length;
                retVal.GeomSpan[si - 1] = retVal.GeomSpanSupp[si - 1] + 0.5 * (width1 + width2);

                retVal.GeomLength += retVal.GeomSpanSupp[si - 1] + width2;
            }

            return retVal;
        }

        /// <summary>
        /// Writes the dialog geometry of the beam back to Robot
        /// </summary>
        private void setGeometryToRobot(ref RobotImport import)
        {
            // Writes the dialog geometry to the beam returned by GetCurrentRnfBeam, even when
            // m_RcBeam is set.
            Extension MyExt = ((Extension)ThisExtension);
            Data data = MyExt.Data;
            DataGeometry geom = data.GeomData;

            bbm.RCBeam rcBeam = import.GetCurrentRnfBeam();
            // The outline and edge numbers come from the dialog geometry through
            // CreateBeamGeomParam, not from Robot.
            RnfBeamGeomParam geomParam = CreateBeamGeomParam(MyExt);

            List<double> geomList1 = new List<double>();
            List<double> geomList2 = new List<double>();
            double geomValue1, geomValue2;

            // The converter is built with a zero origin vector and is used here only to turn
            // support positions and the outline into Robot's geometry values.
            AREXRnf2RobotRebarNew converter = new AREXRnf2RobotRebarNew(import.GetNewRobotReinfShapeCode(), new double[3], 0, 0);

            double[] suppPos = new double[geom.GeomNumberSupp];
            double shift = 0;
            List<RobotImport.eBeamSuppType> suppTypes = new List<RobotImport.eBeamSuppType>();

            // Support axis positions are built left to right: the first at half its own width,
            // each later one at the previous position plus the span's axis length, minus a shift.
            for (int i = 0; i < geom.GeomNumberSupp; i++)
            {
                double suppWidth = data.GetGeomSupp(i);
                bool isEndSupport = (i == 0 || i == geom.GeomNumberSupp - 1);

                // separate end supports shift the next support position by half of their width
                if (isEndSupport && (geom.GeomSuppConnect[i] & TypeSupportConnect.DOWN_SEPERATE) != 0)
                    shift += suppWidth / 2;

                if (i == 0)
                    suppPos[i] = suppWidth / 2;
                else
                    suppPos[i] = suppPos[i - 1] + geom.GeomSpan[i - 1] - shift;

                // Reset after every support except the first, so a separate first support's shift
                // reaches only the next position.
                if (i != 0)
                    shift = 0;

                // Every support is exported as PINNED, whatever its connection type in the dialog.
                suppTypes.Add(RobotImport.eBeamSuppType.PINNED);
            }

            REXMaterialConcrete concrete = null;
            // Turns the span count, outline, support positions and widths into the two value lists
            // and two scalars that SetBeamGeom expects. No concrete material is passed.
            converter.ConvertBeamGeom(geom.GeomNumberSpan, geomParam.dblOutline, suppPos, geom.GeomSupp, geomParam.intTopEdgeNum, geomParam.intBottomEdgeNum, out geomValue1, out geomValue2, out geomList1, out geomList2);
            import.SetBeamGeom(ref rcBeam, geomList1, geomList2, suppTypes, geomValue1, geomValue2, concrete);
        }

        private Rebar GetBar(REXBar bar, REXBarParam param)
        {
            Rebar outbar = new Rebar();
            return outbar;
        }

        private Hook GetHook(REXHook hook)
        {
            return new Hook();
        }

        private Cover GetCover(REXCover cover)
        {
            return new Cover();
        }

        /// <summary>
        /// Called after data in Dialog are read
        /// </summary>
        public virtual bool OnDataLoaded(bool Result)
        {
            // Result reports whether the dialog file was read. It is returned unchanged unless a
            // later check fails or the user declines the geometry update.
            Extension MyExt = ((Extension)ThisExtension);

            if (Result)
            {
                // Marks that OnRun must delete the beam's existing reinforcement and rebuild the
                // arbitrary set before writing parametric bars.
                IsDataLoadedFromRXD = true;

                RobotImport import = new RobotImport();
				Data data = MyExt.Data;
				RobotOM.IRConcrBeam robotBeam = null;

                if (m_RcBeam != null)
                    robotBeam = m_RcBeam;
                else
                    robotBeam = (RobotOM.IRConcrBeam)import.GetCurrentRnfBeam();
                
				string robotBarNormDbName = import.GetDbName();
                // A file that did not come from RST must have been saved with the same bar
                // database that Robot uses now. Otherwise loading fails fatally, because bar names
                // and diameters would not match the catalogs.
                if (data.SourceProgram != eSourceProgram.RST && robotBarNormDbName != data.BarDbName)
                {
                    MyExt.GenerateError(string.Format(strrsc.Texts.ErrorBarNormMismatched, data.BarDbName), REXErrorLevel.FATAL);
                    return false;
                }

                // For an RST source, the bar and hook catalogs are rebuilt from Robot's bar norm
                // database, and reinforcement generation is enabled again.
                if (data.SourceProgram == eSourceProgram.RST)
                {
                    data.InfoData.Clear();
                    FillInfoDataFromRobot(robotBeam, ref data.InfoData);
                    data.NoReinfGeneration = false;
                }

                DataGeometry geom = getGeometryFromRobot(robotBeam);
                // When the file's geometry differs from Robot's, Yes writes the file's geometry
                // into Robot and the load continues. No makes the load fail; the file's geometry
                // stays in the dialog data either way.
                if (data.GeomData != geom)
                {
                    DialogResult res = MessageBox.Show(MyExt.GetWindowForParent(), strrsc.Texts.MSG_Robot_CouldNotReadREXFile, strrsc.Texts.REX_ModuleDescription, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (res == DialogResult.Yes)
                    {
                        setGeometryToRobot(ref import);
                        Result = true;
                    }
                    else Result = false;
                }

        
                // Only a successful load rebuilds the arbitrary bar list and layout, then resets
                // the defaults of the six main controls.
                if (Result)
                {
                    FillArbitraryInfoFromArbitRnf(strrsc.Texts.StandardBar, strrsc.Texts.StirrupTie);

                    MyExt.IsArbitrary = (data.Arbitrary.ArbitraryBars.Count > 0);
                    MyExt.ShowArbitraryLayout(MyExt.IsArbitrary);

                    Data.UserCntrl[] cntrlsAll = new Data.UserCntrl[] {
					data.FormsGeom, data.FormsStrr, data.FormsMain, data.FormsZone,
                    data.FormsAdd, data.FormsAdd2 };

                    foreach (Data.UserCntrl cntrl in cntrlsAll)
                        cntrl.SetDefault();
                }
            }
            else
                MyExt.GenerateError(strrsc.Texts.ErrorLoadFilesData, REXErrorLevel.FATAL);

            return Result;
        }

        /// <summary>
        /// Sets dialog
        /// </summary>
        public virtual void OnSetDialogs()
        {
            // Prepares the dialog for a fresh session: it refreshes geometry, imports Robot's
            // existing bars as arbitrary reinforcement, and resets every control with Robot's
            // steel names.
            Extension MyExt = ((Extension)ThisExtension);
            Data data = MyExt.Data;

            RobotImport import = new RobotImport();
            RobotOM.IRConcrBeam robotBeam = null;
            DataGeometry geom;

            // With a given beam, both the stored geometry and the catalogs are refreshed from it.
            // Otherwise Robot's geometry is read only into the local geom, which is used below for
            // the span check and the arbitrary import.
            if (m_RcBeam != null)
            {
                robotBeam = m_RcBeam;

                geom = getGeometryFromRobot(robotBeam);
                if (MyExt.Data.GeomData != geom)
                    MyExt.Data.GeomData = geom;

                Data.InfoContx dataCtx = MyExt.Data.InfoData;
                FillInfoDataFromRobot(robotBeam, ref dataCtx);
            }
            else
            {
                robotBeam = (RobotOM.IRConcrBeam)import.GetCurrentRnfBeam();
                geom = getGeometryFromRobot(robotBeam);
            }

            // Both lists are emptied first, because CopyArbitraryRnfFromRobot appends and only
            // matches raw bars to shapes by index when the counts agree.
            data.ArbitRnf.Clear();
            data.Arbitrary.ArbitraryBars.Clear();
            
            // Every bar already on the Robot beam becomes arbitrary reinforcement in the dialog.
            // The beam parameters used for the import are built from the dialog geometry.
            CopyArbitraryRnfFromRobot(MyExt, robotBeam, import, geom, ref data.ArbitRnf);
            FillArbitraryInfoFromArbitRnf(strrsc.Texts.StandardBar, strrsc.Texts.StirrupTie);

            // The arbitrary layout is shown only when at least one bar or stirrup was imported.
            MyExt.IsArbitrary = (data.Arbitrary.ArbitraryBars.Count > 0);
            MyExt.ShowArbitraryLayout(MyExt.IsArbitrary);

            if (robotBeam != null)
            {
                int spanNum = robotBeam.Geometry.SpanNumber;
                
                // Loaded data is cleared to match the beam's span count unless the data is flagged
                // as initialised.
                if (!data.InitializeData)
                    data.OnClearLoadedData(spanNum);

                // A Revit-style info context is filled from the current catalogs plus the beam's
                // name, section text and element count. It then replaces InfoData.
                Data.InfoContxRevit revitInfo = new Data.InfoContxRevit();
                revitInfo.SetValue(data.InfoData);

                revitInfo.GeomFamilyName = robotBeam.Name;

                RobotOM.IRConcrBeamSegment beamSeg = robotBeam.Geometry.get_Span(1).get_segment(1);

                //beam geometry params
                revitInfo.GeomSectionName = beamSeg.ToString();
                revitInfo.GeomGroupsCount = robotBeam.NumberOfElements;

                data.Ident.Name = revitInfo.GeomFamilyName;
                data.Ident.Count = revitInfo.GeomGroupsCount;

                if (!IsLoadedFromHost)
                {
                    // Without stored host parameters, half of Robot's bottom cover is used for
                    // both the main bar cover and the stirrup cover: 0.05 gives 0.025.
                    double coverBottom = robotBeam.CalculationOptions.CoverBottom;
                    data.Cover = coverBottom / 2; //Concrete main bars top, bottom and side cover
                    data.FormsStrr.Cover = coverBottom / 2; //Concrete stirrup external cover
                }

                data.InfoData = revitInfo;
            }

            // A span count that no longer matches the zone control means the per-span arrays are
            // stale, so the zone, main and both additional controls are rebuilt for Robot's span
            // count.
            if (geom.GeomNumberSpan != data.FormsZone.numSpan)
            {
                data.FormsZone.Clear(robotBeam.Geometry.SpanNumber);
                data.FormsMain.Clear(robotBeam.Geometry.SpanNumber);
                data.FormsAdd.Clear(robotBeam.Geometry.SpanNumber);
                data.FormsAdd2.Clear(robotBeam.Geometry.SpanNumber);
            }

            data.FormsGeom.SetDefault();
            // Stirrup defaults take Robot's transverse steel name for both of their steel
            // arguments; the main and additional bar defaults take the longitudinal steel.
            data.FormsStrr.SetDefault(REXInterfaceType.RIF_CELL, ThisApplication.Context2.Engine.Units.UnitsSystem, robotBeam.Steel.get_SelectedName(RobotOM.IRConcrSteelType.I_RCBST_TRANSMAT), robotBeam.Steel.get_SelectedName(RobotOM.IRConcrSteelType.I_RCBST_TRANSMAT));
            data.FormsZone.SetDefault();
            data.FormsMain.SetDefault(REXInterfaceType.RIF_CELL, ThisApplication.Context2.Engine.Units.UnitsSystem, robotBeam.Steel.get_SelectedName(RobotOM.IRConcrSteelType.I_RCBST_LONGMAT));
            data.FormsAdd.SetDefault(REXInterfaceType.RIF_CELL, ThisApplication.Context2.Engine.Units.UnitsSystem, robotBeam.Steel.get_SelectedName(RobotOM.IRConcrSteelType.I_RCBST_LONGMAT));
            data.FormsAdd2.SetDefault(REXInterfaceType.RIF_CELL, ThisApplication.Context2.Engine.Units.UnitsSystem, robotBeam.Steel.get_SelectedName(RobotOM.IRConcrSteelType.I_RCBST_LONGMAT));
            data.FormsBarDivision.SetDefault();

            data.UsingContentGenerator = true;
            // The bar database name is stored so that a later OnDataLoaded can reject a file saved
            // with another database.
            data.BarDbName = import.GetDbName();
        }

        #region Create

        /// <summary>
        /// Sets up and generates the reinforcement
        /// </summary>
        public virtual void OnRun()
        {
            // The whole generation and write-back runs under a wait cursor, which is restored when
            // the using block ends.
            using (new WaitCursor())
            {
                // caller options (true in the case of adding additional bars dependent on host stirrup lap/ tie)
                bool callerOptions = false;

                Extension MyExt = (Extension)ThisExtension;

                // in robot the rnf shape symbols are stored in the code dependent shape db. 
                m_Settings.ReinfCode = MyExt.Data.RsaRcCode;
                // The settings carry the code and database names from the dialog data, so
                // RobotImport resolves shapes against the same databases the data was saved with.
                m_Settings.BarDbName = MyExt.Data.BarDbName;
                m_Settings.ShapeDbName = MyExt.Data.ShapeDbName;

                RobotImport import = new RobotImport((RobotOM.RobotApplication)ThisExtension.Robot.RobotApplication, m_Settings);
                RobotOM.IRConcrBeam rcBeam = null;

                //using existing reinforcement
                if (m_RcBeam != null)
                    rcBeam = m_RcBeam;
                else
                    rcBeam = (RobotOM.IRConcrBeam)import.GetCurrentRnfBeam();

                // Steel entries keyed by the running index n. Each Set* call takes its indices
                // with n++ and adds matching entries, so the keys must run from 0 to Count - 1
                // without gaps for the copy below to work.
                SortedList<int, RnfSteelElem> SteelPar = new SortedList<int, RnfSteelElem>();

                //filling geomety data for reinforcement manager
				RnfBeamGeomParam BeamGeomParam = CreateBeamGeomParam(MyExt);

                RobotBarNormDb barNormDb = new RobotBarNormDb();
				barNormDb.Open(rcBeam.Steel.BarsDatabasePath);

                // The frozen state decides below whether existing parametric bars are replaced.
                m_Settings.IsFreezed = rcBeam.Reinforcement.IsFrozen;

                // filling stirrup data
                int n = 0; //numerator used for sorting vector SteelPar
                RnfBeamStirParam BeamStirPar = new RnfBeamStirParam();
                // The order fixes the indices: the stirrup takes 0, the shrinkage stirrup and bar
                // take 1 and 2, then the main and additional bars continue from n.
                SetBeamStirParam(ref BeamStirPar, ref SteelPar, MyExt, ref barNormDb, ref n);

                // filling shrinkage data
                RnfBeamShrParam BeamShrPar = new RnfBeamShrParam();
                SetBeamShrinkParam(ref BeamShrPar, ref SteelPar, MyExt, ref barNormDb, ref n);

                // filling bars
                RnfBeamBarParam BeamBarParMy = new RnfBeamBarParam();
                SetBeamBarMainParam(ref BeamBarParMy, ref SteelPar, BeamGeomParam, MyExt, ref barNormDb, ref n);
                SetBeamBarAddParam(ref BeamBarParMy, ref SteelPar, BeamGeomParam, MyExt, ref barNormDb, ref n);

                // The default bar index points to the shrinkage bar's steel entry.
                BeamBarParMy.intDefBarIdx = BeamShrPar.intShrBarIdx;

                // filling steel elements
                RnfBeamSteelElemParam BeamSteelPar = new RnfBeamSteelElemParam();
                // SortedList's indexer looks up by key, so Elem[i] is the entry keyed i. A missing
                // key would throw here.
                BeamSteelPar.intElemNum = SteelPar.Count;
                BeamSteelPar.Elem = new RnfSteelElem[BeamSteelPar.intElemNum];
                for (int i = 0; i < BeamSteelPar.intElemNum; i++)
                    BeamSteelPar.Elem[i] = SteelPar[i];

                // bars, stirrups, ties creation
                AREXRnfBeamMngr reinfManager = new AREXRnfBeamMngr();
                // Computes all bars, stirrups and distribution zones from the geometry, stirrup,
                // bar, shrinkage and steel parameters.
                RnfBeamReinforcement Reinforcement = reinfManager.GetBeamReinf(BeamGeomParam, BeamStirPar, BeamBarParMy, BeamShrPar, BeamSteelPar);

                // Records whether the Robot beam already holds parametric bars before the
                // parametric data is cleared and rebuilt.
                MyExt.Data.ParamRnf.Exist = RobotImport.ParametricBarsExist(rcBeam.Reinforcement);
                MyExt.Data.ParamRnf.Clear();
                MyExt.Data.BarDbName = import.GetDbName();
                MyExt.Data.ShapeDbName = import.GetShapeDbName();

                // The shape lists read below through prnf (DownBars, UpBars, AddDownBars,
                // AddUpBars, ShrBars, Stirrups, ShrStirrups) are taken from ParamRnf after this
                // call.
                GetParametricShapes(Reinforcement, BeamSteelPar, ExtractPath(rcBeam.Steel.BarsDatabasePath), MyExt.Data.BarDbName, MyExt.Data.ShapeDbName);

                // With bar division type 2, top or bottom bars come as one shape set per span;
                // otherwise there is a single set. Three spans with bottom division type 2 read
                // DownBars[0] to DownBars[2].
                int numSpZonesTop = BeamBarParMy.blnTopBarDivision && BeamBarParMy.intTopBarDivisionType == 2 ? BeamGeomParam.intSpanNum : 1;
                int numSpZonesBottom = BeamBarParMy.blnBottomBarDivision && BeamBarParMy.intBottomBarDivisionType == 2 ? BeamGeomParam.intSpanNum : 1;
                Data.ParametricReinf prnf = ((Extension)ThisExtension).Data.ParamRnf;

                List<RobotRebarNew> bars = new List<RobotRebarNew>();
                List<RobotRebarNew> stirs = new List<RobotRebarNew>();

                double[] org = new double[] { 0, 0, 0 };
                AREXRnfUtil utils = new AREXRnfUtil();
                // The origin is read from an outline vertex chosen by the bottom edge number, plus
                // one for a clockwise outline. With the outline from CreateBeamGeomParam, 4 is
                // passed.
                utils.GetFromPnt(org, 1, BeamGeomParam.dblOutline, BeamGeomParam.blnIsOutlineClockwise ? BeamGeomParam.intBottomEdgeNum + 1 : BeamGeomParam.intBottomEdgeNum);

                // Maps dialog shape coordinates to Robot's beam coordinates. The same transform is
                // reused in GetStirSpan to bring stirrup insertion points back so their third
                // coordinate can be compared with support positions.
                TransformDbl tran = new TransformDbl();
                tran.BasisX = new double[] { 0, 0, 1 };
                tran.BasisY = new double[] { 1, 0, 0 };
                tran.BasisZ = new double[] { 0, 1, 0 };
                tran.Origin = org;

                AREXRnf2RobotRebarNew rnfconv = new AREXRnf2RobotRebarNew(import.GetNewRobotReinfShapeCode(), tran);

                // down bars
                if (Reinforcement.intDownBarNum > 0)
                {
                    for (int idiv = 0; idiv < numSpZonesBottom; idiv++)
                    {
                        for (int ibar = 0; ibar < Reinforcement.intDownBarNum; ibar++)
                        {
                            // number of shapes per longitudinal spacing
                            AREXRnfShapeBar currShape = prnf.DownBars[idiv][ibar];
                            // A bar made of several segments is exported segment by segment, and
                            // each segment gets its own span number.
                            bool isMultiSegmBar = currShape.SegmentCount > 1;
                            RobotRebarNew robotBar = null;

                            if (isMultiSegmBar)
                            {
                                foreach (AREXRnfShapeBar currSegm in currShape.ShapeSegments)
                                {
                                    robotBar = rnfconv.ConvertBar(currSegm);
                                    //record the rebar types (main/ stirrups/ shrinkage/ arbitrary and Interior/ exterior longitudinal rebars (main/ shrink))
                                    robotBar.BarType = BarTypes.BT_LONGITUDINAL;
                                    // Bottom main bars are recorded as internal longitudinal bars.
                                    robotBar.BarSubType = BarSubTypes.BST_LONG_MAIN_INTERNAL;
                                    robotBar.Span = (ushort)GetBarSpan(BeamGeomParam, currSegm);

                                    bars.Add(robotBar);
                                }
                            }
                            else
                            {
                                robotBar = rnfconv.ConvertBar(currShape);
                                //record the rebar types (main/ stirrups/ shrinkage/ arbitrary and Interior/ exterior longitudinal rebars (main/ shrink))
                                robotBar.BarType = BarTypes.BT_LONGITUDINAL;
                                robotBar.BarSubType = BarSubTypes.BST_LONG_MAIN_INTERNAL;
                                robotBar.Span = (ushort)GetBarSpan(BeamGeomParam, currShape);

                                bars.Add(robotBar);
                            }
                        }
                    }
                }

                // up bars
                if (Reinforcement.intUpBarNum > 0)
                {
                    for (int idiv = 0; idiv < numSpZonesTop; idiv++)
                    {
                        for (int ibar = 0; ibar < Reinforcement.intUpBarNum; ibar++)
                        {
                            // number of shapes per longitudinal spacing
                            AREXRnfShapeBar currShape = prnf.UpBars[idiv][ibar];
                            bool isMultiSegmBar = currShape.SegmentCount > 1;
                            RobotRebarNew robotBar = null;

                            if (isMultiSegmBar)
                            {
                                foreach (AREXRnfShapeBar currSegm in currShape.ShapeSegments)
                                {
                                    robotBar = rnfconv.ConvertBar(currSegm);
                                    robotBar.BarType = BarTypes.BT_LONGITUDINAL;
                                    // Top main bars are recorded with the top longitudinal
                                    // subtype.
                                    robotBar.BarSubType = BarSubTypes.BST_LONG_MAIN_TOP;
                                    robotBar.Span = (ushort)GetBarSpan(BeamGeomParam, currSegm);

                                    bars.Add(robotBar);
                                }
                            }
                            else
                            {
                                robotBar = rnfconv.ConvertBar(currShape);
                                robotBar.BarType = BarTypes.BT_LONGITUDINAL;
                                robotBar.BarSubType = BarSubTypes.BST_LONG_MAIN_TOP;
                                robotBar.Span = (ushort)GetBarSpan(BeamGeomParam, currShape);

                                bars.Add(robotBar);
                            }
                        }
                    }
                }

                // additional down bars
                for (int i = 0; i < Reinforcement.intAddDownBarNum.GetLength(0); i++)
                {
                    if (Reinforcement.intAddDownBarNum[i] > 0)
                    {
                        for (int j = 0; j < Reinforcement.intAddDownBarNum[i]; j++)
                        {
                            RobotRebarNew robotBar = rnfconv.ConvertBar(prnf.AddDownBars[i][j]);

                            //record the rebar types (main/ stirrups/ shrinkage/ arbitrary and Interior/ exterior longitudinal rebars (main/ shrink))
                            robotBar.BarType = BarTypes.BT_LONGITUDINAL;
                            robotBar.BarSubType = BarSubTypes.BST_LONG_MAIN_INTERNAL;
                            robotBar.Span = (ushort)GetBarSpan(BeamGeomParam, prnf.AddDownBars[i][j]);

                            bars.Add(robotBar);
                        }
                    }
                }

                // additional up bars
                for (int i = 0; i < Reinforcement.intAddUpBarNum.GetLength(0); i++)
                {
                    if (Reinforcement.intAddUpBarNum[i] > 0)
                    {
                        for (int j = 0; j < Reinforcement.intAddUpBarNum[i]; j++)
                        {
                            RobotRebarNew robotBar = rnfconv.ConvertBar(prnf.AddUpBars[i][j]);
                            
                            //record the rebar types (main/ stirrups/ shrinkage/ arbitrary and Interior/ exterior longitudinal rebars (main/ shrink))
                            robotBar.BarType = BarTypes.BT_LONGITUDINAL;
                            robotBar.BarSubType = BarSubTypes.BST_LONG_MAIN_TOP;
                            robotBar.Span = (ushort)GetBarSpan(BeamGeomParam, prnf.AddUpBars[i][j]);

                            bars.Add(robotBar);
                        }
                    }
                }

                // shrinkage bars
                if (Reinforcement.ShrBar != null && Reinforcement.ShrBar.GetLength(0) > 0)
                {
                    for (int i = 0; i < Reinforcement.ShrBar.GetLength(0); i++)
                    {
                        RobotRebarNew robotBar = rnfconv.ConvertBar(prnf.ShrBars[i]);
                        
                        //record the rebar types (main/ stirrups/ shrinkage/ arbitrary and Interior/ exterior longitudinal rebars (main/ shrink))
                        robotBar.BarType = BarTypes.BT_LONGITUDINAL_SHRINK;
						robotBar.BarSubType = default(butl.IRCBarSubType);
                        robotBar.Span = (ushort)GetBarSpan(BeamGeomParam, prnf.ShrBars[i]);

                        bars.Add(robotBar);
                    }
                }

                // stirrups
                if (Reinforcement.Stir.GetLength(0) > 0)
                {
                    // standard stirrups
                    for (int i = 0; i < Reinforcement.Stir.GetLength(0); i++)
                    {
                        RobotRebarNew robotBar = rnfconv.ConvertStir(prnf.Stirrups[i]);
                        
                        //record the rebar types (main/ stirrups/ shrinkage/ arbitrary and Interior/ exterior longitudinal rebars (main/ shrink))
                        robotBar.BarType = BarTypes.BT_TRANSVERSE;
                        robotBar.BarSubType = default(butl.IRCBarSubType);

                        rnfconv.SetInsPnts(robotBar, Reinforcement.DZone[i], false);

                        stirs.Add(robotBar);
                    }
                }

                // shrinkage stirrups
                if (Reinforcement.ShrStir != null && Reinforcement.ShrStir.GetLength(0) > 0)
                {
                    for (int i = 0; i < Reinforcement.ShrStir.GetLength(0); i++)
                    {
                        RobotRebarNew robotBar = rnfconv.ConvertStir(prnf.ShrStirrups[i]);
                        
                        //record the rebar types (main/ stirrups/ shrinkage/ arbitrary and Interior/ exterior longitudinal rebars (main/ shrink))
                        robotBar.Span = 1;
                        robotBar.BarType = BarTypes.BT_TRANSVERSE_SHRINK;
                        robotBar.BarSubType = default(butl.IRCBarSubType);

                        rnfconv.SetInsPnts(robotBar, Reinforcement.ShrDZone[i], false);

                        stirs.Add(robotBar);
                    }
                }
                
                // get number of all rebar insertion points
                int totpnts = 0;
                // The progress total is one step per insertion point of every bar and stirrup,
                // plus extra steps for the fixed Step calls in this method.
                for (int i = 0; i < bars.Count; i++)
                    totpnts += bars[i].InsertionPoints.Count;
                for (int i = 0; i < stirs.Count; i++)
                    totpnts += stirs[i].InsertionPoints.Count;

                totpnts += 5;
                MyExt.System.SystemBase.Tools.Prograss.Steps = totpnts;
                MyExt.System.SystemBase.Tools.Prograss.Step();

                // The Robot reinforcement, its bar collection and the steel are cast to the bar
                // library's types that CreateRnf works with.
                butl.RCReinforcement currRnf = (butl.RCReinforcement)rcBeam.Reinforcement;
                
                butl.RCReinforcingBars currBars = currRnf.Bars;
                butl.RCSteel currSteel = (butl.RCSteel)rcBeam.Steel;

                MyExt.System.SystemBase.Tools.Prograss.Step();

                // add span numbers to the stirrups
                foreach (RobotRebarNew stir in stirs)
                {
                    List<short> spans = GetStirSpan(BeamGeomParam, stir, tran);
                    stir.Spans = spans;
                }

                MyExt.System.SystemBase.Tools.Prograss.Step();

            //arbitary export of the rebars
                if (IsDataLoadedFromRXD)
                {
                    // delete all reinforcement bars and stirrups
                    currRnf.RemoveAll();

                    List<RobotRebarNew> aBarsSetNew = new List<RobotRebarNew>();
                    List<RobotRebarNew> aStirsSetNew = new List<RobotRebarNew>();

                    Data.ArbitraryReinf aRnfSet = ((Extension)ThisExtension).Data.ArbitRnf;
                    if (aRnfSet.Bars.Count > 0)
                    {
                        for (int ibar = 0; ibar < aRnfSet.Bars.Count; ibar++)
                        {
                            RobotRebarNew nBar = rnfconv.ConvertBar(aRnfSet.Bars[ibar]);
                            // Arbitrary bars receive only a span number; their type and subtype
                            // stay as set by ConvertBar.
                            nBar.Span = (ushort)GetBarSpan(BeamGeomParam, aRnfSet.Bars[ibar]);

                            aBarsSetNew.Add(nBar);
                        }
                    }

                    if (aRnfSet.Stirrups.Count > 0)
                    {
                        int istr = 0;
                        foreach (AREXRnfShapeStirrup currStrr in aRnfSet.Stirrups)
                        {
                            RobotRebarNew nStr = rnfconv.ConvertStir(currStrr);
                            // Insertion points come from StirZones[istr], which must run parallel
                            // to Stirrups; OnSetDialogs and CopyArbitraryRnfFromRobot fill both in
                            // the same order.
                            rnfconv.SetInsPnts(currStrr.GetStirrup(), nStr, aRnfSet.StirZones[istr].GetZonesArray());
                            
                            aStirsSetNew.Add(nStr);
                            istr++;
                        }

                        foreach (RobotRebarNew stir in aStirsSetNew)
                        {
                            List<short> spans = GetStirSpan(BeamGeomParam, stir, tran);
                            stir.Spans = spans;
                        }
                    }                    
                    import.CreateRnf(ref currRnf, ref currSteel, ref aBarsSetNew, ref aStirsSetNew, callerOptions ? null : MyExt.System.SystemBase.Tools.Prograss, RobotImport.eCreateRnfType.CreateArbitrary);
                }


                // only standard bars are created, because the given arbitrary bars and stirrups are already created as arbitrary rnf set
                if (!RobotImport.ParametricBarsExist(rcBeam.Reinforcement) || !rcBeam.Reinforcement.IsFrozen)
                // in the case that the parametric have to be created
                {
                    //delete only the standard bars and stirrups; not the previously created arbitrary rebars
                    rcBeam.Reinforcement.RemoveParametric();
                    import.CreateRnf(ref currRnf, ref currSteel, ref bars, ref stirs, MyExt.System.SystemBase.Tools.Prograss, RobotImport.eCreateRnfType.CreateParametric);
                    // Marks that parametric bars now exist on the beam.
                    prnf.Exist = true;
                }

                // After a run the data is marked as coming from RSA, and the code name is
                // refreshed from Robot's active concrete code for the next run.
                MyExt.Data.InfoData.Clear();
                MyExt.Data.SourceProgram = eSourceProgram.RSA;
                MyExt.Data.NoReinfGeneration = false;
                MyExt.Data.RsaRcCode = import.GetRnfCodeName(((RobotOM.RobotApplication)ThisExtension.Robot.RobotApplication).Project.Preferences.GetActiveCodeNumber(RobotOM.IRobotCodeType.I_CT_CONCR));

                MyExt.System.SystemBase.Tools.Prograss.Step();

                // save unique data to rc_beam unique data
                MyExt.Robot.Parameters.SaveToHost(rcBeam.UniqueId);
            }
        }
        
        #endregion
        
        #region Public functions only for Mesh rnf
        /// <summary>
        /// Computes the bar parameters and the beam reinforcement from the dialog data
        /// </summary>
        public override void GetReinforcementParameters(ref RnfBeamBarParam BeamBarParam, ref RnfBeamReinforcement Rnf)
        {
            // Repeats OnRun's parameter setup and manager call but writes nothing to Robot,
            // returning the bar parameters and reinforcement through the ref arguments. The
            // incoming BarParam is replaced, and m_Settings is updated as in OnRun.
            Extension MyExt = (Extension)ThisExtension;

            // in robot the rnf shape symbols are stored in the code dependent shape db. 
            m_Settings.ReinfCode = MyExt.Data.RsaRcCode;
            m_Settings.BarDbName = MyExt.Data.BarDbName;
            m_Settings.ShapeDbName = MyExt.Data.ShapeDbName;

            RobotImport import = new RobotImport((RobotOM.RobotApplication)ThisExtension.Robot.RobotApplication, m_Settings);
            RobotOM.IRConcrBeam rcBeam = null;

            //using existing reinforcement
            if (m_RcBeam != null)
                rcBeam = m_RcBeam;
            else
                rcBeam = (RobotOM.IRConcrBeam)import.GetCurrentRnfBeam();

            SortedList<int, RnfSteelElem> SteelPar = new SortedList<int, RnfSteelElem>();

            //filling geomety data for reinforcement manager
            RnfBeamGeomParam BeamGeomParam = CreateBeamGeomParam(MyExt);

            RobotBarNormDb barNormDb = new RobotBarNormDb();
            barNormDb.Open(rcBeam.Steel.BarsDatabasePath);

            m_Settings.IsFreezed = rcBeam.Reinforcement.IsFrozen;

            // filling stirrup data
            int n = 0; //numerator used for sorting vector SteelPar
            RnfBeamStirParam BeamStirPar = new RnfBeamStirParam();
            // The same index order as in OnRun is used, so steel entry keys match between the two
            // paths.
            SetBeamStirParam(ref BeamStirPar, ref SteelPar, MyExt, ref barNormDb, ref n);

            // filling shrinkage data
            RnfBeamShrParam BeamShrPar = new RnfBeamShrParam();
            SetBeamShrinkParam(ref BeamShrPar, ref SteelPar, MyExt, ref barNormDb, ref n);

            // filling bars
            BeamBarParam = new RnfBeamBarParam();
            SetBeamBarMainParam(ref BeamBarParam, ref SteelPar, BeamGeomParam, MyExt, ref barNormDb, ref n);
            SetBeamBarAddParam(ref BeamBarParam, ref SteelPar, BeamGeomParam, MyExt, ref barNormDb, ref n);

            BeamBarParam.intDefBarIdx = BeamShrPar.intShrBarIdx;

            // filling steel elements
            RnfBeamSteelElemParam BeamSteelPar = new RnfBeamSteelElemParam();
            BeamSteelPar.intElemNum = SteelPar.Count;
            BeamSteelPar.Elem = new RnfSteelElem[BeamSteelPar.intElemNum];
            // As in OnRun, keys must be exactly 0 to Count - 1.
            for (int i = 0; i < BeamSteelPar.intElemNum; i++)
                BeamSteelPar.Elem[i] = SteelPar[i];

            AREXRnfBeamMngr reinfManager = new AREXRnfBeamMngr();
            Rnf = reinfManager.GetBeamReinf(BeamGeomParam, BeamStirPar, BeamBarParam, BeamShrPar, BeamSteelPar);
        }
        #endregion

        #region Private functions for beam reinforcement
        /// <summary>
        /// Builds the manager's geometry input from the dialog geometry only: web size, flanges, a
        /// clockwise outline, stirrup lap edges and support axis positions.
        /// </summary>
        internal static RnfBeamGeomParam CreateBeamGeomParam(Extension MyExt)
        {
            RnfBeamGeomParam BeamGeomParam = new RnfBeamGeomParam();
            // Flange sizes below 0.00001 m count as zero.
            double parToleranceOne = 0.00001; //for comparing two dimensions in [m]

            BeamGeomParam.Section = MyExt.Data.GeomData.Section;

            BeamGeomParam.dblB = MyExt.Data.GeomData.GeomBBeam;
            BeamGeomParam.dblH = MyExt.Data.GeomData.GeomHBeam;

            // A flanged section with no left flange becomes LshapeLeft, and one with no right
            // flange becomes LshapeRight. The second test runs last, so a zero L2 yields
            // LshapeRight whatever the stored section was, and a zero L1 alone yields LshapeLeft.
            if (BeamGeomParam.Section != eBeamSection.Rectangular)
            {
                BeamGeomParam.dblH1 = MyExt.Data.GeomData.GeomH1;
                BeamGeomParam.dblL1 = MyExt.Data.GeomData.GeomL1;
                if (BeamGeomParam.dblL1 < parToleranceOne)
                    BeamGeomParam.Section = eBeamSection.LshapeLeft;

                BeamGeomParam.dblL2 = MyExt.Data.GeomData.GeomL2;
                if (BeamGeomParam.dblL2 < parToleranceOne)
                    BeamGeomParam.Section = eBeamSection.LshapeRight;
            }
			
			// Edge k runs from point k to point k + 1, so edge 1 is the top face, 2 the right
			// side, 3 the bottom face and 4 the left side.
			BeamGeomParam.dblOutline = new double[] { 
														-0.5 * BeamGeomParam.dblB, 0, 0, //1
														0.5 * BeamGeomParam.dblB, 0, 0, //2
                                                        0.5 * BeamGeomParam.dblB, -BeamGeomParam.dblH, 0, //3
                                                         -0.5 * BeamGeomParam.dblB, -BeamGeomParam.dblH, 0 //4
                                                    }; //clockwise from top left   

            BeamGeomParam.blnIsOutlineClockwise = true;
            BeamGeomParam.intTopEdgeNum = 1;

            BeamGeomParam.intBottomEdgeNum = 3;

            // Stirrup laps go on the top and bottom edges for four-leg stirrups, on the top edge
            // for seismic stirrups, and on both sides for U stirrups. Other types leave
            // intStirLapEdge unset.
            if (MyExt.Data.FormsStrr.TypeReinf == RnfStirType.FOUR_LEG)
            {
                BeamGeomParam.intStirLapEdge = new int[] { 1, 3 };
            }
            else if (MyExt.Data.FormsStrr.TypeReinf == RnfStirType.SEISMIC)
            {
                BeamGeomParam.intStirLapEdge = new int[] { 1 };
            }
            else if (MyExt.Data.FormsStrr.TypeReinf == RnfStirType.U_LETTER)
            {
                BeamGeomParam.intStirLapEdge = new int[] { 2, 4 };
            }

            BeamGeomParam.intSpanNum = MyExt.Data.GeomData.GeomSpan.Length;
            BeamGeomParam.dblSupPos = new double[MyExt.Data.GeomData.GeomSupp.Length];
            BeamGeomParam.dblSupWidth = new double[MyExt.Data.GeomData.GeomSupp.Length];
            // Both the derived support types and the raw connection array are passed on;
            // ImportRnfFromRobot reads the raw array through objSupport.
            BeamGeomParam.Support = AsdBeamSupport.GetSupportTypeFromConnectionType(MyExt.Data.GeomData.GeomSuppConnect);
            BeamGeomParam.objSupport = MyExt.Data.GeomData.GeomSuppConnect;

            // Support axis positions start at half the first support width, and each step adds
            // half the current support, the clear span and half the next support. Supports of 0.3,
            // 0.4 and 0.3 with spans of 5.0 and 4.0 give 0.15, 5.5 and 9.85.
            double x = 0.5 * MyExt.Data.GeomData.GeomSupp[0];
            for (int i = 0; i < BeamGeomParam.dblSupPos.Length; i++)
            {
                BeamGeomParam.dblSupPos[i] = x;
                BeamGeomParam.dblSupWidth[i] = MyExt.Data.GeomData.GeomSupp[i];

                x += 0.5 * MyExt.Data.GeomData.GeomSupp[i];
                // The last support has no span after it, so the loop ends with its position and
                // width set.
                if (i < MyExt.Data.GeomData.GeomSpanSupp.Length)
                {
                    x += MyExt.Data.GeomData.GeomSpanSupp[i];
                    x += 0.5 * MyExt.Data.GeomData.GeomSupp[i + 1];
                }
            }

            // The flags are copied so that the manager holds its own array.
            BeamGeomParam.SectionDraw = new bool[MyExt.Data.Sections.SectionDraw.Length];
            MyExt.Data.Sections.SectionDraw.CopyTo(BeamGeomParam.SectionDraw, 0);

            // Formwork-only generation is chosen solely by the run context string.
            BeamGeomParam.FormworkOnly = (MyExt.ExtensionContext.Control.RunContext == "ASDFormwork");

            return BeamGeomParam;
        }

        /// <summary>
        /// Linear search for the steel by name; when no steel matches, the loop ends and the number
        /// of steels is returned.
        /// </summary>
        private int steelName2Index(string name, ref RobotBarNormDb barNormDb)
        {
            int steelindx = 0;
            for (int i = barNormDb.Access.SteelSize(); steelindx < i; steelindx++)
            {
                if (name.Equals(barNormDb.Access.GetSteel(steelindx)))
                {
                    break;
                }
            }
            return steelindx;
        }

        /// <summary>
        /// Fills the stirrup type, cover, lap and per-span zone data, and registers the stirrup
        /// steel under the next index n.
        /// </summary>
        private void SetBeamStirParam(ref RnfBeamStirParam par, ref SortedList<int, RnfSteelElem> steelpar, Extension MyExt, ref RobotBarNormDb barNormDb, ref int n)
        {
            Data.UserCntrlStirr strtmp = MyExt.Data.FormsStrr;

            par.eStirType = strtmp.TypeReinf;

            par.dblStirCover = strtmp.Cover;
            par.dblStirLap = strtmp.LapS;

            par.intStirIdx = n++;
                        
            Data dlgData = MyExt.Data;

            RnfSteelElem steelpar_tmp;
            // U stirrups use the second pair of stirrup hooks; every other type uses the first
            // pair.
            if (strtmp.TypeReinf == RnfStirType.U_LETTER)
            {
               steelpar_tmp = getElementSteelData(dlgData.FormsStrr.ParamStirrup.Material.Name, dlgData.FormsStrr.RebarStr, dlgData.FormsStrr.HookStr2, dlgData.FormsStrr.HookStr21, ref barNormDb);
            }
            else
            {
                RnfSteelElem param = getElementSteelData(dlgData.FormsStrr.ParamStirrup.Material.Name, dlgData.FormsStrr.RebarStr, dlgData.FormsStrr.HookStr1, dlgData.FormsStrr.HookStr11, ref barNormDb);
                steelpar_tmp = param;
            }
            steelpar.Add(par.intStirIdx, steelpar_tmp);

            Data.UserCntrlZoneStirr zonetmp = MyExt.Data.FormsZone;

            // Per-span arrays are sized from the zone control's span count, which OnSetDialogs
            // keeps in step with the beam's span count.
            par.dblLeftSuppDistance = new double[zonetmp.numSpan];
            par.dblRightSuppDistance = new double[zonetmp.numSpan];
            par.dblStirDistSpacing = new double[zonetmp.numSpan][];
            par.dblStirDistZoneLen = new double[zonetmp.numSpan][];
            par.blnFreeDistribution = new bool[zonetmp.numSpan]; //arbitrary stirrup spacing

            // Side distances and spacings are set only when their checkboxes are on; otherwise the
            // fields keep their default values.
            if (zonetmp.CheckL)
            {
                par.dblLeftSideDistance = zonetmp.DpL;
                par.dblLeftSideSpacing = zonetmp.SpL;
            }
            if (zonetmp.CheckR)
            {
                par.dblRightSideDistance = zonetmp.DpR;
                par.dblRightSideSpacing = zonetmp.SpR;
            }

            for (int spz = 0; spz < zonetmp.numSpan; spz++)
            {
                par.dblLeftSuppDistance[spz] = zonetmp.GetSL(spz);
                par.dblRightSuppDistance[spz] = zonetmp.GetSR(spz);
                
                List<int> intZoneList;
                List<double> dblSpacingList;

                // Returns the zone count for the span, together with the element counts and
                // spacings that FREE spans use below.
                int nZones = GetZoneNumber(zonetmp, spz, out intZoneList, out dblSpacingList);

                par.dblStirDistSpacing[spz] = new double[nZones];
                par.dblStirDistZoneLen[spz] = new double[nZones];

                double dblDefRebarMrkTmpSta = strtmp.RebarStr.Diameter;
                double dblDefRebarMrkTmpAdd = strtmp.RebarAddStr.Diameter;

                par.blnFreeDistribution[spz] = zonetmp.TypeZone[spz] == RnfStirDistType.FREE;

                for (int i = 0; i < nZones; i++)
                {
                    // Regular zones read their spacing and length from the control. A FREE zone's
                    // length is its element count times its spacing: 10 stirrups at 0.15 give 1.5.
                    if (zonetmp.TypeZone[spz] != RnfStirDistType.FREE)
                    {
                        par.dblStirDistSpacing[spz][i] = GetZoneSpacing(zonetmp, spz, i);
                        par.dblStirDistZoneLen[spz][i] = GetZoneLength(zonetmp, spz, i);   
                    }
                    else
                    {
                        par.dblStirDistSpacing[spz][i] = dblSpacingList[i]; //additional stirrups spacing
                        par.dblStirDistZoneLen[spz][i] = intZoneList[i] * dblSpacingList[i];
                    }
                        
                }
            }
        }

        /// <summary>
        /// Returns the 1-based span holding the bar's centre. The centre is the mean of entries 2
        /// and 5 of the bar's boundary box, tested against the half-open range from one support
        /// axis up to the next.
        /// </summary>
        private int GetBarSpan(RnfBeamGeomParam BeamGeomParam, AREXRnfShapeBar bar)
        {
            double[] bb = REXGeometry.GetBoundaryBox(bar.GetBar().dblPoints);
            double bbCenter = 0.5 * (bb[2] + bb[5]);

            for (int i = 0; i < BeamGeomParam.intSpanNum; i++)
            {
                // With axes at 0.15, 5.5 and 9.85, a centre at 3.0 gives span 1 and a centre
                // exactly at 5.5 gives span 2.
                if (bbCenter >= BeamGeomParam.dblSupPos[i] && bbCenter < BeamGeomParam.dblSupPos[i + 1])
                    return i + 1;
            }
            // A centre before the first axis or at or beyond the last gives 0.
            return 0;
        }

        /// <summary>
        /// Returns one span number per insertion point that lies between support axes, after
        /// mapping the point back with the export transform. Points outside are skipped, so the
        /// list can be shorter than the point count.
        /// </summary>
        private List<short> GetStirSpan(RnfBeamGeomParam BeamGeomParam, RobotRebarNew bar, TransformDbl tran)
        {
            List<short> spans = new List<short>();
            
            for (int j = 0; j < bar.InsertionPoints.Count; j++)
            {
                double[] pnt = bar.InsertionPoints[j].GetDoubleArray();
                pnt = REXGeometry.TransformSinglePt2Global(pnt, tran);

                for (int i = 0; i < BeamGeomParam.intSpanNum; i++)
                {
                    if (pnt[2] >= BeamGeomParam.dblSupPos[i] && pnt[2] < BeamGeomParam.dblSupPos[i + 1])
                    {
                        spans.Add((short)(i + 1));
                        break;
                    }
                }
            }

            return spans;
        }

        /// <summary>
        /// Takes two indices: first for the shrinkage stirrup steel, then for the shrinkage bar
        /// steel.
        /// </summary>
        private void SetBeamShrinkParam(ref RnfBeamShrParam par, ref SortedList<int, RnfSteelElem> parsteel, Extension MyExt, ref RobotBarNormDb barNormDb, ref int n)
        {
            Data dlgData = MyExt.Data;
            Data.UserCntrlStirr tmp = MyExt.Data.FormsStrr;

            par.blnShrink = tmp.CheckBox;
            // Shrinkage stirrups follow the main stirrup distribution unless the dialog marks a
            // different distribution.
            par.blnSameAsStirs = !tmp.AddStirDistrDiffrent;
            par.dblShrDistSpacing = tmp.AddStirSpacing;

            par.intShrStirIdx = n++;

            RnfSteelElem steelpar_tmp2 = getElementSteelData(tmp.ParamAddStr.Material.Name, tmp.RebarAddStr, tmp.HookAddStr, tmp.HookAddStr, ref barNormDb);
            parsteel.Add(par.intShrStirIdx, steelpar_tmp2);

            par.intShrBarIdx = n++;
            // The shrinkage bar is registered without hooks, so its hook angles keep their default
            // values.
            RnfSteelElem steelpar_tmp4 = getElementSteelData(tmp.ParamAddBar.Material.Name, tmp.RebarAddBar, null, null, ref barNormDb);
            parsteel.Add(par.intShrBarIdx, steelpar_tmp4);
        }

        private void SetBeamBarMainParam(ref RnfBeamBarParam par, ref SortedList<int, RnfSteelElem> parsteel, RnfBeamGeomParam pargeom, Extension MyExt, ref RobotBarNormDb barNormDb, ref int n)
        {
            Data.UserCntrlBarMain tmp = MyExt.Data.FormsMain;
            Data dlgData = MyExt.Data;

            // The base method assigns the down and up bar indices from n. The bottom steel entry
            // is added first, then the top one, each with the same hook at both ends.
            SetBaseBeamBarMainParam(ref par, pargeom, ref n);
                        
            RnfSteelElem steelpar_tmp3 = getElementSteelData(dlgData.FormsMain.ParamBot.Material.Name, dlgData.FormsMain.RebarBot, dlgData.FormsMain.HookBot, dlgData.FormsMain.HookBot, ref barNormDb);
            parsteel.Add(par.intDownBarIdx[0], steelpar_tmp3);

            RnfSteelElem steelpar_tmp1 = getElementSteelData(dlgData.FormsMain.ParamTop.Material.Name, dlgData.FormsMain.RebarTop, dlgData.FormsMain.HookTop, dlgData.FormsMain.HookTop, ref barNormDb);
            parsteel.Add(par.intUpBarIdx[0], steelpar_tmp1);
        }

        private void SetBeamBarAddParam(ref RnfBeamBarParam par, ref SortedList<int, RnfSteelElem> parsteel, RnfBeamGeomParam pargeom, Extension MyExt, ref RobotBarNormDb barNormDb, ref int n)
        {
            Data.UserCntrlBarMain main = MyExt.Data.FormsMain;
            // The top additional bars come from FormsAdd2 and the bottom ones from FormsAdd,
            // despite the local names.
            Data.UserCntrlBarAdd cntrlAdd1 = MyExt.Data.FormsAdd2;
            Data.UserCntrlBarAdd cntrlAdd2 = MyExt.Data.FormsAdd;
            Data.UserCntrlStirr strr = MyExt.Data.FormsStrr;
            int numSpan = pargeom.intSpanNum;
						
			SetBaseBeamBarAddParam(ref par, pargeom, ref n);

            // top bars
            for (int i = 0; i < numSpan + 1; i++)
            {
                if (i < numSpan)
                {
                    Data.UserCntrlBarAdd rnfdat = cntrlAdd1;
                    RnfSteelElem steelpar_tmp = getElementSteelData(rnfdat.ParamBar1[i].Material.Name, rnfdat.Rebar1[i], rnfdat.Hook1[i], rnfdat.Hook1[i], ref barNormDb);
                    parsteel.Add(par.intAddUpBarIdx[i], steelpar_tmp);
                }
                else
                {
                    Data.UserCntrlBarAdd rnfdat = cntrlAdd1;
                    RnfSteelElem steelpar_tmp = getElementSteelData(rnfdat.ParamBar3[i - 1].Material.Name, rnfdat.Rebar3[i - 1], rnfdat.Hook3[i - 1], rnfdat.Hook3[i - 1], ref barNormDb);
                    parsteel.Add(par.intAddUpBarIdx[i], steelpar_tmp);
                }

                if (i < numSpan)
                {
                    Data.UserCntrlBarAdd rnfdat = cntrlAdd2;
                    RnfSteelElem steelpar_tmp = getElementSteelData(rnfdat.ParamBar1[i].Material.Name, rnfdat.Rebar1[i], rnfdat.Hook1[i], rnfdat.Hook1[i], ref barNormDb);
                    parsteel.Add(par.intAddDownBarIdx[i], steelpar_tmp);
                }
                else
                {
                    Data.UserCntrlBarAdd rnfdat = cntrlAdd2;
                    RnfSteelElem steelpar_tmp = getElementSteelData(rnfdat.ParamBar3[i - 1].Material.Name, rnfdat.Rebar3[i - 1], rnfdat.Hook3[i - 1], rnfdat.Hook3[i - 1], ref barNormDb);
                    parsteel.Add(par.intAddDownBarIdx[i], steelpar_tmp);
                }
            }
            
            // Further bottom entries follow at numSpan + 1 + i with Bar2 data, so two spans fill
            // bottom indices 3 and 4; intAddDownBarIdx must be that long.
            int iref = numSpan + 1;
            for (int i = 0; i < numSpan; i++)
            {
                Data.UserCntrlBarAdd rnfdat = cntrlAdd2;                
                RnfSteelElem steelpar_tmp = getElementSteelData(rnfdat.ParamBar2[i].Material.Name, rnfdat.Rebar2[i], rnfdat.Hook2[i], rnfdat.Hook2[i], ref barNormDb);
                parsteel.Add(par.intAddDownBarIdx[iref + i], steelpar_tmp);
            }
        }
        
        /// <summary>
        /// Builds one steel entry: diameter, hook angles converted from radians to degrees, the
        /// steel name and source objects, plus bend diameters and hook lengths looked up in the bar
        /// database.
        /// </summary>
        private RnfSteelElem getElementSteelData(string steelName, REXBar rebar, REXHook hookStart, REXHook hookEnd, ref RobotBarNormDb barNormDb)
        {
            RnfSteelElem steelpar_tmp;
            steelpar_tmp = new RnfSteelElem();

            steelpar_tmp.dblDiam = rebar.Diameter;
            // A null hook leaves that end's angle at its default value.
            if (null != hookStart) steelpar_tmp.intHookStart = REXGeometry.RadiansToDegrees(hookStart.Angle);
            if (null != hookEnd) steelpar_tmp.intHookEnd = REXGeometry.RadiansToDegrees(hookEnd.Angle);           
            
            steelpar_tmp.strSteel = steelName;
            steelpar_tmp.RebarObj = rebar;
            steelpar_tmp.HookObjStart = hookStart;
            steelpar_tmp.HookObjEnd = hookEnd;
            
            // The steel is located by name; only the first diameter of that steel is consulted,
            // and steelIsPlain is set when the database returns 0 for it.
            int steelIndex = steelName2Index(steelpar_tmp.strSteel, ref barNormDb);
            bool steelIsPlain = barNormDb.Access.GetSteelDiam_IsPlain(steelIndex, 0) == 0;   
            
            // The hook bend diameter and the bend diameter are both looked up with the start hook
            // angle; the hook lengths use each end's own angle.
            steelpar_tmp.dblHookBendDiam = barNormDb.GetStirrupBendDiam(steelpar_tmp.strSteel, steelIsPlain, steelpar_tmp.dblDiam, steelpar_tmp.intHookStart);
            steelpar_tmp.dblBendDiam = barNormDb.GetStirrupBendDiam(steelpar_tmp.strSteel, steelIsPlain, steelpar_tmp.dblDiam, steelpar_tmp.intHookStart);
            steelpar_tmp.dblHookStartLen = barNormDb.GetStirrupHookLength(steelpar_tmp.strSteel, steelIsPlain, steelpar_tmp.dblDiam, steelpar_tmp.intHookStart);
            steelpar_tmp.dblHookEndLen = barNormDb.GetStirrupHookLength(steelpar_tmp.strSteel, steelIsPlain, steelpar_tmp.dblDiam, steelpar_tmp.intHookEnd);

            return steelpar_tmp;
        }

        

        #endregion

        /// <summary>
        /// Imports the reinforcement of the current Robot beam
        /// </summary>
        private static bool ImportRnfFromRobot(Extension ext, RnfBeamGeomParam GeomPar, DataGeometry geometry, out List<RnfBar> _Longbars, out List<RnfStirrup> _Stirrups, out List<List<RnfDistZone>> _StirZones, out List<REXMaterialSteel> _SteelParam, out List<AREXRnfShapeBar> _ShapeBars, out List<AREXRnfShapeStirrup> _ShapeStirrups)
        {
            // Uses the beam current in Robot, not m_RcBeam.
            RobotImport import = new RobotImport();
            RobotOM.IRConcrBeam rcBeam = (RobotOM.IRConcrBeam)import.GetCurrentRnfBeam();

            return ImportRnfFromRobot(ext, rcBeam, GeomPar, geometry, out _Longbars, out _Stirrups, out _StirZones, out _SteelParam, out _ShapeBars, out _ShapeStirrups);
        }

        /// <summary>
        /// Imports the reinforcement of the given Robot beam in the beam coordinate system
        /// </summary>
        private static bool ImportRnfFromRobot(Extension ext, RobotOM.IRConcrBeam rcBeam, RnfBeamGeomParam GeomPar, DataGeometry geometry, out List<RnfBar> _Longbars, out List<RnfStirrup> _Stirrups, out List<List<RnfDistZone>> _StirZones, out List<REXMaterialSteel> _SteelParam, out List<AREXRnfShapeBar> _ShapeBars, out List<AREXRnfShapeStirrup> _ShapeStirrups)
        {
            //shifting to global coordinate system
            TransformDbl tran = new TransformDbl();
            // Maps the beam-local axes of the Robot bars into the dialog's shape frame.
            tran.BasisX = new double[] { 0, 1, 0 };
            tran.BasisY = new double[] { 0, 0, 1 };
            tran.BasisZ = new double[] { 1, 0, 0 };

            // The origin's x depends on whether the first support is separate; y and z place it at
            // half the web width and at the section height.
            if (((TypeSupportConnect[])GeomPar.objSupport)[0] != TypeSupportConnect.DOWN_SEPERATE)
                tran.Origin = new double[] { -geometry.OutlineContur[2], 0.5 * GeomPar.dblB, GeomPar.dblH };
            else
                tran.Origin = new double[] { 0, 0.5 * GeomPar.dblB, GeomPar.dblH };

            return ImportRnfFromRobot(ext, rcBeam, GeomPar, geometry, tran, out _Longbars, out _Stirrups, out _StirZones, out _SteelParam, out _ShapeBars, out _ShapeStirrups);
        }

        /// <summary>
        /// Converts the existing Robot bars of the beam to reinforcement shapes
        /// </summary>
        private static bool ImportRnfFromRobot(Extension ext, RobotOM.IRConcrBeam rcBeam, RnfBeamGeomParam GeomPar, DataGeometry geometry, TransformDbl tran, out List<RnfBar> _Longbars, out List<RnfStirrup> _Stirrups, out List<List<RnfDistZone>> _StirZones, out List<REXMaterialSteel> _SteelParam, out List<AREXRnfShapeBar> _ShapeBars, out List<AREXRnfShapeStirrup> _ShapeStirrups)
        {
            RobotImport import = new RobotImport();
            RobotOM.IRConcrSteel steel = rcBeam.Steel;

            // The steel names are read from the beam, and the settings are passed to both the
            // RobotImport and the converter.
            RobotReinfSettings set = new RobotReinfSettings();
            set.LongSteelName = steel.get_SelectedName(RobotOM.IRConcrSteelType.I_RCBST_LONGMAT);
            set.TranSteelName = steel.get_SelectedName(RobotOM.IRConcrSteelType.I_RCBST_TRANSMAT);

            import = new RobotImport((RobotOM.RobotApplication)ext.Robot.RobotApplication, set);
            butl.RCReinforcement rc = (butl.RCReinforcement)rcBeam.Reinforcement;
            butl.RCReinforcingBars currRnf = rc.Bars;

            // All outputs are created empty first, so callers get empty lists when the beam has no
            // bars.
            _Longbars = new List<RnfBar>();
            _Stirrups = new List<RnfStirrup>();
            _StirZones = new List<List<RnfDistZone>>();
            _SteelParam = new List<REXMaterialSteel>();
            _ShapeBars = new List<AREXRnfShapeBar>();
            _ShapeStirrups = new List<AREXRnfShapeStirrup>();

            if (currRnf.Count > 0)
            {
                // Progress covers one step per Robot bar plus a fixed margin.
                ext.System.SystemBase.Tools.Prograss.Steps = currRnf.Count + 8;

                // add used reinforcement steels
                REXMaterialSteel rnfSteel = new REXMaterialSteel();
                // The transverse steel is listed first, then the longitudinal steel; only names
                // and yield strengths from the settings are filled.
                rnfSteel.MinimumYieldStress = set.TranSteelStrength;
                rnfSteel.Name = set.TranSteelName;
                _SteelParam.Add(rnfSteel);

                rnfSteel = new REXMaterialSteel();
                rnfSteel.MinimumYieldStress = set.LongSteelStrength;
                rnfSteel.Name = set.LongSteelName;
                _SteelParam.Add(rnfSteel);

                ext.System.SystemBase.Tools.Prograss.Step();

                // the bars given by Robot are converted to reinforcement shapes
                List<RobotRebarNew> robotBars = new RobotRC2RobotRebarNew().ConvertAbtitraryBars(rc, (RobotOM.IRConcrReinforcingBars)currRnf);

                // The beam flag tells the converter to split the Robot bars into longitudinal
                // bars, stirrups with zones, and their shape forms.
                RobotRebarNew2AREXRnf converter = new RobotRebarNew2AREXRnf(import.GetNewRobotReinfShapeCode(), set, tran);
                converter.IsBeam = true;
                converter.Convert(ref robotBars, out _Longbars, out _Stirrups, out _StirZones, out _ShapeBars, out _ShapeStirrups);

                ext.System.SystemBase.Tools.Prograss.Step();
            }

            // The result depends only on whether the beam has bars, not on how many shapes the
            // converter produced.
            return rcBeam.Reinforcement.Bars.Count > 0;
        }

        /// <summary>
        /// Appends the beam's existing bars and stirrups to arbit as arbitrary reinforcement and
        /// returns whether any exist.
        /// </summary>
        public static bool CopyArbitraryRnfFromRobot(Extension ext, RobotOM.IRConcrBeam rcBeam, RobotImport import, DataGeometry geometry, ref Data.ArbitraryReinf arbit)
        {
			RnfBeamGeomParam GeomPar = CreateBeamGeomParam(ext);
			
            List<RnfBar> _BarsExist;
            List<RnfStirrup> _StirExist;
            List<List<RnfDistZone>> _StirZonesExist;
            List<REXMaterialSteel> _SteelParamsExist;
            List<AREXRnfShapeBar> _ShapeBarsExist;
            List<AREXRnfShapeStirrup> _ShapeStirrupsExist;

            // The beam parameters come from the dialog data, while the geometry argument supplies
            // the outline used for the origin.
            arbit.Exist = ImportRnfFromRobot(ext, rcBeam, GeomPar, geometry, out _BarsExist, out _StirExist, out _StirZonesExist, out _SteelParamsExist,
                                            out _ShapeBarsExist, out _ShapeStirrupsExist);

            if (arbit.Exist)
            {
                arbit.Exist = true;
                // Each bar gets an empty distribution zone, so BarZones stays parallel to Bars.
                foreach (AREXRnfShapeBar shBar in _ShapeBarsExist)
                {
                    arbit.Bars.Add(shBar);
                    arbit.BarZones.Add(new AREXRnfDistZone());
                }
                foreach (AREXRnfShapeStirrup shStir in _ShapeStirrupsExist)
                    arbit.Stirrups.Add(shStir);

                foreach (List<RnfDistZone> zones in _StirZonesExist)
                {
                    AREXRnfDistZone shStirZone = new AREXRnfDistZone(zones.ToArray());
                    arbit.StirZones.Add(shStirZone);
                }

                // The raw bar data is applied by index only when the counts match, which holds
                // when arbit started empty and the converter returned as many raw bars as shapes.
                if (arbit.Bars.Count == _BarsExist.Count)
                {
                    for (int i = 0; i < _BarsExist.Count; i++)
                    {
                        RnfBar bar = _BarsExist[i];
                        arbit.Bars[i].SetBar(bar);
                    }
                }

                if (arbit.Stirrups.Count == _StirExist.Count)
                {
                    for (int i = 0; i < _StirExist.Count; i++)
                    {
                        RnfStirrup bar = _StirExist[i];
                        // Every imported stirrup is given a distribution direction of (0, 0, 1)
                        // before it is stored in its shape.
                        bar.dblDistributionDir = new double[] { 0, 0, 1 } ;
                        arbit.Stirrups[i].SetStirrup(bar);
                    }
                }
            }

            return arbit.Exist;
        }

        /// <summary>
        /// Same as the overload above, but reads from the beam current in Robot.
        /// </summary>
        public static bool CopyArbitraryRnfFromRobot(Extension ext, REX.Common.Robot.RobotImport import, DataGeometry geometry, ref Data.ArbitraryReinf arbit)
        {
			RnfBeamGeomParam GeomPar = CreateBeamGeomParam(ext);
			
            List<RnfBar> _BarsExist;
            List<RnfStirrup> _StirExist;
            List<List<RnfDistZone>> _StirZonesExist;
            List<REXMaterialSteel> _SteelParamsExist;
            List<AREXRnfShapeBar> _ShapeBarsExist;
            List<AREXRnfShapeStirrup> _ShapeStirrupsExist;

            arbit.Exist = ImportRnfFromRobot(ext, GeomPar, geometry, out _BarsExist, out _StirExist, out _StirZonesExist, out _SteelParamsExist,
                                            out _ShapeBarsExist, out _ShapeStirrupsExist);

            if (arbit.Exist)
            {
                arbit.Exist = true;
                foreach (AREXRnfShapeBar shBar in _ShapeBarsExist)
                {
                    arbit.Bars.Add(shBar);
                    arbit.BarZones.Add(new AREXRnfDistZone());
                }
                foreach (AREXRnfShapeStirrup shStir in _ShapeStirrupsExist)
                    arbit.Stirrups.Add(shStir);

                foreach (List<RnfDistZone> zones in _StirZonesExist)
                {
                    AREXRnfDistZone shStirZone = new AREXRnfDistZone(zones.ToArray());
                    arbit.StirZones.Add(shStirZone);
                }

                if (arbit.Bars.Count == _BarsExist.Count)
                {
                    for (int i = 0; i < _BarsExist.Count; i++)
                    {
                        RnfBar bar = _BarsExist[i];
                        arbit.Bars[i].SetBar(bar);
                    }
                }

                if (arbit.Stirrups.Count == _StirExist.Count)
                {
                    for (int i = 0; i < _StirExist.Count; i++)
                    {
                        RnfStirrup bar = _StirExist[i];
                        bar.dblDistributionDir = new double[] { 0, 0, 1 };
                        arbit.Stirrups[i].SetStirrup(bar);
                    }
                }
            }

            return arbit.Exist;
        }

        /// <summary>
        /// Fills the arbitrary bar info of the dialog from the arbitrary reinforcement
        /// </summary>
        public bool FillArbitraryInfoFromArbitRnf(string BarStyleName, string StirStyleName)
        {
            // Rebuilds the dialog's arbitrary bar list from ArbitRnf, one row per bar and then one
            // per stirrup; returns false when no arbitrary reinforcement exists.
            Data dlgData = ((Extension)ThisExtension).Data;

            if (dlgData.Arbitrary != null)
                dlgData.Arbitrary.ArbitraryBars.Clear();
            else
                dlgData.Arbitrary = new Data.ArbitraryInfo();

            if (null != dlgData.ArbitRnf && dlgData.ArbitRnf.Exist)
            {
                if (dlgData.ArbitRnf.Bars.Count > 0)
                {
                    for (int i = 0; i < dlgData.ArbitRnf.Bars.Count; i++)
                    {
                        AREXRnfShapeBar currBar = dlgData.ArbitRnf.Bars[i];

                        // config arbitrary info
                        Data.ArbitraryBarInfo arbitBar = new Data.ArbitraryBarInfo();

                        // filling shape code
                        arbitBar.BarShape = currBar.ShapeCode;
                        arbitBar.Style = BarStyleName;

                        // filling diameter
                        arbitBar.Diameter = currBar.GetBar().dblDiam;

                        // filling type name
                        double barDiamMilli = currBar.GetBar().dblDiam * 1000;
                        arbitBar.BarType = barDiamMilli.ToString();

                        // filling steel name
                        string barSteelName = currBar.GetBar().strSteel;
                        // Reused as a diameter in metres for the catalog match below.
                        barDiamMilli = currBar.GetBar().dblDiam;

                        // The type name is replaced by a catalog bar within 0.001 m of the
                        // diameter that offers the same steel. The break leaves only the inner
                        // loop, so the last matching catalog bar wins.
                        foreach (REXBar tmp in dlgData.InfoData.CollectionReinfBar)
                        {
                            if (Math.Abs(tmp.Diameter - barDiamMilli) < 0.001)
                            {
                                foreach (REXBarParam param in tmp.CollectionParameter)
                                {
                                    if (param.Material.Name == barSteelName)
                                    {
                                        arbitBar.BarType = tmp.Name;
                                        break;
                                    } 
                                }
                            }                                
                        }
                        arbitBar.Material = barSteelName;

                        // filling distribution
                        if (i < dlgData.ArbitRnf.BarZones.Count && dlgData.ArbitRnf.BarZones[i] != null && dlgData.ArbitRnf.BarZones[i].NumZones > 0)
                        {
                            RnfDistZone[] zones = dlgData.ArbitRnf.BarZones[i].GetZonesArray();

                            for (int j = 0; j < dlgData.ArbitRnf.BarZones[i].NumZones; j++)
                                arbitBar.Count += zones[j].intElemNum;

                            arbitBar.Spacing = zones[0].dblSpacing;
                        }
                        else
                        {
                            arbitBar.Count = 1;
                            arbitBar.Spacing = 0;
                        }

                        // add to arbitrary collection
                        dlgData.Arbitrary.ArbitraryBars.Add(arbitBar);
                    }
                }

                if (dlgData.ArbitRnf.Stirrups.Count > 0)
                {
                    for (int i = 0; i < dlgData.ArbitRnf.Stirrups.Count; i++)
                    {
                        AREXRnfShapeStirrup currStir = dlgData.ArbitRnf.Stirrups[i];

                        Data.ArbitraryBarInfo arbitStir = new Data.ArbitraryBarInfo();

                        // filling shape code
                        arbitStir.BarShape = currStir.ShapeCode;
                        arbitStir.Style = StirStyleName;

                        // filling diameter
                        arbitStir.Diameter = currStir.GetStirrup().dblDiam;

                        // filling type name
                        double barDiamMilli = currStir.GetStirrup().dblDiam * 1000;
                        arbitStir.BarType = barDiamMilli.ToString();

                        // filling steel name
                        string barSteelName = currStir.GetStirrup().strSteel;
                        barDiamMilli = currStir.GetStirrup().dblDiam;

                        foreach (REXBar tmp in dlgData.InfoData.CollectionReinfBar)
                        {
                            if (Math.Abs(tmp.Diameter - barDiamMilli) < 0.001)
                            {
                                foreach (REXBarParam param in tmp.CollectionParameter)
                                {
                                    if (param.Material.Name == barSteelName)
                                    {
                                        arbitStir.BarType = tmp.Name;
                                        break;
                                    }
                                }
                            }
                        }

                        arbitStir.Material = barSteelName;

                        // filling distribution
                        if (dlgData.ArbitRnf.StirZones[i] != null && dlgData.ArbitRnf.StirZones[i].NumZones > 0)
                        {
                            RnfDistZone[] zones = dlgData.ArbitRnf.StirZones[i].GetZonesArray();

                            for (int j = 0; j < dlgData.ArbitRnf.StirZones[i].NumZones; j++)
                                arbitStir.Count += zones[j].intElemNum;

                            // The spacing comes from a middle zone: 1 zone gives index 0, 2 or 3
                            // zones give index 1, and 4 zones give index 2.
                            int middle = (int)Math.Round((zones.Length / 2.05));
                            if (middle < 0 || middle > zones.Length - 1)
                                middle = 0;

                            arbitStir.Spacing = zones[middle].dblSpacing;
                        }
                        else
                        {
                            arbitStir.Count = 1;
                            arbitStir.Spacing = 0;
                        }

                        // add to arbitrary collection
                        dlgData.Arbitrary.ArbitraryBars.Add(arbitStir);
                    }
                }
                // True whenever arbitrary reinforcement exists, even if it holds no bars or
                // stirrups.
                return true;
            }
            return false;
        }

        #endregion

        #region Cleanup

        /// <summary>
        /// Termination function for rxf factory
        /// </summary>
        bool ReinfFactory.OnClear()
        {
            // Nothing is released here; the clear always reports success.
            return true;
        }

        /// <summary>
        /// Restores the dialog defaults
        /// </summary>
        void ReinfFactory.OnDataBack()
        {
            // Resets eight controls to their argument-free defaults, including FormsAreas, which
            // OnSetDialogs does not touch.
            Extension MyExt = ((Extension)ThisExtension);
            MyExt.Data.FormsGeom.SetDefault();
            MyExt.Data.FormsStrr.SetDefault();
            MyExt.Data.FormsZone.SetDefault();
            MyExt.Data.FormsMain.SetDefault();
            MyExt.Data.FormsAdd.SetDefault();
            MyExt.Data.FormsAdd2.SetDefault();
            MyExt.Data.FormsAreas.SetDefault();
            MyExt.Data.FormsBarDivision.SetDefault();
        }

        #endregion
    }
}
