/*
 * Sends a beam's reinforcement to Robot Structural Analysis (RSA) and gathers data about the Revit
 * bars involved in reinforcing it. ExportToRobot first checks that Robot and the cached RC beam
 * are reachable and regenerates the parametric and arbitrary shape lists if needed. It then writes
 * support geometry and covers, converts each bar and stirrup into a Robot rebar, and tags each
 * with its span number through GetRsaBarSpan and GetRsaStirSpan. Finally it creates the
 * reinforcement in RSA, restores the freeze state and records in ext.Data that the data now comes
 * from content-generator shapes. CheckDialog, GetDiamList and GetBarRebarBarFamiliesList read the
 * shared lists of rebars slated for deletion (m_delRebarREX, m_delRebarUSER, m_delRebarOTHER), the
 * section manager and the active document, to decide on cancelling or to describe conflicting
 * bars.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace REX.DReinfBeam
{
    using API.Reinforcement;
    using Autodesk.REX.Framework;
    using Autodesk.Revit.Attributes;
    using Autodesk.Revit.UI;
    using Autodesk.Revit.DB;
    using Autodesk.Revit.DB.Structure;
    using REX.Common;
    using REX.Common.Reinforcement;
    using System.Windows.Forms;
    using REX.Common.Structural.Material;
    using REX.Common.Revit.Concrete;
    using Rcad.Common;
    using REX.Common.Robot;
    using REX.Common.Robot.Reinforcement;
    using REX.Common.Revit.Geometry;
    using Rebar = Autodesk.Revit.DB.Structure.Rebar;

    /// <summary>
    /// Модуль армирования балки в среде Autodesk Revit 
    /// </summary>
    internal partial class ReinfFactoryRevit : ReinfFactoryBase, ReinfFactory
    {
        #region Методы проверки ошибок

        /// <summary>
        /// Методы проверки ошибок
        /// </summary>
        private void CheckDialog(REX.Common.REXParameter.ParameterState[] param)
        {
            // Defaults to Yes, so when no dialog is shown the method never cancels.
            DialogResult result = DialogResult.Yes;
            // Starts as Applied and becomes Error once any section reports Error or Unrulable.
            REX.Common.REXParameter.ParameterState paramState = REX.Common.REXParameter.ParameterState.Applied;

            // Reads param up to m_REXSectMng.Count, so param must hold at least one state per
            // managed section.
            for (int i = 0; i < m_REXSectMng.Count; i++)
            {
                if (param[i] == REX.Common.REXParameter.ParameterState.Error ||
                    param[i] == REX.Common.REXParameter.ParameterState.Unrulable)
                {
                    paramState = REX.Common.REXParameter.ParameterState.Error;
                    break;
                }
            }

            // The user is asked only when both conditions hold: there are other rebars to delete
            // and some section failed. Errors with nothing to delete pass silently.
            if (m_delRebarOTHER.Count != 0 &&
                paramState == REX.Common.REXParameter.ParameterState.Error)
            {
                // The text comes from module resources, and the window is parented to the
                // extension's host window.
                result = MessageBox.Show(
                    ThisExtension.GetWindowForParent(),
                    REX.DReinfBeam.Resources.Strings.Texts.ErrorReinforcementInfo,
                    REX.DReinfBeam.Resources.Strings.Texts.REX_ModuleDescription,
                    MessageBoxButtons.YesNo);
            }

            #region 6.   Анализ результата диалога
            // Answering No turns into a Cancel-level error on the extension with an empty message.
            // Yes, or no dialog at all, just returns.
            if (result == DialogResult.No)
                ((Extension)ThisExtension).GenerateError(
                    string.Empty,
                    REXErrorLevel.Cancel);
            #endregion 6. 
        }

        #endregion

        /// <summary>
        /// Внесение данных для расчета арматуры в модель RSA
        /// </summary>
        /// <param name="import">Объект импорта данных в RSA</param>
        /// <param name="GeomPar">Геометрия расчетного сечения</param>
        /// <param name="StirPar">Параметры хомутов</param>
        /// <param name="BarPar">Параметры стержней</param>
        /// <param name="ShrPar">Деформационная арматура</param>
        /// <param name="SteelPar">Параметры стержней для импорта армирования в РСА</param>
        /// <param name="Reinf">Схемы раскладки арматуры внутри зон</param>
        /// <param name="dbParm">Модифицированные параметры сортат</param>
        /// <param name="ext">Ссылка на главный объект расширения</param>
        /// <param name="_ErrCode">Код ошибки (если функция завершилась с ошибкой)</param>
        /// <returns>>Если операция в RSA завершилась с ошибкой, то возвращается false</returns>
        private bool ExportToRobot(
            RobotImport import,
            RnfBeamGeomParam GeomPar,
            RnfBeamStirParam StirPar,
            RnfBeamBarParam BarPar,
            RnfBeamShrParam ShrPar,
            RnfBeamSteelElemParam SteelPar,
            RnfBeamReinforcement Reinf,
            RCAD_DB_Bar[] dbParm,
            Extension ext,
            bool IsReinfObject,
            bool _IsFreezed,
            bool _TransferGeometry,
            bool _TransferReinforcement,
            REXMaterialConcrete _ConcretePar,
            out int _ErrCode)
        {
            // Set to 0 on entry and left at 0 by every return path in this method. Failure is
            // reported only through the false result.
            _ErrCode = 0;

            #region Проверка наличия Робота
            // Any exception while reaching the Robot application counts the same as its absence:
            // the export returns false before touching any data.
            try
            {
                // Checked before anything else, so no shape regeneration or data change happens
                // when Robot is unavailable.
                if (this.ThisExtension.Robot.RobotApplication == null)
                    return false;
            }
            catch (System.Exception)
            {
                return false;
            }
            #endregion

            // Without a cached Robot beam there is nothing to write into, so the method fails
            // early.
            if (m_RobotBeam == null)
                return false;

            // NoUI mode later suppresses progress reporting and also permits the rebar transfer
            // even when the reinforcement is not frozen.
            bool IsSilent = ext.ExtensionContext.Control.NoUI;

            import.RobotInteractive = false;

            // paramRnf and arbitRnf are aliases to the shared data, so changes made through
            // ext.Data below are seen through them.
            Data.ParametricReinf paramRnf = ext.Data.ParamRnf;
            // Holds the arbitrary (free-form) shape lists, which are handled separately from the
            // parametric ones.
            var arbitRnf = ext.Data.ArbitRnf;

            // Shape lists are refreshed only when reinforcement is to be sent. A geometry-only
            // export keeps whatever shapes are already stored.
            if (_TransferReinforcement)
            {
                // Existing parametric shapes are cleared and rebuilt from Reinf and SteelPar
                // against the Robot shape database name.
                if (paramRnf.Exist)
                {
                    ext.Data.ParamRnf.Clear();
                    // The rebuild uses the shape database that the import object reports.
                    GetParametricShapesCG(Reinf, SteelPar, import.GetShapeDbName());
                }

                // Because && binds tighter than ||, this reads as (arbitrary exists AND source is
                // RSA AND shape DB differs) OR (source is not RSA). Example: after a previous
                // export set SourceProgram to RST, the second branch is true, so arbitrary shapes
                // are regenerated even if none exist yet.
                if (arbitRnf.Exist && ext.Data.SourceProgram == eSourceProgram.RSA && ext.Data.ShapeDbName != import.GetShapeDbName() ||
                    ext.Data.SourceProgram != eSourceProgram.RSA)
                    GetArbitraryShapes(ext.Data.BarDbName, import.GetShapeDbName(), m_REXRebarMng.GetDbPath());
            }

            #region 1. Экспорт схемы армирования в РСА

            // The beam must be an RC beam object. Any other type ends the export with false.
            bbm.RCBeam beam = m_RobotBeam as bbm.RCBeam;
            if (beam == null)
                return false;

            // The element count is synced only when element IDs were supplied in the settings.
            if (m_Settings.ElementIDs != null)
                m_RobotBeam.NumberOfElements = m_Settings.ElementIDs.Count;

            // The steel object is also passed by ref to CreateRnf later, so the grade names chosen
            // here apply to the bars created there.
            butl.RCSteel steel = beam.Steel as butl.RCSteel;

            if (_TransferReinforcement)
            {
                // Transverse and longitudinal steel grades come from the settings and are set only
                // when reinforcement is being transferred.
                steel.set_SelectedName(butl.IRCSteelType.I_ST_TRANSVERSE_BARS, m_Settings.TranSteelName);
                steel.set_SelectedName(butl.IRCSteelType.I_ST_LONGITUDINAL_BARS, m_Settings.LongSteelName);
            }
            #region 1.1.  Создание армирования
            (beam.Reinforcement as butl.RCReinforcement).Freeze(false);

            #region 1.1.1. Добавление геометрии армирования

            // These contours are outputs filled by ConvertBeamGeom. The initial empty lists are
            // replaced.
            List<double> topContour = new List<double>();
            List<double> bottomContour = new List<double>();
            double supWidth, Depth;
            // The geometry converter is built with a zero origin, unlike the bar converter below,
            // which uses a full transform.
            double[] Position = new double[3] { 0, 0, 0 };
            AREXRnf2RobotRebarNew r2r = new AREXRnf2RobotRebarNew(
                import.GetNewRobotReinfShapeCode(), Position, 0, 0);
            Data data = ext.Data;
            var geometry = data.GeomData;
            // Holds one position per support, measured to the support's left face in the 2D face
            // coordinates used by ConvertBeamGeom.
            double[] supPos = new double[geometry.GeomNumberSupp];
            // Stays zero throughout the loop, so the subtraction below removes nothing.
            double supWidthLeft = 0;
            //1.1.1.2. Геометрия опор

            List<RobotImport.eBeamSuppType> suppTypes = new List<RobotImport.eBeamSuppType>();

            // Walks every support and fills supPos and suppTypes with one entry each.
            for (int j = 0; j < geometry.GeomNumberSupp; j++)
            {
                // Read support widths through data.GetGeomSupp.
                double supPosition = data.GetGeomSupp(j);
                // Rewrites the shared geometry data in place: DOWN_SEPERATE supports become
                // DOWN_JOINT, and this persists after the export.
                if (geometry.GeomSuppConnect[j] == TypeSupportConnect.DOWN_SEPERATE)
                    geometry.GeomSuppConnect[j] = TypeSupportConnect.DOWN_JOINT;

                // The first support sits at half its width, and each later one adds the preceding
                // span. Example: first width 0.4 and spans 5 and 6 give supPos 0.2, 5.2, 11.2.
                if (j == 0)
                    supPos[j] = supPosition / 2;
                else
                    supPos[j] = supPos[j - 1] + geometry.GeomSpan[j - 1] - supWidthLeft;

                // Keeps supWidthLeft at zero for every later support.
                if (j != 0) supWidthLeft = 0;
                // Every support is exported as pinned, whatever its connection type.
                suppTypes.Add(RobotImport.eBeamSuppType.PINNED);
            }

            // Turns spans, outline, support positions and top/bottom edge numbers into RSA top and
            // bottom contours, a depth and a support width.
            r2r.ConvertBeamGeom(
                geometry.GeomNumberSpan, //пролеты
                geometry.OutlineContur, //контур
                supPos, //Позиции опор левого торца сечения в системе координат 2D граней
                geometry.GeomSupp,
                GeomPar.intTopEdgeNum,
                GeomPar.intBottomEdgeNum, //Номера граней сечения с верхним и нижним армированием в системе 2D граней
                out Depth,
                out supWidth,
                out topContour,
                out bottomContour);

            // The computed geometry is written to RSA only on request. Otherwise the RSA beam
            // keeps its existing shape.
            if (_TransferGeometry)
                import.SetBeamGeom(
                    ref beam,
                    topContour,
                    bottomContour,
                    suppTypes,
                    Depth,
                    supWidth,
                    _ConcretePar);

            #endregion

            #region 1.1.2. Задание рамок армирования и необходимого коэффициента использования

            // Covers are set unconditionally, even when neither geometry nor reinforcement is
            // transferred.
            bbm.RCBeamCalcOptions beamCalcOptions = beam.CalculationOptions;
            // Bottom, top and side covers all take the same distance from the stirrup form data.
            beamCalcOptions.CoverBottom = ext.Data.FormsStrr.NewCover.Distance;
            beamCalcOptions.CoverTop = ext.Data.FormsStrr.NewCover.Distance;
            beamCalcOptions.CoverSide = ext.Data.FormsStrr.NewCover.Distance;

            #endregion

            #region 1.1.2. Добавление арматурных элементов
            // Bars go to RSA only when transfer is requested, a reinforcement object exists, and
            // either the freeze was chosen or the run is silent.
            if (_TransferReinforcement && IsReinfObject &&
                (_IsFreezed || IsSilent)) //если выбрана обрезка армирования или обрезка прошла успешно 
            {
                // Parametric bars and stirrups are collected separately because CreateRnf takes
                // them as distinct lists.
                List<RobotRebarNew> parBars = new List<RobotRebarNew>();
                List<RobotRebarNew> parStirs = new List<RobotRebarNew>();

                double[] originPt = new double[3];
                AREXRnfUtil r = new AREXRnfUtil();
                //берем первую точку контура уже в финальных координатах
                int nInd;
                // The origin point index depends on outline direction: clockwise outlines start
                // one vertex after the bottom edge number, others at it.
                if (GeomPar.blnIsOutlineClockwise)
                    nInd = GeomPar.intBottomEdgeNum + 1;
                else
                    nInd = GeomPar.intBottomEdgeNum;
                // Reads that outline vertex into originPt, which becomes the origin of the bar
                // transform.
                r.GetFromPnt(originPt, 1, GeomPar.dblOutline, nInd);

                // Maps local X to global Z, local Y to global X and local Z to global Y. The third
                // global coordinate is therefore the one compared with support positions in
                // GetRsaStirSpan.
                REX.Common.Geometry.TransformDbl tran = new REX.Common.Geometry.TransformDbl();
                tran.BasisX = new double[] { 0, 0, 1 };
                tran.BasisY = new double[] { 1, 0, 0 };
                tran.BasisZ = new double[] { 0, 1, 0 };
                tran.Origin = originPt;
                AREXRnf2RobotRebarNew r2rbar = new AREXRnf2RobotRebarNew(
                    import.GetNewRobotReinfShapeCode(),
                    tran);

                // When top bars are divided with type 2, one group of top bars exists per span.
                // Otherwise there is a single group. Example: 3 spans with type 2 gives
                // barAreaCoef 3.
                int barAreaCoef = BarPar.blnTopBarDivision && BarPar.intTopBarDivisionType == 2 ? GeomPar.intSpanNum : 1;
                // The same rule based on the bottom division settings. This count drives the
                // bottom-bar loop below.
                int stirAreaCoef = BarPar.blnBottomBarDivision && BarPar.intBottomBarDivisionType == 2 ? GeomPar.intSpanNum : 1;

                if (paramRnf.Exist)
                {
                    #region Использование ParamShapes

                    #region Продольные стержни основной арматуры - нижние
                    // Assumes DownBars holds stirAreaCoef groups, each with at least intDownBarNum
                    // bars.
                    if (Reinf.intDownBarNum > 0)
                    {
                        for (int i = 0; i < stirAreaCoef; i++)
                        {
                            for (int j = 0; j < Reinf.intDownBarNum; j++)
                            {
                                AREXRnfShapeBar bar = paramRnf.DownBars[i][j];
                                RobotRebarNew tempBar = null;

                                // A bar split into segments is exported one segment at a time, so
                                // each piece gets its own span number.
                                bool isBarDivided = bar.SegmentCount > 1;
                                if (isBarDivided)
                                {
                                    foreach (AREXRnfShapeBar divBar in bar.ShapeSegments)
                                    {
                                        tempBar = r2rbar.ConvertBar(divBar);
                                        tempBar.BarType = butl.IRCBarType.I_BT_BAR;
                                        tempBar.BarSubType = butl.IRCBarSubType.I_BST_BOTTOM;
                                        // The span comes from the segment's own extent, not from
                                        // the whole bar's.
                                        tempBar.Span = (ushort)GetRsaBarSpan(GeomPar, divBar);
                                        parBars.Add(tempBar);
                                    }
                                }
                                else
                                {
                                    tempBar = r2rbar.ConvertBar(bar);
                                    tempBar.BarType = butl.IRCBarType.I_BT_BAR;
                                    tempBar.BarSubType = butl.IRCBarSubType.I_BST_BOTTOM;
                                    tempBar.Span = (ushort)GetRsaBarSpan(GeomPar, bar);
                                    parBars.Add(tempBar);
                                }
                            }
                        }
                    }
                    #endregion
                    #region Продольные стержни основной арматуры - верхние
                    // Mirrors the bottom-bar block using barAreaCoef and UpBars, tagged as top
                    // bars.
                    if (Reinf.intUpBarNum > 0)
                    {
                        for (int i = 0; i < barAreaCoef; i++)
                        {
                            for (int j = 0; j < Reinf.intUpBarNum; j++)
                            {
                                AREXRnfShapeBar bar = paramRnf.UpBars[i][j];
                                RobotRebarNew tempBar = null;

                                // Segmented top bars are also exported per segment.
                                bool isBarDivided = bar.SegmentCount > 1;
                                if (isBarDivided)
                                {
                                    foreach (AREXRnfShapeBar divBar in bar.ShapeSegments)
                                    {
                                        tempBar = r2rbar.ConvertBar(divBar);
                                        tempBar.BarType = butl.IRCBarType.I_BT_BAR;
                                        tempBar.BarSubType = butl.IRCBarSubType.I_BST_TOP;
                                        tempBar.Span = (ushort)GetRsaBarSpan(GeomPar, divBar);
                                        parBars.Add(tempBar);
                                    }
                                }
                                else
                                {
                                    tempBar = r2rbar.ConvertBar(bar);
                                    tempBar.BarType = butl.IRCBarType.I_BT_BAR;
                                    tempBar.BarSubType = butl.IRCBarSubType.I_BST_TOP;
                                    tempBar.Span = (ushort)GetRsaBarSpan(GeomPar, bar);
                                    parBars.Add(tempBar);
                                }
                            }
                        }
                    }
                    #endregion

                    #region Продольные стержни дополнительной арматуры - нижние
                    // Additional bottom bars are grouped per zone i. AddDownBars[i] must hold at
                    // least intAddDownBarNum[i] bars.
                    for (int i = 0; i < Reinf.intAddDownBarNum.GetLength(0); i++)
                    {
                        if (Reinf.intAddDownBarNum[i] > 0)
                        {
                            for (int j = 0; j < Reinf.intAddDownBarNum[i]; j++)
                            {
                                RobotRebarNew tempBar = r2rbar.ConvertBar(paramRnf.AddDownBars[i][j]);
                                tempBar.BarType = butl.IRCBarType.I_BT_BAR;
                                tempBar.BarSubType = butl.IRCBarSubType.I_BST_BOTTOM;
                                tempBar.Span = (ushort)GetRsaBarSpan(GeomPar, paramRnf.AddDownBars[i][j]);
                                parBars.Add(tempBar);
                            }
                        }
                    }
                    #endregion
                    #region Продольные стержни дополнительной арматуры - верхние
                    // Additional top bars follow the same per-zone layout with AddUpBars.
                    for (int i = 0; i < Reinf.intAddUpBarNum.GetLength(0); i++)
                    {
                        if (Reinf.intAddUpBarNum[i] > 0)
                        {
                            for (int j = 0; j < Reinf.intAddUpBarNum[i]; j++)
                            {
                                RobotRebarNew tempBar = r2rbar.ConvertBar(paramRnf.AddUpBars[i][j]);
                                tempBar.BarType = butl.IRCBarType.I_BT_BAR;
                                tempBar.BarSubType = butl.IRCBarSubType.I_BST_TOP;
                                tempBar.Span = (ushort)GetRsaBarSpan(GeomPar, paramRnf.AddUpBars[i][j]);
                                parBars.Add(tempBar);
                            }
                        }
                    }
                    #endregion
                    #region Противоусадочные стержни
                    // Shrinkage bars are optional. The count comes from Reinf.ShrBar while the
                    // shapes come from paramRnf.ShrBars, so the two must stay in step.
                    if (Reinf.ShrBar != null)
                    {
                        if (Reinf.ShrBar.GetLength(0) > 0)
                        {
                            for (int i = 0; i < Reinf.ShrBar.GetLength(0); i++)
                            {
                                RobotRebarNew tempBar = r2rbar.ConvertBar(paramRnf.ShrBars[i]);
                                // These are sent as crack-width bars with no top or bottom
                                // subtype.
                                tempBar.BarType = butl.IRCBarType.I_BT_BEAM_CRACKED_WIDTH_BAR;
                                tempBar.BarSubType = butl.IRCBarSubType.I_BST_NOT_DEFINED;
                                tempBar.Span = (ushort)GetRsaBarSpan(GeomPar, paramRnf.ShrBars[i]);
                                parBars.Add(tempBar);
                            }
                        }
                    }
                    #endregion
                    #region Хомуты
                    //1.1.2.1.4. Основные хомуты
                    if (Reinf.Stir.GetLength(0) > 0)
                    {
                        // Stirrups, their shapes in paramRnf.Stirrups and their distribution zones
                        // in Reinf.DZone are index-aligned.
                        for (int i = 0; i < Reinf.Stir.GetLength(0); i++)
                        {
                            RobotRebarNew tempBar = r2rbar.ConvertStir(paramRnf.Stirrups[i]);
                            tempBar.BarType = butl.IRCBarType.I_BT_STIRRUP;
                            tempBar.BarSubType = butl.IRCBarSubType.I_BST_NOT_DEFINED;
                            // Insertion points come from the zone layout. Their count later feeds
                            // the progress step total.
                            r2rbar.SetInsPnts(tempBar, Reinf.DZone[i], true);
                            parStirs.Add(tempBar);
                        }
                    }
                    #endregion
                    #region Противоусадочные хомуты
                    if (Reinf.ShrStir != null)
                    {
                        if (Reinf.ShrStir.GetLength(0) > 0)
                        {
                            // Shrinkage stirrups pair ShrStirrups with ShrDZone by index.
                            for (int i = 0; i < Reinf.ShrStir.GetLength(0); i++)
                            {
                                RobotRebarNew tempBar = r2rbar.ConvertStir(paramRnf.ShrStirrups[i]);
                                // Always placed in span 1, whereas ordinary stirrups get their
                                // span list from GetRsaStirSpan.
                                tempBar.Span = 1;
                                tempBar.BarType = butl.IRCBarType.I_BT_BEAM_CRACKED_WIDTH_STIRRUP;
                                tempBar.BarSubType = butl.IRCBarSubType.I_BST_NOT_DEFINED;
                                r2rbar.SetInsPnts(tempBar, Reinf.ShrDZone[i], true);
                                parStirs.Add(tempBar);
                            }
                        }
                    }
                    #endregion

                    // Runs after both stirrup kinds are collected, so shrinkage stirrups also
                    // receive a Spans list from their insertion points.
                    foreach (RobotRebarNew parStir in parStirs)
                    {
                        List<short> spans = GetRsaStirSpan(GeomPar, parStir, tran);
                        parStir.Spans = spans;
                    }
                    #endregion
                }
                #region Использование ArbitraryShapes

                // Declared outside the arbitrary branch so the step count and creation code can
                // test them even when no arbitrary shapes exist.
                List<RobotRebarNew> parBarsArb = new List<RobotRebarNew>();
                List<RobotRebarNew> parStirsArb = new List<RobotRebarNew>();

                #region Конвертация

                if (arbitRnf.Exist)
                {
                    #region Хомуты
                    if (arbitRnf.Stirrups.Count > 0)
                    {
                        // iStir pairs each stirrup with StirZones by position. Stirrups beyond the
                        // zone list keep their converted insertion points.
                        int iStir = 0;
                        foreach (AREXRnfShapeStirrup stir in arbitRnf.Stirrups)
                        {
                            RobotRebarNew tempBar = r2rbar.ConvertStir(stir);
                            tempBar.BarType = butl.IRCBarType.I_BT_STIRRUP;
                            tempBar.BarSubType = butl.IRCBarSubType.I_BST_NOT_DEFINED;
                            // Zones are applied only when a zone entry exists for this stirrup and
                            // holds at least one zone.
                            if (arbitRnf.StirZones.Count > iStir && arbitRnf.StirZones[iStir].NumZones > 0)
                            {
                                // Which SetInsPnts overload is used depends on whether the
                                // stirrup's third point coordinate is below 1e-3.
                                if (stir.GetStirrup().dblPoints[2] < 1e-3)
                                    r2rbar.SetInsPnts(tempBar, new[] { arbitRnf.StirZones[iStir].GetZonesArray() }, false);
                                else
                                    r2rbar.SetInsPnts(stir.GetStirrup(), tempBar, arbitRnf.StirZones[iStir].GetZonesArray());
                            }
                            parStirsArb.Add(tempBar);
                            iStir++;
                        }
                        // Spans are assigned only after every arbitrary stirrup is converted and
                        // positioned.
                        foreach (RobotRebarNew parStir in parStirsArb)
                        {
                            List<short> spans = GetRsaStirSpan(GeomPar, parStir, tran);
                            parStir.Spans = spans;
                        }
                    }
                    #endregion
                    #region Стержни
                    if (arbitRnf.Bars.Count > 0)
                    {
                        // The outline's bounding box gives the mid-height used to split arbitrary
                        // bars into top and bottom.
                        double[] bbox = REX.Common.Geometry.REXGeometry.GetBoundaryBox(GeomPar.dblOutline);
                        // Example: box entries 1 and 4 of 0 and 0.6 give yMiddle 0.3.
                        double yMiddle = 0.5 * (bbox[1] + bbox[4]);

                        int iBar = 0;
                        foreach (AREXRnfShapeBar bar in arbitRnf.Bars)
                        {
                            RobotRebarNew tempBar = r2rbar.ConvertBar(bar);
                            tempBar.BarType = butl.IRCBarType.I_BT_BAR;
                            tempBar.Span = (ushort)GetRsaBarSpan(GeomPar, bar);

                            // A bar whose point coordinate at index 4 lies below yMiddle is
                            // bottom, otherwise top. With yMiddle 0.3, a value of 0.05 gives
                            // bottom.
                            if (bar.GetBar().dblPoints[4] < yMiddle)
                                tempBar.BarSubType = butl.IRCBarSubType.I_BST_BOTTOM;
                            else
                                tempBar.BarSubType = butl.IRCBarSubType.I_BST_TOP;

                            // Bar zones pair with bars by position and are applied only when
                            // present and non-empty.
                            if (arbitRnf.BarZones.Count > iBar && arbitRnf.BarZones[iBar].NumZones > 0)
                                r2rbar.SetInsPnts(bar.GetBar(), tempBar, arbitRnf.BarZones[iBar].GetZonesArray());
                            parBarsArb.Add(tempBar);
                            iBar++;
                        }
                    }
                    #endregion

                }
                #endregion
                #endregion

                #region Создание арматуры

                // The total progress steps equal the insertion points of every bar and stirrup to
                // create, plus fixed steps.
                int nSteps = 0;
                if (paramRnf.Exist)
                {
                    for (int i = 0; i < parBars.Count; i++)
                    {
                        nSteps += parBars[i].InsertionPoints.Count;
                    }
                    for (int i = 0; i < parStirs.Count; i++)
                    {
                        nSteps += parStirs[i].InsertionPoints.Count;
                    }
                }
                if (arbitRnf.Exist)
                {
                    for (int i = 0; i < parBarsArb.Count; i++)
                    {
                        nSteps += parBarsArb[i].InsertionPoints.Count;
                    }
                    for (int i = 0; i < parStirsArb.Count; i++)
                    {
                        nSteps += parStirsArb[i].InsertionPoints.Count;
                    }
                }
                // Adds four fixed steps. Example: two bars with one point each and ten stirrup
                // points give 16 steps.
                nSteps += 4;
                // The progress bar is touched only in interactive runs.
                if (!IsSilent)
                {
                    ext.System.SystemBase.Tools.Prograss.Steps = nSteps;
                    ext.System.SystemBase.Tools.Prograss.Step();
                }

                butl.RCReinforcement reinf = beam.Reinforcement as butl.RCReinforcement;
                var bars = reinf.Bars;
                var geomRSA = beam.Geometry;

                if (!IsSilent)
                {
                    ext.System.SystemBase.Tools.Prograss.Step();
                }

                // Arbitrary bars are created before parametric ones. The progress object is null
                // in silent runs.
                if (arbitRnf.Exist)
                    import.CreateRnf(ref reinf, ref steel, ref parBarsArb, ref parStirsArb, IsSilent ? null : ext.System.SystemBase.Tools.Prograss, RobotImport.eCreateRnfType.CreateArbitrary);

                if (paramRnf.Exist)
                    import.CreateRnf(ref reinf, ref steel, ref parBars, ref parStirs, IsSilent ? null : ext.System.SystemBase.Tools.Prograss, RobotImport.eCreateRnfType.CreateParametric);

                #endregion

                // The reinforcement was unfrozen for editing, and here it returns to the state the
                // caller requested.
                reinf.Freeze(_IsFreezed);

                // After a successful transfer, the data is marked as RST-sourced content-generator
                // shapes. This makes the regeneration test at the top true on the next export.
                ext.Data.UsingContentGenerator = true;
                ext.Data.BarDbName = import.GetDbName();
                ext.Data.SourceProgram = eSourceProgram.RST;
                ext.Data.EnableDynamicUpdate = false;
                // Info data is cleared so that stale results are not shown against the new
                // reinforcement.
                ext.Data.InfoData.Clear();

                RobotOM.IRConcrBeam irBeam = beam as RobotOM.IRConcrBeam;
                (ext.Robot.Parameters as REX.Common.Parameters.REXParametersControl<RobotOM.RobotApplication, int>).SaveToHost(irBeam.UniqueId, REX.Common.REXSystem.DataOperationType.Write);

                // This extra step is taken only when the Revit progress flag is set, independent
                // of IsSilent.
                if (m_flagProgressRevit)
                    ext.System.SystemBase.Tools.Prograss.Step();
            }
            #endregion

            #endregion

            #endregion

            beam = null;
            return true;
        }

        #region Методы взаимодействия с Robot
        /// <summary>
        /// Returns the 1-based span containing the midpoint of entries 2 and 5 of the bar's point
        /// bounding box, or 0 when it falls in no span.
        /// </summary>
        private int GetRsaBarSpan(RnfBeamGeomParam BeamGeomParam, AREXRnfShapeBar bar)
        {
            double[] barBBox = REX.Common.Geometry.REXGeometry.GetBoundaryBox(bar.GetBar().dblPoints);
            // Entries 2 and 5 are averaged, and that value is measured along the same axis as the
            // support positions.
            double xMiddle = 0.5 * (barBBox[2] + barBBox[5]);

            // dblSupPos must hold intSpanNum + 1 entries. Intervals are half-open, so a midpoint
            // exactly on an inner support belongs to the following span.
            for (int i = 0; i < BeamGeomParam.intSpanNum; i++)
            {
                // Example: dblSupPos 0, 5, 11 and a midpoint of 7 match at i = 1, so the method
                // returns span 2.
                if (xMiddle >= BeamGeomParam.dblSupPos[i] && (xMiddle < BeamGeomParam.dblSupPos[i + 1]))
                    return i + 1;
            }

            // Returned for midpoints before the first support or at or past the last one. The
            // caller casts it to ushort unchanged.
            return 0;
        }

        /// <summary>
        /// Produces one span number per insertion point that lies inside a span. Points outside
        /// every span are skipped, so the list can be shorter than the points.
        /// </summary>
        private List<short> GetRsaStirSpan(RnfBeamGeomParam BeamGeomParam, RobotRebarNew bar, REX.Common.Geometry.TransformDbl tran)
        {
            List<short> spans = new List<short>();
            for (int j = 0; j < bar.InsertionPoints.Count; j++)
            {
                double[] currPt = bar.InsertionPoints[j].GetDoubleArray();
                // Points are moved to global coordinates with the same transform used for
                // conversion, so their third coordinate matches the support axis.
                currPt = REX.Common.Geometry.REXGeometry.TransformSinglePt2Global(currPt, tran);

                for (int i = 0; i < BeamGeomParam.intSpanNum; i++)
                {
                    // Uses the same half-open test as GetRsaBarSpan. Example: a point at 5.0 with
                    // supports 0, 5, 11 gives span 2.
                    if (currPt[2] >= BeamGeomParam.dblSupPos[i] && (currPt[2] < BeamGeomParam.dblSupPos[i + 1]))
                    {
                        spans.Add((short)(i + 1)); break;
                    }
                }
            }
            return spans;
        }
        #endregion

        #region Методы получения информации
        /// <summary>
        /// Метод получения дополнительной информации о возможных арматурных стержнях.
        /// </summary>
        /// <returns>Список диаметров арматурных стержней, вписывающихся 
        /// в устанавливаемое армирование и конфликтующих с ним, удаляемый при переармировании </returns>
        private List<double> GetDiamList()
        {
            // Stays empty unless there is REX rebar to replace. User rebar diameters are gathered
            // only inside that branch.
            List<double> diamList = new List<double>();
            if (m_delRebarREX.Count > 0)
            {
                //Заменяемая арматура REX
                #region  
                foreach (Rebar data in m_delRebarREX)
                {
                    // Looks up each rebar's type in the active document, which is where the
                    // diameter is read from.
                    RebarBarType type = m_activeDocument.GetElement(data.GetTypeId()) as RebarBarType;

                    double diameter = m_REXRebarMng.GetDiameter(type);

                    // Each diameter is added once, however many rebars share it.
                    if (diamList.Contains(diameter) == false)
                        diamList.Add(diameter);
                }
                #endregion
                //Заменяемая арматура пользователя
                #region
                foreach (Rebar data in m_delRebarUSER)
                {
                    RebarBarType type = m_activeDocument.GetElement(data.GetTypeId()) as RebarBarType;

                    double diameter = m_REXRebarMng.GetDiameter(type);

                    if (diamList.Contains(diameter) == false)
                        diamList.Add(diameter);
                }
                #endregion

                // Sorted ascending before return.
                diamList.Sort();
            }
            return diamList;
        }

        private List<int> GetBarRebarBarFamiliesList(List<string> Description)
        {

            // familiesIDs and Description grow together, so entry k of each refers to the same bar
            // kind.
            List<int> familiesIDs = new List<int>();
            Data data = ((Extension)ThisExtension).Data;

            // A null argument gets a local list, so the caller sees no descriptions. A supplied
            // list is emptied and refilled.
            if (Description == null)
                Description = new List<string>();
            else
                Description.Clear();

            #region Рабочие стержни параметрической арматуры
            // Only the first bar of the first group stands for all main bottom bars, and that
            // group must not be empty.
            if (data.ParamRnf.DownBars.Count > 0)
            {
                REX.Common.Reinforcement.RnfBar bar = data.ParamRnf.DownBars[0][0].GetBar();
                RebarBarType type = null;
                // Content-generator names are tried first, then the older family naming. Without
                // the generator, lookup is by diameter and steel.
                if (data.UsingContentGenerator)
                {
                    string workBarName = GetNameRebarCG(bar.dblDiam, bar.strSteel);
                    string nameFam = GetRebarTypeFamNameCG(workBarName, bar.strSteel);
                    type = GetRevitRebar(nameFam);
                    if (type == null)
                    {
                        nameFam = GetOldRebarTypeFamNameCG(workBarName, bar.strSteel);
                        type = GetRevitRebar(nameFam);
                    }
                }
                else
                    type = GetRevitRebar(bar.dblDiam, bar.strSteel);

                // If no matching Revit type is found, the bar kind is skipped and no description
                // is added.
                if (type != null)
                {
                    int id = type.Id.IntegerValue;
                    familiesIDs.Add(id);
                    Description.Add(REX.DReinfBeam.Resources.Strings.Texts.RebarDescMainBottomBars);//"Main workbars bottom"
                }
            }
            // Same lookup for the main top bars, using the first bar of the first group.
            if (data.ParamRnf.UpBars.Count > 0)
            {
                REX.Common.Reinforcement.RnfBar bar = data.ParamRnf.UpBars[0][0].GetBar();
                RebarBarType type = null;
                if (data.UsingContentGenerator)
                {
                    string workBarName = GetNameRebarCG(bar.dblDiam, bar.strSteel);
                    string nameFam = GetRebarTypeFamNameCG(workBarName, bar.strSteel);
                    type = GetRevitRebar(nameFam);
                    if (type == null)
                    {
                        nameFam = GetOldRebarTypeFamNameCG(workBarName, bar.strSteel);
                        type = GetRevitRebar(nameFam);
                    }
                }
                else
                    type = GetRevitRebar(bar.dblDiam, bar.strSteel);

                if (type != null)
                {
                    int id = type.Id.IntegerValue;
                    familiesIDs.Add(id);
                    Description.Add(REX.DReinfBeam.Resources.Strings.Texts.RebarDescMainTopBars);//"Main workbars upper"
                }
            }
            // One entry is added per non-empty zone of additional bottom bars, so the same type ID
            // can appear several times.
            if (data.ParamRnf.AddDownBars.Count > 0)
            {
                foreach (List<REX.Common.Reinforcement.AREXRnfShapeBar> listAdd in data.ParamRnf.AddDownBars)
                {
                    if (listAdd.Count > 0)
                    {
                        REX.Common.Reinforcement.RnfBar bar = listAdd[0].GetBar();
                        RebarBarType type = null;
                        if (data.UsingContentGenerator)
                        {
                            string workBarName = GetNameRebarCG(bar.dblDiam, bar.strSteel);
                            string nameFam = GetRebarTypeFamNameCG(workBarName, bar.strSteel);
                            type = GetRevitRebar(nameFam);
                            if (type == null)
                            {
                                nameFam = GetOldRebarTypeFamNameCG(workBarName, bar.strSteel);
                                type = GetRevitRebar(nameFam);
                            }
                        }
                        else
                            type = GetRevitRebar(bar.dblDiam, bar.strSteel);

                        if (type != null)
                        {
                            int id = type.Id.IntegerValue;
                            familiesIDs.Add(id);
                            Description.Add(REX.DReinfBeam.Resources.Strings.Texts.RebarDescAddBottomBars);//"Additional workbars bottom"
                        }
                    }
                }
            }
            // Additional top bars are handled zone by zone in the same way.
            if (data.ParamRnf.AddUpBars.Count > 0)
            {
                foreach (List<REX.Common.Reinforcement.AREXRnfShapeBar> listAdd in data.ParamRnf.AddUpBars)
                {
                    if (listAdd.Count > 0)
                    {
                        REX.Common.Reinforcement.RnfBar bar = listAdd[0].GetBar();
                        RebarBarType type = null;
                        if (data.UsingContentGenerator)
                        {
                            string workBarName = GetNameRebarCG(bar.dblDiam, bar.strSteel);
                            string nameFam = GetRebarTypeFamNameCG(workBarName, bar.strSteel);
                            type = GetRevitRebar(nameFam);
                            if (type == null)
                            {
                                nameFam = GetOldRebarTypeFamNameCG(workBarName, bar.strSteel);
                                type = GetRevitRebar(nameFam);
                            }
                        }
                        else
                            type = GetRevitRebar(bar.dblDiam, bar.strSteel);

                        if (type != null)
                        {
                            int id = type.Id.IntegerValue;
                            familiesIDs.Add(id);
                            Description.Add(REX.DReinfBeam.Resources.Strings.Texts.RebarDescAddTopBars);//"Additional workbars upper"
                        }
                    }
                }
            }
            #endregion

            #region Противоусадочные стержни параметрической арматуры
            // Shrinkage bars are represented by their first bar only.
            if (data.ParamRnf.ShrBars.Count > 0)
            {
                REX.Common.Reinforcement.RnfBar bar = data.ParamRnf.ShrBars[0].GetBar();
                RebarBarType type = null;
                if (data.UsingContentGenerator)
                {
                    string workBarName = GetNameRebarCG(bar.dblDiam, bar.strSteel);
                    string nameFam = GetRebarTypeFamNameCG(workBarName, bar.strSteel);
                    type = GetRevitRebar(nameFam);
                    if (type == null)
                    {
                        nameFam = GetOldRebarTypeFamNameCG(workBarName, bar.strSteel);
                        type = GetRevitRebar(nameFam);
                    }
                }
                else
                    type = GetRevitRebar(bar.dblDiam, bar.strSteel);

                if (type != null)
                {
                    int id = type.Id.IntegerValue;
                    familiesIDs.Add(id);
                    Description.Add(REX.DReinfBeam.Resources.Strings.Texts.RebarDescAntiShrinkBars);//"Antishrink bars"
                }
            }
            #endregion

            #region Профильная арматура
            // Arbitrary bars are listed only when the data did not come from RST. After a Robot
            // export sets RST, this block is skipped.
            if (data.SourceProgram != eSourceProgram.RST && data.ArbitRnf.Bars.Count > 0)
            {
                // Unlike the parametric kinds, each arbitrary bar is looked up and may add its own
                // entry.
                for (int i = 0; i < data.ArbitRnf.Bars.Count; i++)
                {
                    REX.Common.Reinforcement.RnfBar bar = data.ArbitRnf.Bars[i].GetBar();
                    RebarBarType type = null;
                    if (data.UsingContentGenerator)
                    {
                        string workBarName = GetNameRebarCG(bar.dblDiam, bar.strSteel);
                        string nameFam = GetRebarTypeFamNameCG(workBarName, bar.strSteel);
                        type = GetRevitRebar(nameFam);
                        if (type == null)
                        {
                            nameFam = GetOldRebarTypeFamNameCG(workBarName, bar.strSteel);
                            type = GetRevitRebar(nameFam);
                        }
                    }
                    else
                        type = GetRevitRebar(bar.dblDiam, bar.strSteel);

                    if (type != null)
                    {
                        int id = type.Id.IntegerValue;
                        familiesIDs.Add(id);
                        Description.Add(REX.DReinfBeam.Resources.Strings.Texts.RebarDescArbitBar);//"Arbitrary bars"
                    }
                }
            }
            #endregion

            #region Остальные элементы
            // User-placed rebars are checked one by one against the beam axis. Those not aligned
            // with it are reported as arbitrary bars.
            if (m_delRebarUSER.Count > 0)
            {
                // Builds a copy of the section transform with its axes rotated: new X takes old Y,
                // new Y takes old Z, and new Z takes old X.
                REX.Common.Geometry.TransformDbl sectTran = new REX.Common.Geometry.TransformDbl(m_REXSectMng.REXElement().rvtTransform.GetTransformDbl());
                REX.Common.Geometry.TransformDbl tran = new REX.Common.Geometry.TransformDbl(sectTran);
                sectTran.BasisY.CopyTo(tran.BasisX, 0);
                sectTran.BasisZ.CopyTo(tran.BasisY, 0);
                sectTran.BasisX.CopyTo(tran.BasisZ, 0);
                Extension ext = (Extension)ThisExtension;
                // Geometry is initialized on demand when no support data exists yet, because the
                // origin shift below needs the first support width.
                if (ext.Data.GeomData.GeomSupp == null)
                    ext.Data.GeomData = InitializeGeometry();
                // Shifts the origin along its first coordinate by half the first support width
                // minus the mid-span face origin X.
                tran.Origin[0] -= 0.5 * ext.Data.GeomData.GeomSupp[0] - m_REXSectMng.SectionParam(REX.Common.Revit.Geometry.REXSectionTypeCut.MiddleSpan).transformFace.Origin.X;

                // Reuses the rebar manager's converter when available, otherwise creates one for
                // the active document.
                REX.ContentGenerator.Converters.RVTFamilyConverter rvtFamConv = m_REXRebarMng.GetRvtFamilyConverter();
                if (rvtFamConv == null)
                    rvtFamConv = new ContentGenerator.Converters.RVTFamilyConverter(m_activeDocument, true);

                // Absolute components let the comparison ignore which way the axis points.
                double[] xAxis = new double[] { Math.Abs(tran.BasisZ[0]), Math.Abs(tran.BasisZ[1]), Math.Abs(tran.BasisZ[2]) };

                Common.Geometry.REXxyz insPos = default(Common.Geometry.REXxyz), insy = default(Common.Geometry.REXxyz);
                double barRad = 0;
                int noLegs = 0;
                foreach (Rebar rebar in m_delRebarUSER)
                {
                    // Fills insPos and the other values for this rebar. The same variables are
                    // reused on every iteration.
                    rvtFamConv.GetRebarContour(rebar, ref insPos, ref barRad, ref noLegs, ref insy);
                    // Compares unit vectors with signs dropped. Example: with xAxis 1, 0, 0, an
                    // insPos of 0, 0, 2 differs by about 1.41 and is listed, while -3, 0, 0
                    // differs by 0 and is skipped.
                    if (REX.Common.Geometry.REXGeometry.GetLength(
                            REX.Common.Geometry.REXGeometry.Subtract(
                                REX.Common.Geometry.REXGeometry.GetUnitVector(new double[] { Math.Abs(insPos.x), Math.Abs(insPos.y), Math.Abs(insPos.z) }),
                                REX.Common.Geometry.REXGeometry.GetUnitVector(xAxis))) > 0.01)
                    {
                        // The rebar's own type ID is used, so several rebars of one type add
                        // repeated entries.
                        int id = rebar.GetTypeId().IntegerValue;
                        familiesIDs.Add(id);
                        Description.Add(REX.DReinfBeam.Resources.Strings.Texts.RebarDescArbitBar);//"Arbitrary bars"
                    }
                }
            }
            #endregion

            // May be empty, and may contain duplicate IDs. Each ID lines up with the description
            // at the same index.
            return familiesIDs;
        }
        #endregion
    }
}
