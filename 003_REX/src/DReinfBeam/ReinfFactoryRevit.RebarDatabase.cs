/*
 * Maps beam reinforcement data to rebar bar types and back. GetStirRebarBarFamiliesList gathers
 * stirrup bar type ids, with matching descriptions, from the main, anti-shrink, arbitrary and
 * user-drawn stirrups. DbRnfUpdate walks the parametric and arbitrary bar and stirrup groups in a
 * fixed order. For each group it takes diameter and steel names from the passed lists, resizes
 * elements through UpdateBar2Robot or UpdateStir2Robot, and fills the form data.
 * UpdateArbitMaterials gives arbitrary elements a material index, and UpdateBarParam copies a
 * material entry's sizes and hooks back into a bar. All of them read and write the extension's
 * shared Data object, so the name lists given to DbRnfUpdate must be ordered the way it consumes
 * them.
 */
using System;
using System.Collections.Generic;

using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.DB;

using REX.Common;
using REX.Common.Structural.Concrete;
using REX.Common.Reinforcement;
using REX.Common.Geometry;
using REX.Common.Revit.Concrete;
using REX.Common.Revit.Geometry;

using REX.ContentGenerator.Converters;
using REX.ContentGenerator.Families;

using REX.DReinfBeam.Resources;

namespace REX.DReinfBeam
{
#region - class ReinfFactoryRevit - 

  internal partial class ReinfFactoryRevit : ReinfFactoryBase, ReinfFactory
  {
    #region - private methods - 

    #region - Get Rebar Bar Families - 
    //Return a list of element ids and descriptions associated with the actual rebar bar type
    //Gets Rebar types by REXFamilies
    private List<int> GetStirRebarBarFamiliesList(List<string> Description)
    {
      // Ids and descriptions are added in pairs, so result[i] is described by Description[i]. The
      // order is the main stirrup, the anti-shrink stirrup, each arbitrary stirrup, then each
      // matching user-drawn stirrup.
      var result = new List<int>();
      Data data = ((Extension)ThisExtension).Data;

      // A null list is replaced with a local one so the Add calls below don't throw; a passed list
      // is emptied before filling.
      if (Description == null) Description = new List<string>();
      else Description.Clear();

      //main stirrup type
      if (data.ParamRnf.Stirrups.Count > 0)
      {
        //get the given stirrup                            
        RnfStirrup stir = data.ParamRnf.Stirrups[0].GetStirrup();
        // Only the first entry of the main stirrup list is resolved, so this group adds at most
        // one id.
        RebarBarType rebarBarType = (RebarBarType)null;

        // With the content generator the type is found by family name: first the diameter-steel
        // name, then the older name with the database suffix if the first lookup returns null.
        // Otherwise it is searched by diameter and steel directly.
        if (data.UsingContentGenerator)
        {
          string swName = GetNameRebarCG(stir.dblDiam, stir.strSteel);
          string nameFam = GetRebarTypeFamNameCG(swName, stir.strSteel);
          rebarBarType = GetRevitRebar(nameFam);
          if (rebarBarType == null)
          {
            nameFam = GetOldRebarTypeFamNameCG(swName, stir.strSteel);
            rebarBarType = GetRevitRebar(nameFam);
          }
        }
        else rebarBarType = GetRevitRebar(stir.dblDiam, stir.strSteel);

        // A stirrup whose type isn't found adds neither an id nor a description, which keeps the
        // two lists aligned.
        if (rebarBarType != null)
        {
          int intTypeID = rebarBarType.Id.IntegerValue;
          result.Add(intTypeID);
          Description.Add(REX.DReinfBeam.Resources.Strings.Texts.RebarDescMainStirrups);
        }
      }

      //additive stirrup
      if (data.ParamRnf.ShrStirrups.Count > 0)
      {
        //get the given stirrup                            
        RnfStirrup stir = data.ParamRnf.ShrStirrups[0].GetStirrup();
        // Same lookup as for the main stirrup, again for the first anti-shrink stirrup only.
        RebarBarType rebarBarType = (RebarBarType)null;

        if (data.UsingContentGenerator)
        {
          string swName = GetNameRebarCG(stir.dblDiam, stir.strSteel);
          string nameFam = GetRebarTypeFamNameCG(swName, stir.strSteel);
          rebarBarType = GetRevitRebar(nameFam);
          if (rebarBarType == null)
          {
            nameFam = GetOldRebarTypeFamNameCG(swName, stir.strSteel);
            rebarBarType = GetRevitRebar(nameFam);
          }
        }
        else rebarBarType = GetRevitRebar(stir.dblDiam, stir.strSteel);

        if (rebarBarType != null)
        {
          int intTypeID = rebarBarType.Id.IntegerValue;
          result.Add(intTypeID);
          Description.Add(REX.DReinfBeam.Resources.Strings.Texts.RebarDescAntiShrinkStirrups);
        }
      }

      //arbitrary stirrup
      if (data.SourceProgram != eSourceProgram.RST && data.ArbitRnf.Stirrups.Count > 0)
      {
        // Arbitrary stirrups are skipped when the source program is RST. Otherwise every arbitrary
        // stirrup is resolved, so the same id can appear several times when stirrups share a type.
        for (int i = 0; i < data.ArbitRnf.Stirrups.Count; i++)
        {
          RnfStirrup stir = data.ArbitRnf.Stirrups[i].GetStirrup();
          RebarBarType rebarBarType = (RebarBarType)null;

          if (data.UsingContentGenerator)
          {
            string swName = GetNameRebarCG(stir.dblDiam, stir.strSteel);
            string nameFam = GetRebarTypeFamNameCG(swName, stir.strSteel);
            rebarBarType = GetRevitRebar(nameFam);
            if (rebarBarType == null)
            {
              nameFam = GetOldRebarTypeFamNameCG(swName, stir.strSteel);
              rebarBarType = GetRevitRebar(nameFam);
            }
          }
          else rebarBarType = GetRevitRebar(stir.dblDiam, stir.strSteel);

          if (rebarBarType != null)
          {
            // Each arbitrary stirrup gets the same description text.
            int intTypeID = rebarBarType.Id.IntegerValue;
            result.Add(intTypeID);
            Description.Add(REX.DReinfBeam.Resources.Strings.Texts.RebarDescArbitStir);
          }
        }
      }


      //stirrups created interactively by user
      if (m_delRebarUSER.Count > 0)
      {
        // Built from the section's Revit transform; dirPrimeX starts as a copy and then has its
        // basis vectors permuted.
        var trRVT2REX = new REX.Common.Geometry.TransformDbl(m_REXSectMng.REXElement().rvtTransform.GetTransformDbl());
        var dirPrimeX = new TransformDbl(trRVT2REX);

        //coordinates trasnformation - turn a strange Revit coordinate system into the standard one
        trRVT2REX.BasisY.CopyTo(dirPrimeX.BasisX, 0);
        trRVT2REX.BasisZ.CopyTo(dirPrimeX.BasisY, 0);
        trRVT2REX.BasisX.CopyTo(dirPrimeX.BasisZ, 0);

        Extension ex = (Extension)ThisExtension;

        // Geometry is initialized on demand because GeomSupp[0] is read on the next line.
        if (ex.Data.GeomData.GeomSupp == null) ex.Data.GeomData = InitializeGeometry();
        // Moves the origin along X by half of GeomSupp[0] minus the start cut face's origin X;
        // e.g. GeomSupp[0] = 0.4 and face X = 0.1 subtracts 0.2 - 0.1 = 0.1.
        dirPrimeX.Origin[0] -= 0.5 * ex.Data.GeomData.GeomSupp[0] -
                             m_REXSectMng.SectionParam(REXSectionTypeCut.Start).transformFace.Origin.X;


        //primary direction of rebar located in mid-plane (in local coordinate system)
        var mf = m_REXRebarMng.GetRvtFamilyConverter();
        // The rebar manager's converter is reused when it returns one; otherwise a new converter
        // is created for the active document.
        if (mf == null) mf = new REX.ContentGenerator.Converters.RVTFamilyConverter(m_activeDocument, true);
        // Absolute components make the direction test below ignore the sign of each axis.
        double[] vRebarPrime = { Math.Abs(dirPrimeX.BasisZ[0]), Math.Abs(dirPrimeX.BasisZ[1]), Math.Abs(dirPrimeX.BasisZ[2]) };

        REXxyz bars = default(REXxyz);
        // Out buffers for GetRebarContour, overwritten for every rebar in the loop.
        double anchor = 0.0;
        int numbBars = 0;
        REXxyz normVect = default(REXxyz);
        foreach (Rebar barStd in m_delRebarUSER)
        {                    
          // Fills bars, anchor, numbBars and normVect for this rebar; only bars takes part in the
          // test.
          mf.GetRebarContour(barStd, ref bars, ref anchor, ref numbBars, ref normVect);
          // A user rebar is taken when the unit vector of its absolute components is within 0.01
          // of the primary direction. E.g. bars (0, 0, -2) becomes (0, 0, 1), which matches a
          // prime of (0, 0, 1) exactly. Every match adds its own type id, duplicates included.
          if (REXGeometry.GetLength(REXGeometry.Subtract(REXGeometry.GetUnitVector(new double[] { Math.Abs(bars.x), Math.Abs(bars.y), Math.Abs(bars.z) }),
                                  REXGeometry.GetUnitVector(vRebarPrime))) < 0.01)
          {
            //type id
            int intTypeID = barStd.GetTypeId().IntegerValue;
            result.Add(intTypeID);
            Description.Add(REX.DReinfBeam.Resources.Strings.Texts.RebarDescArbitStir);
          }
        }

      }

      return result;
    }

    //Gets REXFamily name for structural beams
    private string GetRebarTypeFamNameCG(string Diam, string Steel)
    {
      // Joins the diameter and steel names with a hyphen; for diameter name D12 and steel S the
      // result is D12-S.
      string dbName = m_REXRebarMng.DbNameCG;
      if (dbName.Length > 4) dbName = dbName.Substring(4);

      return Diam + "-" + Steel;
    }

    //Old REXFamily name for beams
    private string GetOldRebarTypeFamNameCG(string Diam, string Steel)
    {
      // The older naming appends the full content generator database name as a third part, e.g.
      // D12-S-DB. GetStirRebarBarFamiliesList uses it as the fallback lookup.
      string nameDb = m_REXRebarMng.DbNameCG;
      return Diam + "-" + Steel + "-" + nameDb;
    }
    #endregion - Get Rebar Bar Families - 

    #region - UPDATE DATABASE ROBOT elements - 

    //Update full Robot database elements by the given actual REXFamily database
    private bool DbRnfUpdate(string BarDbName,
                             List<string> BarDiameterNames, List<string> BarSteels,
                             List<string> StirDiameterNames, List<string> StirSteels,
                             bool SetParamBars, bool ArbitraryOnly)
    {
      // One converter and one descriptor are shared by every UpdateBar2Robot and UpdateStir2Robot
      // call below. Each call overwrites the descriptor's steel and size before its lookup, and
      // the converter is closed at the end.
      var rex_fam_conv = new REXFamilyConverter();
      rex_fam_conv.Settings.DatabaseAccess = EDBAccess.ContentGenerator;

      var dbDescr = new REXRebarBarTypeDescription(BarDbName);
      // Lookups read the database at the rebar manager's path.
      dbDescr.Directory = m_REXRebarMng.GetDbPath();


      var pR = ((Extension)ThisExtension).Data.ParamRnf;
      var aR = ((Extension)ThisExtension).Data.ArbitRnf;

      //working variables
      string swBarDiam = "";
      string swBarSteel = "";
      // intBarIndx is the cursor into BarDiameterNames and BarSteels. Entries are consumed in this
      // order: down bars, up bars, each non-empty additional down line, each non-empty additional
      // up line, shear bars, then one entry per arbitrary bar. E.g. take down and up bars,
      // additional down lines of 2, 0 and 1 bars, shear bars and two arbitrary bars: they use
      // indices 0, 1, 2 and 3, 4, then 5 and 6.
      int intBarIndx = 0;
      //rebars
      REXBar swRebar = m_REXRebarMng.REXFamilyBars[0];
      REXBarParam swRebarParam = m_REXRebarMng.REXFamilyBars[0].GetParameter(0);
      REXHook swRebarHook = m_REXRebarMng.REXFamilyHooks[0];


      //update all RNF_BAR elements in the database by the arbitrary SourceProgram
      #region - in parametric window - 

      #region - main bars - 
      if(!ArbitraryOnly)
      {

        // Main bar form data receives the chosen names and the REX bar, parameter and hook
        // objects.
        Data.UserCntrlBarMain fMain = ((Extension)ThisExtension).Data.FormsMain;


        //downbars
        if (pR.DownBars.Count > 0 && BarDiameterNames.Count > intBarIndx && BarSteels.Count > intBarIndx )
        {
          // Every down bar shares the one diameter and steel pair at the cursor.
          swBarDiam = BarDiameterNames[intBarIndx];
          swBarSteel = BarSteels[intBarIndx];

          //set all parameters
          if (SetParamBars)
          {
            // Each bar in each line is resized, and so is each of its shape segments. A bar is
            // written back only when UpdateBar2Robot found a family.
            for (int i = 0; i < pR.DownBars.Count; i++)
            {
              for (int j = 0; j < pR.DownBars[i].Count; j++)
              {
                var shapeBar = pR.DownBars[i][j];
                var bar = shapeBar.GetBar();

                if (UpdateBar2Robot(rex_fam_conv, dbDescr, ref bar, swBarDiam, swBarSteel))
                  pR.DownBars[i][j].SetBar(bar);

                if (shapeBar.ShapeSegments.Count > 0)
                {
                  for (int k = 0; k < shapeBar.ShapeSegments.Count; k++)
                  {
                    bar = shapeBar.ShapeSegments[k].GetBar();

                    if (UpdateBar2Robot(rex_fam_conv, dbDescr, ref bar, swBarDiam, swBarSteel))
                      shapeBar.ShapeSegments[k].SetBar(bar);
                  }
                }
              }
            }
          }

          fMain.Cntr_FamiliesIndx4 = swBarSteel;
          fMain.Cntr_FamiliesIndx2 = swBarDiam;
          // The hook shown for the group is taken from the first bar of the first line.
          fMain.Cntr_FamiliesIndx1 = pR.DownBars[0][0].GetBar().intHookStart.ToString();
          // GetRexRebarCG also fills the form's parameter through its out argument.
          fMain.RebarBot = GetRexRebarCG(swBarDiam, swBarSteel, out fMain.ParamBot);
          fMain.HookBot = GetRexHookCG(pR.DownBars[0][0].GetBar().intHookStart);

          intBarIndx++;
        }
   
        else
        {
          fMain.RebarBot = swRebar;
          fMain.ParamBot = swRebarParam;
          fMain.HookBot = swRebarHook;

          // Default names come from the default objects, so the form text matches the objects
          // stored with it.
          fMain.Cntr_FamiliesIndx4 = swRebarParam.Material.Name;
          fMain.Cntr_FamiliesIndx2 = swRebar.Name;
          fMain.Cntr_FamiliesIndx1 = swRebarHook.Name;
        }


       
        //upbars
        if (pR.UpBars.Count > 0 && BarDiameterNames.Count > intBarIndx && BarSteels.Count > intBarIndx)
        {
          swBarDiam = BarDiameterNames[intBarIndx];
          swBarSteel = BarSteels[intBarIndx];

          //set all parameters
          if (SetParamBars)
          {
            // Up bars follow the same steps as down bars, with the next name pair and the top
            // fields of the form.
            for (int i = 0; i < pR.UpBars.Count; i++)
            {
              for (int j = 0; j < pR.UpBars[i].Count; j++)
              {
                var shapeBar = pR.UpBars[i][j];
                var bar = shapeBar.GetBar();

                if (UpdateBar2Robot(rex_fam_conv, dbDescr, ref bar, swBarDiam, swBarSteel))
                  pR.UpBars[i][j].SetBar(bar);

                if (shapeBar.ShapeSegments.Count > 0)
                {
                  for (int k = 0; k < shapeBar.ShapeSegments.Count; k++)
                  {
                    bar = shapeBar.ShapeSegments[k].GetBar();

                    if (UpdateBar2Robot(rex_fam_conv, dbDescr, ref bar, swBarDiam, swBarSteel))
                      shapeBar.ShapeSegments[k].SetBar(bar);
                  }
                }
              }
            }
          }

          fMain.Cntr_FamiliesIndx5 = swBarSteel;
          fMain.Cntr_FamiliesIndx7 = swBarDiam;
          fMain.Cntr_FamiliesIndx8 = pR.UpBars[0][0].GetBar().intHookStart.ToString();
          fMain.RebarTop = GetRexRebarCG(swBarDiam, swBarSteel, out fMain.ParamTop);
          fMain.HookTop = GetRexHookCG(pR.UpBars[0][0].GetBar().intHookStart);

          intBarIndx++;
        }
        else
        {
          fMain.RebarTop = swRebar;
          fMain.ParamTop = swRebarParam;
          fMain.HookTop = swRebarHook;

          fMain.Cntr_FamiliesIndx5 = swRebarParam.Material.Name;
          fMain.Cntr_FamiliesIndx7 = swRebar.Name;
          fMain.Cntr_FamiliesIndx8 = swRebarHook.Name;
        }
      }
      //update all RNF_BAR elements in the database by the arbitrary SourceProgram (in arbitrary window) 
      else
      {
        // In arbitrary-only mode the main groups are left untouched but still advance the cursor.
        // This keeps the arbitrary bars at the same list positions as in a full update.
        if(pR.DownBars.Count > 0)intBarIndx++;
        if (pR.UpBars.Count > 0) intBarIndx++;
      }
      #endregion - main bars - 

      #region - additional down bars - 

      //additional down bars
      Data.UserCntrlBarAdd fAdd = ((Extension)ThisExtension).Data.FormsAdd;

      //down
      if (pR.AddDownBars.Count > 0 && BarDiameterNames.Count > intBarIndx && BarSteels.Count > intBarIndx)
      {
        // intFormIdx counts every line, empty or not, so form slot i always matches line i, while
        // the name cursor moves only on non-empty lines.
        int intFormIdx = 0;
        foreach (List<AREXRnfShapeBar> barAddLine in pR.AddDownBars)
        {
          if(!ArbitraryOnly)
          {
            if (barAddLine.Count > 0)
            {
              swBarDiam = BarDiameterNames[intBarIndx];
              swBarSteel = BarSteels[intBarIndx];

              //set all parameters
              if (SetParamBars)
              {
                foreach (AREXRnfShapeBar barAdd in barAddLine)
                {
                  var bar = barAdd.GetBar();

                  if (UpdateBar2Robot(rex_fam_conv, dbDescr, ref bar, swBarDiam, swBarSteel))
                    barAdd.SetBar(bar);
                }
              }

              // The slot gets the names and hook angle text, then the matching REX objects; the
              // flag is false here and true for the upper lines.
              fAdd.SetBarType(intFormIdx, false, swBarDiam, swBarSteel,
                              barAddLine[0].GetBar().intHookStart.ToString());
              REXBarParam RebParam = null;
              REXBar RexBar = GetRexRebarCG(swBarDiam, swBarSteel, out RebParam);
              REXHook RexHook = GetRexHookCG(barAddLine[0].GetBar().intHookStart);

              fAdd.SetRexObjects(intFormIdx, false, RexBar, RebParam, RexHook);

              intBarIndx++;
            }
            else
            {
              // An empty line gets the default objects and their names but consumes no name entry.
              fAdd.SetRexObjects(intFormIdx, false, swRebar, swRebarParam, swRebarHook);
              fAdd.SetBarType(intFormIdx, false, swRebar.Name, swRebarParam.Material.Name, swRebarHook.Name);
            }
          }
          else if (barAddLine.Count > 0) intBarIndx++;

          intFormIdx++;
        }
      }
      #endregion - additional upper bars - 

      #region - additiaonl up bars - 

      // The upper lines use the same scheme, stored in the second additional-bar form with the
      // flag set to true.
      Data.UserCntrlBarAdd fAdd2 = ((Extension)ThisExtension).Data.FormsAdd2;

      //upper
      if (pR.AddUpBars.Count > 0 && BarDiameterNames.Count > intBarIndx && BarSteels.Count > intBarIndx)
      {
        int intFormIdx = 0;
        foreach (List<AREXRnfShapeBar> barAddLine in pR.AddUpBars)
        {
          if(!ArbitraryOnly)
          {
            if (barAddLine.Count > 0)
            {
              swBarDiam = BarDiameterNames[intBarIndx];
              swBarSteel = BarSteels[intBarIndx];

              //set all parameters
              if (SetParamBars)
              {
                foreach (AREXRnfShapeBar barAdd in barAddLine)
                {
                  var bar = barAdd.GetBar();

                  if (UpdateBar2Robot(rex_fam_conv, dbDescr, ref bar, swBarDiam, swBarSteel))
                    barAdd.SetBar(bar);
                }
              }

              fAdd2.SetBarType(intFormIdx, true, swBarDiam, swBarSteel,
                              barAddLine[0].GetBar().intHookStart.ToString());

              {
                REXBarParam RebParam = null;
                REXBar RexBar = GetRexRebarCG(swBarDiam, swBarSteel, out RebParam);
                REXHook RexHook = GetRexHookCG(barAddLine[0].GetBar().intHookStart);

                fAdd2.SetRexObjects(intFormIdx, true, RexBar, RebParam, RexHook);
              }

              intBarIndx++;
            }
            else
            {
              fAdd2.SetRexObjects(intFormIdx, true, swRebar, swRebarParam, swRebarHook);
              fAdd2.SetBarType(intFormIdx, true, swRebar.Name, swRebarParam.Material.Name, swRebarHook.Name);
            }
          }
          else if (barAddLine.Count > 0) intBarIndx++;

          intFormIdx++;
        }
      }

      #endregion - additiaonl up bars --

      #region - additional bars - 

      //add bars
      Data.UserCntrlStirr fStirrup = ((Extension)ThisExtension).Data.FormsStrr;


      //additional
      if (!ArbitraryOnly)
      {
        // All shear bars share one name pair; their fields live in the stirrup form.
        if (pR.ShrBars.Count > 0 && BarDiameterNames.Count > intBarIndx && BarSteels.Count > intBarIndx)
        {
          swBarDiam = BarDiameterNames[intBarIndx];
          swBarSteel = BarSteels[intBarIndx];

          //set all parameters
          if (SetParamBars)
          {
            for (int i = 0; i < pR.ShrBars.Count; i++)
            {
              var bar = pR.ShrBars[i].GetBar();

              if (UpdateBar2Robot(rex_fam_conv, dbDescr, ref bar, swBarDiam, swBarSteel))
                pR.ShrBars[i].SetBar(bar);
            }
          }

          // Only the bar and its parameter are set for this group; no hook object is stored.
          fStirrup.Cntr_FamiliesIndx7 = swBarSteel;
          fStirrup.Cntr_FamiliesIndx5 = swBarDiam;
          fStirrup.RebarAddBar = GetRexRebarCG(swBarDiam, swBarSteel, out fStirrup.ParamAddBar);

          intBarIndx++;

        }
        else
        {
          fStirrup.RebarAddBar = swRebar;
          fStirrup.ParamAddBar = swRebarParam;

          fStirrup.Cntr_FamiliesIndx7 = swRebarParam.Material.Name;
          fStirrup.Cntr_FamiliesIndx5 = swRebar.Name;
        }
      }
      else if (pR.ShrBars.Count > 0) intBarIndx++;

      //update arbitrary RNF_BAR elements in the database 
      if (aR.Bars.Count > 0 && BarDiameterNames.Count > intBarIndx && BarSteels.Count > intBarIndx)
      {
        // Each arbitrary bar takes its own pair, so bar i uses entry intBarIndx + i.
        for (int i = 0; i < aR.Bars.Count; i++)
        {
          var barArb = aR.Bars[i].GetBar();

          swBarDiam = BarDiameterNames[intBarIndx + i];
          swBarSteel = BarSteels[intBarIndx + i];

          if (UpdateBar2Robot(rex_fam_conv, dbDescr, ref barArb, swBarDiam, swBarSteel))
            aR.Bars[i].SetBar(barArb);
        }

        // Moves the cursor past the arbitrary entries.
        intBarIndx += aR.Bars.Count;
      }

      #endregion - additional bars -
      #endregion - in parametric window - 

      #region - update RNF_STIRRUP elements in the database - 

      // Stirrups read the separate StirDiameterNames and StirSteels lists, so the cursor restarts
      // at 0: main stirrups, anti-shrink stirrups, then one entry per arbitrary stirrup.
      intBarIndx = 0;

      #region - in parametric window - 

      if(!ArbitraryOnly)
      {

        #region - main - 
        //RnfStirrups
        if (pR.Stirrups.Count > 0 && StirSteels.Count > intBarIndx && StirDiameterNames.Count > intBarIndx)
        {
          // All main stirrups share the first stirrup name pair.
          swBarDiam = StirDiameterNames[intBarIndx];
          swBarSteel = StirSteels[intBarIndx];

          //set all parameters
          if (SetParamBars)
          {
            for (int i = 0; i < pR.Stirrups.Count; i++)
            {

              var stir = pR.Stirrups[i].GetStirrup();

              // Bend and hook sizes come from the stirrup parameters of the bar type.
              if (UpdateStir2Robot(rex_fam_conv, dbDescr, ref stir, swBarDiam, swBarSteel))
                pR.Stirrups[i].SetStirrup(stir);
            }
          }

          fStirrup.Cntr_FamiliesIndx4 = swBarSteel;
          fStirrup.Cntr_FamiliesIndx2 = swBarDiam;
          fStirrup.Cntr_FamiliesIndx1_1 = pR.Stirrups[0].GetStirrup().intHookStart.ToString();
          fStirrup.Cntr_FamiliesIndx1_2 = pR.Stirrups[0].GetStirrup().intHookEnd.ToString();
          // The second hook pair is taken from the second stirrup when there is one; otherwise it
          // copies the first pair.
          if (pR.Stirrups.Count > 1)
          {
            fStirrup.Cntr_FamiliesIndx3_1 = pR.Stirrups[1].GetStirrup().intHookStart.ToString();
            fStirrup.Cntr_FamiliesIndx3_2 = pR.Stirrups[1].GetStirrup().intHookEnd.ToString();
          }
          else
          {
            fStirrup.Cntr_FamiliesIndx3_1 = fStirrup.Cntr_FamiliesIndx1_1;
            fStirrup.Cntr_FamiliesIndx3_2 = fStirrup.Cntr_FamiliesIndx1_2;
          }

          fStirrup.RebarStr = GetRexRebarCG(swBarDiam, swBarSteel, out fStirrup.ParamStirrup);
          fStirrup.HookStr1 = GetRexHookCG(pR.Stirrups[0].GetStirrup().intHookStart);
          fStirrup.HookStr11 = GetRexHookCG(pR.Stirrups[0].GetStirrup().intHookEnd);
          if (pR.Stirrups.Count > 1)
          {
              fStirrup.HookStr2 = GetRexHookCG(pR.Stirrups[1].GetStirrup().intHookStart);
              fStirrup.HookStr21 = GetRexHookCG(pR.Stirrups[1].GetStirrup().intHookEnd);
          }
          else
          {
              fStirrup.HookStr2 = fStirrup.HookStr1;
              fStirrup.HookStr21 = fStirrup.HookStr11;
          }

          intBarIndx++;
        }
        else
        {
          fStirrup.RebarStr = swRebar;
          fStirrup.ParamStirrup = swRebarParam;
          // Without a main stirrup name pair, all four hooks default to the third family hook.
          fStirrup.HookStr1 = fStirrup.HookStr11 = fStirrup.HookStr2 = fStirrup.HookStr21 = m_REXRebarMng.REXFamilyHooks[2];
          fStirrup.Cntr_FamiliesIndx4 = swRebarParam.Material.Name;
          fStirrup.Cntr_FamiliesIndx2 = swRebar.Name;
          fStirrup.Cntr_FamiliesIndx1_1 = m_REXRebarMng.REXFamilyHooks[2].Name;
          fStirrup.Cntr_FamiliesIndx1_2 = m_REXRebarMng.REXFamilyHooks[2].Name;
          if (pR.Stirrups.Count > 1)
          {
            fStirrup.Cntr_FamiliesIndx3_1 = m_REXRebarMng.REXFamilyHooks[2].Name;
            fStirrup.Cntr_FamiliesIndx3_2 = m_REXRebarMng.REXFamilyHooks[2].Name;
          }
          else
          {
            fStirrup.Cntr_FamiliesIndx3_1 = fStirrup.Cntr_FamiliesIndx1_1;
            fStirrup.Cntr_FamiliesIndx3_2 = fStirrup.Cntr_FamiliesIndx1_2;
          }
        }

        //anti-shrink stirrups
        if (pR.ShrStirrups.Count > 0 && StirSteels.Count > intBarIndx && StirDiameterNames.Count > intBarIndx)
        {
          // Anti-shrink stirrups take the next stirrup name pair; only their start hook reaches
          // the form.
          swBarDiam = StirDiameterNames[intBarIndx];
          swBarSteel = StirSteels[intBarIndx];

          //set all parameters
          if (SetParamBars)
          {
            for (int i = 0; i < pR.ShrStirrups.Count; i++)
            {
              var stir = pR.ShrStirrups[i].GetStirrup();

              if (UpdateStir2Robot(rex_fam_conv, dbDescr, ref stir, swBarDiam, swBarSteel))
                pR.ShrStirrups[i].SetStirrup(stir);
            }
          }

          fStirrup.Cntr_FamiliesIndx10 = swBarSteel;
          fStirrup.Cntr_FamiliesIndx8 = swBarDiam;
          fStirrup.Cntr_FamiliesIndx11 = pR.ShrStirrups[0].GetStirrup().intHookStart.ToString();
          fStirrup.RebarAddStr = GetRexRebarCG(swBarDiam, swBarSteel, out fStirrup.ParamAddStr);
          fStirrup.HookAddStr = GetRexHookCG(pR.ShrStirrups[0].GetStirrup().intHookStart);

          intBarIndx++;
        }
        else
        {
          fStirrup.RebarAddStr = swRebar;
          fStirrup.ParamAddStr = swRebarParam;
          fStirrup.HookAddStr = m_REXRebarMng.REXFamilyHooks[2];
          fStirrup.Cntr_FamiliesIndx10 = swRebarParam.Material.Name;
          fStirrup.Cntr_FamiliesIndx8 = swRebar.Name;
          fStirrup.Cntr_FamiliesIndx11 = m_REXRebarMng.REXFamilyHooks[2].Name;
        }
        #endregion - main stirrup -
      }
      else
      {
        // Arbitrary-only mode skips the parametric stirrups but keeps their cursor positions.
        if (pR.Stirrups.Count > 0) intBarIndx++;
        if (pR.ShrStirrups.Count > 0) intBarIndx++;
      }
      #endregion - in parametric window - 

      #region - in arbitrary window - 

      //update REXStirrups in the database                         
      if (aR.Stirrups.Count > 0 && StirSteels.Count > intBarIndx && StirDiameterNames.Count > intBarIndx)
      {
        for (int i = 0; i < aR.Stirrups.Count; i++)
        {
          var stirArb = aR.Stirrups[i].GetStirrup();

          // Arbitrary stirrup i uses stirrup entry intBarIndx + i.
          swBarDiam = StirDiameterNames[intBarIndx + i];
          swBarSteel = StirSteels[intBarIndx + i];

          if (UpdateStir2Robot(rex_fam_conv, dbDescr, ref stirArb, swBarDiam, swBarSteel))
            aR.Stirrups[i].SetStirrup(stirArb);
        }

        intBarIndx += aR.Stirrups.Count;
      }
      #endregion - in arbitrary window - 

      #endregion - update RNF_STIRRUP elements in the database - 

      //free
      dbDescr = null;
      // Closes the shared converter once all lookups are done.
      rex_fam_conv.Close();
      rex_fam_conv = null;

      // Returns true on every path; an element whose lookup fails simply keeps its values.
      return true;
    }
    
    //Update all objects in the arbitrary window according to the chosen material
    private bool UpdateArbitMaterials(ref RnfBeamSteelElemParam SteelPar, ref Rcad.Common.RCAD_DB_Bar[] dbParm)
    {
      #region - update arbitrary bars - 

      //Bars
      Data.ArbitraryReinf aR = ((Extension)ThisExtension).Data.ArbitRnf;

      //working variables
      string swBarDiam = "";
      string swBarSteel = "";

      //update all RNF_BAR elements in the database 
      //Bars
      for (int i = 0; i < aR.Bars.Count; i++)
      {
        #region - get - 
        // For each arbitrary bar, the diameter and steel give a content generator name, which is
        // used to fetch the REX bar, its parameter and both hooks.
        RnfBar bar = aR.Bars[i].GetBar();

        swBarSteel = bar.strSteel;
        swBarDiam = GetNameRebarCG(bar.dblDiam, swBarSteel);
        REXBarParam sectParam;
        REXBar dbRebar = GetRexRebarCG(swBarDiam, swBarSteel, out sectParam);
        REXHook startHook = GetRexHookCG(bar.intHookStart);
        REXHook endHook = GetRexHookCG(bar.intHookEnd);
        #endregion - get -

        // GetMaterialDataCG gets SteelPar and dbParm by reference with these objects, and its
        // result becomes the bar's material index.
        bar.intMaterialIdx = GetMaterialDataCG(ref SteelPar, ref dbParm,
                                               false, dbRebar, sectParam,
                                               startHook, endHook);
        aR.Bars[i].SetBar(bar);
      }
      #endregion -  update arbitrary bars - 

      #region - update arbitrary stirrups - 
      //Stirrups
      for (int i = 0; i < aR.Stirrups.Count; i++)
      {
        // Arbitrary stirrups go through the same steps as the bars.
        RnfStirrup stir = aR.Stirrups[i].GetStirrup();

        swBarSteel = stir.strSteel;
        swBarDiam = GetNameRebarCG(stir.dblDiam, swBarSteel);
        REXBarParam sectParam;
        REXBar dbRebar = GetRexRebarCG(swBarDiam, swBarSteel, out sectParam);
        REXHook startHook = GetRexHookCG(stir.intHookStart);
        REXHook endHook = GetRexHookCG(stir.intHookEnd);

        stir.intMaterialIdx = GetMaterialDataCG(ref SteelPar, ref dbParm,
                                                false, dbRebar, sectParam,
                                                startHook, endHook);
        aR.Stirrups[i].SetStirrup(stir);
      }
      #endregion - update stirrups -

      // Returns true in every case.
      return true;
    }

    
    //update Robot RNF_BAR parameters 
    private bool UpdateBar2Robot(REXFamilyConverter RexFamConv, REXRebarBarTypeDescription RebarDbDesc,
                                 ref RnfBar Bar, string DiameterName, string Steel)
    {
      //database object  
      RebarDbDesc.Steel = Steel;
      // The descriptor is shared between calls, so these values replace those left by the previous
      // call.
      RebarDbDesc.BarSize = DiameterName;
      // The family is requested as a slab element with steel material.
      var rF = RexFamConv.GetFamily(RebarDbDesc, EElementType.Slab, EMaterial.Steel); //get specific REXRebarBarType
      // A found family returns true even when it is not a rebar bar type, and Bar then keeps its
      // values; a null family returns false.
      if (rF != null)
      {
        var rRBF = rF as REXFamilyType_RebarBarType;
        if (rRBF != null)
        {
          Bar.dblDiam = rRBF.Parameters.BarDiameter;

          // Bars take the standard bend diameters of the type; stirrups use the stirrup ones.
          Bar.dblBend = rRBF.Parameters.StandardBendDiamBar;
          Bar.dblHookBend = rRBF.Parameters.StandardBendDiamHook;

          Bar.strSteel = Steel;

          // Hook length is picked by absolute angle, so -90 and 90 both give Angle90; any other
          // angle, 0 included, gives length 0.
          switch (Math.Abs(Bar.intHookStart))
          {
            case 90:
              Bar.dblHookStartLen = rRBF.Parameters.BarHook.Angle90;
              break;
            case 135:
              Bar.dblHookStartLen = rRBF.Parameters.BarHook.Angle135;
              break;
            case 180:
              Bar.dblHookStartLen = rRBF.Parameters.BarHook.Angle180;
              break;
            default:
              Bar.dblHookStartLen = 0.0;
              break;
          }

          // The end hook follows the same angle rule as the start hook.
          switch (Math.Abs(Bar.intHookEnd))
          {
            case 90:
              Bar.dblHookEndLen = rRBF.Parameters.BarHook.Angle90;
              break;
            case 135:
              Bar.dblHookEndLen = rRBF.Parameters.BarHook.Angle135;
              break;
            case 180:
              Bar.dblHookEndLen = rRBF.Parameters.BarHook.Angle180;
              break;
            default:
              Bar.dblHookEndLen = 0.0;
              break;
          }

        }
        rRBF = null;
        rF = null;
        return true;
      }
      rF = null;
      return false;
    }

    //update Robot RNF_STIRRUP parameters 
    private bool UpdateStir2Robot(REXFamilyConverter RexFamConv, REXRebarBarTypeDescription RebarDbDesc,
                                 ref RnfStirrup Stir, string DiameterName, string Steel)
    {
      //database object        
      RebarDbDesc.Steel = Steel;
      RebarDbDesc.BarSize = DiameterName;
      var rF = RexFamConv.GetFamily(RebarDbDesc, EElementType.Slab, EMaterial.Steel); //get specific REXRebarBarType
      if (rF != null)
      {
        var rRBF = rF as REXFamilyType_RebarBarType;
        if (rRBF != null)
        {
          Stir.dblDiam = rRBF.Parameters.BarDiameter;

          // Stirrups use the stirrup bend diameters and the StirrupHook lengths instead of the
          // standard ones.
          Stir.dblBend = rRBF.Parameters.StirrupBendDiamBar;
          Stir.dblHookBend = rRBF.Parameters.StirrupBendDiamHook;

          Stir.strSteel = Steel;

          // Same angle rule as for bars: e.g. intHookStart = -135 picks Angle135, and 45 gives 0.
          switch (Math.Abs(Stir.intHookStart))
          {
            case 90:
              Stir.dblHookStartLen = rRBF.Parameters.StirrupHook.Angle90;
              break;
            case 135:
              Stir.dblHookStartLen = rRBF.Parameters.StirrupHook.Angle135;
              break;
            case 180:
              Stir.dblHookStartLen = rRBF.Parameters.StirrupHook.Angle180;
              break;
            default:
              Stir.dblHookStartLen = 0.0;
              break;
          }

          switch (Math.Abs(Stir.intHookEnd))
          {
            case 90:
              Stir.dblHookEndLen = rRBF.Parameters.StirrupHook.Angle90;
              break;
            case 135:
              Stir.dblHookEndLen = rRBF.Parameters.StirrupHook.Angle135;
              break;
            case 180:
              Stir.dblHookEndLen = rRBF.Parameters.StirrupHook.Angle180;
              break;
            default:
              Stir.dblHookEndLen = 0.0;
              break;
          }

        }
        rRBF = null;
        rF = null;
        return true;
      }
      rF = null;
      return false;

    }

    //Update given RNF_BAR structure parameters based on supporting element 
    //(-1 means that it is not possible to update)
    private bool UpdateBarParam(ref RnfBar Bar, RnfBeamSteelElemParam SteelPar)
    {
      // Valid indices run from 0 to Elem.Length - 1. With 3 entries, both -1 and 3 return false
      // and leave Bar unchanged.
      if (Bar.intMaterialIdx < 0 || Bar.intMaterialIdx > (SteelPar.Elem.Length - 1)) return false;

      //data for a given material 
      RnfSteelElem steelElem = SteelPar.Elem[Bar.intMaterialIdx];

      // Diameters are copied from the material entry, not from a bar type.
      Bar.dblBend = steelElem.dblBendDiam;
      Bar.dblDiam = steelElem.dblDiam;
      Bar.dblHookBend = steelElem.dblHookBendDiam;


      RebarHookType hook = steelElem.HookObjStart as RebarHookType;
      double HookLenFactor = m_REXRebarMng.GetHookLenFactor(hook);
      // Hook length is the factor times the bar diameter; a factor of 12 with diameter 0.016 gives
      // 0.192.
      Bar.dblHookStartLen = HookLenFactor * steelElem.dblDiam;

      // The hook angle is converted from radians to whole degrees; PI/2 rounds to 90, one of the
      // angles the hook switches above recognize.
      Bar.intHookStart = (int)Math.Round(m_REXRebarMng.GetHookAng(hook) * 180.0 / Math.PI);


      // The end hook is derived the same way from the entry's end hook object.
      hook = steelElem.HookObjEnd as RebarHookType;
      HookLenFactor = m_REXRebarMng.GetHookLenFactor(hook);
      Bar.dblHookEndLen = HookLenFactor * steelElem.dblDiam;

      Bar.intHookEnd = (int)Math.Round(m_REXRebarMng.GetHookAng(hook) * 180.0 / Math.PI);
      return true;
    }


    #endregion - UPDATE DATABASE ROBOT elements - 

    #endregion - private methods - 

  }
#endregion - class ReinfFactoryRevit - 
}
