/*
 * Fills beam reinforcement parameter structures from the extension's form data and then turns
 * computed bars, stirrups and distribution zones into analysed shape objects. The Set methods copy
 * values from the forms into bar, shrinkage and stirrup parameters. They share one running index
 * counter, passed by ref, that each new bar kind advances. SetBaseBeamBarAddParam divides by the
 * main bar counts that SetBaseBeamBarMainParam writes, so the main method must run first on the
 * same structure. GetParametricShapes resolves a rebar family type per bar group through
 * REXFamilyConverter, runs shape analysis and stores the results in the extension's ParamRnf
 * lists. GetArbitraryShapes analyses user-defined bars and stirrups in place, matching catalogue
 * entries with GetRexBar and GetRexHook.
 */
namespace REX.DReinfBeam
{
  using System;
  using System.Collections.Generic;
  using REX.Common;
  using REX.Common.Structural.Concrete;
  using REX.Common.Geometry;
  using REX.Common.Reinforcement;

  using REX.ContentGenerator.Converters;
  using REX.ContentGenerator.Families;

  /// <summary>Bazni objekat za generisnje Armaturnih šiba</summary>
  internal class ReinfFactoryBase : REXExtensionObject
  {
    /// <summary>
    /// Typed extension cached by the constructor and read by the Set methods and
    /// GetParametricShapes; GetArbitraryShapes and the lookup helpers cast ThisExtension again
    /// instead.
    /// </summary>
    private Extension ext;

    public ReinfFactoryBase(REXExtension Extension)
      : base(Extension)
    {
      // A direct cast, so constructing with an extension that is not an Extension throws
      // InvalidCastException here rather than later.
      this.ext = (Extension)Extension;
    }

    /// <summary>Definiše tip</summary>
    protected enum RNF_TYPE
    {
      /// <summary>
      /// GetParametricShapes walks these values with type++, from RNF_LONG_DOWN to RNF_LONG_SHRINK
      /// and then from RNF_TRANS to RNF_TRANS_SHRINK, so the declaration order sets which kinds
      /// each loop visits.
      /// </summary>
      RNF_LONG_DOWN,      // Donja podužna
      RNF_LONG_UP,        // Gornja podužna
      RNF_LONG_DOWN_ADD,  // Donja podužna dodatna
      RNF_LONG_UP_ADD,    // Gornja podužna dodatna
      RNF_LONG_SHRINK,    // Podužna šinkovna
      RNF_TRANS,          // Trasnverzalna (stirosi)
      RNF_TRANS_SHRINK,   // Trasnverzalna šinkovna (stirosi)
    }

    #region Public method       

    /// <summary>Sadržaj za parametre armature</summary>
    public virtual void GetReinforcementParameters(
      ref RnfBeamBarParam BarParam,
      ref RnfBeamReinforcement Reinforcement)
    {
    }

    #endregion // #region Public method

    #region Protected methods

    /// <summary>Popunjava osnovne podatke o Parametrima šipki</summary>
    protected void SetBaseBeamBarMainParam(ref RnfBeamBarParam par,
      RnfBeamGeomParam pargeom,
      ref int n)
    {
      // n is a running index shared by all Set methods: each bar kind created here takes the
      // current value and advances it by one.
      Data.UserCntrlBarMain barMain = this.ext.Data.FormsMain;
      Data.UserCntrlBarDivision barDiv = this.ext.Data.FormsBarDivision;
      // Per-span splitting of the top bars applies only when division is on, its type is 2 and the
      // geometry has more than one span; otherwise one continuous bar entry is written.
      bool divdiv = barDiv.TopBarDivision && barDiv.TopBarDivisionType == 2 && this.ext.Data.GeomData.GeomNumberSpan > 1;

      // Gornja podužna
      par.intUpBarNum = barMain.CountTop;

      if (divdiv)
      {
        // The per-span arrays take their length from pargeom.intSpanNum, while the condition above
        // reads GeomData.GeomNumberSpan.
        par.intUpBarIdx = new int[pargeom.intSpanNum];
        par.dblUpBarLenLeft = new double[pargeom.intSpanNum];
        par.dblUpBarLenRight = new double[pargeom.intSpanNum];

        // Every span of the divided top bar shares this single index, so n advances by only one
        // however many spans there are.
        int rod = n++;

        // podeli na opsezima
        for (int i = 0; i < pargeom.intSpanNum; i++)
        {
          par.intUpBarIdx[i] = rod;
          // Only the outer ends keep the bar end lengths. For 3 spans: left = {LengthA,
          // TopLengthOverSupport, TopLengthOverSupport} and right = {TopLengthOverSupport,
          // TopLengthOverSupport, LengthB}.
          if (i == 0)
            par.dblUpBarLenLeft[i] = barMain.LengthA;
          else
            par.dblUpBarLenLeft[i] = barDiv.TopLengthOverSupport;

          if (i == pargeom.intSpanNum - 1)
            par.dblUpBarLenRight[i] = barMain.LengthB;
          else
            par.dblUpBarLenRight[i] = barDiv.TopLengthOverSupport;
        }
      }
      else
      {
        // Undivided case: one-element arrays with the whole bar's end lengths, consuming one
        // index.
        par.intUpBarIdx = new int[] { n++ };
        par.dblUpBarLenLeft = new double[] { barMain.LengthA };
        par.dblUpBarLenRight = new double[] { barMain.LengthB };
      }

      // The same test as for the top bars, applied to the bottom division settings.
      bool divdiv2 = barDiv.BottomBarDivision && barDiv.BottomBarDivisionType == 2 && this.ext.Data.GeomData.GeomNumberSpan > 1;

      // Donja podužna
      par.intDownBarNum = barMain.CountBot;

      if (divdiv2)
      {
        par.intDownBarIdx = new int[pargeom.intSpanNum];
        par.dblDownBarLenLeft = new double[pargeom.intSpanNum];
        par.dblDownBarLenRight = new double[pargeom.intSpanNum];

        // Bottom divided bar: one shared index for all spans, with BottomLengthA and BottomLengthB
        // at the outer ends and BottomLengthOverSupport at every inner support.
        int rod = n++;

        // podeli na opsezima
        for (int i = 0; i < pargeom.intSpanNum; i++)
        {
          par.intDownBarIdx[i] = rod;
          if (i == 0)
            par.dblDownBarLenLeft[i] = barMain.BottomLengthA;
          else
            par.dblDownBarLenLeft[i] = barDiv.BottomLengthOverSupport;

          if (i == pargeom.intSpanNum - 1)
            par.dblDownBarLenRight[i] = barMain.BottomLengthB;
          else
            par.dblDownBarLenRight[i] = barDiv.BottomLengthOverSupport;
        }
      }
      else
      {
        par.intDownBarIdx = new int[] { n++ };
        par.dblDownBarLenLeft = new double[] { barMain.BottomLengthA };
        par.dblDownBarLenRight = new double[] { barMain.BottomLengthB };
      }

      // ================= Deljenje armature ==================      

      // Gornja podužna
      par.blnTopBarDivision = barDiv.TopBarDivision;
      // The division settings are copied field for field so that later bar generation reads them
      // from par rather than from the form.
      par.intTopBarDivisionType = barDiv.TopBarDivisionType;
      par.dblTopLmax = barDiv.TopLmax;
      par.blnTopLapSpliceMultiplierSet = barDiv.TopLapSpliceMultiplierSet;
      par.blnTopLapSpliceLengthSet = barDiv.TopLapSpliceLengthSet;
      par.dblTopLapSpliceMultiplier = barDiv.TopLapSpliceMultiplier;
      par.dblTopLapSpliceLength = barDiv.TopLapSpliceLength;
      par.dblTopSegmentLength = barDiv.TopSegmentLength;
      par.dblTopLapSplice = barDiv.TopLapSplice;
      par.dblTopLengthOverSupport = barDiv.TopLengthOverSupport;

      // Donja podužna
      par.blnBottomBarDivision = barDiv.BottomBarDivision;
      par.intBottomBarDivisionType = barDiv.BottomBarDivisionType;
      par.dblBottomLmax = barDiv.BottomLmax;
      par.blnBottomLapSpliceMultiplierSet = barDiv.BottomLapSpliceMultiplierSet;
      par.blnBottomLapSpliceLengthSet = barDiv.BottomLapSpliceLengthSet;
      par.dblBottomLapSpliceMultiplier = barDiv.BottomLapSpliceMultiplier;
      par.dblBottomLapSpliceLength = barDiv.BottomLapSpliceLength;
      par.dblBottomSegmentLength = barDiv.BottomSegmentLength;
      par.dblBottomLapSplice = barDiv.BottomLapSplice;
      par.dblBottomLengthOverSupport = barDiv.BottomLengthOverSupport;
    }

    /// <summary>Popunjava osnovne podatke o Parametrima šipki</summary>
    protected void SetBaseBeamBarAddParam(ref RnfBeamBarParam par,
      RnfBeamGeomParam pargeom,
      ref int n)
    {
      // FormsAdd2 supplies the additional top bars and FormsAdd supplies the additional bottom
      // bars.
      Data.UserCntrlBarAdd barAdd = this.ext.Data.FormsAdd2;
      Data.UserCntrlBarAdd barAdd1 = this.ext.Data.FormsAdd;
      Data.UserCntrlStirr stirr = this.ext.Data.FormsStrr;

      // Gornja dodatna podužna      
      int spN = pargeom.intSpanNum;

      // Top additional bars have one entry per support, so the arrays hold spN + 1 entries.
      par.dblAddUpBarLenLeft = new double[spN + 1];
      par.dblAddUpBarLenRight = new double[spN + 1];
      par.intAddUpBarIdx = new int[spN + 1];
      par.intAddUpBarNum = new int[spN + 1];

      // Bottom additional arrays hold spN + 1 support entries followed by spN span-centre entries.
      // For spN = 2 that is 5 entries: supports at 0 to 2 and span centres at 3 and 4.
      par.dblAddDownBarLenLeft = new double[spN + 1 + spN];
      par.dblAddDownBarLenRight = new double[spN + 1 + spN];
      par.intAddDownBarIdx = new int[spN + 1 + spN];
      par.intAddDownBarNum = new int[spN + 1 + spN];

      int adInd2;
      // Each support consumes two indices, top then bottom. For spN = 2 starting at n = 10, the
      // supports get top/bottom pairs 10/11, 12/13 and 14/15, the span centres get 16 and 17, and
      // n ends at 18.
      for (int i = 0; i < spN + 1; i++)
      {
        if (i == 0)
        {
          // At the first support the left length comes from the beam end (A edge) and is clamped
          // to zero if negative, while the right length is shortened by the stirrup cover.
          par.dblAddUpBarLenLeft[i] = barAdd.GetLenghtAEdge(i);
          par.dblAddUpBarLenRight[i] = barAdd.GetLenghtRightEdge(i) - stirr.Cover;
          if (par.dblAddUpBarLenLeft[i] < 0.0)
            par.dblAddUpBarLenLeft[i] = 0.0;
        }
        else if (i == spN)
        {
          // At the last support the mirror rule applies: the left length is reduced by the cover
          // and the right B-edge length is clamped at zero.
          par.dblAddUpBarLenLeft[i] = barAdd.GetLenghtLeftEdge(i) - stirr.Cover;
          par.dblAddUpBarLenRight[i] = barAdd.GetLenghtBEdge(i);
          if (par.dblAddUpBarLenRight[i] < 0.0)
            par.dblAddUpBarLenRight[i] = 0.0;
        }
        else
        {
          par.dblAddUpBarLenLeft[i] = barAdd.GetLenghtLeftEdge(i);
          par.dblAddUpBarLenRight[i] = barAdd.GetLenghtRightEdge(i);
        }

        // The count per layer is the form's total count divided by (main bar count − 1), using
        // integer division. For Count1 = 7 and intUpBarNum = 4 it gives 7 / 3 = 2. The last
        // support reads CheckBox3 and Count3 at index spN − 1, and an unchecked box gives 0.
        par.intAddUpBarIdx[i] = n++;
        if (i < spN)
          par.intAddUpBarNum[i] = barAdd.CheckBox1[i] ? barAdd.Count1[i] / (par.intUpBarNum - 1) : 0;
        else
          par.intAddUpBarNum[i] = barAdd.CheckBox3[i - 1] ? barAdd.Count3[i - 1] / (par.intUpBarNum - 1) : 0;

        // Donja dodatna podužna na krajevima greda AUI
        if (i == 0)
        {
          par.dblAddDownBarLenLeft[i] = barAdd1.GetLenghtAEdge(i);
          par.dblAddDownBarLenRight[i] = barAdd1.GetLenghtRightEdge(i) - stirr.Cover;
          if (par.dblAddDownBarLenLeft[i] < 0.0)
            par.dblAddDownBarLenLeft[i] = 0.0;
        }
        else if (i == spN)
        {
          par.dblAddDownBarLenLeft[i] = barAdd1.GetLenghtLeftEdge(i) - stirr.Cover;
          par.dblAddDownBarLenRight[i] = barAdd1.GetLenghtBEdge(i);
          if (par.dblAddDownBarLenRight[i] < 0.0)
            par.dblAddDownBarLenRight[i] = 0.0;
        }
        else
        {
          par.dblAddDownBarLenLeft[i] = barAdd1.GetLenghtLeftEdge(i);
          par.dblAddDownBarLenRight[i] = barAdd1.GetLenghtRightEdge(i);
        }

        // idx
        par.intAddDownBarIdx[i] = n++;

        // num
        if (i < spN)
          par.intAddDownBarNum[i] = barAdd1.CheckBox1[i] ? barAdd1.Count1[i] / (par.intDownBarNum - 1) : 0;
        else
          par.intAddDownBarNum[i] = barAdd1.CheckBox3[i - 1] ? barAdd1.Count3[i - 1] / (par.intDownBarNum - 1) : 0;
      }

      // Span-centre bottom bars fill the slots after the spN + 1 support entries, using the left
      // and right centre lengths and CheckBox2/Count2 for each span.
      adInd2 = spN + 1;
      for (int i = 0; i < spN; i++)
      {
        // Donja dodatna podužna u opsezima AUII
        par.dblAddDownBarLenLeft[adInd2 + i] = barAdd1.GetLenghtLeftCenter(i);
        par.dblAddDownBarLenRight[adInd2 + i] = barAdd1.GetLenghtRightCenter(i);

        // idx
        par.intAddDownBarIdx[adInd2 + i] = n++;

        // num
        par.intAddDownBarNum[adInd2 + i] = barAdd1.CheckBox2[i] ? barAdd1.Count2[i] / (par.intDownBarNum - 1) : 0;
      }
    }

    /// <summary>Popunjava osnovne podatke o Parametrima šinki</summary>
    protected void SetBaseBeamShrinkParam(ref RnfBeamShrParam par, ref int n)
    {
      // Consumes two indices, first for the shrinkage stirrup and then for the shrinkage bar.
      Data.UserCntrlStirr stirr = this.ext.Data.FormsStrr;

      par.blnShrink = stirr.CheckBox;
      // The shrinkage stirrups follow the main stirrup distribution unless the form marks a
      // different distribution.
      par.blnSameAsStirs = !stirr.AddStirDistrDiffrent;
      par.dblShrDistSpacing = stirr.AddStirSpacing;
      par.intShrStirIdx = n++;
      par.intShrBarIdx = n++;
    }

    /// <summary>Popunjava osnovne podatke o Parametrima stirosa</summary>
    protected void SetBaseBeamStirParam(ref RnfBeamStirParam par, ref int n)
    {
      // Consumes one index for the stirrups and then builds the per-span zone spacing and length
      // tables from the zone form.
      Data.UserCntrlStirr stirr = this.ext.Data.FormsStrr;

      par.eStirType = stirr.TypeReinf;
      par.dblStirCover = stirr.Cover;
      par.dblStirLap = stirr.LapS;

      par.intStirIdx = n++;

      Data.UserCntrlZoneStirr zone = this.ext.Data.FormsZone;

      // The per-span arrays are sized by zone.numSpan, which can differ from the geometry span
      // count used in the bar methods.
      par.dblLeftSuppDistance = new double[zone.numSpan];
      par.dblRightSuppDistance = new double[zone.numSpan];
      par.dblStirDistSpacing = new double[zone.numSpan][];
      par.dblStirDistZoneLen = new double[zone.numSpan][];
      par.blnFreeDistribution = new bool[zone.numSpan];

      // The side distance and spacing are written only when their check box is set; otherwise par
      // keeps whatever values it already had.
      if (zone.CheckL)
      {
        par.dblLeftSideDistance = zone.DpL;
        par.dblLeftSideSpacing = zone.SpL;
      }

      if (zone.CheckR)
      {
        par.dblRightSideDistance = zone.DpR;
        par.dblRightSideSpacing = zone.SpR;
      }

      for (int i = 0; i < zone.numSpan; i++)
      {
        par.dblLeftSuppDistance[i] = zone.GetSL(i);
        par.dblRightSuppDistance[i] = zone.GetSR(i);

        // Zone count per span: SIMPLE gives 1, BOTTOM_DENSE gives 2, BOTH_DENSE gives 3, and FREE
        // gives as many zones as the free-distribution text parses to. If that parse fails the
        // count is 0 and the span gets empty arrays.
        int ret = this.GetZoneNumber(zone, i, out List<int> numb, out List<double> spac);
        par.dblStirDistSpacing[i] = new double[ret];
        par.dblStirDistZoneLen[i] = new double[ret];

        double d1 = stirr.RebarStr.Diameter;
        double d2 = stirr.RebarAddStr.Diameter;

        par.blnFreeDistribution[i] = zone.TypeZone[i] == RnfStirDistType.FREE;

        for (int j = 0; j < ret; j++)
        {
          // Fixed distribution types read the spacing and length of zone j from the D1–D3 and
          // L1–L3 getters.
          if (zone.TypeZone[i] != RnfStirDistType.FREE)
          {
            par.dblStirDistSpacing[i][j] = this.GetZoneSpacing(zone, i, j);
            par.dblStirDistZoneLen[i][j] = this.GetZoneLength(zone, i, j);
          }
          else
          {
            // A free zone's length is count × spacing. For example, 5 stirrups at 0.15 give a zone
            // of 0.75.
            par.dblStirDistSpacing[i][j] = spac[j];
            par.dblStirDistZoneLen[i][j] = numb[j] * spac[j];
          }
        }
      }
    }

    /// <summary>Razmak iz Zone</summary>
    protected double GetZoneSpacing(Data.UserCntrlZoneStirr CtrlZone, int span, int zone)
    {
      // Only zones 0 to 2 have a spacing source; any other index gives 0.0.
      switch (zone)
      {
        case 0:
          return CtrlZone.GetD1(span);

        case 1:
          return CtrlZone.GetD2(span);

        case 2:
          return CtrlZone.GetD3(span);

        default:
          return 0.0;
      }
    }

    /// <summary>Dužina iz Zone</summary>
    protected double GetZoneLength(Data.UserCntrlZoneStirr CtrlZone, int span, int zone)
    {
      // Mirrors GetZoneSpacing for lengths: zones 0 to 2 map to L1–L3 and any other index gives
      // 0.0.
      switch (zone)
      {
        case 0:
          return CtrlZone.GetL1(span);

        case 1:
          return CtrlZone.GetL2(span);

        case 2:
          return CtrlZone.GetL3(span);

        default:
          return 0.0;
      }
    }

    /// <summary>Nađi broj zona</summary>
    protected int GetZoneNumber(Data.UserCntrlZoneStirr CtrlZone, int span, out List<int> numbers, out List<double> spacings)
    {
      // Both lists are set to empty before the switch, so callers always get non-null lists; only
      // the FREE case fills them through EncodeAnyValues.
      numbers = new List<int>();
      spacings = new List<double>();
      switch (CtrlZone.TypeZone[span])
      {
        case RnfStirDistType.SIMPLE: return 1;
        case RnfStirDistType.BOTTOM_DENSE: return 2;
        case RnfStirDistType.BOTH_DENSE: return 3;
        case RnfStirDistType.FREE:
          if (CtrlZone.EncodeAnyValues(CtrlZone.AnyDistr[span], out numbers, out spacings))
            return numbers.Count;
          else
            return 0;
        // Any type not listed is treated as a single zone.
        default: return 1;
      }
    }

    #region Parametric Shape Block

    /// <summary>Generisanje oblika parametarskih šipki</summary>
    protected bool GetParametricShapes(RnfBeamReinforcement Reinf,
      RnfBeamSteelElemParam SteelPar,
      string DbPath, string RebarDbName, string ShapeDbName)
    {
      // Writes its results into the extension's ParamRnf lists. The longitudinal bar lists are
      // cleared first, shrinkage bars are appended to ShrBars, and the stirrup lists are cleared
      // and refilled. It returns false only on the early check below.
      var Data = this.ext.Data;

      // Parametri konvertora
      var conv = new REXFamilyConverter();
      // The converter only reads the family database here.
      conv.Settings.DatabaseAccess = EDBAccess.READ;

      // Baza šipki
      var description = new REXRebarBarTypeDescription(RebarDbName);
      description.Directory = DbPath;

      // Stops with false before any shape is built when the shape database name is empty or the
      // directory string is shorter than 8 characters.
      if (description == null || ShapeDbName == "" || description.Directory.Length < 8)
        return false;

      // Analize oblika
      var shapeAnalise = new AREXShapeAnalyse(ShapeDbName, DbPath, true);

      // These locals persist across all loop iterations and bar kinds, so a group that does not
      // assign barParam reuses the value left by an earlier group.
      REXFamilyType_RebarBarType barType = null;
      REXFamilyType_RebarHook hookStart = null;
      REXFamilyType_RebarHook hookEnd = null;
      REXBar rexBar = null;
      REXBarParam barParam = null;
      REXHook hookObj = null;

      // Rožnjače
      for (RNF_TYPE type = RNF_TYPE.RNF_LONG_DOWN; type <= RNF_TYPE.RNF_LONG_SHRINK; type++)
      {
        // data is the ParamRnf output list, data1 is the computed bars grouped in rows, and data2
        // is the divided bars. Only the main top and bottom bars supply data2.
        List<List<AREXRnfShapeBar>> data = null;
        RnfBar[][] data1 = null;
        List<AREXRnfDividedBar> data2 = null;

        switch (type)
        {
          case RNF_TYPE.RNF_LONG_DOWN:
            data = Data.ParamRnf.DownBars;
            data1 = Reinf.DownBar;
            data2 = Reinf.DownDivBar;
            break;

          case RNF_TYPE.RNF_LONG_UP:
            data = Data.ParamRnf.UpBars;
            data1 = Reinf.UpBar;
            data2 = Reinf.UpDivBar;
            break;

          case RNF_TYPE.RNF_LONG_DOWN_ADD:
            data = Data.ParamRnf.AddDownBars;
            data1 = Reinf.AddDownBar;
            data2 = null;
            break;

          case RNF_TYPE.RNF_LONG_UP_ADD:
            data = Data.ParamRnf.AddUpBars;
            data1 = Reinf.AddUpBar;
            data2 = null;
            break;

          case RNF_TYPE.RNF_LONG_SHRINK:
            data = new List<List<AREXRnfShapeBar>>();
            // The single shrinkage bar row is wrapped as a one-row array so it can go through the
            // same grouped path. Its results go into a new local list that is copied into ShrBars
            // afterwards.
            data1 = new RnfBar[1][] { Reinf.ShrBar };
            data2 = null;
            break;
        }

        // Each output list is emptied before being refilled.
        data.Clear();

        // When divided bars exist they take priority over data1 and all go into one row, data[0],
        // one shape per non-null span entry.
        if (data2 != null && data2.Count > 0)
        {
          data.Add(new List<AREXRnfShapeBar>());

          for (int spanInd = 0; spanInd < data2.Count; spanInd++)
          {
            if (data2[spanInd] != null)
            {
              AREXRnfShapeBar shapebar = new AREXRnfShapeBar(data2[spanInd]);
              AREXRnfShapeBar shapeSeg;
              RnfBar bar = shapebar.GetBar();

              switch (type)
              {
                case RNF_TYPE.RNF_LONG_DOWN:
                  barParam = Data.FormsMain.ParamBot;
                  break;
                case RNF_TYPE.RNF_LONG_UP:
                  barParam = Data.FormsMain.ParamTop;
                  break;
              }

              // rexBar, the start hook and the steel element all come from the SteelPar element at
              // the bar's intMaterialIdx, while the steel name comes from the form's bar
              // parameter.
              rexBar = SteelPar.Elem[bar.intMaterialIdx].RebarObj as REXBar;
              hookObj = SteelPar.Elem[bar.intMaterialIdx].HookObjStart as REXHook;
              RnfSteelElem steel = SteelPar.Elem[bar.intMaterialIdx];

              description.Steel = barParam.Material.Name;
              description.BarSize = rexBar.Name;
              // The bar type is looked up by steel name and bar size as a structural
              // reinforcing-steel rebar family.
              barType = conv.GetFamily(description, EElementType.STRUCTURAL_ELEMENT, EMaterial.REINFORCING_STEEL, ECategoryType.REBAR) as REXFamilyType_RebarBarType;

              hookStart = new REXFamilyType_RebarHook();
              hookEnd = new REXFamilyType_RebarHook();

              // Hooks are set on the shape before its shape is analysed. Each new hook pair starts
              // as a fresh REXFamilyType_RebarHook object.
              shapeAnalise.SetHooks(shapebar, hookStart, hookEnd);
              shapeAnalise.GetBarShape(shapebar, barType, hookStart, hookEnd);

              // Every segment of the divided bar is analysed with the same bar type and hook
              // objects as the whole bar.
              for (int segInd = 0; segInd < data2[spanInd].SegmentCount; segInd++)
              {
                shapeSeg = shapebar.ShapeSegments[segInd];
                RnfBar segment = shapeSeg.GetBar();

                if (segment.intHookStart > 0)
                  hookObj = SteelPar.Elem[bar.intMaterialIdx].HookObjStart as REXHook;
                else
                  hookObj = null;

                if (segment.intHookEnd > 0)
                  steel = SteelPar.Elem[bar.intMaterialIdx];

                shapeAnalise.SetHooks(shapeSeg, hookStart, hookEnd);
                shapeAnalise.GetBarShape(shapeSeg, barType, hookStart, hookEnd);
              }

              // Only the whole divided bar is added to the output; its segments are reached
              // through ShapeSegments.
              data[0].Add(shapebar);
            }
          }
        }
        else if (data1 != null)
        {
          // Grouped path: output row j matches input row j, and null input rows still add an empty
          // output row so the indices stay aligned.
          for (int j = 0; j < data1.Length; j++)
          {
            data.Add(new List<AREXRnfShapeBar>());

            if (data1[j] != null)
            {
              string code = "";
              for (int i = 0; i < data1[j].Length; i++)
              {
                AREXRnfShapeBar shapebar = new AREXRnfShapeBar(data1[j][i]);
                RnfBar bar = shapebar.GetBar();

                // The bar type and hooks are resolved for the first bar of each group and then reused
                // for the rest of that group.
                if (i == 0)
                {
                  switch (type)
                  {
                    case RNF_TYPE.RNF_LONG_DOWN:
                      barParam = Data.FormsMain.ParamBot;
                      break;
                    case RNF_TYPE.RNF_LONG_UP:
                      barParam = Data.FormsMain.ParamTop;
                      break;
                    case RNF_TYPE.RNF_LONG_DOWN_ADD:
                      // For additional bars the form's GetRexObjects supplies barParam for group
                      // j; its rexBar and hook outputs are replaced just below by the SteelPar
                      // values.
                      Data.FormsAdd.GetRexObjects(j, false, out rexBar, out barParam, out hookObj);
                      break;
                    case RNF_TYPE.RNF_LONG_UP_ADD:
                      Data.FormsAdd2.GetRexObjects(j, true, out rexBar, out barParam, out hookObj);
                      break;
                    case RNF_TYPE.RNF_LONG_SHRINK:
                      barParam = Data.FormsStrr.ParamAddBar;
                      break;
                  }

                  rexBar = SteelPar.Elem[bar.intMaterialIdx].RebarObj as REXBar;
                  hookObj = SteelPar.Elem[bar.intMaterialIdx].HookObjStart as REXHook;
                  RnfSteelElem steel = SteelPar.Elem[bar.intMaterialIdx];

                  // When no bar parameter is available, the steel name falls back to the steel
                  // element's strSteel.
                  description.Steel = barParam != null ? barParam.Material.Name : steel.strSteel;
                  description.BarSize = rexBar.Name;
                  barType = conv.GetFamily(description, EElementType.STRUCTURAL_ELEMENT, EMaterial.REINFORCING_STEEL, ECategoryType.REBAR) as REXFamilyType_RebarBarType;

                  hookStart = new REXFamilyType_RebarHook();
                  hookEnd = new REXFamilyType_RebarHook();
                }

                shapeAnalise.SetHooks(shapebar, hookStart, hookEnd);
                // Each bar in a group is analysed with the shape code of the previous bar in that
                // group, starting from an empty string.
                shapeAnalise.GetBarShape(shapebar, barType, hookStart, hookEnd, code);
                data[j].Add(shapebar);

                code = shapebar.ShapeCode;
              }
            }
          }
        }

        // Shrinkage bars from the single row are appended to ShrBars, which is not cleared in this
        // method.
        if (type == RNF_TYPE.RNF_LONG_SHRINK && data.Count != 0)
          Data.ParamRnf.ShrBars.AddRange(data[0]);
      }

      // Stirosi
      for (RNF_TYPE type = RNF_TYPE.RNF_TRANS; type <= RNF_TYPE.RNF_TRANS_SHRINK; type++)
      {
        RnfStirrup[] data1 = null;
        List<AREXRnfShapeStirrup> data = null;

        switch (type)
        {
          case RNF_TYPE.RNF_TRANS:
            data1 = Reinf.Stir;
            data = Data.ParamRnf.Stirrups;
            break;

          case RNF_TYPE.RNF_TRANS_SHRINK:
            data1 = Reinf.ShrStir;
            data = Data.ParamRnf.ShrStirrups;
            break;
        }

        // Stirrups form one flat list per kind; the bar type is resolved from the first stirrup
        // and the shape code is chained from one stirrup to the next, as for bars.
        if (data1 != null)
        {
          string code = "";
          data.Clear();

          for (int i = 0; i < data1.Length; i++)
          {
            AREXRnfShapeStirrup shapebar = new AREXRnfShapeStirrup(data1[i]);
            RnfStirrup bar = shapebar.GetStirrup();

            if (i == 0)
            {
              switch (type)
              {
                case RNF_TYPE.RNF_TRANS:
                  barParam = Data.FormsStrr.ParamStirrup;
                  break;
                case RNF_TYPE.RNF_TRANS_SHRINK:
                  barParam = Data.FormsStrr.ParamAddStr;
                  break;
              }

              rexBar = SteelPar.Elem[bar.intMaterialIdx].RebarObj as REXBar;
              hookObj = SteelPar.Elem[bar.intMaterialIdx].HookObjStart as REXHook;
              RnfSteelElem steel = SteelPar.Elem[bar.intMaterialIdx];

              description.Steel = barParam.Material.Name;
              description.BarSize = rexBar.Name;
              barType = conv.GetFamily(description, EElementType.STRUCTURAL_ELEMENT, EMaterial.REINFORCING_STEEL, ECategoryType.REBAR) as REXFamilyType_RebarBarType;

              hookStart = new REXFamilyType_RebarHook();
              hookEnd = new REXFamilyType_RebarHook();
            }

            shapeAnalise.SetHooks(shapebar, hookStart, hookEnd);
            // The final flag is true only for main stirrups whose type is not U_LETTER; shrinkage
            // stirrups always get false.
            shapeAnalise.GetStirShape(shapebar, barType, hookStart, hookEnd, code,
              this.ext.Data.FormsStrr.TypeReinf != RnfStirType.U_LETTER && type == RNF_TYPE.RNF_TRANS);

            data.Add(shapebar);

            code = shapebar.ShapeCode;
          }
        }
      }

      // Podzone
      if (Reinf.DZone != null)
      {
        // Each non-null span appends one list to StirZones, and null spans add nothing. Inside a
        // span, null zones are kept as null entries so zone positions stay aligned.
        for (int spanInd = 0; spanInd < Reinf.DZone.Length; spanInd++)
        {
          if (Reinf.DZone[spanInd] != null)
          {
            List<AREXRnfDistZone> spanList = new List<AREXRnfDistZone>();

            for (int zoneInd = 0; zoneInd < Reinf.DZone[spanInd].Length; zoneInd++)
            {
              AREXRnfDistZone zoneObj = null;

              if (Reinf.DZone[spanInd][zoneInd] != null)
              {
                zoneObj = new AREXRnfDistZone(Reinf.DZone[spanInd][zoneInd]);
              }

              spanList.Add(zoneObj);
            }

            Data.ParamRnf.StirZones.Add(spanList);
          }
        }
      }

      // Podzone šinke
      if (Reinf.ShrDZone != null)
      {
        // Shrinkage distribution zones follow the same rules and go into ShrStirZones.
        for (int spanInd = 0; spanInd < Reinf.ShrDZone.Length; spanInd++)
        {
          if (Reinf.ShrDZone[spanInd] != null)
          {
            List<AREXRnfDistZone> spanList = new List<AREXRnfDistZone>();

            for (int zoneInd = 0; zoneInd < Reinf.ShrDZone[spanInd].Length; zoneInd++)
            {
              AREXRnfDistZone zoneObj = null;

              if (Reinf.ShrDZone[spanInd][zoneInd] != null)
              {
                zoneObj = new AREXRnfDistZone(Reinf.ShrDZone[spanInd][zoneInd]);
              }

              spanList.Add(zoneObj);
            }

            Data.ParamRnf.ShrStirZones.Add(spanList);
          }
        }
      }

      barType = null;
      hookStart = null;
      hookEnd = null;
      rexBar = null;
      barParam = null;
      hookObj = null;

      // The shape analyser and the converter are closed here on the successful path.
      shapeAnalise.Close();
      shapeAnalise = null;
      description = null;

      conv.Close();
      conv = null;

      return true;
    }

    /// <summary>Generisanje oblika Arbitarnih šipki</summary>
    protected bool GetArbitraryShapes(string RebarDbName, string ShapeDbName, string Path)
    {
      // Works on the existing arbitrary bar and stirrup objects in place; no output lists are
      // cleared or created.
      var Data = ((Extension)this.ThisExtension).Data;

      // Parametri konvertora
      REXFamilyConverter conv = new REXFamilyConverter();
      // The converter only reads the family database here.
      conv.Settings.DatabaseAccess = EDBAccess.READ;

      // Baza šipki
      REXRebarBarTypeDescription description = new REXRebarBarTypeDescription(RebarDbName);

      // Analize oblika
      AREXShapeAnalyse shapeAnalise = new AREXShapeAnalyse(ShapeDbName, Path);

      REXFamilyType_RebarBarType barType = null;
      REXFamilyType_RebarHook hookStart = null;
      REXFamilyType_RebarHook hookEnd = null;
      REXBar rexBar = null;
      REXBarParam barParam = null;

      Data.ArbitraryReinf ArbitRnf = Data.ArbitRnf;

      // Each user-defined bar gets its catalogue bar and parameter by diameter and steel name,
      // then its family type and analysed shape.
      if (ArbitRnf != null && ArbitRnf.Bars != null && ArbitRnf.Bars.Count > 0)
      {
        for (int i = 0; i < ArbitRnf.Bars.Count; i++)
        {
          AREXRnfShapeBar shapebar = ArbitRnf.Bars[i];
          RnfBar bar = shapebar.GetBar();

          rexBar = this.GetRexBar(bar.dblDiam, bar.strSteel, out barParam);

          // When no catalogue bar matches, the first bar of CollectionReinfBar and its first
          // parameter are used. This assumes the collection and its parameter list are not empty.
          if (rexBar == null)
          {
            rexBar = Data.InfoData.CollectionReinfBar[0];
            barParam = rexBar.GetParameter(0);
          }

          this.GetRexHook(bar.intHookStart);
          this.GetRexHook(bar.intHookEnd);

          description.Steel = barParam.Material.Name;
          description.BarSize = rexBar.Name;
          barType = conv.GetFamily(description, EElementType.STRUCTURAL_ELEMENT, EMaterial.REINFORCING_STEEL, ECategoryType.REBAR) as REXFamilyType_RebarBarType;

          hookStart = new REXFamilyType_RebarHook();
          hookEnd = new REXFamilyType_RebarHook();

          shapeAnalise.SetHooks(shapebar, hookStart, hookEnd);
          shapeAnalise.GetBarShape(shapebar, barType, hookStart, hookEnd);
        }
      }

      // Stirrups follow the same lookup, fallback and analysis steps as the bars, using
      // GetStirShape without a chained code.
      if (ArbitRnf != null && ArbitRnf.Stirrups != null && ArbitRnf.Stirrups.Count > 0)
      {
        for (int i = 0; i < ArbitRnf.Stirrups.Count; i++)
        {
          AREXRnfShapeStirrup shapebar = ArbitRnf.Stirrups[i];
          RnfStirrup bar = shapebar.GetStirrup();

          rexBar = this.GetRexBar(bar.dblDiam, bar.strSteel, out barParam);

          if (rexBar == null)
          {
            rexBar = Data.InfoData.CollectionReinfBar[0];
            barParam = rexBar.GetParameter(0);
          }

          this.GetRexHook(bar.intHookStart);
          this.GetRexHook(bar.intHookEnd);

          description.Steel = barParam.Material.Name;
          description.BarSize = rexBar.Name;
          barType = conv.GetFamily(description, EElementType.STRUCTURAL_ELEMENT, EMaterial.REINFORCING_STEEL, ECategoryType.REBAR) as REXFamilyType_RebarBarType;

          hookStart = new REXFamilyType_RebarHook();
          hookEnd = new REXFamilyType_RebarHook();

          shapeAnalise.SetHooks(shapebar, hookStart, hookEnd);
          shapeAnalise.GetStirShape(shapebar, barType, hookStart, hookEnd);
        }
      }
    
      barType = null;
      hookStart = null;
      hookEnd = null;
      rexBar = null;
      barParam = null;

      // There is no early exit in this method, so it closes its resources and returns true after
      // both loops.
      shapeAnalise.Close();
      shapeAnalise = null;
      description = null;
      
      conv.Close();
      conv = null;

      return true;
    }

    /// <summary>Uzmi REX šipku</summary>
    protected REXBar GetRexBar(double Diam, string Steel, out REXBarParam BarParam)
    {
      BarParam = null;

      // Returns the first catalogue bar whose diameter is within REXGeometry.EpsilonRadian of Diam
      // and which has a parameter whose material name exactly equals Steel. Both values are found
      // together, so BarParam and the returned bar are null together.
      foreach (REXBar rebar in ((Extension)this.ThisExtension).Data.InfoData.CollectionReinfBar)
      {
        if (Math.Abs(rebar.Diameter - Diam) < REXGeometry.EpsilonRadian)
        {
          foreach (REXBarParam param in rebar.CollectionParameter)
          {
            if (param.Material.Name == Steel)
            {
              BarParam = param;
              return rebar;
            }
          }
        }
      }

      return null;
    }

    /// <summary>Uzmi REX Hak</summary>
    protected REXHook GetRexHook(int Angle)
    {
      foreach (REXHook hook in ((Extension)this.ThisExtension).Data.InfoData.CollectionReinfHook)
      {
        // Hook angles are stored in radians and converted to degrees before comparing with the
        // integer Angle. For example, Angle = 90 matches a hook whose Angle is π/2. The first
        // match is returned, or null if none matches.
        if (Math.Abs(hook.Angle * (180.0 / Math.PI) - Angle) < REXGeometry.EpsilonRadian)
        {
          return hook;
        }
      }

      return null;
    }

    #endregion // Parametric Shape Block

    /// <summary>Stavi putanju preko celog imena</summary>
    protected string ExtractPath(string PathWithName)
    {
      // Cuts the name after the last backslash: "C:\db\bars.xml" gives "C:\db". With no backslash,
      // or one only at position 0, the input is returned unchanged, and an empty input gives "".
      if (PathWithName.Length > 0)
      {
        int index = PathWithName.LastIndexOf("\\");

        if (index > 0)
          PathWithName = PathWithName.Substring(0, index);

        return PathWithName;
      }

      return "";
    }

    #endregion // Protected methods
  }
}
