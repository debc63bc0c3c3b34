/*
 * Builds the inputs for spread-footing reinforcement from the Revit host, and turns the generated
 * layout back into Revit rebar. InitializeGeometry reads the section parameters held by
 * m_REXSectMng. From them it derives the depths, plan sizes and offsets between the bottom, top
 * and column contours, all in the bottom section's orientation. The two CreateNewFamilyBarHook
 * methods refill the extension's InfoData bar, hook and cover lists, from either Revit types or
 * content-generator families, and preselect the host's current covers. GenerateReinforcement walks
 * parametric and arbitrary bars, dowels and stirrups, defining each as a rebar set or single bar
 * and then distributing it by zones. Host storage helpers save, load and remove extension data
 * through both extensible storage and element parameters.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using System.Windows.Forms;

using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

using Autodesk.REX.Framework;

namespace REX.DReinfFootingSpread {
	/// <summary>
	/// The ReinfFactoryRevit class
	/// Factory for rebars generation (Revit)
	/// </summary>
	internal partial class ReinfFactoryRevit : ReinfFactoryBase, ReinfFactory {

		//===============================================================
		protected DataGeometry InitializeGeometry() {
			// Each call re-reads every section from m_REXSectMng and returns a fresh DataGeometry,
			// so nothing is cached between calls. Plan sizes come from Dimens.b and Dimens.h of
			// the bottom and top sections. The column's angle and radius come from the section
			// read through REXSupport at index 0.
			DataGeometry geom = new DataGeometry();
			REX.Common.Revit.Geometry.ParamSection sFoot = m_REXSectMng.SectionParam((REX.Common.Revit.Geometry.REXSectionTypeCut)4);
			REX.Common.Revit.Geometry.ParamSection sWall = m_REXSectMng.SectionParam((REX.Common.Revit.Geometry.REXSectionTypeCut)3);
			// Bottom
			REX.Common.Revit.Geometry.ParamSection sBot = m_REXSectMng.SectionParam((REX.Common.Revit.Geometry.REXSectionTypeCut)1);
			// Top
			REX.Common.Revit.Geometry.ParamSection sTop = m_REXSectMng.SectionParam((REX.Common.Revit.Geometry.REXSectionTypeCut)2);
			// Column
			REX.Common.Revit.Geometry.ParamSection sCol = m_REXSectMng.REXSupport().Get_SectionParam((int)0, (REX.Common.Revit.Geometry.REXSectionTypeCut)1);
			// B, L
			geom.B_Bottom = sBot.Dimens.b;
			geom.L_Bottom = sBot.Dimens.h;
			geom.B_Top = sTop.Dimens.b;
			geom.L_Top = sTop.Dimens.h;
			geom.Ang = sCol.angle;
			geom.Rad = sCol.Dimens.rad;
			geom.typeColumn = OnTypeColumn;
			geom.typeFooting = OnTypeFooting;
			// H
			double h = sWall.Dimens.tf;
			// The thickness comes from the wall section unless it has none (NULL). Otherwise it comes
			// from the footing section, and that only when the footing section is not NULL either. Each
			// fallback runs only while h is still exactly 0.
			if (sWall.type != REX.Common.Geometry.REXSectionType.NULL) {
				// When the section in sWall exists but its tf is 0, the depth falls back to its
				// height minus tf2. For example, h = 0.8 and tf2 = 0.3 gives 0.5.
				if (h == 0) h = sWall.Dimens.h - sWall.Dimens.tf2;
			} else {
				if (sFoot.type != REX.Common.Geometry.REXSectionType.NULL) {
					if (h == 0) h = sFoot.Dimens.tf;
					if (h == 0) h = sFoot.Dimens.h - sFoot.Dimens.tf2;
				}
			}
			// This is the last fallback: if every earlier candidate left h at exactly 0, the full
			// height of the section in sFoot is used, whichever branch ran.
			if (h == 0)
				h = sFoot.Dimens.h;
			geom.H = h;
			// Hadd
			geom.Hadd = sFoot.Dimens.h - h;
			if (REX.Common.Geometry.REXGeometry.IsZero(geom.Hadd))
				geom.Hadd = sFoot.Dimens.hadd;
			// The footing type then reinterprets the pair. For RECTANGLE, Hadd is set to H. For
			// T_SECTION, Hadd takes the old H and H becomes the sum: H = 0.6 and Hadd = 0.4 become
			// Hadd = 0.6 and H = 1.0. For TRAPEZOID, both values are copied unchanged into HTrap
			// and HaddTrap. Any other type leaves them as computed.
			switch (geom.typeFooting) {
			case TypeFooting.RECTANGLE:
				geom.Hadd = geom.H;
				break;
			case TypeFooting.T_SECTION:
				double tempHadd = geom.Hadd;
				geom.Hadd = geom.H;
				geom.H += tempHadd;
				break;
			case TypeFooting.TRAPEZOID:
				geom.HTrap = geom.H;
				geom.HaddTrap = geom.Hadd;
				break;
			}
			// Cad
			XYZArray secBot, secTop, secCol, tCol = null, tTop = null, tBot, tCadBot, tCadTop, tCadCol;
			// The XYZ contours feed the offset arithmetic below, while the double-array contours
			// are stored on geom unchanged.
			secBot = sBot.rvtContourFaceCoord;
			secTop = sTop.rvtContourFaceCoord;
			secCol = sCol.rvtContourFaceCoord;
			geom.secionBot = sBot.dblContourFaceCoord;
			geom.secionTop = sTop.dblContourFaceCoord;
			geom.secionColumn = sCol.dblContourFaceCoord;
			// Every contour is turned into the bottom section's frame. The bottom is rotated by
			// its own angle; the top and column are rotated by the bottom angle minus their own.
			// This lets their bounding boxes be compared directly.
			double angle = sBot.angle;
			double[] cadBot = null, cadTop = null, cadCol = null;
			// A contour that has points is rotated, reduced to a bounding box and flattened to
			// doubles. An absent or empty contour leaves its cad array null, which the guards
			// below must respect.
			if (secBot != null && secBot.Size != 0) {
				tBot = REX.Common.Revit.Geometry.REXGeometryRvt.RotateXYClockwiseManyPoints((IList<XYZ>)secBot, angle);
				tCadBot = REX.Common.Revit.Geometry.REXGeometryRvt.GetBoundaryBox((IList<XYZ>)tBot);
				cadBot = REX.Common.Revit.Geometry.REXGeometryRvt.XYZArrayToDoubleArray((IList<XYZ>)tCadBot);
			}
			if (secTop != null && secTop.Size != 0) {
				tTop = REX.Common.Revit.Geometry.REXGeometryRvt.RotateXYClockwiseManyPoints((IList<XYZ>)secTop, angle - sTop.angle);
				tCadTop = REX.Common.Revit.Geometry.REXGeometryRvt.GetBoundaryBox((IList<XYZ>)tTop);
				cadTop = REX.Common.Revit.Geometry.REXGeometryRvt.XYZArrayToDoubleArray((IList<XYZ>)tCadTop);
			}
			if (secCol != null && secCol.Size != 0) {
				tCol = REX.Common.Revit.Geometry.REXGeometryRvt.RotateXYClockwiseManyPoints((IList<XYZ>)secCol, angle - sCol.angle);
				tCadCol = REX.Common.Revit.Geometry.REXGeometryRvt.GetBoundaryBox((IList<XYZ>)tCol);
				cadCol = REX.Common.Revit.Geometry.REXGeometryRvt.XYZArrayToDoubleArray((IList<XYZ>)tCadCol);
			}
			// Yt, Xt
			if (secBot != null && secCol != null && secBot.Size != 0 && secCol.Size != 0) {
				geom.Yt = cadBot[3] - cadCol[3];
				geom.Xt = cadBot[4] - cadCol[4];
			} else if (secBot != null && secTop != null && secBot.Size != 0 && secTop.Size != 0) {
				geom.Yt = cadBot[3] - cadTop[3];
				geom.Xt = cadBot[4] - cadTop[4];
			}
			// Yc, Xc
			if (secTop != null && secCol != null && secTop.Size != 0 && secCol.Size != 0) {
				geom.Yc = cadCol[0] - cadTop[0];
				geom.Xc = cadCol[1] - cadTop[1];
			}
			// B_Column, L_Column
			if (secCol != null && secCol.Size != 0) {
				geom.B_Column = cadCol[3] - cadCol[0];
				geom.L_Column = cadCol[4] - cadCol[1];
			}
			return geom;
		}
		//---------------------------------------------------------------
		protected void CreateNewFamilyBarHook() {
			// Rebuilds InfoData's bar, hook and cover lists from the Revit bar, hook and cover
			// types. The clears come first, so calling it again does not pile up duplicate bars,
			// hooks or covers.
			Extension ext = (Extension)this.ThisExtension;
			System.Collections.ObjectModel.ReadOnlyCollection<Autodesk.Revit.DB.Structure.RebarBarType> BarFamilies  = m_REXRebarMng.FamilyBars;
			System.Collections.ObjectModel.ReadOnlyCollection<Autodesk.Revit.DB.Structure.RebarHookType> HookFamilies = m_REXRebarMng.FamilyHooks;
			System.Collections.ObjectModel.ReadOnlyCollection<Autodesk.Revit.DB.Structure.RebarCoverType> CoverFamilies = m_REXSectMng.FamilyCover;
			ext.Data.InfoData.Clear_ReinfBar();		// Clean
			ext.Data.InfoData.Clear_ReinfHook();
			ext.Data.InfoData.Clear_ReinfCover();
			// Each bar type becomes a REXBar carrying its diameter and bend parameters. A missing
			// or unnamed material is replaced by a placeholder material whose name comes from the
			// resource text, so every bar ends up with a material name.
			for (int i = 0; i < BarFamilies.Count; i++) {
				REX.Common.Structural.Material.REXMaterial mtr =
					m_REXRebarMng.REXMaterial(BarFamilies[i]);
				if (null == mtr || mtr.Name == "") {
					mtr = new REX.Common.Structural.Material.REXMaterial();
					mtr.Name = REX.DReinfFootingSpread.Resources.Strings.Texts.FormTypeMaterialNull;
				}
				// The first two bend-diameter arguments use the Standard rebar style, and the
				// third uses the StirrupTie style.
				REX.Common.Structural.Concrete.REXBarParam bPar = new REX.Common.Structural.Concrete.REXBarParam(m_REXRebarMng.GetBendDiameter(BarFamilies[i], Autodesk.Revit.DB.Structure.RebarStyle.Standard), 
					m_REXRebarMng.GetBendDiameter(BarFamilies[i], Autodesk.Revit.DB.Structure.RebarStyle.Standard),
					m_REXRebarMng.GetBendDiameter(BarFamilies[i], Autodesk.Revit.DB.Structure.RebarStyle.StirrupTie), mtr);
				REX.Common.Structural.Concrete.REXBar rBar = new REX.Common.Structural.Concrete.REXBar(BarFamilies[i].Name,
					m_REXRebarMng.GetDiameter(BarFamilies[i]), bPar);
				ext.Data.InfoData.Add_ReinfBar(rBar);
			}
			// A "none" hook with angle 0 and length factor 0.0 is added to both hook lists, ahead
			// of the hook types added by this call.
			REX.Common.Structural.Concrete.REXHook None = new REX.Common.Structural.Concrete.REXHook(REX.DReinfFootingSpread.Resources.Strings.Texts.ComboNull, 0, 0.0);
			ext.Data.InfoData.Add_ReinfHook(None);
			ext.Data.InfoData.Add_ReinfStirrupTieHook(None);
			// The loop runs from 1 to Count and reads index i-1, so it covers every hook type. The
			// hook's style sends each one to exactly one list: Standard hooks go to the ordinary
			// list, and all others go to the stirrup/tie list.
			for (int i = 1; i <= HookFamilies.Count; i++) {
				REX.Common.Structural.Concrete.REXHook rHook = new REX.Common.Structural.Concrete.REXHook(HookFamilies[i-1].Name, 
					m_REXRebarMng.GetHookAng(HookFamilies[i-1]), m_REXRebarMng.GetHookLenFactor(HookFamilies[i-1]));
				if (m_REXRebarMng.GetHookStyle(HookFamilies[i - 1]) == Autodesk.Revit.DB.Structure.RebarStyle.Standard)
					ext.Data.InfoData.Add_ReinfHook(rHook);
				else
					ext.Data.InfoData.Add_ReinfStirrupTieHook(rHook);
			}
			// The host element's current bottom and top cover names are fetched, so the cover type
			// with a matching name can be preselected on FormsRnfB and FormsRnfT.
			string currBot, currTop;
			currBot = m_REXSectMng.GetCover(m_REXSectMng.REXElement(), REX.Common.Revit.Concrete.REXTypeCover.COVER_BOTTOM);
			currTop = m_REXSectMng.GetCover(m_REXSectMng.REXElement(), REX.Common.Revit.Concrete.REXTypeCover.COVER_TOP);
			for (int i = 0 ; i < CoverFamilies.Count; i++) {
				REX.Common.Structural.Concrete.REXCover rCover = new REX.Common.Structural.Concrete.REXCover(CoverFamilies[i].Name, 
					REX.Common.Revit.Concrete.REXUtilities.REXUnitChar(this.ThisContext, CoverFamilies[i].CoverDistance));
				ext.Data.InfoData.Add_ReinfCover(rCover);
				// Preselection is skipped when the extension runs in API context. If several cover
				// types share a name, the last one in the list wins.
				if (rCover.Name == currBot && !this.ThisExtension.ExtensionContext.Control.APIContext)
					ext.Data.FormsRnfB.NewCover = rCover;
				if (rCover.Name == currTop && !this.ThisExtension.ExtensionContext.Control.APIContext)
					ext.Data.FormsRnfT.NewCover = rCover;
			}
		}
		protected void CreateNewFamilyBarHookCG() {
			// This content-generator variant takes bars and hooks ready-made as REX objects and
			// copies bars unchanged. Its hook loop starts at 1, so element 0 of REXFamilyHooks is
			// not copied, and each other hook goes into both hook lists. Unlike the Revit variant,
			// cover preselection here does not check API context.
			Extension ext = (Extension)this.ThisExtension;
			System.Collections.ObjectModel.ReadOnlyCollection<REX.Common.Structural.Concrete.REXBar> BarFamilies = m_REXRebarMng.REXFamilyBars;
			System.Collections.ObjectModel.ReadOnlyCollection<REX.Common.Structural.Concrete.REXHook> HookFamilies = m_REXRebarMng.REXFamilyHooks;
			System.Collections.ObjectModel.ReadOnlyCollection<Autodesk.Revit.DB.Structure.RebarCoverType> CoverFamilies = m_REXSectMng.FamilyCover;
			ext.Data.InfoData.Clear_ReinfBar();     // Clean
			ext.Data.InfoData.Clear_ReinfHook();
			ext.Data.InfoData.Clear_ReinfCover();
			for (int i = 0; i < BarFamilies.Count; i++) {
				ext.Data.InfoData.Add_ReinfBar(BarFamilies[i]);
			}
			REX.Common.Structural.Concrete.REXHook None = new REX.Common.Structural.Concrete.REXHook(REX.DReinfFootingSpread.Resources.Strings.Texts.ComboNull, 0, 0.0);
			ext.Data.InfoData.Add_ReinfHook(None);
			ext.Data.InfoData.Add_ReinfStirrupTieHook(None);
			for (int i = 1; i < HookFamilies.Count; i++) {
				ext.Data.InfoData.Add_ReinfHook(HookFamilies[i]);
				ext.Data.InfoData.Add_ReinfStirrupTieHook(HookFamilies[i]);
			}
			string currBot, currTop;
			currBot = m_REXSectMng.GetCover(m_REXSectMng.REXElement(), REX.Common.Revit.Concrete.REXTypeCover.COVER_BOTTOM);
			currTop = m_REXSectMng.GetCover(m_REXSectMng.REXElement(), REX.Common.Revit.Concrete.REXTypeCover.COVER_TOP);
			for (int i = 0; i < CoverFamilies.Count; i++) {
				REX.Common.Structural.Concrete.REXCover rCover = new REX.Common.Structural.Concrete.REXCover(CoverFamilies[i].Name,
					REX.Common.Revit.Concrete.REXUtilities.REXUnitChar(this.ThisContext, CoverFamilies[i].CoverDistance));
				ext.Data.InfoData.Add_ReinfCover(rCover);
				if (rCover.Name == currBot)
					ext.Data.FormsRnfB.NewCover = rCover;
				if (rCover.Name == currTop)
					ext.Data.FormsRnfT.NewCover = rCover;
			}
		}
		//---------------------------------------------------------------
		protected bool SaveToHost(Element elem, Extension ext) {
			// EnableDynamicUpdate is captured before es.Save and restored after it, so the storage
			// save cannot leave the flag changed. Only the parameter save's result is returned.
			bool ed = ext.Data.EnableDynamicUpdate;
			REX.Common.Revit.Parameters.REXRevitExtensibleStorage es = new REX.Common.Revit.Parameters.REXRevitExtensibleStorage();
			es.Save(elem, ext);		// Data
			ext.Data.EnableDynamicUpdate = ed;
			return ext.Revit.Parameters.SaveToHost(elem);
		}
		protected bool LoadFromHost(Element elem, Extension ext) {
			// Parameters are loaded first and extensible storage second. The storage load runs
			// even when the parameter load returns false, and only the parameter result is
			// returned.
			bool res = ext.Revit.Parameters.LoadFromHost(elem);
			REX.Common.Revit.Parameters.REXRevitExtensibleStorage es = new REX.Common.Revit.Parameters.REXRevitExtensibleStorage();
			es.Load(elem, ext);		// Data
			return res;
		}
		protected bool RemoveFromHost(Element elem, Extension ext) {
			// Extensible-storage data is removed only when the data version is at least
			// EsSerializationVersion. For older data, only the parameters are removed.
			if (ext.Data.VersionData >= ext.Data.EsSerializationVersion) {
				REX.Common.Revit.Parameters.REXRevitExtensibleStorage es = new REX.Common.Revit.Parameters.REXRevitExtensibleStorage();
				es.RemoveData(elem, this.ThisExtension, 0);      // Data
			}
			return ext.Revit.Parameters.RemoveFromHost(elem);
		}
		//---------------------------------------------------------------
		private void GenerateReinforcement(RnfSpreadFoot Reinf, RnfSpreadFootGeomParam GeomPar, RnfSpreadFootSteelElemParam SteelPar, Rcad.Common.RCAD_DB_Bar[] dbParm, Extension ext, bool GenerateArbitrary) {
		#region Init
			// Generation runs in a fixed order: parametric bars, dowels, arbitrary bars,
			// parametric stirrups, then arbitrary stirrups. Post-generate correction is turned on
			// only when m_delRebarUSER holds entries.
			this.m_REXRebarMng.GetRvtFamilyConverter().Settings.RebarPostGenerateCorrection = false;
			if (this.m_delRebarUSER != null && this.m_delRebarUSER.Count > 0)	// Enable manual after generate time
				this.m_REXRebarMng.GetRvtFamilyConverter().Settings.RebarPostGenerateCorrection = true;
			// rvtRebarObj receives the handle returned by each Define call and is passed to the
			// zone calls that follow. It is not reset between items, so zone calls that follow no
			// Define in the same item get the previous handle, or 0.
			int rvtRebarObj = 0;	// Rebar Revit object
			Autodesk.Revit.DB.Structure.RebarBarType		Rebar			= null;
			Autodesk.Revit.DB.Structure.RebarHookType		HookStart		= null;
			Autodesk.Revit.DB.Structure.RebarHookType		HookEnd			= null;
			REX.Common.Revit.Concrete.REXTypeHookOrient	HookOrientStart	= REX.Common.Revit.Concrete.REXTypeHookOrient.Orient1;
			REX.Common.Revit.Concrete.REXTypeHookOrient	HookOrientEnd	= REX.Common.Revit.Concrete.REXTypeHookOrient.Orient3;

			REX.Common.Structural.Concrete.REXBar RBarCG = null;
			REX.Common.Structural.Concrete.REXBarParam RBarParCG = null;
			REX.Common.Structural.Concrete.REXHook HookStartCG = null;
			REX.Common.Structural.Concrete.REXHook HookEndCG = null;
		#endregion

			try {
				// The progress total is the reinforcement count times the number of sections in
				// m_REXSectMng. For example, 12 items and 2 sections give 24 steps.
				m_numberReinf = SetCountProgress(Reinf);
				// Progress bars
				if (this.m_flagProgressRevit) {
					this.m_REXRebarMng.ProgressBarVisit = true;
					int totalReinf = this.m_numberReinf * this.m_REXSectMng.Count;
					ext.System.SystemBase.Tools.Prograss.Show (totalReinf);
					ext.System.SystemBase.Tools.Prograss.Header = REX.DReinfFootingSpread.Resources.Strings.Texts.ProgressHeader;
					ext.System.SystemBase.Tools.Prograss.Text   = REX.DReinfFootingSpread.Resources.Strings.Texts.ProgressGenerated;
					ext.System.SystemBase.Tools.Prograss.Steps  = totalReinf;
				}
				// flag collects failures within one group. A failing item does not stop the loop,
				// and at most one error is reported per group once the group ends.
				bool flag = true;
				Data rnfD = ext.Data;
				Data.ParametricReinf ParamRnf = rnfD.ParamRnf;
				Data.ArbitraryReinf  ArbitRnf = rnfD.ArbitRnf;
				if (ParamRnf.Exist) {
					// Bars
					for (int i = 0; i < ParamRnf.Bars.Count; i++) {
						REX.Common.Reinforcement.AREXRnfShapeBar bar = ParamRnf.Bars[i];
						REX.Common.Reinforcement.RnfBar iRnf = bar.GetBar();
						// In content-generator mode the bar is looked up by a name built from
						// diameter and steel. When no bar is found, the item is skipped without
						// setting flag. Otherwise the Revit bar and hook types come from
						// SteelPar.Elem at the bar's material index.
						if (ext.Data.UsingContentGenerator) {
							RBarCG = GetRexRebarCG(GetNameRebarCG(iRnf.dblDiam, iRnf.strSteel), iRnf.strSteel, out RBarParCG);
							if (RBarCG == null) continue;
							HookStartCG = this.GetRexHookCG(iRnf.intHookStart);
							HookEndCG = this.GetRexHookCG(iRnf.intHookEnd);
						}
						else {
							Rebar = SteelPar.Elem[iRnf.intMaterialIdx].RebarObj as Autodesk.Revit.DB.Structure.RebarBarType;
							HookStart = SteelPar.Elem[iRnf.intMaterialIdx].HookObjStart as Autodesk.Revit.DB.Structure.RebarHookType;
							HookEnd = SteelPar.Elem[iRnf.intMaterialIdx].HookObjEnd as Autodesk.Revit.DB.Structure.RebarHookType;
						}
						this.GetHookOrient(iRnf, out HookOrientStart, out HookOrientEnd);
							// Create bar sets
							if (Reinf.BarDistVec != null) {
								if (ext.Data.UsingContentGenerator)
									rvtRebarObj = this.m_REXRebarMng.DefineBarCG(iRnf.dblPoints, iRnf.dblNormal, RBarCG, HookStartCG, HookEndCG, HookOrientStart, HookOrientEnd, RBarParCG, Reinf.BarDistVec[i], bar.ShapeCode);
								else
									rvtRebarObj = this.m_REXRebarMng.DefineBar(iRnf.dblPoints, iRnf.dblNormal, Rebar, HookStart, HookEnd, HookOrientStart, HookOrientEnd, Reinf.BarDistVec[i]);
							}
						// BarZones[i] is paired with Bars[i] by index. Each zone asks the manager
						// to place intElemNum bars on the set, starting at dblStartPos and spaced
						// by dblSpacing.
						foreach (REX.Common.Reinforcement.RnfDistZone iZone in ParamRnf.BarZones[i].GetZonesArray())
						{
							if (ext.Data.UsingContentGenerator)
							{
								if (!this.m_REXRebarMng.DrawZoneBarsCG(rvtRebarObj, iZone.dblStartPos, iZone.dblSpacing, iZone.intElemNum))
									flag = false;
							}
							else if (!this.m_REXRebarMng.DrawZoneBars(rvtRebarObj, iZone.dblStartPos, iZone.dblSpacing, iZone.intElemNum))
								flag = false;
						}
					}
					if (!flag)
						ext.GenerateError(REX.DReinfFootingSpread.Resources.Strings.Texts.ErrorBarsGener, (REXErrorLevel)3);
					// ---------------------------------------------------------
					// Single vertical bars (Doweles)
					flag = true;
					// Dowels are never distributed by zones; each one is drawn as a single bar
					// through DrawSingleBars or DrawSingleBarsCG.
					for (int i = 0; i < ParamRnf.Dowels.Count; i++) {
						REX.Common.Reinforcement.AREXRnfShapeBar bar = ParamRnf.Dowels[i];
						REX.Common.Reinforcement.RnfBar iRnf = bar.GetBar();
						if (ext.Data.UsingContentGenerator)
						{
							RBarCG = GetRexRebarCG(GetNameRebarCG(iRnf.dblDiam, iRnf.strSteel), iRnf.strSteel, out RBarParCG);
							if (RBarCG == null) continue;
							HookStartCG = this.GetRexHookCG(iRnf.intHookStart);
							HookEndCG = this.GetRexHookCG(iRnf.intHookEnd);
						}
						else
						{
							Rebar = SteelPar.Elem[iRnf.intMaterialIdx].RebarObj as Autodesk.Revit.DB.Structure.RebarBarType;
							HookStart = SteelPar.Elem[iRnf.intMaterialIdx].HookObjStart as Autodesk.Revit.DB.Structure.RebarHookType;
							HookEnd = SteelPar.Elem[iRnf.intMaterialIdx].HookObjEnd as Autodesk.Revit.DB.Structure.RebarHookType;
						}
						GetHookOrient(iRnf, out HookOrientStart, out HookOrientEnd);
						if (ext.Data.UsingContentGenerator)
						{
							if (!this.m_REXRebarMng.DrawSingleBarsCG(iRnf.dblPoints, iRnf.dblNormal, 0, RBarCG, HookStartCG, HookEndCG, HookOrientStart, HookOrientEnd, RBarParCG, bar.ShapeCode))
								flag = false;
						}
						else if (!this.m_REXRebarMng.DrawSingleBars(iRnf.dblPoints, iRnf.dblNormal, 0, Rebar, HookStart, HookEnd, HookOrientStart, HookOrientEnd))
							flag = false;
					}
					if (!flag)
						ext.GenerateError(REX.DReinfFootingSpread.Resources.Strings.Texts.ErrorDowelGener, (REXErrorLevel)3);
				}
				// Arbitrary bars
				if (GenerateArbitrary && ArbitRnf.Exist) {
					flag = true;
					// Bars
					flag = true;
					for (int i = 0; i < ArbitRnf.Bars.Count; i++) {
						REX.Common.Reinforcement.AREXRnfShapeBar bar = ArbitRnf.Bars[i];
						REX.Common.Reinforcement.RnfBar iRnf = bar.GetBar();
						if (ext.Data.UsingContentGenerator)
						{
							RBarCG = GetRexRebarCG(GetNameRebarCG(iRnf.dblDiam, iRnf.strSteel), iRnf.strSteel, out RBarParCG);
							if (RBarCG == null) continue;
							HookStartCG = this.GetRexHookCG(iRnf.intHookStart);
							HookEndCG = this.GetRexHookCG(iRnf.intHookEnd);
						}
						else
						{
							Rebar = SteelPar.Elem[iRnf.intMaterialIdx].RebarObj as Autodesk.Revit.DB.Structure.RebarBarType;
							HookStart = SteelPar.Elem[iRnf.intMaterialIdx].HookObjStart as Autodesk.Revit.DB.Structure.RebarHookType;
							HookEnd = SteelPar.Elem[iRnf.intMaterialIdx].HookObjEnd as Autodesk.Revit.DB.Structure.RebarHookType;
						}
						GetHookOrient(iRnf, out HookOrientStart, out HookOrientEnd);
						// An arbitrary bar with at least one zone at the same index becomes a set
						// distributed along its own dblDistributionDir. A bar without zones is
						// drawn as a single bar instead.
						if (ArbitRnf.BarZones.Count > i && ArbitRnf.BarZones[i] != null && ArbitRnf.BarZones[i].NumZones > 0) {
							REX.Common.Reinforcement.RnfDistZone[] zParam = ArbitRnf.BarZones[i].GetZonesArray();
							// Create bar sets
							if (ext.Data.UsingContentGenerator)
								rvtRebarObj = this.m_REXRebarMng.DefineBarCG(iRnf.dblPoints, iRnf.dblNormal, RBarCG, HookStartCG, HookEndCG, HookOrientStart, HookOrientEnd, RBarParCG, iRnf.dblDistributionDir, bar.ShapeCode);
							else
								rvtRebarObj = this.m_REXRebarMng.DefineBar(iRnf.dblPoints, iRnf.dblNormal, Rebar, HookStart, HookEnd, HookOrientStart, HookOrientEnd, iRnf.dblDistributionDir);
							foreach (REX.Common.Reinforcement.RnfDistZone iZone in zParam)
							{
								if (ext.Data.UsingContentGenerator)
								{
									if (!this.m_REXRebarMng.DrawZoneBarsCG(rvtRebarObj, iZone.dblStartPos, iZone.dblSpacing, iZone.intElemNum))
										flag = false;
								}
								else if (!this.m_REXRebarMng.DrawZoneBars(rvtRebarObj, iZone.dblStartPos, iZone.dblSpacing, iZone.intElemNum))
									flag = false;
							}
						} else {
							if (ext.Data.UsingContentGenerator)
							{
								if (!this.m_REXRebarMng.DrawSingleBarsCG(iRnf.dblPoints, iRnf.dblNormal, 0, RBarCG, HookStartCG, HookEndCG, HookOrientStart, HookOrientEnd, RBarParCG, bar.ShapeCode))
									flag = false;
							}
							else if (!this.m_REXRebarMng.DrawSingleBars(iRnf.dblPoints, iRnf.dblNormal, 0, Rebar, HookStart, HookEnd, HookOrientStart, HookOrientEnd))
								flag = false;
						}
					}
					if (!flag)
						ext.GenerateError(REX.DReinfFootingSpread.Resources.Strings.Texts.ErrorStirrGener, (REXErrorLevel)3);
				}
				// Stirrups
				if (ParamRnf.Exist) {
					flag = true;
					for (int i = 0; i < ParamRnf.Stirrups.Count; i++) {
						REX.Common.Reinforcement.AREXRnfShapeStirrup bar = ParamRnf.Stirrups[i];
						REX.Common.Reinforcement.RnfStirrup iRnf = bar.GetStirrup();
						if (ext.Data.UsingContentGenerator)
						{
							RBarCG = GetRexRebarCG(GetNameRebarCG(iRnf.dblDiam, iRnf.strSteel), iRnf.strSteel, out RBarParCG);
							if (RBarCG == null) continue;
							HookStartCG = this.GetRexHookCG(iRnf.intHookStart);
							HookEndCG = this.GetRexHookCG(iRnf.intHookEnd);
						}
						else
						{
							Rebar = SteelPar.Elem[iRnf.intMaterialIdx].RebarObj as Autodesk.Revit.DB.Structure.RebarBarType;
							HookStart = SteelPar.Elem[iRnf.intMaterialIdx].HookObjStart as Autodesk.Revit.DB.Structure.RebarHookType;
							HookEnd = SteelPar.Elem[iRnf.intMaterialIdx].HookObjEnd as Autodesk.Revit.DB.Structure.RebarHookType;
						}
						GetHookOrient(iRnf, out HookOrientStart, out HookOrientEnd);
						// Every parametric stirrup set is defined with the fixed vector (0, 0, -1)
						// as its distribution direction. Both column-shape branches below make the
						// same calls.
						double[] normal = new double[] { 0.0, 0.0, -1.0 };
							// Create bar set
							if (GeomPar.ColumnShape == eSpreadFootColumn.CIRCLE) {
								if (ext.Data.UsingContentGenerator)
									rvtRebarObj = this.m_REXRebarMng.DefineStirrupCG(iRnf.dblPoints, iRnf.dblNormal, RBarCG, HookStartCG, HookEndCG, HookOrientStart, HookOrientEnd, RBarParCG, normal, bar.ShapeCode);
								else
									rvtRebarObj = this.m_REXRebarMng.DefineStirrup(iRnf.dblPoints, iRnf.dblNormal, Rebar, HookStart, HookEnd, HookOrientStart, HookOrientEnd, normal);
							} else {
								if (ext.Data.UsingContentGenerator)
							{
								rvtRebarObj =
									this.m_REXRebarMng.DefineStirrupCG(iRnf.dblPoints, iRnf.dblNormal, RBarCG, HookStartCG, HookEndCG, HookOrientStart, HookOrientEnd, RBarParCG, normal, bar.ShapeCode);
							}
							else
								rvtRebarObj = this.m_REXRebarMng.DefineStirrup(iRnf.dblPoints, iRnf.dblNormal, Rebar, HookStart, HookEnd, HookOrientStart, HookOrientEnd, normal);
						}

						// StirZones[i] is paired with Stirrups[i] by index, in the same way as the
						// bar zones.
						foreach (REX.Common.Reinforcement.RnfDistZone iZone in ParamRnf.StirZones[i].GetZonesArray())
						{
							if (ext.Data.UsingContentGenerator)
							{
								if (!this.m_REXRebarMng.DrawZoneStirrCG(rvtRebarObj, iZone.dblStartPos, iZone.dblSpacing, iZone.intElemNum))
									flag = false;
							}
							else
								if (!this.m_REXRebarMng.DrawZoneStirr(rvtRebarObj, iZone.dblStartPos, iZone.dblSpacing, iZone.intElemNum))
								flag = false;
						}
					}
					if (!flag)
						ext.GenerateError(REX.DReinfFootingSpread.Resources.Strings.Texts.ErrorStirrGener, (REXErrorLevel)3);
				}
				// Arbitrary stirrups
				if (GenerateArbitrary && ArbitRnf.Exist) {
					flag = true;
					for (int i = 0; i < ArbitRnf.Stirrups.Count; i++) {
						REX.Common.Reinforcement.AREXRnfShapeStirrup bar = ArbitRnf.Stirrups[i];
						REX.Common.Reinforcement.RnfStirrup iRnf = bar.GetStirrup();
						if (ext.Data.UsingContentGenerator) {
							RBarCG = GetRexRebarCG(GetNameRebarCG(iRnf.dblDiam, iRnf.strSteel), iRnf.strSteel, out RBarParCG);
							if (RBarCG == null) continue;
							HookStartCG = this.GetRexHookCG(iRnf.intHookStart);
							HookEndCG = this.GetRexHookCG(iRnf.intHookEnd);
						}
						else
						{
							Rebar = SteelPar.Elem[iRnf.intMaterialIdx].RebarObj as Autodesk.Revit.DB.Structure.RebarBarType;
							HookStart = SteelPar.Elem[iRnf.intMaterialIdx].HookObjStart as Autodesk.Revit.DB.Structure.RebarHookType;
							HookEnd = SteelPar.Elem[iRnf.intMaterialIdx].HookObjEnd as Autodesk.Revit.DB.Structure.RebarHookType;
						}
						GetHookOrient(iRnf, out HookOrientStart, out HookOrientEnd);
							// Create bar set
							if (ext.Data.UsingContentGenerator)
								rvtRebarObj = this.m_REXRebarMng.DefineStirrupCG(iRnf.dblPoints, iRnf.dblNormal, RBarCG, HookStartCG, HookEndCG, HookOrientStart, HookOrientEnd, RBarParCG, iRnf.dblDistributionDir ,bar.ShapeCode);
							else
								rvtRebarObj = this.m_REXRebarMng.DefineStirrup(iRnf.dblPoints, iRnf.dblNormal, Rebar, HookStart, HookEnd, HookOrientStart, HookOrientEnd, iRnf.dblDistributionDir);
						// The zone check mirrors the arbitrary bars: zones are drawn only when an
						// entry exists at this index and has NumZones > 0. Otherwise the stirrup
						// goes through the single-bar path.
						if (ArbitRnf.StirZones.Count > i && ArbitRnf.StirZones[i] != null && ArbitRnf.StirZones[i].NumZones > 0) {
							foreach (REX.Common.Reinforcement.RnfDistZone iZone in ArbitRnf.StirZones[i].GetZonesArray())
							{
								if (ext.Data.UsingContentGenerator)
								{
									if (!this.m_REXRebarMng.DrawZoneStirrCG(rvtRebarObj, iZone.dblStartPos, iZone.dblSpacing, iZone.intElemNum))
										flag = false;
								}
								else if (!this.m_REXRebarMng.DrawZoneStirr(rvtRebarObj, iZone.dblStartPos, iZone.dblSpacing, iZone.intElemNum))
									flag = false;
							}
						}
						else
						{
							if (ext.Data.UsingContentGenerator)
							{
								if (!this.m_REXRebarMng.DrawSingleBarsCG(iRnf.dblPoints, iRnf.dblNormal, 0, RBarCG, HookStartCG, HookEndCG, HookOrientStart, HookOrientEnd, RBarParCG, bar.ShapeCode))
									flag = false;
							}
							else if (!this.m_REXRebarMng.DrawSingleBars(iRnf.dblPoints, iRnf.dblNormal, 0, Rebar, HookStart, HookEnd, HookOrientStart, HookOrientEnd))
								flag = false;
						}
					}
					if (!flag)
						ext.GenerateError(REX.DReinfFootingSpread.Resources.Strings.Texts.ErrorStirrGener, (REXErrorLevel)3);
				}
			}
			catch (Exception exce) {
				// Any exception ends generation at that point, so the later groups are not
				// processed. The exception message is reported through the same error channel as
				// the group failures.
				ext.GenerateError(exce.Message, (REXErrorLevel)3);
			}
		}

	/// <summary>
	/// Hook orientation defaults to Orient1 at the start and Orient3 at the end. A negative hook
	/// index swaps that end's value: for example, intHookStart = -2 gives Orient3 at the start. The
	/// method always returns true.
	/// </summary>
	private bool GetHookOrient(REX.Common.Reinforcement.RnfBar bar,
		out REX.Common.Revit.Concrete.REXTypeHookOrient oStart, out REX.Common.Revit.Concrete.REXTypeHookOrient oEnd)
	{
		oStart = REX.Common.Revit.Concrete.REXTypeHookOrient.Orient1;
		oEnd = REX.Common.Revit.Concrete.REXTypeHookOrient.Orient3;
		if (bar.intHookStart < 0)
			oStart = REX.Common.Revit.Concrete.REXTypeHookOrient.Orient3;
		if (bar.intHookEnd < 0)
			oEnd = REX.Common.Revit.Concrete.REXTypeHookOrient.Orient1;
		return true;
	}
	/// <summary>
	/// This stirrup overload applies the same rule to the stirrup's hook indices.
	/// </summary>
	private bool GetHookOrient(REX.Common.Reinforcement.RnfStirrup stir,
		out REX.Common.Revit.Concrete.REXTypeHookOrient oStart, out REX.Common.Revit.Concrete.REXTypeHookOrient oEnd)
	{
		oStart = REX.Common.Revit.Concrete.REXTypeHookOrient.Orient1;
		oEnd = REX.Common.Revit.Concrete.REXTypeHookOrient.Orient3;
		if (stir.intHookStart < 0)
			oStart = REX.Common.Revit.Concrete.REXTypeHookOrient.Orient3;
		if (stir.intHookEnd < 0)
			oEnd = REX.Common.Revit.Concrete.REXTypeHookOrient.Orient1;
		return true;
	}
	}
}
