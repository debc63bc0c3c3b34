/*
 * Resolves rebar bar types and keeps footing reinforcement data in step with a rebar database when
 * the extension runs in Revit. GetStirRebarBarFamiliesList collects Revit bar type ids, with a
 * parallel list of descriptions, for the first parametric stirrup, the arbitrary stirrups and user
 * rebars whose contour direction matches the element's local Z axis. DbRnfUpdate walks the
 * footing, slab, dowel, arbitrary bar, parametric stirrup and arbitrary stirrup groups in a fixed
 * order. It consumes diameter and steel names by a running index, fills the dialog data and writes
 * database values into the bars through UpdateBar2Robot and UpdateStir2Robot. UpdateArbitMaterials
 * recomputes the material index of every arbitrary bar and stirrup. All of them read and change
 * the shared Data object reached through ThisExtension.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Autodesk.Revit;
using Autodesk.Revit.DB;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.UI;
using Autodesk.Revit.Attributes;
using Application = Autodesk.Revit.ApplicationServices.Application;
using Autodesk.Revit.DB.Structure;

using RobotOM;

using REX.API.Reinforcement;
using REX.Common;
using REX.Common.Reinforcement;
using REX.Common.Structural.Concrete;
using REX.Common.Geometry;
using REX.Common.Revit.Geometry;
using REX.Common.Revit.Concrete;
using Rebar = Autodesk.Revit.DB.Structure.Rebar;



namespace REX.DReinfFootingSpread
{
    /// <summary>
    /// Container for common functions used by extension for RCAD
    /// </summary>
    internal partial class ReinfFactoryRevit : ReinfFactoryBase, ReinfFactory
    {
        /// <summary>
        ///  Возвращает список Id стержней арматуры, выделенных пользователем в плане,
        ///  получая их из коллекций ArbitraryReinf
        /// </summary>
        private List<int> GetStirRebarBarFamiliesList(List<string> Description)
        {
            // Returned ids run parallel to Description: each Add here is paired with one
            // Description.Add, so index i in both lists refers to the same bar.
            List<int> RebarBarTypeIds = new List<int>();

            // Data is fetched on every call by casting ThisExtension, so the method sees whatever
            // reinforcement the extension currently holds.
            Data Data = ((Extension)ThisExtension).Data;
            // A list passed in is emptied and refilled, so the caller gets the descriptions; a
            // null argument is replaced by a local list, and the descriptions then stay inside
            // this method.
            if(null == Description)
                Description = new List<string>();
            else
                Description.Clear();

            // Only the first parametric stirrup is resolved, so the parametric group contributes
            // at most one id however many stirrups it has.
            if (Data.ParamRnf.Stirrups.Count > 0)
            {
                // хомут основной
                RnfStirrup Stirr = Data.ParamRnf.Stirrups[0].GetStirrup();
                Autodesk.Revit.DB.Structure.RebarBarType RvtType = null;

                // если работаем из Content Generator
                if (Data.UsingContentGenerator)
                {
                    // определяем имя арматурного стержня
                    string DbName = GetNameRebarCG(Stirr.dblDiam, Stirr.strSteel);
                    // The Content Generator family name is the database bar name and steel joined
                    // by a hyphen, as built by GetRebarTypeFamNameCG.
                    string FamName = GetRebarTypeFamNameCG(DbName, Stirr.strSteel);

                    RvtType = GetRevitRebar(FamName);
                    if (null == RvtType)
                    {
                        // If no type exists under the current naming, the older name that also
                        // carries the database suffix is tried before giving up.
                        FamName = GetOldRebarTypeFamNameCG(DbName, Stirr.strSteel);
                        RvtType = GetRevitRebar(FamName);
                    }
                }
                else
                    RvtType = GetRevitRebar(Stirr.dblDiam, Stirr.strSteel);

                // As with the arbitrary stirrups below, a missing bar type adds no entry to
                // either list, so the two stay aligned.
                if (null != RvtType)
                {
                    // The id is stored as its integer value, not as an ElementId.
                    int BarId = RvtType.Id.IntegerValue;
                    RebarBarTypeIds.Add(BarId);

                    Description.Add(REX.DReinfFootingSpread.Resources.Strings.Texts.RebarDescStirrup);
                }
            }

            // Arbitrary stirrups and user rebars are only gathered when the data did not come from
            // RST; for RST only the parametric stirrup can appear.
            if (Data.SourceProgram != eSourceProgram.RST)
            {
                // Each arbitrary stirrup is looked up exactly like the parametric one, and the
                // results keep the order of ArbitRnf.Stirrups.
                if (Data.ArbitRnf.Stirrups.Count > 0)
                    for (int i = 0; i < Data.ArbitRnf.Stirrups.Count; i++)
                    {
                        RnfStirrup Stirr = Data.ArbitRnf.Stirrups[i].GetStirrup();
                        Autodesk.Revit.DB.Structure.RebarBarType RvtType = null;

                        // если работаем из Content Generator
                        if (Data.UsingContentGenerator)
                        {
                            // определяем имя арматурного стержня
                            string DbName = GetNameRebarCG(Stirr.dblDiam, Stirr.strSteel);
                            string FamName = GetRebarTypeFamNameCG(DbName, Stirr.strSteel);

                            RvtType = GetRevitRebar(FamName);
                            if (null == RvtType)
                            {
                                FamName = GetOldRebarTypeFamNameCG(DbName, Stirr.strSteel);
                                RvtType = GetRevitRebar(FamName);
                            }
                        }
                        else
                            RvtType = GetRevitRebar(Stirr.dblDiam, Stirr.strSteel);
                        
                        if (null != RvtType)
                        {
                            int BarId = RvtType.Id.IntegerValue;
                            RebarBarTypeIds.Add(BarId);

                            Description.Add(REX.DReinfFootingSpread.Resources.Strings.Texts.RebarDescArbitStir);
                        }
                    }

                // m_delRebarUSER holds Revit Rebar elements; only those whose contour vector lines
                // up with the element's Z axis are kept, and their own type ids are used without
                // any lookup by diameter.
                if (m_delRebarUSER.Count > 0)
                {
                    REXElement El = m_REXSectMng.REXElement();
                    // The manager's converter is reused when available; otherwise a new one is
                    // built on the active document.
                    REX.ContentGenerator.Converters.RVTFamilyConverter fConverter = m_REXRebarMng.GetRvtFamilyConverter();
                    if (null == fConverter)
                        fConverter = new REX.ContentGenerator.Converters.RVTFamilyConverter(m_commandData.Application.ActiveUIDocument.Document, true);

                    // Absolute components of the element's local Z axis, so a reversed axis still
                    // matches.
                    double[] vABS = new double[3] { Math.Abs(El.rvtTransform.BasisZ[0]), Math.Abs(El.rvtTransform.BasisZ[1]), Math.Abs(El.rvtTransform.BasisZ[2]) };
                    REXxyz pt = new REXxyz();
                    REXxyz vec = new REXxyz();
                    double dblDiam = 0;
                    int elemFlag = 0;
                    foreach (Rebar rb in m_delRebarUSER)
                    {
                        // GetRebarContour fills pt, dblDiam, elemFlag and vec by reference; only
                        // pt is read afterwards, as a direction.
                        fConverter.GetRebarContour(rb, ref pt, ref dblDiam, ref elemFlag, ref vec);
                        // Both directions are reduced to absolute components and normalised, then
                        // compared. For Z axis (0,0,1) and pt (0,0,-3), the unit vectors are both
                        // (0,0,1), the distance is 0 and the rebar is kept. For pt (3,0,4) the
                        // unit vector is (0.6,0,0.8), the distance is about 0.63 and the rebar is
                        // skipped.
                        if (0.01 > REXGeometry.GetLength(REXGeometry.Subtract(REXGeometry.GetUnitVector(new double[]{Math.Abs(pt.x), Math.Abs(pt.y), Math.Abs(pt.z)}), 
                                                                              REXGeometry.GetUnitVector(vABS))))
                        {
                            // The id comes from the rebar element itself, so the bar type already
                            // placed in the model is reported.
                            int BarId = rb.GetTypeId().IntegerValue;
                            RebarBarTypeIds.Add(BarId);

                            Description.Add(REX.DReinfFootingSpread.Resources.Strings.Texts.RebarDescArbitStir);
                        }
                    }
                }
            }
            return RebarBarTypeIds;
        }
        /// <summary>
        /// Builds the current family name as Diam and Steel joined by a hyphen, for example "12"
        /// and "B500" give "12-B500".
        /// </summary>
        private string GetRebarTypeFamNameCG(string Diam, string Steel)
        {
            string suffix = m_REXRebarMng.DbNameCG;
            if (4 < suffix.Length)
                suffix = suffix.Substring(4);

            return Diam + "-" + Steel;
        }
        /// <summary>
        /// Builds the older family name by appending the manager's DbNameCG after a further hyphen,
        /// so it differs from the current name only by that suffix.
        /// </summary>
        private string GetOldRebarTypeFamNameCG(string Diam, string Steel)
        {
            string suffix = m_REXRebarMng.DbNameCG;

            return Diam + "-" + Steel + "-" + suffix;
        }

        /// <summary>
        /// Plain holder for a comment, mark and schedule mark plus two int-keyed flag maps; the
        /// constructor creates both dictionaries, so they are never null on a new instance.
        /// </summary>
        private class RebarParams
        {
            public string Comment, Mark, ScheduleMark;

            public Dictionary<int,bool> ViewUnobscured, ViewAsSolid;

            public RebarParams()
            {
                ViewUnobscured = new Dictionary<int, bool>();
                ViewAsSolid = new Dictionary<int, bool>();
            }

        }

        /// <summary>
        /// Обновление данных арматурных стержней с помощью Database Editor
        /// </summary>
        private bool DbRnfUpdate(string BarDbName, List<string> BarDiameterNames, List<string> BarSteels, List<string> StirDiameterNames, List<string> StirSteels,
                                 bool SetParamBars, bool ArbitraryOnly)
        {
            // Content Generator Converter
            REX.ContentGenerator.Converters.REXFamilyConverter RexFamConv = new REX.ContentGenerator.Converters.REXFamilyConverter();
            // Database reads go through RobotOM.
            RexFamConv.Settings.DatabaseAccess = REX.ContentGenerator.Converters.EDBAccess.RobotOM;
            // Database
            REX.ContentGenerator.Families.REXRebarBarTypeDescription RebarDbDesc = new REX.ContentGenerator.Families.REXRebarBarTypeDescription(BarDbName);
            // One description object is shared by every lookup in this method; UpdateBar2Robot and
            // UpdateStir2Robot overwrite its Steel and BarSize each time.
            RebarDbDesc.Directory = m_REXRebarMng.GetDbPath();

            Data.ParametricReinf       ParamRnf = ((Extension)ThisExtension).Data.ParamRnf;
            Data.ArbitraryReinf        ArbitRnf = ((Extension)ThisExtension).Data.ArbitRnf;
            string DiamName = "";
            string Steel = "";
            // Idx is the cursor into BarDiameterNames and BarSteels. The full footing and slab
            // branches each take two entries, dowels one, and arbitrary bars one per bar. In
            // ArbitraryOnly mode the footing, slab and dowel groups advance Idx by just one each
            // when present.
            int Idx = 0;

            // параметры по умолчанию
            REXBar DefRexBar = m_REXRebarMng.REXFamilyBars[0];
            // Defaults come from the first family bar, its first parameter set and the first hook;
            // they fill the dialog data when a group has no names to use.
            REXBarParam DefRexBarParam = m_REXRebarMng.REXFamilyBars[0].GetParameter(0);
            REXHook DefRexHook = m_REXRebarMng.REXFamilyHooks[0];

            
            // расчет подошвы
            if(false == ArbitraryOnly)
            {
                Data.UserCntrlRnfBot FormsRnfB = ((Extension)ThisExtension).Data.FormsRnfB;
            
                // First name pair of the footing group: it is written into Bars[1] and shown as
                // the long-direction rebar.
                if((0 < ParamRnf.Bars.Count) && (0 < BarDiameterNames.Count) && (0 < BarSteels.Count))
                {
                    // РОСТ 31473
                    DiamName = BarDiameterNames[Idx];
                    Steel = BarSteels[Idx];
                    // устанавливаем стержень через РОСТ
                    if(true == SetParamBars)
                    {
                        // The bar is read, changed through ref and stored back with SetBar only
                        // when the database lookup succeeded; on failure the stored bar keeps its
                        // old values.
                        RnfBar Bar = ParamRnf.Bars[1].GetBar();
                        if(true == UpdateBar2Robot(RexFamConv, RebarDbDesc, ref Bar, DiamName, Steel))
                            ParamRnf.Bars[1].SetBar(Bar);
                    }
                    // обновляем информацию о стержне по Content Generator'у
                    FormsRnfB.RebarLong = GetRexRebarCG(DiamName, Steel, out FormsRnfB.ParamLong);
                    // The long-direction hook is taken from Bars[0]'s start hook, while the
                    // diameter above went to Bars[1].
                    FormsRnfB.HookLong  = GetRexHookCG(ParamRnf.Bars[0].GetBar().intHookStart);

                    FormsRnfB.Cntrl_FamilesSteelLong = Steel;
                    FormsRnfB.Cntrl_FamilesRebarLong = DiamName;
                    FormsRnfB.Cntrl_FamilesHookLong = ParamRnf.Bars[0].GetBar().intHookStart.ToString();
                    Idx++;

                    // РОСТ 31474
                    DiamName = BarDiameterNames[Idx];
                    // Second name pair: written into Bars[0] and shown as the width-direction
                    // rebar, with its hook taken from Bars[1].
                    Steel    = BarSteels[Idx];
                    // устанавливаем стержень через РОСТ
                    if(true == SetParamBars)
                    {
                        RnfBar Bar = ParamRnf.Bars[0].GetBar();
                        if(true == UpdateBar2Robot(RexFamConv, RebarDbDesc, ref Bar, DiamName, Steel))
                            ParamRnf.Bars[0].SetBar(Bar);
                    }
                    // обновляем информацию о стержне по Content Generator'у
                    FormsRnfB.RebarWidth = GetRexRebarCG(DiamName, Steel, out FormsRnfB.ParamWidth);
                    FormsRnfB.HookWidth = GetRexHookCG(ParamRnf.Bars[1].GetBar().intHookStart);

                    FormsRnfB.Cntrl_FamilesSteelWidth = Steel;
                    FormsRnfB.Cntrl_FamilesRebarWidth = DiamName;
                    FormsRnfB.Cntrl_FamilesHookWidth = ParamRnf.Bars[1].GetBar().intHookStart.ToString();
                    Idx++;
                }
                else
                {
                    // Without bars or names the footing dialog fields fall back to the default
                    // bar, parameters and hook, and the control texts to their names.
                    FormsRnfB.RebarWidth = DefRexBar;
                    FormsRnfB.ParamWidth = DefRexBarParam;
                    FormsRnfB.HookWidth = DefRexHook;

                    FormsRnfB.RebarLong = DefRexBar;
                    FormsRnfB.ParamLong = DefRexBarParam;
                    FormsRnfB.HookLong = DefRexHook;

                    FormsRnfB.Cntrl_FamilesSteelWidth = DefRexBarParam.Material.Name;
                    FormsRnfB.Cntrl_FamilesRebarWidth = DefRexBar.Name;
                    FormsRnfB.Cntrl_FamilesHookWidth = DefRexHook.Name;

                    FormsRnfB.Cntrl_FamilesSteelLong = DefRexBarParam.Material.Name;
                    FormsRnfB.Cntrl_FamilesRebarLong = DefRexBar.Name;
                    FormsRnfB.Cntrl_FamilesHookLong = DefRexHook.Name;
                }
            }
            else
            {
                // пропускаем
                if (0 < ParamRnf.Bars.Count)
                    Idx++;
            }

            // арматура плиты
            Data.UserCntrlRnfTop FormsRnfT = ((Extension)ThisExtension).Data.FormsRnfT;
            // The slab group mirrors the footing group on Bars[2] and Bars[3]: the first name pair
            // goes to Bars[3] as the long rebar and the second to Bars[2] as the width rebar.
            if(false == ArbitraryOnly)
            {
                // The slab needs more than two bars and more than two name entries, since its
                // names start after the two consumed by the footing.
                if((2 < ParamRnf.Bars.Count) && (2 < BarDiameterNames.Count) && (2 < BarSteels.Count))
                {
                    // РОСТ 31473
                    DiamName = BarDiameterNames[Idx];
                    Steel    = BarSteels[Idx];
                    // устанавливаем стержень через РОСТ
                    if(true == SetParamBars)
                    {
                        RnfBar Bar = ParamRnf.Bars[3].GetBar();
                        if(true == UpdateBar2Robot(RexFamConv, RebarDbDesc, ref Bar, DiamName, Steel))
                            ParamRnf.Bars[3].SetBar(Bar);
                    }
                    // обновляем информацию о стержне по Content Generator'у
                    FormsRnfT.RebarLong = GetRexRebarCG(DiamName, Steel, out FormsRnfT.ParamLong);
                    FormsRnfT.HookLong  = GetRexHookCG(ParamRnf.Bars[2].GetBar().intHookStart);

                    FormsRnfT.Cntrl_FamilesSteelLong = Steel;
                    FormsRnfT.Cntrl_FamilesRebarLong = DiamName;
                    FormsRnfT.Cntrl_FamilesHookLong = ParamRnf.Bars[2].GetBar().intHookStart.ToString();
                    Idx++;

                    // РОСТ 31474
                    DiamName = BarDiameterNames[Idx];
                    Steel    = BarSteels[Idx];
                    // устанавливаем стержень через РОСТ
                    if(true == SetParamBars)
                    {
                        RnfBar Bar = ParamRnf.Bars[2].GetBar();
                        if(true == UpdateBar2Robot(RexFamConv, RebarDbDesc, ref Bar, DiamName, Steel))
                            ParamRnf.Bars[2].SetBar(Bar);
                    }
                    // обновляем информацию о стержне по Content Generator'у
                    FormsRnfT.RebarWidth = GetRexRebarCG(DiamName, Steel, out FormsRnfT.ParamWidth);
                    FormsRnfT.HookWidth = GetRexHookCG(ParamRnf.Bars[3].GetBar().intHookStart);

                    FormsRnfT.Cntrl_FamilesSteelWidth = Steel;
                    FormsRnfT.Cntrl_FamilesRebarWidth = DiamName;
                    FormsRnfT.Cntrl_FamilesHookWidth = ParamRnf.Bars[3].GetBar().intHookStart.ToString();
                    Idx++;
                }
                else
                {
                    FormsRnfT.RebarWidth = DefRexBar;
                    FormsRnfT.ParamWidth = DefRexBarParam;
                    FormsRnfT.HookWidth = DefRexHook;

                    FormsRnfT.RebarLong = DefRexBar;
                    FormsRnfT.ParamLong = DefRexBarParam;
                    FormsRnfT.HookLong = DefRexHook;

                    FormsRnfT.Cntrl_FamilesSteelWidth = DefRexBarParam.Material.Name;
                    FormsRnfT.Cntrl_FamilesRebarWidth = DefRexBar.Name;
                    FormsRnfT.Cntrl_FamilesHookWidth = DefRexHook.Name;

                    FormsRnfT.Cntrl_FamilesSteelLong = DefRexBarParam.Material.Name;
                    FormsRnfT.Cntrl_FamilesRebarLong = DefRexBar.Name;
                    FormsRnfT.Cntrl_FamilesHookLong = DefRexHook.Name;
                }
            }
            else
            {
                // пропускаем
                if (2 < ParamRnf.Bars.Count)
                    Idx++;
            }

            // причальная арматура
            Data.UserCntrlRnfDowel FormsRnfD = ((Extension)ThisExtension).Data.FormsRnfD;
            if(false == ArbitraryOnly)
            {
                // Dowels use one name pair for every dowel, and Idx is checked against both lists
                // before it is read.
                if((0 < ParamRnf.Dowels.Count) && (Idx < BarDiameterNames.Count) && (Idx < BarSteels.Count))
                {
                    DiamName = BarDiameterNames[Idx];
                    Steel    = BarSteels[Idx];
                    if(true == SetParamBars)
                    {
                        for(int i = 0; i < ParamRnf.Dowels.Count; i++)
                        {
                            RnfBar Bar = ParamRnf.Dowels[i].GetBar();
                            if(true == UpdateBar2Robot(RexFamConv, RebarDbDesc, ref Bar, DiamName, Steel))
                                ParamRnf.Dowels[i].SetBar(Bar);
                        }
                    }

                    FormsRnfD.RebarMain = GetRexRebarCG(DiamName, Steel, out FormsRnfD.ParamMain);
                    // Top and bottom hooks on the form come from the first dowel's start and end
                    // hooks.
                    FormsRnfD.HookTop  = GetRexHookCG(ParamRnf.Dowels[0].GetBar().intHookStart);
                    FormsRnfD.HookBot  = GetRexHookCG(ParamRnf.Dowels[0].GetBar().intHookEnd);

                    FormsRnfD.Cntrl_FamilesSteel = Steel;
                    FormsRnfD.Cntrl_FamilesRebar = DiamName;
                    FormsRnfD.Cntrl_FamilesHookTop = ParamRnf.Dowels[0].GetBar().intHookStart.ToString();
                    FormsRnfD.Cntrl_FamilesHookBot = ParamRnf.Dowels[0].GetBar().intHookEnd.ToString();
                    Idx++;
                }
                else
                {
                    FormsRnfD.RebarMain = DefRexBar;
                    FormsRnfD.ParamMain = DefRexBarParam;
                    FormsRnfD.HookTop = DefRexHook;
                    FormsRnfD.HookBot = DefRexHook;
                    
                    FormsRnfD.Cntrl_FamilesSteel = DefRexBarParam.Material.Name;
                    FormsRnfD.Cntrl_FamilesRebar = DefRexBar.Name;
                    FormsRnfD.Cntrl_FamilesHookTop = DefRexHook.Name;
                    FormsRnfD.Cntrl_FamilesHookBot = DefRexHook.Name;
                }
            }
            else
            {
                // пропускаем
                if (0 < ParamRnf.Dowels.Count)
                    Idx++;
            }

            // Arbitrary bars are updated even when SetParamBars is false and even in ArbitraryOnly
            // mode.
            if((0 < ArbitRnf.Bars.Count) && (Idx < BarDiameterNames.Count) && (Idx < BarSteels.Count))
            {
                string dSaveDiam = "", dSaveSteel = "";
                for(int i = 0; i < ArbitRnf.Bars.Count; i++)
                {
                    RnfBar Bar = ArbitRnf.Bars[i].GetBar();
                    // When names run out, the last pair read is reused. With Idx 5, six names and
                    // three bars, bar 0 takes entry 5 and bars 1 and 2 reuse it.
                    if(BarDiameterNames.Count > (Idx+i))
                    {
                        DiamName = BarDiameterNames[Idx+i];
                        dSaveDiam = DiamName;
                        Steel    = BarSteels[Idx+i];
                        dSaveSteel = Steel;
                    }
                    else
                    {
                        // If Idx+i is already past the list on the first bar, dSaveDiam and
                        // dSaveSteel are still empty and the lookup is made with empty names.
                        DiamName = dSaveDiam;
                        Steel    = dSaveSteel;
                    }
                    if(true == UpdateBar2Robot(RexFamConv, RebarDbDesc, ref Bar, DiamName, Steel))
                        ArbitRnf.Bars[i].SetBar(Bar);
                }

                // This total is not read again, because the stirrup section resets Idx.
                Idx += ArbitRnf.Bars.Count;
            }

            // главная арматура хомута
            Data.UserCntrlRnfStirr FormsRnfS = ((Extension)ThisExtension).Data.FormsRnfS;

            // Stirrups use their own name lists, so the cursor starts again at zero.
            Idx = 0;
            if(false == ArbitraryOnly)
            {
                // One name pair is applied to every parametric stirrup, and the form shows the
                // first stirrup's start hook.
                if((0 < ParamRnf.Stirrups.Count) && (0 < StirSteels.Count) && (0 < StirDiameterNames.Count))
                {
                    DiamName = StirDiameterNames[Idx];
                    Steel = StirSteels[Idx];
                    if(true == SetParamBars)
                    {
                        for(int i = 0; i < ParamRnf.Stirrups.Count; i++)
                        {
                            RnfStirrup Stirr = ParamRnf.Stirrups[i].GetStirrup();
                            if(true == UpdateStir2Robot(RexFamConv, RebarDbDesc, ref Stirr, DiamName, Steel))
                                ParamRnf.Stirrups[i].SetStirrup(Stirr);
                        }
                    }

                    FormsRnfS.RebarMain = GetRexRebarCG(DiamName, Steel, out FormsRnfS.ParamMain);
                    FormsRnfS.HookMain = GetRexHookCG(ParamRnf.Stirrups[0].GetStirrup().intHookStart);

                    FormsRnfS.Cntrl_FamilesSteel = Steel;
                    FormsRnfS.Cntrl_FamilesRebar = DiamName;
                    FormsRnfS.Cntrl_FamilesHook = ParamRnf.Stirrups[0].GetStirrup().intHookStart.ToString();
                    Idx++;
                }
                else
                {
                    FormsRnfS.RebarMain = DefRexBar;
                    FormsRnfS.ParamMain = DefRexBarParam;
                    // The default stirrup hook is the third family hook, not the first one used
                    // for bars.
                    FormsRnfS.HookMain = m_REXRebarMng.REXFamilyHooks[2];
                    
                    FormsRnfS.Cntrl_FamilesSteel = DefRexBarParam.Material.Name;
                    FormsRnfS.Cntrl_FamilesRebar = DefRexBar.Name;
                    FormsRnfS.Cntrl_FamilesHook = m_REXRebarMng.REXFamilyHooks[2].Name;
                }
            }
            else
            {
                // пропускаем
                if (0 < ParamRnf.Stirrups.Count)
                    Idx++;
            }

            // арб. хомуты
            if((0 < ArbitRnf.Stirrups.Count) && (Idx < StirSteels.Count) && (Idx <= StirDiameterNames.Count))
            {
                // Arbitrary stirrups follow the same reuse rule as arbitrary bars: entries past
                // the end of the list repeat the last pair read.
                string dSaveDiam = "", dSaveSteel = "";
                for(int i = 0; i < ArbitRnf.Stirrups.Count; i++)
                {
                    RnfStirrup Stirr = ArbitRnf.Stirrups[i].GetStirrup();
                    if(StirDiameterNames.Count > (Idx+i))
                    {
                        DiamName = StirDiameterNames[Idx+i];
                        dSaveDiam = DiamName;
                        Steel    = StirSteels[Idx+i];
                        dSaveSteel = Steel;
                    }
                    else
                    {
                        DiamName = dSaveDiam;
                        Steel    = dSaveSteel;
                    }
                    if(true == UpdateStir2Robot(RexFamConv, RebarDbDesc, ref Stirr, DiamName, Steel))
                        ArbitRnf.Stirrups[i].SetStirrup(Stirr);
                }

                Idx += ArbitRnf.Stirrups.Count;
            }
            // The converter is closed only here, after every lookup has been made.
            RexFamConv.Close();
            // Always reports success; failed lookups only leave the affected bars unchanged.
            return true;
        }

        /// <summary>
        /// For each arbitrary bar and stirrup, rebuilds the Content Generator name from its
        /// diameter and steel, fetches the family bar, parameters and both hooks, and stores the
        /// resulting material index. SteelPar and dbParm are passed by ref to GetMaterialDataCG, so
        /// it can change both.
        /// </summary>
        private bool UpdateArbitMaterials(ref RnfSpreadFootSteelElemParam SteelPar, 
                                          ref Rcad.Common.RCAD_DB_Bar[] dbParm)
        {
            Data.ArbitraryReinf ArbitRnf = ((Extension)ThisExtension).Data.ArbitRnf;

            string mDiam = "";
            string mSteel = "";
            for (int i = 0; i < ArbitRnf.Bars.Count; i++)
            {
                // Bars and stirrups are read, changed and written back with SetBar or SetStirrup;
                // only intMaterialIdx is updated.
                RnfBar Bar = ArbitRnf.Bars[i].GetBar();
                mSteel = Bar.strSteel;
                mDiam = GetNameRebarCG(Bar.dblDiam, mSteel);

                // параметры
                REXBarParam Par;
                REXBar RexBar = GetRexRebarCG(mDiam, mSteel, out Par);
                REXHook Hook1 = GetRexHookCG(Bar.intHookStart);
                REXHook Hook2 = GetRexHookCG(Bar.intHookEnd);

                Bar.intMaterialIdx = GetMaterialDataCG(ref SteelPar, ref dbParm, false, RexBar, Par, Hook1, Hook2);

                ArbitRnf.Bars[i].SetBar(Bar);

            }

            for (int i = 0; i < ArbitRnf.Stirrups.Count; i++)
            {
                RnfStirrup Stirr = ArbitRnf.Stirrups[i].GetStirrup();
                mSteel = Stirr.strSteel;
                mDiam = GetNameRebarCG(Stirr.dblDiam, mSteel);

                // параметры
                REXBarParam Par;
                REXBar RexBar = GetRexRebarCG(mDiam, mSteel, out Par);
                REXHook Hook1 = GetRexHookCG(Stirr.intHookStart);
                REXHook Hook2 = GetRexHookCG(Stirr.intHookEnd);

                Stirr.intMaterialIdx = GetMaterialDataCG(ref SteelPar, ref dbParm, false, RexBar, Par, Hook1, Hook2);
                ArbitRnf.Stirrups[i].SetStirrup(Stirr);
            }
            return true;
        }

        /// <summary>
        /// Looks up the database entry for the given steel and size and, when found, copies its
        /// diameter, standard bend diameters, steel and hook lengths into the bar. Returns false
        /// and leaves the bar untouched when no family type is found.
        /// </summary>
        private bool UpdateBar2Robot(REX.ContentGenerator.Converters.REXFamilyConverter RexFamConv, 
                                     REX.ContentGenerator.Families.REXRebarBarTypeDescription RebarDbDesc, 
                                     ref RnfBar Bar, string DiameterName, string Steel)
        {
            // ищем соответствующий типоразмер в БД
            RebarDbDesc.Steel = Steel;
            RebarDbDesc.BarSize = DiameterName;

            REX.ContentGenerator.Families.REXFamilyType Type = RexFamConv.GetFamily( RebarDbDesc,  REX.ContentGenerator.Families.EElementType.RebarBarType, 
                                                                                                   REX.ContentGenerator.Families.EMaterial.Metal, 
                                                                                                   REX.ContentGenerator.Families.ECategoryType.Rebar);
            if(null != Type)
            {
                REX.ContentGenerator.Families.REXFamilyType_RebarBarType BarType = (Type as REX.ContentGenerator.Families.REXFamilyType_RebarBarType);
                Bar.dblDiam = BarType.Parameters.BarDiameter;
                Bar.dblBend = BarType.Parameters.StandardBendDiamBar;
                Bar.dblHookBend = BarType.Parameters.StandardBendDiamHook;
                Bar.strSteel = Steel;
                
                // Hook length is chosen by the absolute hook angle, so -135 and 135 both take
                // Angle135; any angle other than 90, 135 or 180, including 0, gives a length of 0.
                switch(Math.Abs(Bar.intHookStart))
                {
                    case 90 : Bar.dblHookStartLen = BarType.Parameters.BarHook.Angle90; break;
                    case 135: Bar.dblHookStartLen = BarType.Parameters.BarHook.Angle135; break;
                    case 180: Bar.dblHookStartLen = BarType.Parameters.BarHook.Angle180; break;
                    default : Bar.dblHookStartLen = 0; break;
                }
                switch(Math.Abs(Bar.intHookEnd))
                {
                    case 90 : Bar.dblHookEndLen = BarType.Parameters.BarHook.Angle90; break;
                    case 135: Bar.dblHookEndLen = BarType.Parameters.BarHook.Angle135; break;
                    case 180: Bar.dblHookEndLen = BarType.Parameters.BarHook.Angle180; break;
                    default : Bar.dblHookEndLen = 0; break;
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// Same lookup as UpdateBar2Robot, but it copies the stirrup bend diameters and the
        /// StirrupHook length table instead of the standard bar values.
        /// </summary>
        private bool UpdateStir2Robot(REX.ContentGenerator.Converters.REXFamilyConverter RexFamConv, 
                                      REX.ContentGenerator.Families.REXRebarBarTypeDescription RebarDbDesc, 
                                      ref RnfStirrup Stir, 
                                      string DiameterName, string Steel)
        {
            // ищем соответствующий типоразмер в БД
            RebarDbDesc.Steel = Steel;
            RebarDbDesc.BarSize = DiameterName;

            REX.ContentGenerator.Families.REXFamilyType Type = RexFamConv.GetFamily(RebarDbDesc, REX.ContentGenerator.Families.EElementType.RebarBarType,
                                                                                                 REX.ContentGenerator.Families.EMaterial.Metal,
                                                                                                 REX.ContentGenerator.Families.ECategoryType.Rebar);
            if(null != Type)
            {
                REX.ContentGenerator.Families.REXFamilyType_RebarBarType BarType = (Type as REX.ContentGenerator.Families.REXFamilyType_RebarBarType);
                Stir.dblDiam = BarType.Parameters.BarDiameter;
                Stir.dblBend = BarType.Parameters.StirrupBendDiamBar;
                Stir.dblHookBend = BarType.Parameters.StirrupBendDiamHook;
                Stir.strSteel = Steel;

                // Hook lengths use the same absolute-angle rule as bars: 90, 135 and 180 map to
                // the stirrup table, and every other angle gives 0.
                switch(Math.Abs(Stir.intHookStart))
                {
                    case 90 : Stir.dblHookStartLen = BarType.Parameters.StirrupHook.Angle90; break;
                    case 135: Stir.dblHookStartLen = BarType.Parameters.StirrupHook.Angle135; break;
                    case 180: Stir.dblHookStartLen = BarType.Parameters.StirrupHook.Angle180; break;
                    default : Stir.dblHookStartLen = 0; break;
                }
                switch(Math.Abs(Stir.intHookEnd))
                {
                    case 90 : Stir.dblHookEndLen = BarType.Parameters.StirrupHook.Angle90; break;
                    case 135: Stir.dblHookEndLen = BarType.Parameters.StirrupHook.Angle135; break;
                    case 180: Stir.dblHookEndLen = BarType.Parameters.StirrupHook.Angle180; break;
                    default : Stir.dblHookEndLen = 0; break;
                }
                return true;
            }
            return false;
        }
    }
}
