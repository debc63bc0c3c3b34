/*
 * Converts the footing dialog's reinforcement forms and geometry data into the parameter
 * structures used to generate spread-footing reinforcement, and records covers, rebar types, hooks
 * and steel in the shared section and rebar managers. SetGeomParams fills outlines, levels, shapes
 * and covers into GeomPar. The bar, dowel and stirrup setters then read the user forms and
 * register each steel element through GetMaterialData, or through GetMaterialDataCG in the CG
 * variants. Each of those calls grows SteelPar and dbParm by ref and returns an index that is
 * stored in the matching parameter struct. The bar setters read the bottom outline that
 * SetGeomParams writes into GeomPar. SetReinfParams and SetReinfParamsCG do the same registration
 * for bars and stirrups that are already in lists, and SetConcreteParams assigns one concrete to
 * every section.
 */
using System;
using System.Collections.Generic;
using Rcad.Common;
using Autodesk.Revit.DB;
using REX.Common.Revit;
using REX.Common.Revit.Concrete;
using REX.Common.Geometry;
using REX.Common.Reinforcement;
using REX.Common.Structural.Concrete;
using REX.Common.Structural.Material;

namespace REX.DReinfFootingSpread
{
  partial class ReinfFactoryRevit:ReinfFactoryBase, ReinfFactory
  {
    /// <summary>
    /// Picks hook orientations for a stirrup. The defaults are Orient1 at the start and Orient3 at
    /// the end, and a negative hook code on either end inverts that end. Both ends are swapped
    /// again when the stirrup normal does not match the unit distribution direction. The method
    /// returns true on every path.
    /// </summary>
    private bool GetHookOrient( RnfStirrup stir, out REXTypeHookOrient oStart, out REXTypeHookOrient oEnd, double[] distDir )
    {
      oStart = REXTypeHookOrient.Orient1;
      oEnd = REXTypeHookOrient.Orient3;

      if( stir.intHookStart < 0 )
        oStart = REXTypeHookOrient.Orient3;
      if( stir.intHookEnd < 0 )
        oEnd = REXTypeHookOrient.Orient1;

      REXGeometry.GetUnitVector( stir.dblNormal );
      double[] distDirUni = REXGeometry.GetUnitVector( distDir );
      // Compares component-wise with a 0.001 tolerance. For example, normal (0,0,1) with distDir
      // (0,0,5) gives the unit vector (0,0,1), so nothing flips. With distDir (0,0,-2) the z
      // components differ by 2, so each end toggles between Orient1 and Orient3.
      if( ( System.Math.Abs( stir.dblNormal[0] - distDirUni[0] ) > 0.001 ) ||
        ( System.Math.Abs( stir.dblNormal[1] - distDirUni[1] ) > 0.001 ) ||
        ( System.Math.Abs( stir.dblNormal[2] - distDirUni[2] ) > 0.001 ) )
      {
        if( oStart == REXTypeHookOrient.Orient3 )
          oStart = REXTypeHookOrient.Orient1;
        else
          oStart = REXTypeHookOrient.Orient3;

        if( oEnd == REXTypeHookOrient.Orient3 )
          oEnd = REXTypeHookOrient.Orient1;
        else
          oEnd = REXTypeHookOrient.Orient3;
      }

      return true;
    }

    /// <summary>
    /// Adds the stirrup, dowel and bar counts to give the number of progress steps, for example 4 +
    /// 8 + 12 = 24. Zero counts just add nothing.
    /// </summary>
    private int SetCountProgress( RnfSpreadFoot Reinf )
    {
      int nCntProgress = 0;
      nCntProgress += Reinf.numStir;
      nCntProgress += Reinf.numDowel;
      nCntProgress += Reinf.numBar;
      return nCntProgress;
    }

    /// <summary>
    /// Derives covers and footing/column geometry from the dialog data. GeomPar is filled in place
    /// and is passed by ref.
    /// </summary>
    private void SetGeomParams( ref RnfSpreadFootGeomParam GeomPar, ref AREXRnfUtil Util, Extension ext )
    {
      Data.UserCntrlRnfDowel formsRnfDowel = ext.Data.FormsRnfD;
      Data.UserCntrlRnfTop formsRnfTop = ext.Data.FormsRnfT;
      Data.UserCntrlRnfBot formsRnfBot = ext.Data.FormsRnfB;
      Data.UserCntrlRnfStirr formsRnfStirr = ext.Data.FormsRnfS;
      DataGeometry DatGeom = ext.Data.GeomData;
   
      // The common cover is the smallest cover among the bottom form and whichever of the top,
      // stirrup and dowel forms are initialised. For example, bottom 0.05, top 0.04 (initialised)
      // and stirrup 0.03 (not initialised) give 0.04.
      double dblCover = formsRnfBot.Cover;
      if( formsRnfTop.CheckInit )
        dblCover = REXGeometry.MinVal( new double[] { dblCover, formsRnfTop.Cover } );
      if( formsRnfStirr.CheckInit )
        dblCover = REXGeometry.MinVal( new double[] { dblCover, formsRnfStirr.Cover } );
      if( formsRnfDowel.CheckInit )
        dblCover = REXGeometry.MinVal( new double[] { dblCover, formsRnfDowel.Cover } );

      // Reuses a cover from the project collection when one matches the distance; otherwise a new
      // cover named by GetNameCover is built.
      REXCover REXCoverCommon = ext.Data.GetCover( ext.Data.InfoData.CollectionReinfCover, dblCover );
      if( REXCoverCommon == null )
        REXCoverCommon = new REXCover( GetNameCover( dblCover ), dblCover );

      // Each face cover defaults to the form's numeric cover, but a user-defined NewCover replaces
      // it. An empty name on that NewCover is filled in on the form object itself, so the
      // generated name persists there.
      REXCover REXCoverBotW = new REXCover( GetNameCover( formsRnfBot.Cover ), formsRnfBot.Cover );
      if( formsRnfBot.NewCover != null )
      {
        if( formsRnfBot.NewCover.Name == "" )
          formsRnfBot.NewCover.Name = GetNameCover( formsRnfBot.NewCover.Distance );
        REXCoverBotW = formsRnfBot.NewCover;
      }
      REXCover REXCoverTopW = new REXCover( GetNameCover( formsRnfTop.Cover ), formsRnfTop.Cover );
      if( formsRnfTop.NewCover != null )
      {
        if( formsRnfTop.NewCover.Name == "" )
          formsRnfTop.NewCover.Name = GetNameCover( formsRnfTop.NewCover.Distance );
        REXCoverTopW = formsRnfTop.NewCover;
      }
      // Only the common, top-width and bottom-width covers go to SetCover. The length and breadth
      // covers below are only passed to SearchCoverObject.
      m_REXSectMng.SetCover( REXCoverCommon, REXCoverTopW, REXCoverBotW, null, null );

      REXCover REXCoverBotL = new REXCover( GetNameCover( formsRnfBot.Coverl ), formsRnfBot.Coverl );
      if( formsRnfBot.NewCoverl != null )
      {
        if( formsRnfBot.NewCoverl.Name == "" )
          formsRnfBot.NewCoverl.Name = GetNameCover( formsRnfBot.NewCoverl.Distance );
        REXCoverBotL = formsRnfBot.NewCoverl;
      }
      REXCover REXCoverBotB = new REXCover( GetNameCover( formsRnfBot.Coverb ), formsRnfBot.Coverb );
      if( formsRnfBot.NewCoverb != null )
      {
        if( formsRnfBot.NewCoverb.Name == "" )
          formsRnfBot.NewCoverb.Name = GetNameCover( formsRnfBot.NewCoverb.Distance );
        REXCoverBotB = formsRnfBot.NewCoverb;
      }

      REXCover REXCoverTopL = new REXCover( GetNameCover( formsRnfTop.Coverl ), formsRnfTop.Coverl );
      if( formsRnfTop.NewCoverl != null )
      {
        if( formsRnfTop.NewCoverl.Name == "" )
          formsRnfTop.NewCoverl.Name = GetNameCover( formsRnfTop.NewCoverl.Distance );
        REXCoverTopL = formsRnfTop.NewCoverl;
      }
      REXCover REXCoverTopB = new REXCover( GetNameCover( formsRnfTop.Coverb ), formsRnfTop.Coverb );
      if( formsRnfTop.NewCoverb != null )
      {
        if( formsRnfTop.NewCoverb.Name == "" )
          formsRnfTop.NewCoverb.Name = GetNameCover( formsRnfTop.NewCoverb.Distance );
        REXCoverTopB = formsRnfTop.NewCoverb;
      }

      m_REXSectMng.SearchCoverObject( REXCoverBotL );
      m_REXSectMng.SearchCoverObject( REXCoverBotB );
      m_REXSectMng.SearchCoverObject( REXCoverTopL );
      m_REXSectMng.SearchCoverObject( REXCoverTopB );

      double[] dblPolygon; 
      double[] dblBox;

      dblPolygon = DatGeom.secionBot;
      dblBox = REXGeometry.GetBoundaryBox( dblPolygon );
      Data.InfoContxRevit data = ext.Data.InfoData as Data.InfoContxRevit;
      // This uses the dblBottomHeight already held in GeomPar, which is overwritten from
      // DatGeom.Hadd three lines below. Moving that assignment above this line would change the
      // computed level.
      GeomPar.dblBottomLevel = GetLevelElevation( m_REXSectMng.FamilyObj() ) + data.GeomOffset - GeomPar.dblBottomHeight;
      GeomPar.blnIsBottomOutlineClockwise = REXGeometry.IsClockwiseOrientation( dblPolygon );
      // The bottom outline is rotated to start near its bounding-box minimum corner before
      // StartFromMinXY is applied. The top outline only goes through CorrectedPt.
      GeomPar.dblOutlineBottom = CorrectedOutline2Geom( dblPolygon, dblBox );
      GeomPar.dblBottomHeight = DatGeom.Hadd;

      dblPolygon = DatGeom.secionTop;
      GeomPar.blnIsTopOutlineClockwise = REXGeometry.IsClockwiseOrientation( dblPolygon );
      GeomPar.dblOutlineTop = CorrectedPt( dblPolygon );

      GeomPar.dblOutlineBottom = StartFromMinXY( GeomPar.dblOutlineBottom );
      GeomPar.dblOutlineTop = StartFromMinXY( GeomPar.dblOutlineTop );
      if( DatGeom.typeFooting == TypeFooting.TRAPEZOID )
        GeomPar.FootShape = eSpreadFoot.TRAPEZIUM;
      else
        GeomPar.FootShape = eSpreadFoot.RECTANGLE;

      if( DatGeom.typeColumn == TypeColumn.CIRCLE)
        GeomPar.ColumnShape = eSpreadFootColumn.CIRCLE;
      else if( DatGeom.typeColumn == TypeColumn.OTHER)
        GeomPar.ColumnShape = eSpreadFootColumn.STEEL_PROFILE;
      else
        GeomPar.ColumnShape = eSpreadFootColumn.RECTANGLE;

      dblPolygon = DatGeom.secionColumn;
      dblBox = REXGeometry.GetBoundaryBox( dblPolygon );
      GeomPar.blnIsColumnOutlineClockwise = REXGeometry.IsClockwiseOrientation( dblPolygon );
      // A circular column is stored as a single centre point plus radius. For example, box (1,2,0,
      // 3,6,0.5) gives centre (2,4,0), taking z from the box minimum.
      if( DatGeom.typeColumn == TypeColumn.CIRCLE )
      {
        double[] dblPt = new double[3];
        dblPt[0] = dblBox[0] + (dblBox[3] - dblBox[0]) / 2;
        dblPt[1] = dblBox[1] + (dblBox[4] - dblBox[1]) / 2;
        dblPt[2] = dblBox[2];
        if (GeomPar.ColumnShape != eSpreadFootColumn.STEEL_PROFILE)
        {
          GeomPar.dblOutlineColumn = dblPt;
          GeomPar.dblRadius = DatGeom.Rad;
        }
      }
      else
        GeomPar.dblOutlineColumn = CorrectedPt( CorrectedOutline2Stirr( dblPolygon, dblBox ) );
      // An empty column outline is turned into null, so later consumers only see null or a
      // non-empty array.
      if( GeomPar.dblOutlineColumn.Length == 0 )
        GeomPar.dblOutlineColumn = null;
    }

    /// <summary>
    /// Rotates a flat x,y,z vertex array so that it starts at a vertex chosen relative to the box
    /// corner (minX, minY, minZ). The output has the same length as the input. If box is null or
    /// shorter than 5 entries, a zero-filled array of that length is returned. The loops assume the
    /// length is a multiple of 3.
    /// </summary>
    private double[] CorrectedOutline2Geom( double[] outline, double[] box )
    {
      int nOut = 0;
      double[] outlineFirst = new double[outline.Length];
      if( box != null )
        if( box.Length >= 5 )
        {
          double[] pt2d = new double[] { box[0], box[1], box[2] };
          // minDist is the corner's distance from the origin. It stays fixed while the vertices
          // are scanned.
          double minDist = REXGeometry.GetLength( pt2d );
          for( int i = 0; i < outline.Length; i++ )
          {
            double[] ptt = new double[] { outline[i], 0, 0 };
            i++; ptt[1] = outline[i];
            i++; ptt[2] = outline[i];
            double dist = REXGeometry.GetDistance( ptt, pt2d );
            // nOut ends at the x index of the last vertex whose distance to the corner is below
            // minDist. If no vertex qualifies it stays 0 and the order is kept.
            if( dist < minDist )
              nOut = i - 2;
          }
          int j = -1;
          // The array is copied from nOut to the end and then from 0 up to nOut. For example,
          // vertices v0..v3 with nOut = 6 come out as v2, v3, v0, v1.
          for( int i = nOut; i < outline.Length; i++ )
          {
            j++; outlineFirst[j] = outline[i];
            i++; j++; outlineFirst[j] = outline[i];
            i++; j++; outlineFirst[j] = outline[i];
          }
          for( int i = 0; i < nOut; i++ )
          {
            j++; outlineFirst[j] = outline[i];
            i++; j++; outlineFirst[j] = outline[i];
            i++; j++; outlineFirst[j] = outline[i];
          }
        }
      return outlineFirst;
    }

    /// <summary>
    /// Same rotation as CorrectedOutline2Geom, but measured against the corner (minX, maxY, minZ).
    /// It is used for the column outline.
    /// </summary>
    private double[] CorrectedOutline2Stirr( double[] outline, double[] box )
    {
      int nOut = 0;
      double[] outlineFirst = new double[outline.Length];
      if( box != null )
        if( box.Length >= 5 )
        {
          double[] pt2d = new double[] { box[0], box[4], box[2] };
          double minDist = REXGeometry.GetLength( pt2d );
          for( int i = 0; i < outline.Length; i++ )
          {
            double[] ptt = new double[] { outline[i], 0, 0 };
            i++; ptt[1] = outline[i];
            i++; ptt[2] = outline[i];
            double dist = REXGeometry.GetDistance( ptt, pt2d );
            if( dist < minDist )
              nOut = i - 2;
          }
          int j = -1;
          for( int i = nOut; i < outline.Length; i++ )
          {
            j++; outlineFirst[j] = outline[i];
            i++; j++; outlineFirst[j] = outline[i];
            i++; j++; outlineFirst[j] = outline[i];
          }
          for( int i = 0; i < nOut; i++ )
          {
            j++; outlineFirst[j] = outline[i];
            i++; j++; outlineFirst[j] = outline[i];
            i++; j++; outlineFirst[j] = outline[i];
          }
        }
      return outlineFirst;
    }

    /// <summary>
    /// Fills the bar layers from the top and bottom forms, resolving Revit bar and hook types
    /// through m_REXRebarMng. Start and end hooks use the same hook setting.
    /// </summary>
    private void SetBarParams( RnfSpreadFootGeomParam GeomPar, ref RnfSpreadFootBarParam BarPar,
      ref RnfSpreadFootSteelElemParam SteelPar, ref RCAD_DB_Bar[] dbParm, Extension ext )
    {
      Data.UserCntrlRnfTop formsRnfTop = ext.Data.FormsRnfT;
      Data.UserCntrlRnfBot formsRnfBot = ext.Data.FormsRnfB;

      BarPar = CreateBaseFootBarParam();
      double[] outline = GeomPar.dblOutlineBottom;
      int[] dist = m_REXSectMng.GetCutSectWidth( outline );
      // The edge distance is the smaller of the two cut-section widths plus one. For example,
      // widths {12, 9} give 10 for both the top-upper and bottom-lower layers.
      int distedrKlamer = (dist[0] < dist[1]) ? dist[0] : dist[1];
      //–обезать на одно ребро меньше и на один сантиметр
      distedrKlamer++;
      BarPar.intTopUpperDistEdge    = distedrKlamer;
      BarPar.intBottomLowerDistEdge = distedrKlamer;

      //—тороны
      Autodesk.Revit.DB.Structure.RebarStyle style = Autodesk.Revit.DB.Structure.RebarStyle.Standard;
      // The top-width types are looked up even when blnAddTop is false. In that case they are
      // simply overwritten by the bottom lookups.
      Autodesk.Revit.DB.Structure.RebarBarType revBar = m_REXRebarMng.GetRebarBarType( formsRnfTop.RebarWidth );
      Autodesk.Revit.DB.Structure.RebarHookType revHookEnd = m_REXRebarMng.GetRebarHookType( formsRnfTop.HookWidth, style );
      Autodesk.Revit.DB.Structure.RebarHookType revHookStart = m_REXRebarMng.GetRebarHookType( formsRnfTop.HookWidth, style );
      REXMaterial ParamW = formsRnfTop.ParamWidth.Material;
      
      if( BarPar.blnAddTop )
      {
        // Width bars go to the top-lower layer and long bars to the top-upper layer. The bottom
        // mirrors this: width bars are upper and long bars are lower.
        BarPar.intTopLowerIdx = GetMaterialData( ref SteelPar, ref dbParm, ParamW.Name, style, revBar, revHookStart, revHookEnd );
        revBar = m_REXRebarMng.GetRebarBarType( formsRnfTop.RebarLong );
        revHookEnd = m_REXRebarMng.GetRebarHookType( formsRnfTop.HookLong, style );
        revHookStart = m_REXRebarMng.GetRebarHookType( formsRnfTop.HookLong, style );
        ParamW = formsRnfTop.ParamLong.Material;
        BarPar.intTopUpperIdx = GetMaterialData( ref SteelPar, ref dbParm, ParamW.Name, style, revBar, revHookStart, revHookEnd );
      }
      
      //поперек
      revBar = m_REXRebarMng.GetRebarBarType( formsRnfBot.RebarWidth );
      revHookEnd = m_REXRebarMng.GetRebarHookType( formsRnfBot.HookWidth, style );
      revHookStart = m_REXRebarMng.GetRebarHookType( formsRnfBot.HookWidth, style );
      ParamW = formsRnfBot.ParamWidth.Material;
      
      // Each GetMaterialData call appends to or reads SteelPar and dbParm. The returned index ties
      // the layer to that material entry.
      BarPar.intBottomUpperIdx = GetMaterialData( ref SteelPar, ref dbParm, ParamW.Name, style, revBar, revHookStart, revHookEnd );
      revBar = m_REXRebarMng.GetRebarBarType( formsRnfBot.RebarLong );
      revHookEnd = m_REXRebarMng.GetRebarHookType( formsRnfBot.HookLong, style );
      revHookStart = m_REXRebarMng.GetRebarHookType( formsRnfBot.HookLong, style );
      ParamW = formsRnfBot.ParamLong.Material;
      BarPar.intBottomLowerIdx = GetMaterialData( ref SteelPar, ref dbParm, ParamW.Name, style, revBar, revHookStart, revHookEnd );

    }

    /// <summary>
    /// Same layer assignment as SetBarParams, but it passes the REX bar, bar-parameter and hook
    /// objects straight to GetMaterialDataCG with the flag set to false. SetReinfParamsCG also uses
    /// false for longitudinal bars.
    /// </summary>
    private void SetBarParamsCG(RnfSpreadFootGeomParam GeomPar, ref RnfSpreadFootBarParam BarPar,
      ref RnfSpreadFootSteelElemParam SteelPar, ref RCAD_DB_Bar[] dbParm, Extension ext)
    {
      Data.UserCntrlRnfTop formsRnfTop = ext.Data.FormsRnfT;
      Data.UserCntrlRnfBot formsRnfBot = ext.Data.FormsRnfB;

      BarPar = CreateBaseFootBarParam();
      double[] outline = GeomPar.dblOutlineBottom;
      int[] dist = m_REXSectMng.GetCutSectWidth(outline);
      int distedrKlamer = (dist[0] < dist[1]) ? dist[0] : dist[1];
      //–обезать на одно ребро меньше и на один сантиметр
      distedrKlamer++;
      BarPar.intTopUpperDistEdge = distedrKlamer;
      BarPar.intBottomLowerDistEdge = distedrKlamer;


      //—тороны
      REXBar ParamRb = formsRnfTop.RebarWidth;
      REXBarParam ParamPr = formsRnfTop.ParamWidth;
      REXHook ParamHS    = formsRnfTop.HookWidth;
      REXHook ParamHE     = formsRnfTop.HookWidth;

      if (BarPar.blnAddTop)
      {
        BarPar.intTopLowerIdx = GetMaterialDataCG(ref SteelPar, ref dbParm, false, ParamRb, ParamPr, ParamHE, ParamHS);

        ParamRb = formsRnfTop.RebarLong;
        ParamPr = formsRnfTop.ParamLong;
        ParamHS = formsRnfTop.HookLong;
        ParamHE = formsRnfTop.HookLong;
        BarPar.intTopUpperIdx = GetMaterialDataCG(ref SteelPar, ref dbParm, false, ParamRb, ParamPr, ParamHE, ParamHS);
      }

      //поперек
      ParamRb = formsRnfBot.RebarWidth;
      ParamPr = formsRnfBot.ParamWidth;
      ParamHS = formsRnfBot.HookWidth;
      ParamHE = formsRnfBot.HookWidth;
      BarPar.intBottomUpperIdx = GetMaterialDataCG(ref SteelPar, ref dbParm, false, ParamRb, ParamPr, ParamHE, ParamHS);

      ParamRb = formsRnfBot.RebarLong;
      ParamPr = formsRnfBot.ParamLong;
      ParamHS = formsRnfBot.HookLong;
      ParamHE = formsRnfBot.HookLong;
      BarPar.intBottomLowerIdx = GetMaterialDataCG(ref SteelPar, ref dbParm, false, ParamRb, ParamPr, ParamHE, ParamHS);
    }

    /// <summary>
    /// Builds dowel parameters from the dowel form and registers the dowel cover when that form is
    /// initialised. The material index is only set when the base parameters enable dowels.
    /// </summary>
    private void SetDowelParams( RnfSpreadFootGeomParam GeomPar, 
      ref RnfSpreadFootDowelsParam DowelPar, 
      ref RnfSpreadFootSteelElemParam SteelPar, ref RCAD_DB_Bar[] dbParm,
      Extension ext )
    {
      Data.UserCntrlRnfDowel formsRnfDowel = ext.Data.FormsRnfD;

      DowelPar = CreateBaseFootDowelsParam();
      //Materials
      Autodesk.Revit.DB.Structure.RebarStyle style = Autodesk.Revit.DB.Structure.RebarStyle.Standard;
      Autodesk.Revit.DB.Structure.RebarBarType revBar = m_REXRebarMng.GetRebarBarType( formsRnfDowel.RebarMain );
      Autodesk.Revit.DB.Structure.RebarHookType revHookEnd = m_REXRebarMng.GetRebarHookType( formsRnfDowel.HookTop, style );
      Autodesk.Revit.DB.Structure.RebarHookType revHookStart = m_REXRebarMng.GetRebarHookType( formsRnfDowel.HookBot, style );
      // With reinforcement type 2, both hooks use the top hook setting. Otherwise the start hook
      // comes from the bottom setting.
      if( formsRnfDowel.TypeReinf == 2 )
        revHookStart = m_REXRebarMng.GetRebarHookType( formsRnfDowel.HookTop, style );
      REXMaterial ParamM = formsRnfDowel.ParamMain.Material;

      if( formsRnfDowel.CheckInit )
      {
        REXCover REXCoverMain = new REXCover( GetNameCover( formsRnfDowel.Cover ), formsRnfDowel.Cover );
        if( formsRnfDowel.NewCover != null )
        {
          if( formsRnfDowel.NewCover.Name == "" )
            formsRnfDowel.NewCover.Name = GetNameCover( formsRnfDowel.NewCover.Distance );
          REXCoverMain = formsRnfDowel.NewCover;
        }
        m_REXSectMng.SearchCoverObject( REXCoverMain );
      }

      if( DowelPar.blnAdd )
      {
        // The top hook is passed in the first hook slot, where SetBarParams passes its start hook.
        DowelPar.intIdx = GetMaterialData( ref SteelPar, ref dbParm, ParamM.Name,
          style, revBar, revHookEnd, revHookStart );
      }
    }

    /// <summary>
    /// Mirrors SetDowelParams with REX objects: the top hook takes the first hook slot, and type 2
    /// makes both hooks the top hook.
    /// </summary>
    private void SetDowelParamsCG(RnfSpreadFootGeomParam GeomPar,
      ref RnfSpreadFootDowelsParam DowelPar,
      ref RnfSpreadFootSteelElemParam SteelPar, ref RCAD_DB_Bar[] dbParm,
      Extension ext)
    {
      Data.UserCntrlRnfDowel formsRnfDowel = ext.Data.FormsRnfD;
      
      DowelPar = CreateBaseFootDowelsParam();

      //Materials
      REXBar RebarMain = formsRnfDowel.RebarMain;
      REXBarParam RebarParam = formsRnfDowel.ParamMain;
      REXHook RebarHkS = formsRnfDowel.HookTop;
      REXHook RebarHkE = formsRnfDowel.HookBot;

      if (formsRnfDowel.TypeReinf == 2)
        RebarHkE = formsRnfDowel.HookTop;

      if (DowelPar.blnAdd)
      {
        DowelPar.intIdx = GetMaterialDataCG(ref SteelPar, ref dbParm, false, RebarMain, RebarParam, RebarHkS, RebarHkE);
      }
    }

    /// <summary>
    /// Builds stirrup parameters using the StirrupTie style, so hook types are resolved for ties
    /// rather than standard bars. Both ends share the main hook.
    /// </summary>
    private void SetStirrParams( ref RnfSpreadFootStirParam StirrPar,
      ref RnfSpreadFootSteelElemParam SteelPar, ref RCAD_DB_Bar[] dbParm,
      Extension ext )
    {
      Data.UserCntrlRnfStirr formsRnfStirr = ext.Data.FormsRnfS;

      StirrPar = CreateBaseFootStirParam();
      //Materials
      Autodesk.Revit.DB.Structure.RebarStyle style = Autodesk.Revit.DB.Structure.RebarStyle.StirrupTie;
      Autodesk.Revit.DB.Structure.RebarBarType revBar = m_REXRebarMng.GetRebarBarType( formsRnfStirr.RebarMain );
      Autodesk.Revit.DB.Structure.RebarHookType revHookEnd = m_REXRebarMng.GetRebarHookType( formsRnfStirr.HookMain, style );
      Autodesk.Revit.DB.Structure.RebarHookType revHookStart = m_REXRebarMng.GetRebarHookType( formsRnfStirr.HookMain, style );
      REXMaterial ParamM = formsRnfStirr.ParamMain.Material;

      // The stirrup cover is only registered with the section manager when the stirrup form is
      // initialised.
      if( formsRnfStirr.CheckInit )
      {
        REXCover REXCoverMain = new REXCover( GetNameCover( formsRnfStirr.Cover ), formsRnfStirr.Cover );
        if( formsRnfStirr.NewCover != null )
        {
          if( formsRnfStirr.NewCover.Name == "" )
            formsRnfStirr.NewCover.Name = GetNameCover( formsRnfStirr.NewCover.Distance );
          REXCoverMain = formsRnfStirr.NewCover;
        }
        m_REXSectMng.SearchCoverObject( REXCoverMain );
      }

      if( StirrPar.blnAdd )
      {
        StirrPar.intIdx = GetMaterialData(ref SteelPar, ref dbParm, ParamM.Name,
          style, revBar, revHookStart, revHookEnd);
      }
    }

    /// <summary>
    /// REX-object variant of SetStirrParams. Start and end are the same hook object, so the hook
    /// argument order has no effect here.
    /// </summary>
    private void SetStirrParamsCG(ref RnfSpreadFootStirParam StirrPar,
      ref RnfSpreadFootSteelElemParam SteelPar, ref RCAD_DB_Bar[] dbParm,
      Extension ext)
    {
      Data.UserCntrlRnfStirr formsRnfStirr = ext.Data.FormsRnfS;

      StirrPar = CreateBaseFootStirParam();

      //Materials
      REXBar  RebarMain   = formsRnfStirr.RebarMain;
      REXBarParam RebarParam = formsRnfStirr.ParamMain;
      REXHook RebarHkS   = formsRnfStirr.HookMain;
      REXHook RebarHkE   = formsRnfStirr.HookMain;

      if (StirrPar.blnAdd)
      {
        StirrPar.intIdx = GetMaterialDataCG(ref SteelPar, ref dbParm, false, RebarMain, RebarParam,
           RebarHkE, RebarHkS);
      }
    }

    /// <summary>
    /// Registers every existing longitudinal bar and stirrup with the rebar manager and stores its
    /// material index. Both lists are rebuilt in their original order.
    /// </summary>
    private void SetReinfParams( ref List<RnfBar> longbars, ref List<RnfStirrup> stirrup,
      ref List<REXMaterialSteel> steel,
      ref RnfSpreadFootSteelElemParam SteelPar, ref RCAD_DB_Bar[] dbParm )
    {
      Autodesk.Revit.DB.Structure.RebarBarType revRebar;
      Autodesk.Revit.DB.Structure.RebarHookType revHookStart = null, revHookEnd = null;
      List<RnfBar> bars = new List<RnfBar>();
      List<RnfStirrup> stirrs = new List<RnfStirrup>();

      REXBar RebarMain = null;
      REXHook RebarHkStart = null, RebarHkEnd = null;

      foreach( RnfBar rnf in longbars )
      {
        revHookEnd = revHookStart = null;
        RnfBar b = rnf;
        string nSteel = rnf.strSteel;
        REXMaterialSteel ParamSteel = GetSteelParam( steel, nSteel );
        // The single bend value is used for all three bend parameters of the bar.
        REXBarParam BarParam = new REXBarParam( rnf.dblBend, rnf.dblBend, rnf.dblBend, ParamSteel );
        string nRb = GetNameRebar( rnf.dblDiam, nSteel );
        string nHookEnd = GetNameHook( rnf.intHookEnd );
        string nHookStart = GetNameHook( rnf.intHookStart );
        RebarMain = new REXBar( nRb, rnf.dblDiam, BarParam );
        // Hook length is converted to a multiple of the bar diameter. For example, 0.24 / 0.012
        // gives 20. A zero diameter skips creating the hook to avoid dividing by zero.
        if( rnf.dblDiam != 0 )
          RebarHkEnd = new REXHook( nHookEnd, rnf.intHookEnd, rnf.dblHookEndLen / rnf.dblDiam );
        if( rnf.dblDiam != 0 )
          RebarHkStart = new REXHook( nHookStart, rnf.intHookStart, rnf.dblHookStartLen / rnf.dblDiam );

        revRebar = m_REXRebarMng.SetRebar( RebarMain );
        revHookEnd = m_REXRebarMng.SetHook( RebarHkEnd, Autodesk.Revit.DB.Structure.RebarStyle.Standard );
        revHookStart = m_REXRebarMng.SetHook( RebarHkStart, Autodesk.Revit.DB.Structure.RebarStyle.Standard );
        b.intMaterialIdx = GetMaterialData( ref SteelPar, ref dbParm, nSteel, Autodesk.Revit.DB.Structure.RebarStyle.Standard, revRebar, revHookStart, revHookEnd );
        bars.Add( b );
      }
      foreach( RnfStirrup rnf in stirrup )
      {
        // Stirrup hooks are reset to null for each item, so a zero-diameter stirrup is registered
        // without hooks.
        RebarHkEnd = RebarHkStart = null;
        RnfStirrup b = rnf;
        string nSteel = rnf.strSteel;
        REXMaterialSteel ParamSteel = GetSteelParam( steel, nSteel );
        REXBarParam BarParam = new REXBarParam( rnf.dblBend, rnf.dblBend, rnf.dblBend, ParamSteel );
        string nRb = GetNameRebar( rnf.dblDiam, nSteel );
        string nHookEnd = GetNameHook( rnf.intHookEnd );
        string nHookStart = GetNameHook( rnf.intHookStart );
        RebarMain = new REXBar( nRb, rnf.dblDiam, BarParam );
        if( rnf.dblDiam != 0 )
          RebarHkEnd = new REXHook( nHookEnd, rnf.intHookEnd, rnf.dblHookEndLen / rnf.dblDiam );
        if( rnf.dblDiam != 0 )
          RebarHkStart = new REXHook( nHookStart, rnf.intHookStart, rnf.dblHookStartLen / rnf.dblDiam );

        revRebar = m_REXRebarMng.SetRebar( RebarMain );
        revHookEnd = m_REXRebarMng.SetHook( RebarHkEnd, Autodesk.Revit.DB.Structure.RebarStyle.StirrupTie );
        revHookStart = m_REXRebarMng.SetHook( RebarHkStart, Autodesk.Revit.DB.Structure.RebarStyle.StirrupTie );
        b.intMaterialIdx = GetMaterialData( ref SteelPar, ref dbParm, nSteel, Autodesk.Revit.DB.Structure.RebarStyle.StirrupTie,
          revRebar, revHookStart, revHookEnd );
        stirrs.Add( b );
      }
      // The caller's list instances are cleared and refilled with the updated items. References to
      // those lists held elsewhere therefore see the new material indices.
      stirrup.Clear();
      longbars.Clear();
      foreach( RnfBar rnfB in bars )
        longbars.Add( rnfB );
      foreach( RnfStirrup rnfS in stirrs )
        stirrup.Add( rnfS );
    }

    /// <summary>
    /// Same as SetReinfParams, but it builds rebar and hook objects by name and hook code through
    /// the CG helpers. Bars are registered with the flag false and stirrups with true.
    /// </summary>
    private void SetReinfParamsCG(ref List<RnfBar> longbars, ref List<RnfStirrup> stirrup,
      ref List<REXMaterialSteel> steel,
      ref RnfSpreadFootSteelElemParam SteelPar, ref RCAD_DB_Bar[] dbParm)
    {
      List<RnfBar> bars = new List<RnfBar>();
      List<RnfStirrup> stirrs = new List<RnfStirrup>();

      REXBar RebarRoot = null;
      REXBarParam RebarRootParam = null;
      REXHook RebarHkStart = null;
      REXHook RebarHkEnd = null;

      foreach (RnfBar rnf in longbars)
      {
        RnfBar b = rnf;
        RebarRoot = GetRexRebarCG(GetNameRebarCG(rnf.dblDiam, rnf.strSteel), rnf.strSteel, out RebarRootParam);
        RebarHkStart = GetRexHookCG(rnf.intHookStart);
        RebarHkEnd = GetRexHookCG(rnf.intHookEnd);
        b.intMaterialIdx = GetMaterialDataCG(ref SteelPar, ref dbParm, false, RebarRoot, RebarRootParam, RebarHkStart, RebarHkEnd);
        bars.Add(b);
      }
      foreach (RnfStirrup rnf in stirrup)
      {
        RnfStirrup b = rnf;
        RebarRoot = GetRexRebarCG(GetNameRebarCG(rnf.dblDiam, rnf.strSteel), rnf.strSteel, out RebarRootParam);
        RebarHkStart = GetRexHookCG(rnf.intHookStart);
        RebarHkEnd = GetRexHookCG(rnf.intHookEnd);
        b.intMaterialIdx = GetMaterialDataCG(ref SteelPar, ref dbParm, true, RebarRoot, RebarRootParam, RebarHkStart, RebarHkEnd);
        stirrs.Add(b);
      }

      stirrup.Clear();
      longbars.Clear();
      foreach (RnfBar rnfB in bars)
        longbars.Add(rnfB);
      foreach (RnfStirrup rnfS in stirrs)
        stirrup.Add(rnfS);
    }

    /// <summary>
    /// Assigns the same concrete to every section held by m_REXSectMng, from index 0 to Count - 1.
    /// With no sections nothing is set.
    /// </summary>
    private void SetConcreteParams( ref REXMaterialConcrete concrtParam )
    {
      for( int id = 0; id < m_REXSectMng.Count; id++ )
        m_REXSectMng.SetMaterial( id, concrtParam );
    }
  }
}
