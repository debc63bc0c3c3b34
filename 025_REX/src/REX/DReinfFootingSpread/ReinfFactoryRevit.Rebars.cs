/*
 * Works out hook orientations from a bar polyline and builds the names of bars, hooks and covers.
 * It finds matching bar and hook types in the content-generator catalogs or in the Revit document,
 * and copies steel-element settings onto bars and stirrups. It also runs the rebar cycle on the
 * footing hosts. CheckReinforcement fills m_delRebarREX and m_delRebarOTHER. OnDeleteRebar first
 * records the schedule mark, comment, mark and view settings of the REX bars in m_rebarParams,
 * then deletes both lists. OnSaveData writes host info and reapplies the recorded settings to the
 * newly drawn bars, in drawing order. The shared iterator m_iter must be set before
 * CheckReinforcement resets it.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;

using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using Autodesk.Revit.ApplicationServices;

using REX.Common.Revit.Concrete;
using REX.Common.Revit.Geometry;
using REX.Common.Structural;
using REX.Common.Structural.Concrete;
using REX.Common.Geometry;
using REX.Common.Reinforcement;
using REX.Common.Revit.Parameters;
using REX.Common.Revit;
using REX.Common;

using Autodesk.REX.Framework;
using ParameterState = REX.Common.REXParameter.ParameterState;

namespace REX.DReinfFootingSpread
{
    /// <summary>
    /// Specific implementation of ReinfFactory for Revit
    /// </summary>
    partial class ReinfFactoryRevit : ReinfFactoryBase, ReinfFactory
    {
        /// <summary>
        /// Pt is a flat array of x,y,z triples holding at least two points. Only orientStr and
        /// orientEnd reach the caller. distStrHook and distEndHook are reassigned locally, so the
        /// caller's arrays never change. The start hook is judged against the first segment and the
        /// end hook against the last one.
        /// </summary>
        private void CorrectedHook(double[] Pt, double[] normal, double[] distStrHook, 
            double[] distEndHook, ref REXTypeHookOrient orientStr, ref REXTypeHookOrient orientEnd)
        {
            int iIndexPt1_Str = 0, iIndexPt2_Str = 1, iIndexPt3_Str = 2;
            int iIndexPt1_End = 0, iIndexPt2_End = 1, iIndexPt3_End = 2;

            // Calculates points 
            iIndexPt1_Str = 0;
            // The third point wraps to point 0 when the polyline has only two points. With 2
            // points Pt.Length/3 is 2, so index 2 becomes 0; with 3 points it stays 2.
            iIndexPt3_Str = iIndexPt1_Str + 2;
            if (iIndexPt3_Str >= (Pt.Length / 3)) iIndexPt3_Str = 0;

            var transform = new TransformDbl();
            double[] PtNavFirst = new double[] { Pt[3 * iIndexPt1_Str], Pt[3 * iIndexPt1_Str + 1], Pt[3 * iIndexPt1_Str + 2] };
            double[] PtNavSecond = new double[] { Pt[3 * iIndexPt2_Str], Pt[3 * iIndexPt2_Str + 1], Pt[3 * iIndexPt2_Str + 2] };
            double[] PtNavThird = new double[] { Pt[3 * iIndexPt3_Str], Pt[3 * iIndexPt3_Str + 1], Pt[3 * iIndexPt3_Str + 2] };

            // For a two-point bar a third point is made by stepping off the second point along the
            // first segment direction crossed with the normal. This gives the local frame a second
            // axis.
            if (iIndexPt3_Str == iIndexPt1_Str)
            {
                double[] vectorFace = REXGeometry.CrossProduct(REXGeometry.GetUnitVector(
                    REXGeometry.Subtract(PtNavSecond, PtNavFirst)), normal);
                PtNavThird = REXGeometry.Add(PtNavSecond, vectorFace);
            }

            // Local frame: X runs along the first segment, Y from the second point to the third,
            // and Z is their cross product. Both hooks are judged in this frame.
            double[] uX = REXGeometry.GetUnitVector(REXGeometry.Subtract(PtNavSecond, PtNavFirst));
            double[] uY = REXGeometry.GetUnitVector(REXGeometry.Subtract(PtNavThird, PtNavSecond));
            double[] uZ = REXGeometry.CrossProduct(uX, uY);

            transform.BasisX = uX;
            transform.BasisY = uY;
            transform.BasisZ = uZ;

            // Normal of the plane through the first three points. It is compared with the given
            // normal to tell whether the polyline runs the same way as that normal, which mirrors
            // left and right.
            double[] checkNormal = REXGeometry.CrossProductFace(PtNavFirst, PtNavSecond, PtNavThird);

            // A missing or zero-length start offset defaults to the first segment direction turned
            // 90° anticlockwise in the local XY plane, mapped back to global.
            if ((distStrHook == null) || (REXGeometry.GetLength(distStrHook) == 0))
            {
                double[] vectorOnPlain = REXGeometry.TransformVector2Local(uX, transform);
                distStrHook = REXGeometry.RotateXYAntiClockwise(vectorOnPlain, Math.PI / 2);
                distStrHook = REXGeometry.GetUnitVector(distStrHook);
                distStrHook = REXGeometry.TransformVector2Global(distStrHook, transform);
            }

            var PtPlus = REXGeometry.Add(PtNavFirst, distStrHook);

            // The offset tip and the segment are brought into local coordinates so the side test
            // works in XY only.
            var resultDest = REXGeometry.TransformSinglePt2Local(PtPlus, transform);
            PtNavFirst = REXGeometry.TransformSinglePt2Local(PtNavFirst, transform);
            PtNavSecond = REXGeometry.TransformSinglePt2Local(PtNavSecond, transform);

            var onLine = REXGeometry.IsPointOnLineXY(PtNavFirst, PtNavSecond, resultDest);

            // The line test result is negated. Only a step of 1, meaning the test returned -1,
            // selects the first orientation in each branch below.
            int iStep = -onLine;

            //--- analyse points of end hook
            iIndexPt2_End = Pt.Length / 3 - 2;
            iIndexPt1_End = Pt.Length / 3 - 1;
            PtNavFirst = new double[] { Pt[3 * iIndexPt2_End + 0], Pt[3 * iIndexPt2_End + 1], Pt[3 * iIndexPt2_End + 2] };
            PtNavSecond = new double[] { Pt[3 * iIndexPt1_End + 0], Pt[3 * iIndexPt1_End + 1], Pt[3 * iIndexPt1_End + 2] };

            if ((distEndHook == null) || (REXGeometry.GetLength(distEndHook) == 0))
            {
                // uX is reused here as the last segment's unit direction. Turning it keeps it unit
                // length, so no further normalising is needed.
                uX = REXGeometry.GetUnitVector(REXGeometry.Subtract(PtNavSecond, PtNavFirst));
                distEndHook = REXGeometry.TransformVector2Local(uX, transform);
                distEndHook = REXGeometry.RotateXYAntiClockwise(distEndHook, Math.PI / 2);
                distEndHook = REXGeometry.TransformVector2Global(distEndHook, transform);
            }

            PtPlus = REXGeometry.Add(PtNavSecond, distEndHook);

            resultDest = REXGeometry.TransformSinglePt2Local(PtPlus, transform);
            PtNavFirst = REXGeometry.TransformSinglePt2Local(PtNavFirst, transform);
            PtNavSecond = REXGeometry.TransformSinglePt2Local(PtNavSecond, transform);

            var onLineEnd = REXGeometry.IsPointOnLineXY(PtNavFirst, PtNavSecond, resultDest);

            int iStepEnd = -onLineEnd;

            // When the normals differ, a step of 1 gives Left for the start and Right for the end.
            // When they match, the sides are swapped. The start and end always get opposite labels
            // for the same step, because the end segment is walked in the other direction.
            if (!REXGeometry.PointsAreAlmostEqual(normal, checkNormal))
            {
                orientStr = (iStep == 1) ? REXTypeHookOrient.Left : REXTypeHookOrient.Right;
                orientEnd = (iStepEnd == 1) ? REXTypeHookOrient.Right : REXTypeHookOrient.Left;
            }
            else
            {
                if (REXGeometry.PointsAreAlmostEqual(normal, checkNormal))
                {
                    orientStr = (iStep == 1) ? REXTypeHookOrient.Right : REXTypeHookOrient.Left;
                    orientEnd = (iStepEnd == 1) ? REXTypeHookOrient.Left : REXTypeHookOrient.Right;
                }
            }
        }

        /// <summary>
        /// Builds a localized bar name from the design settings. The method tries the language of
        /// the current culture first and falls back to the "default" language. The result is empty
        /// if the settings do not load, or if no family is named "rebar".
        /// </summary>
        private string GetNameRebar(double diam, string Steel)
        {
            string name = "";
            Extension extension = this.ThisExtension as Extension;
            REX.Common.Robot.Design.DesignSettings DesignSettings = new global::REX.Common.Robot.Design.DesignSettings(extension);
            if (DesignSettings.LoadSettings())
            {
                List<REX.Common.Robot.Design.DesignFamilly> families = DesignSettings.Families.Families;
                for (int i = 0; i < families.Count; i++)
                {
                    if (families[i].Name == "rebar")
                    {
                        List<REX.Common.Robot.Design.DesignLanguage> languages = families[i].Languages;
                        name = GetNameRebar(diam, Steel, languages, extension.ThisApplication.Context2.Control.CultureInfoName);
                        if (name != "")
                            break;
                        else
                            name = GetNameRebar(diam, Steel, languages, "default");
                        break;
                    }
                }
            }
            // TrimEnd(null) removes trailing white space left by the name template.
            return name.TrimEnd(null);
        }
        /// <summary>
        /// Takes the first language whose name equals CultureInfoName. It picks the imperial or
        /// metric template with m_bImperialDiam and fills it in. The result is empty if no language
        /// matches.
        /// </summary>
        private string GetNameRebar(double diam, string Steel, List<REX.Common.Robot.Design.DesignLanguage> dl, string CultureInfoName)
        {
            string name = "";
            for (int i = 0; i < dl.Count; i++)
            {
                if (dl[i].Name == CultureInfoName)
                {
                    REX.Common.Robot.Design.DesignDescription DesignDescription = dl[i].Description;
                    if (m_bImperialDiam)//for imperial diameters
                    {
                        // Imperial sizes are a bar number prefixed "#". The diameter is scaled by
                        // 100 and divided by Data.ImpToMetric, then rounded.
                        diam = diam * 100 / Data.ImpToMetric;
                        name = DesignDescription.Imperial;
                        diam = (int)System.Math.Round(diam);
                        name = GetNameRebar(name, diam, Steel, "#");
                    }
                    else
                    {
                        // Metric diameters arrive in metres and are shown in whole millimetres, so
                        // 0.012 becomes 12.
                        diam = diam * 1000;
                        name = DesignDescription.Metric;
                        // Rounding and storing back into a double makes ToString print no
                        // decimals. Math.Round rounds midpoints to the nearest even number.
                        diam = (int)System.Math.Round(diam);
                        name = GetNameRebar(name, diam, Steel, "");
                    }
                    break;
                }
            }
            return name;
        }
        /// <summary>
        /// Expands a name template. "%d" becomes codeBar plus the diameter and "%s" becomes the
        /// steel name. Any other character after % is kept without the %. For example, "HA%d %s"
        /// with 12 and "S500" gives "HA12 S500". A template must not end in a lone %, because the
        /// character after it is always read.
        /// </summary>
        private string GetNameRebar(string str, double diam, string Steel, string codeBar)
        {
            string name = "";
            for (int i = 0; i < str.Length; i++)
            {
                string ch = str.Substring(i, 1);
                if (ch == "%")// command sign
                {
                    i++;
                    ch = str.Substring(i, 1);
                    if (ch == "d")// diameter
                        ch = codeBar + diam.ToString();
                    if (ch == "s")// steel
                        ch = Steel;
                }
                name = name + ch;
            }
            return name;
        }
        /// <summary>
        /// Returns the name of the first content-generator bar whose diameter matches within
        /// REXGeometry.EpsilonRadian and which has a parameter set for the given steel. It returns
        /// an empty string if none matches.
        /// </summary>
        private string GetNameRebarCG(double diam, string Steel)
        {
            foreach (REXBar bar in m_REXRebarMng.REXFamilyBars)
            {
                if (System.Math.Abs(bar.Diameter - diam) < REXGeometry.EpsilonRadian)
                {
                    foreach (REXBarParam p in bar.CollectionParameter)
                    {
                        if (p.Material.Name == Steel)
                            return bar.Name;
                    }
                }
            }
            return "";
        }
        /// <summary>
        /// Finds a content-generator bar by exact name and steel material. The matching parameter
        /// set comes back through BarParam. Both results are null when nothing matches.
        /// </summary>
        private REXBar GetRexRebarCG(string DiamName, string Steel, out REXBarParam BarParam)
        {
            BarParam = null;
            foreach (REXBar bar in m_REXRebarMng.REXFamilyBars)
            {
                if (bar.Name == DiamName)
                {
                    foreach (REXBarParam p in bar.CollectionParameter)
                    {
                        if (p.Material.Name == Steel)
                        {
                            BarParam = p;
                            return bar;
                        }
                    }
                }
            }
            return null;
        }
        private REXHook GetRexHookCG(int Angle)
        {
            foreach (REXHook hook in m_REXRebarMng.REXFamilyHooks)
            {
                // Hook angles are stored in radians and converted to degrees here. The requested
                // angle is taken as an absolute value, so -90 and 90 find the same hook.
                if (System.Math.Abs(hook.Angle * (180 / Math.PI) - System.Math.Abs((double)Angle)) < REXGeometry.EpsilonRadian)
                    return hook;
            }
            return null;
        }
        private string GetNameHook(int ang)
        {
            // Localized hook label such as "<NameHook> - 135 deg.", while the content-generator
            // name is just the number.
            return Resources.Strings.Texts.NameHook + " - " + ang.ToString() + " deg.";
        }
        private string GetNameHookCG(int ang)
        {
            return ang.ToString();
        }
        /// <summary>
        /// Cover names use millimetres for SI units; otherwise the value is scaled by 100 and
        /// divided by Data.ImpToMetric. The value is truncated, not rounded. For example, 0.0509 m
        /// gives 50.9, then 50, and the name "REX_Cover_50".
        /// </summary>
        private string GetNameCover(double cover)
        {
            if (this.ThisExtension.ThisApplication.Context2.Engine.Units.UnitsSystem == REXUnitsSystemType.REXSI)
                cover = cover * 1000;
            else
                cover = cover * 100 / Data.ImpToMetric;
            cover = (int)cover;
            return "REX_Cover_" + cover.ToString();
        }
        /// <summary>
        /// Searches the manager's own bar types first, then every bar type in the document. The
        /// first exact name match wins; the result is null if neither list has one.
        /// </summary>
        private RebarBarType GetRevitRebar(string FamilyName)
        {
            var nestedBarTypes = m_REXRebarMng.FamilyBars;

            if(nestedBarTypes.Count > 0)
            {
                foreach (var barType in nestedBarTypes)
                {
                    if (barType.Name == FamilyName)
                    {
                        return barType;
                    }
                }
            }

            var allBarTypes = m_REXRebarMng.GetDocumentRebarBarTypes();
            foreach(var type in allBarTypes)
            {
                if(type != null)
                {
                    if (type.Name == FamilyName)
                        return type;
                } 
            }

            return null;
        }
        /// <summary>
        /// The first pass needs both the diameter, within 0.001, and the steel material to match.
        /// The second pass drops the material check, so any bar type of the right diameter is
        /// returned. The result is null only if no diameter matches.
        /// </summary>
        private RebarBarType GetRevitRebar(double diam, string Steel)
        {
            var nestedBarTypes = m_REXRebarMng.FamilyBars;

            foreach (var barType in nestedBarTypes)
            {
                if (Math.Abs(m_REXRebarMng.GetDiameter(barType) - diam) < 0.001)
                {
                    var material = m_REXRebarMng.GetMaterial(barType);
                    if ((material != null) && (material.Name == Steel))
                        return barType;
                }
            }

            foreach (var barType in nestedBarTypes)
            {
                if (Math.Abs(m_REXRebarMng.GetDiameter(barType) - diam) < 0.001)
                    return barType;
            }

            return null;
        }
        /// <summary>
        /// Copies the steel element selected by Bar.intMaterialIdx onto the bar. Returns false,
        /// leaving the bar untouched, when the index is outside SteelPar.Elem. Bar is passed by
        /// ref, so the caller sees the updates even if RnfBar is a value type.
        /// </summary>
        private bool UpdateBarParam(ref RnfBar Bar, RnfSpreadFootSteelElemParam SteelPar)
        {
            if ((Bar.intMaterialIdx < 0) || (Bar.intMaterialIdx > SteelPar.Elem.Length - 1))
                return false;
            RnfSteelElem steelelem = SteelPar.Elem[Bar.intMaterialIdx];
            Bar.dblBend = steelelem.dblBendDiam;
            Bar.dblDiam = steelelem.dblDiam;
            Bar.dblHookBend = steelelem.dblHookBendDiam;

            var startHookType = steelelem.HookObjStart as RebarHookType;

            // Hook length equals the hook type's length factor times the bar diameter. A factor of
            // 12 with a diameter of 0.016 gives 0.192.
            var startLenIdx = m_REXRebarMng.GetHookLenFactor(startHookType);
            Bar.dblHookStartLen = startLenIdx * steelelem.dblDiam;
            // Revit hook angles are in radians, and the bar stores whole degrees, so π/2 becomes
            // 90.
            Bar.intHookStart = (int)Math.Round(m_REXRebarMng.GetHookAng(startHookType) * 180.0 / Math.PI);

            var endHookType = steelelem.HookObjEnd as RebarHookType;

            var endLenIdx = m_REXRebarMng.GetHookLenFactor(endHookType);
            Bar.dblHookEndLen = endLenIdx * steelelem.dblDiam;
            Bar.intHookEnd = (int)Math.Round(m_REXRebarMng.GetHookAng(endHookType) * 180.0 / Math.PI);

            return true;
        }

        /// <summary>
        /// Same as UpdateBarParam, but for stirrups: the same index check, the same copied
        /// diameters, and hook lengths as factor times diameter.
        /// </summary>
        private bool UpdateStirParam(ref RnfStirrup Stir, RnfSpreadFootSteelElemParam SteelPar)
        {
            if ((Stir.intMaterialIdx < 0) || (Stir.intMaterialIdx > SteelPar.Elem.Length - 1))
                return false;

            RnfSteelElem steelelem = SteelPar.Elem[Stir.intMaterialIdx];
            Stir.dblBend = steelelem.dblBendDiam;
            Stir.dblDiam = steelelem.dblDiam;
            Stir.dblHookBend = steelelem.dblHookBendDiam;

            var startHookType = steelelem.HookObjStart as RebarHookType;

            var startLenIdx = m_REXRebarMng.GetHookLenFactor(startHookType);
            Stir.dblHookStartLen = startLenIdx * steelelem.dblDiam;
            Stir.intHookStart = (int)Math.Round(m_REXRebarMng.GetHookAng(startHookType) * 180.0 / Math.PI);

            var endHookType = steelelem.HookObjEnd as RebarHookType;

            var endLenIdx = m_REXRebarMng.GetHookLenFactor(endHookType);
            Stir.dblHookEndLen = endLenIdx * steelelem.dblDiam;
            Stir.intHookEnd = (int)Math.Round(m_REXRebarMng.GetHookAng(endHookType) * 180.0 / Math.PI);

            return true;
        }
        /// <summary>
        /// Content-generator variant. The steel element's hook objects are REXHook items rather
        /// than Revit RebarHookType, so the length factor and angle come from them directly.
        /// </summary>
        private bool UpdateBarParamCG(ref RnfBar Bar, RnfSpreadFootSteelElemParam SteelPar)
        {
            if ((Bar.intMaterialIdx < 0) || (Bar.intMaterialIdx > SteelPar.Elem.Length - 1))
                return false;
            RnfSteelElem steelelem = SteelPar.Elem[Bar.intMaterialIdx];
            Bar.dblBend = steelelem.dblBendDiam;
            Bar.dblDiam = steelelem.dblDiam;
            Bar.dblHookBend = steelelem.dblHookBendDiam;

            var startHook = steelelem.HookObjStart as REXHook;

            Bar.dblHookStartLen = startHook.LenFactory * steelelem.dblDiam;
            // The hook angle is converted from radians to rounded degrees, as in the Revit variant.
            Bar.intHookStart = REXGeometry.RadiansToDegrees(startHook.Angle);

            var endHook = steelelem.HookObjEnd as REXHook;

            Bar.dblHookEndLen = endHook.LenFactory * steelelem.dblDiam;
            Bar.intHookEnd = REXGeometry.RadiansToDegrees(endHook.Angle);

            return true;
        }
        /// <summary>
        /// Content-generator stirrup variant with the same index check and hook length rule as
        /// UpdateBarParamCG.
        /// </summary>
        private bool UpdateStirParamCG(ref RnfStirrup Stir, RnfSpreadFootSteelElemParam SteelPar)
        {
            if ((Stir.intMaterialIdx < 0) || (Stir.intMaterialIdx > SteelPar.Elem.Length - 1))
                return false;
            RnfSteelElem steelelem = SteelPar.Elem[Stir.intMaterialIdx];
            Stir.dblBend = steelelem.dblBendDiam;
            Stir.dblDiam = steelelem.dblDiam;
            Stir.dblHookBend = steelelem.dblHookBendDiam;

            var startHook = steelelem.HookObjStart as REXHook;

            Stir.dblHookStartLen = startHook.LenFactory * steelelem.dblDiam;
            Stir.intHookStart = REXGeometry.RadiansToDegrees(startHook.Angle);

            var endHook = steelelem.HookObjEnd as REXHook;

            Stir.dblHookEndLen = endHook.LenFactory * steelelem.dblDiam;
            Stir.intHookEnd = REXGeometry.RadiansToDegrees(endHook.Angle);

            return true;
        }
        /// <summary>
        /// Prepares loaded data for the forms. Stored data is cleared if the geometry check fails
        /// or the data was never initialized. Bar and hook families are then created for the active
        /// source, and geometry info from the section manager is added to the info context.
        /// </summary>
        private void OnSetData(Data d)
        {
            bool UpdatedGeometry = false;
            if (!CheckData(d, false, out UpdatedGeometry) || (!d.InitializeData))
                d.OnClearLoadedData();
            if (d.UsingContentGenerator)
                CreateNewFamilyBarHookCG();
            else
                CreateNewFamilyBarHook();
            //Fill data InfoContxRevit
            Data.InfoContxRevit InfoDataRevit = new Data.InfoContxRevit();
            // The Revit info context starts from a copy of the current info values and adds the
            // host geometry: group count, family, section, level, offset and level/offset check
            // parameters.
            InfoDataRevit.SetValue(d.InfoData);
            InfoDataRevit.GeomGroupsCount       = m_REXSectMng.Count;
            InfoDataRevit.GeomFamilyName        = m_REXSectMng.GetFamilyName();
            InfoDataRevit.GeomSectionName       = m_REXSectMng.GetSectionName();
            InfoDataRevit.GeomLevel             = m_REXSectMng.GetLevel1();
            InfoDataRevit.GeomOffset            = m_REXSectMng.GetOffset1();
            InfoDataRevit.GeomCheckLevelParam   = m_REXSectMng.GetCheckLevelParam();
            InfoDataRevit.GeomCheckOffsetParam  = m_REXSectMng.GetCheckOffsetParam();
            d.InfoData = InfoDataRevit;
            // Every form group is reset to its defaults after the data is refreshed.
            d.FormsGeom.SetDefault();
            d.FormsRnfB.SetDefault();
            d.FormsRnfD.SetDefault();
            d.FormsRnfS.SetDefault();
            d.FormsRnfT.SetDefault();

            // Arbitrary reinforcement info is filled only when the source is not RST and arbitrary
            // reinforcement exists, using localized labels for standard bars and stirrups.
            if ((d.SourceProgram != eSourceProgram.RST) && d.ArbitRnf.Exist)
                d.FillArbitraryInfoFromArbitRnf(DReinfFootingSpread.Resources.Strings.Texts.StandardBar, DReinfFootingSpread.Resources.Strings.Texts.StirrupTie);
        }
        /// <summary>
        /// Gets level elevation from host element
        /// </summary>
        /// <param name="element">Element buit on a level</param>
        /// <returns>Elevation of the level</returns>
        private double GetLevelElevation(Element element)
        {
            // Returns 0 for a null element, for a missing level id or one whose value is 0, or
            // when the id does not resolve to a Level. Otherwise the elevation is converted with
            // the extension's distance units.
            if ((element != null) && (element.LevelId != null) && (element.LevelId.IntegerValue != 0))
            {
                Level l = m_activeDocument.GetElement(element.LevelId) as Level;
                if (l != null)
                {
                    return this.ThisExtension.Units.BaseFromInterface(l.Elevation, EUnitType.Distance);
                }
            }
            return 0.0;
        }
        /// <summary>
        /// Replaces d.GeomData with the geometry read from the model and reports whether the stored
        /// data still applies. When compareGeometry is set, only the result of the == comparison
        /// decides.
        /// </summary>
        private bool CheckData(Data d, bool compareGeometry, out bool UpdatedGeometry)
        {
            UpdatedGeometry = false;
            DataGeometry curGeomData = InitializeGeometry();
            if (compareGeometry)
            {
                if (curGeomData == d.GeomData)
                {
                    // Significa que well definida la geometria, tanto de la Columna como de la zapata
                    // Hago esto para no destruir todo en caso de que se hayan creado cosas incluso sobre esta armadura
                    double[] obs = new double[d.GeomData.BottomRefPt.GetLength(0)];
                    // The stored bottom reference point is copied out before GeomData is replaced
                    // and then copied into a new array on the new geometry. This keeps the user's
                    // point across the refresh.
                    d.GeomData.BottomRefPt.CopyTo(obs, 0);
                    d.GeomData = curGeomData;
                    d.GeomData.BottomRefPt = new double[obs.GetLength(0)];
                    obs.CopyTo(d.GeomData.BottomRefPt, 0);
                    return true;
                }
                d.GeomData = curGeomData;
                return false;
            }

            // Without comparison the data stays valid if the column and footing types both match,
            // or always when running in the Forms context. UpdatedGeometry reports whether the
            // geometry itself changed.
            if (((curGeomData.typeColumn == d.GeomData.typeColumn) && 
                (curGeomData.typeFooting == d.GeomData.typeFooting)) ||
                (d.ThisExtension.ExtensionContext.Control.StandardRunContext == REXExtensionContext.REXStandardRunContext.Forms))
            {
                // We update geometry for Bottom point in curGeomData
                UpdatedGeometry = (curGeomData != d.GeomData);
                double[] obs = new double[d.GeomData.BottomRefPt.GetLength(0)];
                d.GeomData.BottomRefPt.CopyTo(obs, 0);
                d.GeomData = curGeomData;
                d.GeomData.BottomRefPt = new double[obs.GetLength(0)];
                obs.CopyTo(d.GeomData.BottomRefPt, 0);
                
                return true;
            }


            // A type change outside Forms replaces the geometry and rejects the stored data, so
            // the caller clears it.
            d.GeomData = curGeomData;
            return false;
        }

        /// <summary>
        /// Obtains the result and puts it on the result variables
        /// </summary>
        private bool OnInitialize()
        {
            // Check if select element exist
            if (m_SelectElemIds.Count == 0)
            {
                ((Extension)this.ThisExtension).GenerateError(
                    DReinfFootingSpread.Resources.Strings.Texts.ErrorSelect, REXErrorLevel.Error);
                // Nothing is done without a selection; the error is reported through the
                // extension.
                return false;
            }

            // Obtain Select Footing and Column Revit Element
            var selectedElements = CheckSelectElement();
            // The selected footing and column elements are checked first and then passed on to
            // initialize the objects.
            return OnInitializeObj(selectedElements);
        }

        /// <summary>
        /// Delete previous rebars
        /// </summary>
        /// <param name="ext">Reference to the PSR Framework Server</param>
        private void OnDeleteRebar(Extension ext)
        {
            // The progress bar is shown only when there is something to delete and Revit progress
            // is enabled.
            int iCountDeleted = this.OnDeleteRebarCount;
            if (iCountDeleted != 0)
            {
                if (m_flagProgressRevit)
                {
                    ext.System.SystemBase.Tools.Prograss.Show(iCountDeleted);
                    ext.System.SystemBase.Tools.Prograss.Header = Resources.Strings.Texts.ProgressHeader;
                    ext.System.SystemBase.Tools.Prograss.Text = Resources.Strings.Texts.ProgressDelete;
                    ext.System.SystemBase.Tools.Prograss.Steps = iCountDeleted;
                }
            }

            // Settings of the REX bars are read before any deletion, because they can only be
            // taken from bars still in the document. OnSaveData reapplies them later.
            GetExisitingBarParams();

            // Delete bars to the model
            for (int i = 0; i < m_delRebarREX.Count; i++)
            {
                if (m_flagProgressRevit)
                    ThisExtension.System.SystemBase.Tools.Prograss.Step();
                // Each delete has its own try block, so one failing element does not stop the rest
                // of the list.
                try
                {
                    m_activeDocument.Delete(m_delRebarREX[i].Id);
                }
                catch { }
            }
            for (int i = 0; i < m_delRebarOTHER.Count; i++)
            {
                if (m_flagProgressRevit)
                    ThisExtension.System.SystemBase.Tools.Prograss.Step();
                try
                {
                    m_activeDocument.Delete(m_delRebarOTHER[i].Id);
                }
                catch { }
            }

            // Both lists are emptied so a later count or delete sees no stale bars.
            m_delRebarREX.Clear();
            m_delRebarOTHER.Clear();
        }

        /// <summary>
        /// Records schedule mark, comment, mark and per-view visibility for each REX bar due for
        /// deletion. Only m_delRebarREX is scanned. Null entries are skipped, so the list can be
        /// shorter than the delete list. When there is nothing to scan, the method returns false
        /// and m_rebarParams keeps its earlier contents.
        /// </summary>
        private bool GetExisitingBarParams()
        {
            if(m_delRebarREX != null && m_delRebarREX.Count > 0)
            {
                m_rebarParams = new List<RebarParams>();
                var listViews = REXGeometryRvt.FilterElements(m_activeDocument, new System.Type[] {
                    typeof(View)
                });

                for (int i = 0; i < m_delRebarREX.Count; i++)
                {
                    Rebar rebar = m_delRebarREX[i];
                    if (rebar != null)
                    {
                        var rebarParams = new RebarParams();

                        Parameter param = rebar.get_Parameter(BuiltInParameter.REBAR_TRAY_ID); ;
                        string strValue = "";
                        if (param != null)
                        {
                            strValue = param.AsString();
                            // A null parameter string is stored as empty. A missing parameter
                            // leaves the RebarParams default.
                            rebarParams.ScheduleMark = (strValue != null) ? strValue : "";
                        }

                        param = rebar.get_Parameter(BuiltInParameter.REBAR_ELEM_IMAGE_URL);
                        if (param != null)
                        {
                            strValue = param.AsString();
                            rebarParams.Comment = (strValue != null) ? strValue : "";
                        }

                        param = rebar.get_Parameter(BuiltInParameter.ALL_MODEL_MARK);
                        if (param != null)
                        {
                            strValue = param.AsString();
                            rebarParams.Mark = (strValue != null) ? strValue : "";
                        }

                        foreach (Element viewObj in listViews)
                        {
                            View view = viewObj as View;
                            if(view != null)
                            {
                                // Unobscured state is recorded for every view and solid state only
                                // for 3D views. Both are keyed by the view's integer id so they
                                // can be matched on the new bars.
                                bool visible = rebar.IsUnobscuredInView(view);
                                rebarParams.ViewUnobscured.Add(view.Id.IntegerValue, visible);

                                View3D view3D = view as View3D;
                                if(view3D != null)
                                {
                                    visible = rebar.IsSolidInView(view3D);
                                    rebarParams.ViewAsSolid.Add(view3D.Id.IntegerValue, visible);
                                }
                            } 
                        }

                        m_rebarParams.Add(rebarParams);
                    }
                }

                return true;
            }
            return false;
        }

        //Delete from host all Rebars assigned to a temporal family section (only if it is from the general structural calculation settings)
        private void OnDeleteArbitraryRebar(Extension ext)
        {
            List<Rebar> rebarArbit = new List<Rebar>();
            // Collects every Rebar in the active document into m_elements and points the shared
            // iterator m_iter at it. CheckReinforcement resets and reuses that iterator later.
            m_elements = REXGeometryRvt.FilterElements(m_commandData.Application.ActiveUIDocument.Document, new System.Type[] {
                typeof(Rebar)
            });
            m_iter = m_elements.GetEnumerator();
            m_iter.Reset();

            // Each section host is compared with every rebar by host id. The iterator is reset for
            // each host, so the scan costs hosts times rebars.
            for (int i = 0; i < m_REXSectMng.Count; i++)
            {
                Element elem = m_REXSectMng.FamilyObj(i);
                m_iter.Reset();
                while (m_iter.MoveNext())
                {
                    Rebar rebar = m_iter.Current as Rebar;
                    if (rebar != null)
                    {
                        if (rebar.GetHostId().IntegerValue == elem.Id.IntegerValue)
                        {
                            rebarArbit.Add(rebar);
                        }
                    }
                }
            }
            int iCountDeleted = rebarArbit.Count;
            if (iCountDeleted != 0)
            {
                if (m_flagProgressRevit)
                {
                    ext.System.SystemBase.Tools.Prograss.Show(iCountDeleted);
                    ext.System.SystemBase.Tools.Prograss.Header = Resources.Strings.Texts.ProgressHeader;
                    ext.System.SystemBase.Tools.Prograss.Text = Resources.Strings.Texts.ProgressDelete;
                    ext.System.SystemBase.Tools.Prograss.Steps = iCountDeleted;
                }
            }

            // Delete bars to the model
            foreach (Rebar rbr in rebarArbit)
            {
                if (m_flagProgressRevit)
                    ext.System.SystemBase.Tools.Prograss.Step();
                m_activeDocument.Delete(rbr.Id);
            }
        }

        /// <summary>
        /// Gets the number of previous rebars in Host
        /// </summary>
        /// <returns>Number of rebars in host objects</returns>
        private int OnDeleteRebarCount
        {
            // Total of both delete lists, which is used to size the progress bar.
            get
            {
                return m_delRebarREX.Count + m_delRebarOTHER.Count;
            }
        }

        /// <summary>
        /// Saves the data over the library in Revit
        /// </summary>
        private void OnSaveData(Extension ext)
        {
            Data.InfoContx infoData = ext.Data.InfoData;
            if (infoData != null)
            {
                // For each section host, the rebar info ids are cleared and refilled with only the
                // drawn bars hosted there. The info is then saved on that host, so each host keeps
                // its own bar list.
                var drawRebars = m_REXRebarMng.GetDrawRebar;

                IList<Element> views = REXGeometryRvt.FilterElements(m_activeDocument, new System.Type[] {
                    typeof(View)
                });

                // The index runs across all hosts. Recorded settings are therefore matched to new
                // bars by drawing order, not by element id.
                int indexRebarParams = 0;
                for (int i = 0; i < m_REXSectMng.Count; i++)
                {
                    Element elem = m_REXSectMng.FamilyObj(i);
                    infoData.Clear_RebarInfoId();
                    foreach (Rebar r in drawRebars)
                    {
                        if (elem.Id.IntegerValue == r.GetHostId().IntegerValue)
                        {
                            infoData.Add_RebarInfoId(r.Id.IntegerValue);

                            ext.Revit.Parameters.SaveToHost(r);

                            if (m_rebarParams != null && m_rebarParams.Count > indexRebarParams)
                            {
                                SetRebarParametersToBar(r, m_rebarParams[indexRebarParams], views);
                                indexRebarParams++;
                            }
                                
                        }
                    }

                    SaveToHost(elem, ext);
                    // A drawing keeps the id of the element drawn with its bars.
                    if (m_Draw2Asd)
                        m_AsdObjectId = elem.Id.IntegerValue.ToString();

                    //Save settings on the family element host
                    AnalyticalModel elemAnaly = elem.GetAnalyticalModel();
                    if (elemAnaly != null)
                    {
                        ext.Revit.Parameters.SetHostId(elem, elemAnaly);
                    }
                }
            }
        }

        /// <summary>
        /// Writes recorded settings back onto a new bar. View settings are set only for views whose
        /// ids were recorded, so views added since are left alone. Returns false when the bar or
        /// the settings are null.
        /// </summary>
        private bool SetRebarParametersToBar(Rebar bar, RebarParams barParams, IList<Element> views)
        {
            if (bar != null && barParams != null)
            {
                Parameter param = bar.get_Parameter(BuiltInParameter.REBAR_TRAY_ID);
                if (param != null)
                {
                    param.Set(barParams.ScheduleMark);
                }

                param = bar.get_Parameter(BuiltInParameter.REBAR_ELEM_IMAGE_URL);
                if (param != null)
                {
                    param.Set(barParams.Comment);
                }

                param = bar.get_Parameter(BuiltInParameter.ALL_MODEL_MARK);
                if (param != null)
                {
                    param.Set(barParams.Mark);
                }

                foreach (Element viewObj in views)
                {
                    View view = viewObj as View;
                    if (view != null)
                    {
                        if (barParams.ViewUnobscured.ContainsKey(view.Id.IntegerValue))
                        {
                            bar.SetUnobscuredInView(view, barParams.ViewUnobscured[view.Id.IntegerValue]);
                        }

                        View3D view3D = view as View3D;
                        if (view3D != null)
                        {
                            if (barParams.ViewAsSolid.ContainsKey(view3D.Id.IntegerValue))
                                bar.SetSolidInView(view3D, barParams.ViewAsSolid[view3D.Id.IntegerValue]);
                        }
                    }
                }

                return true;
            }

            return false;
        }

        private void OnClearSave(Extension ext)
        {
            // Removes the saved extension data from every section host.
            for (int i = 0; i < m_REXSectMng.Count; i++)
            {
                RemoveFromHost(m_REXSectMng.FamilyObj(i), ext);
            }
        }
        /// <summary>
        /// Method used to Check the reinforcement
        /// </summary>
        /// <param name="param">References to the revit parameters of the forms</param>
        private bool CheckReinforcement(ParameterState[] param, Extension ext)
        {
            // m_iter must already hold an enumerator over the document's rebars. Both delete lists
            // are rebuilt from scratch on each call.
            m_iter.Reset();
            m_delRebarREX.Clear();
            m_delRebarOTHER.Clear();
            // Data version 1 or 2 walks every element with the iterator and matches bars against
            // the form parameters; it also clears the arbitrary flag. Version 0 or 3 and above
            // uses the parameterless search and reads the arbitrary bar settings.
            if ((ext.Data.VersionData < 3) && (ext.Data.VersionData > 0))
            {
                while (m_iter.MoveNext())
                {
                    Rebar bar = m_iter.Current as Rebar;
                    if (bar != null)
                        SearchBarInObject(bar, param);
                }
                ext.IsArbitrary = false;
            }
            else
            {
                SearchBarInObject();
                GetArbitraryBarParams();

                // IsArbitrary is set to true only in this case and is not cleared otherwise. The
                // method always returns true.
                if ((ext.Data.SourceProgram != eSourceProgram.RST) && ext.Data.ArbitRnf.Exist)
                    ext.IsArbitrary = true;

            }
            return true;
        }
    }
}
