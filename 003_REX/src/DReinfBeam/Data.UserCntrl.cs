using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Autodesk.REX.Framework;
using REX.Common.Reinforcement;
using REX.Common.Structural.Concrete;

namespace REX.DReinfBeam
{
  internal partial class Data
  {
    /// <summary>Data of one page; SetDefault fills what is still unset from the catalogues of Data.</summary>
    public class UserCntrl
    {
      protected readonly Data Owner;

      public UserCntrl(Data owner)
      {
        Owner = owner;
      }

      public virtual void SetDefault()
      {
      }

      /// <summary>The catalogue bar nearest the diameter that comes in the steel (any steel when none has it); its parameters of that steel.</summary>
      protected REXBar PickBar(string steel, double diameter, out REXBarParam param)
      {
        REXBar best = null;
        param = null;
        for (int pass = 0; pass < 2 && best == null; pass++)
          foreach (REXBar bar in Owner.InfoData.CollectionReinfBar)
          {
            REXBarParam found = null;
            foreach (REXBarParam p in bar.CollectionParameter)
              if (found == null && (pass == 1 || string.IsNullOrEmpty(steel) || p.Material.Name == steel))
                found = p;
            if (found != null && (best == null || System.Math.Abs(bar.Diameter - diameter) < System.Math.Abs(best.Diameter - diameter)))
            {
              best = bar;
              param = found;
            }
          }
        return best;
      }

      /// <summary>The catalogue's bar of the same name (loaded data holds copies) and its parameters of the same steel.</summary>
      protected REXBar FromCatalogue(REXBar bar, ref REXBarParam param)
      {
        if (bar == null)
          return null;
        foreach (REXBar b in Owner.InfoData.CollectionReinfBar)
          if (b.Name == bar.Name)
          {
            REXBarParam found = null;
            foreach (REXBarParam p in b.CollectionParameter)
              if (found == null && param != null && param.Material != null && p.Material != null && p.Material.Name == param.Material.Name)
                found = p;
            param = found ?? (b.CountParameter > 0 ? b.GetParameter(0) : param);
            return b;
          }
        return bar;
      }

      /// <summary>The catalogue's hook of the same name (loaded data holds copies).</summary>
      protected static REXHook FromCatalogue(REXHook hook, IEnumerable<REXHook> hooks)
      {
        if (hook != null)
          foreach (REXHook h in hooks)
            if (h.Name == hook.Name)
              return h;
        return hook;
      }

      protected REXHook NoHook
      {
        get { return Owner.InfoData.Get_ReinfHook(0); }
      }
    }

    /// <summary>Geometry page: shows DataGeometry; nothing of its own to set.</summary>
    public class UserCntrlGeom : UserCntrl
    {
      public UserCntrlGeom(Data owner) : base(owner) { }
    }

    /// <summary>Areas page (required and provided areas): nothing of its own to set.</summary>
    public class UserCntrlAreas : UserCntrl
    {
      public UserCntrlAreas(Data owner) : base(owner) { }
    }

    /// <summary>Main longitudinal bars: counts, bars, hooks and the end legs (A left, B right) of top and bottom bars.</summary>
    public class UserCntrlBarMain : UserCntrl
    {
      public int CountTop = 2;
      public int CountBot = 3;
      public double LengthA;
      public double LengthB;
      public double BottomLengthA;
      public double BottomLengthB;
      public REXBar RebarTop;
      public REXBar RebarBot;
      public REXBarParam ParamTop;
      public REXBarParam ParamBot;
      public REXHook HookTop;
      public REXHook HookBot;
      public int NumSpan;
      /// <summary>The bars by name as the host holds them: bottom hook 1, bar 2, steel 4; top bar 5, steel 7, hook 8.</summary>
      public string Cntr_FamiliesIndx1, Cntr_FamiliesIndx2, Cntr_FamiliesIndx4, Cntr_FamiliesIndx5, Cntr_FamiliesIndx7, Cntr_FamiliesIndx8;

      public UserCntrlBarMain(Data owner) : base(owner) { }

      public void Save(BinaryWriter w)
      {
        w.Write(CountTop); w.Write(CountBot); w.Write(NumSpan);
        w.Write(LengthA); w.Write(LengthB); w.Write(BottomLengthA); w.Write(BottomLengthB);
        WriteBar(w, RebarTop, ParamTop); WriteBar(w, RebarBot, ParamBot);
        WriteHook(w, HookTop); WriteHook(w, HookBot);
      }

      public void Load(BinaryReader r)
      {
        CountTop = r.ReadInt32(); CountBot = r.ReadInt32(); NumSpan = r.ReadInt32();
        LengthA = r.ReadDouble(); LengthB = r.ReadDouble(); BottomLengthA = r.ReadDouble(); BottomLengthB = r.ReadDouble();
        RebarTop = ReadBar(r, out ParamTop); RebarBot = ReadBar(r, out ParamBot);
        HookTop = ReadHook(r); HookBot = ReadHook(r);
      }

      public void Clear(int numSpan)
      {
        NumSpan = numSpan;
      }

      public void SetDefault(REXInterfaceType type, REXUnitsSystemType units, string steel)
      {
        if (RebarTop == null)
          RebarTop = PickBar(steel, 0.016, out ParamTop);
        if (RebarBot == null)
          RebarBot = PickBar(steel, 0.016, out ParamBot);
        SetDefault();
      }

      public override void SetDefault()
      {
        RebarTop = FromCatalogue(RebarTop, ref ParamTop);
        RebarBot = FromCatalogue(RebarBot, ref ParamBot);
        HookTop = FromCatalogue(HookTop, Owner.InfoData.CollectionReinfHook);
        HookBot = FromCatalogue(HookBot, Owner.InfoData.CollectionReinfHook);
        if (HookTop == null)
          HookTop = NoHook;
        if (HookBot == null)
          HookBot = NoHook;
      }
    }

    /// <summary>
    /// Additional longitudinal bars of one face: set 1 at the left support of each span, 2 in the span, 3 at the
    /// right support; each with a switch, a count, its bar and hook, and lengths from the support centre (left,
    /// right) or from the span's middle (set 2).
    /// </summary>
    public class UserCntrlBarAdd : UserCntrl
    {
      public bool[] CheckBox1 = new bool[0], CheckBox2 = new bool[0], CheckBox3 = new bool[0];
      public int[] Count1 = new int[0], Count2 = new int[0], Count3 = new int[0];
      public REXBar[] Rebar1 = new REXBar[0], Rebar2 = new REXBar[0], Rebar3 = new REXBar[0];
      public REXBarParam[] ParamBar1 = new REXBarParam[0], ParamBar2 = new REXBarParam[0], ParamBar3 = new REXBarParam[0];
      public REXHook[] Hook1 = new REXHook[0], Hook2 = new REXHook[0], Hook3 = new REXHook[0];
      /// <summary>Lengths at support i (0..spans): left and right of its centre; in span i: left and right of its middle.</summary>
      public double[] LenSuppLeft = new double[1], LenSuppRight = new double[1];
      public double[] LenSpanLeft = new double[0], LenSpanRight = new double[0];

      public UserCntrlBarAdd(Data owner) : base(owner) { }

      /// <summary>The sets of each span, then the lengths at the supports and in the spans.</summary>
      public void Save(BinaryWriter w)
      {
        w.Write(Rebar1.Length);
        for (int i = 0; i < Rebar1.Length; i++)
        {
          w.Write(CheckBox1[i]); w.Write(CheckBox2[i]); w.Write(CheckBox3[i]);
          w.Write(Count1[i]); w.Write(Count2[i]); w.Write(Count3[i]);
          WriteBar(w, Rebar1[i], ParamBar1[i]); WriteBar(w, Rebar2[i], ParamBar2[i]); WriteBar(w, Rebar3[i], ParamBar3[i]);
          WriteHook(w, Hook1[i]); WriteHook(w, Hook2[i]); WriteHook(w, Hook3[i]);
        }
        WriteDoubles(w, LenSuppLeft); WriteDoubles(w, LenSuppRight);
        WriteDoubles(w, LenSpanLeft); WriteDoubles(w, LenSpanRight);
      }

      public void Load(BinaryReader r)
      {
        Clear(r.ReadInt32());
        for (int i = 0; i < Rebar1.Length; i++)
        {
          CheckBox1[i] = r.ReadBoolean(); CheckBox2[i] = r.ReadBoolean(); CheckBox3[i] = r.ReadBoolean();
          Count1[i] = r.ReadInt32(); Count2[i] = r.ReadInt32(); Count3[i] = r.ReadInt32();
          Rebar1[i] = ReadBar(r, out ParamBar1[i]); Rebar2[i] = ReadBar(r, out ParamBar2[i]); Rebar3[i] = ReadBar(r, out ParamBar3[i]);
          Hook1[i] = ReadHook(r); Hook2[i] = ReadHook(r); Hook3[i] = ReadHook(r);
        }
        LenSuppLeft = ReadDoubles(r); LenSuppRight = ReadDoubles(r);
        LenSpanLeft = ReadDoubles(r); LenSpanRight = ReadDoubles(r);
      }

      public void Clear(int numSpan)
      {
        CheckBox1 = new bool[numSpan]; CheckBox2 = new bool[numSpan]; CheckBox3 = new bool[numSpan];
        Count1 = new int[numSpan]; Count2 = new int[numSpan]; Count3 = new int[numSpan];
        Rebar1 = new REXBar[numSpan]; Rebar2 = new REXBar[numSpan]; Rebar3 = new REXBar[numSpan];
        ParamBar1 = new REXBarParam[numSpan]; ParamBar2 = new REXBarParam[numSpan]; ParamBar3 = new REXBarParam[numSpan];
        Hook1 = new REXHook[numSpan]; Hook2 = new REXHook[numSpan]; Hook3 = new REXHook[numSpan];
        LenSuppLeft = new double[numSpan + 1]; LenSuppRight = new double[numSpan + 1];
        LenSpanLeft = new double[numSpan]; LenSpanRight = new double[numSpan];
        for (int i = 0; i <= numSpan; i++)
        {
          LenSuppLeft[i] = 1.0;
          LenSuppRight[i] = 1.0;
        }
        for (int i = 0; i < numSpan; i++)
        {
          LenSpanLeft[i] = 1.0;
          LenSpanRight[i] = 1.0;
        }
      }

      public void SetDefault(REXInterfaceType type, REXUnitsSystemType units, string steel)
      {
        for (int i = 0; i < Rebar1.Length; i++)
        {
          if (Rebar1[i] == null) Rebar1[i] = PickBar(steel, 0.012, out ParamBar1[i]);
          if (Rebar2[i] == null) Rebar2[i] = PickBar(steel, 0.012, out ParamBar2[i]);
          if (Rebar3[i] == null) Rebar3[i] = PickBar(steel, 0.012, out ParamBar3[i]);
        }
        SetDefault();
      }

      public override void SetDefault()
      {
        for (int i = 0; i < Hook1.Length; i++)
        {
          Rebar1[i] = FromCatalogue(Rebar1[i], ref ParamBar1[i]);
          Rebar2[i] = FromCatalogue(Rebar2[i], ref ParamBar2[i]);
          Rebar3[i] = FromCatalogue(Rebar3[i], ref ParamBar3[i]);
          Hook1[i] = FromCatalogue(Hook1[i], Owner.InfoData.CollectionReinfHook);
          Hook2[i] = FromCatalogue(Hook2[i], Owner.InfoData.CollectionReinfHook);
          Hook3[i] = FromCatalogue(Hook3[i], Owner.InfoData.CollectionReinfHook);
          if (Hook1[i] == null) Hook1[i] = NoHook;
          if (Hook2[i] == null) Hook2[i] = NoHook;
          if (Hook3[i] == null) Hook3[i] = NoHook;
        }
      }

      /// <summary>Outer length at the first support (towards the beam's left end).</summary>
      public double GetLenghtAEdge(int i) { return LenSuppLeft[i]; }
      /// <summary>Outer length at the last support (towards the beam's right end).</summary>
      public double GetLenghtBEdge(int i) { return LenSuppRight[i]; }
      public double GetLenghtLeftEdge(int i) { return LenSuppLeft[i]; }
      public double GetLenghtRightEdge(int i) { return LenSuppRight[i]; }
      public double GetLenghtLeftCenter(int i) { return LenSpanLeft[i]; }
      public double GetLenghtRightCenter(int i) { return LenSpanRight[i]; }

      /// <summary>The bar of group j by name as the host holds it: size, steel, hook.</summary>
      public readonly Dictionary<int, string[]> BarTypes = new Dictionary<int, string[]>();

      public void SetBarType(int j, bool top, string size, string steel, string hook)
      {
        BarTypes[j] = new[] { size, steel, hook };
      }

      /// <summary>Sets what GetRexObjects gives for group j.</summary>
      public void SetRexObjects(int j, bool top, REXBar bar, REXBarParam param, REXHook hook)
      {
        if (j >= Rebar1.Length)
          return;
        Rebar1[j] = bar;
        ParamBar1[j] = param;
        Hook1[j] = hook;
      }

      /// <summary>Bar, parameters and hook of group j (set 1 of span j; for the top face the same).</summary>
      public void GetRexObjects(int j, bool top, out REXBar bar, out REXBarParam param, out REXHook hook)
      {
        bar = j < Rebar1.Length ? Rebar1[j] : null;
        param = j < ParamBar1.Length ? ParamBar1[j] : null;
        hook = j < Hook1.Length ? Hook1[j] : null;
      }
    }

    /// <summary>Stirrups: type, cover, lap, bars and hooks of the stirrups and of the additional (shrinkage) stirrups and bars.</summary>
    public class UserCntrlStirr : UserCntrl
    {
      public RnfStirType TypeReinf = RnfStirType.CLOSED;
      public double Cover = 0.025;
      public double LapS;
      /// <summary>Additional (shrinkage) reinforcement on; its stirrups spaced apart from the main ones.</summary>
      public bool CheckBox;
      public bool AddStirDistrDiffrent;
      public double AddStirSpacing = 0.3;
      public REXBar RebarStr, RebarAddStr, RebarAddBar;
      public REXBarParam ParamStirrup, ParamAddStr, ParamAddBar;
      public REXHook HookStr1, HookStr11, HookStr2, HookStr21, HookAddStr;
      /// <summary>The cover chosen from the host's covers (null: the value of Cover).</summary>
      public REXCover NewCover;
      /// <summary>Limits of the cover and of the stirrup's lap.</summary>
      public double CoverMin = 0.01, CoverMax = 0.15, LapSMin = 0.0, LapSMax = 1.0;
      public int SpanStirr;
      /// <summary>The page's choices as list indexes (-1: none): hooks 1_1, 1_2, 3_1, 3_2, 11; bars 2, 5, 8; steels 4, 7, 10; cover.</summary>
      public int Cntr_ComboIndx1_1, Cntr_ComboIndx1_2, Cntr_ComboIndx2, Cntr_ComboIndx3_1, Cntr_ComboIndx3_2, Cntr_ComboIndx4,
        Cntr_ComboIndx5, Cntr_ComboIndx7, Cntr_ComboIndx8, Cntr_ComboIndx10, Cntr_ComboIndx11, Cntr_ComboCover;
      /// <summary>The same choices by name (the host's family types and steels).</summary>
      public string Cntr_FamiliesIndx1_1, Cntr_FamiliesIndx1_2, Cntr_FamiliesIndx2, Cntr_FamiliesIndx3_1, Cntr_FamiliesIndx3_2, Cntr_FamiliesIndx4,
        Cntr_FamiliesIndx5, Cntr_FamiliesIndx7, Cntr_FamiliesIndx8, Cntr_FamiliesIndx10, Cntr_FamiliesIndx11, Cntr_FamiliesCover;

      public UserCntrlStirr(Data owner) : base(owner) { }

      /// <summary>The shape in the page's list: closed, seismic, four legs, U (the order of TypeReinf's page).</summary>
      public int Cntr_ComboImageIndx1
      {
        get
        {
          switch (TypeReinf)
          {
            case RnfStirType.SEISMIC: return 1;
            case RnfStirType.FOUR_LEG: return 2;
            case RnfStirType.U_LETTER: return 3;
            default: return 0;
          }
        }
        set
        {
          RnfStirType[] types = { RnfStirType.CLOSED, RnfStirType.SEISMIC, RnfStirType.FOUR_LEG, RnfStirType.U_LETTER };
          TypeReinf = value >= 0 && value < types.Length ? types[value] : RnfStirType.CLOSED;
        }
      }

      public void Save(BinaryWriter w)
      {
        w.Write((int)TypeReinf); w.Write(Cover); w.Write(LapS);
        w.Write(CheckBox); w.Write(AddStirDistrDiffrent); w.Write(AddStirSpacing);
        WriteBar(w, RebarStr, ParamStirrup); WriteBar(w, RebarAddStr, ParamAddStr); WriteBar(w, RebarAddBar, ParamAddBar);
        WriteHook(w, HookStr1); WriteHook(w, HookStr11); WriteHook(w, HookStr2); WriteHook(w, HookStr21); WriteHook(w, HookAddStr);
      }

      public void Load(BinaryReader r)
      {
        TypeReinf = (RnfStirType)r.ReadInt32(); Cover = r.ReadDouble(); LapS = r.ReadDouble();
        CheckBox = r.ReadBoolean(); AddStirDistrDiffrent = r.ReadBoolean(); AddStirSpacing = r.ReadDouble();
        RebarStr = ReadBar(r, out ParamStirrup); RebarAddStr = ReadBar(r, out ParamAddStr); RebarAddBar = ReadBar(r, out ParamAddBar);
        HookStr1 = ReadHook(r); HookStr11 = ReadHook(r); HookStr2 = ReadHook(r); HookStr21 = ReadHook(r); HookAddStr = ReadHook(r);
      }

      public void SetDefault(REXInterfaceType type, REXUnitsSystemType units, string steel, string addSteel)
      {
        if (RebarStr == null)
          RebarStr = PickBar(steel, 0.008, out ParamStirrup);
        if (RebarAddStr == null)
          RebarAddStr = PickBar(addSteel, 0.008, out ParamAddStr);
        if (RebarAddBar == null)
          RebarAddBar = PickBar(addSteel, 0.010, out ParamAddBar);
        SetDefault();
      }

      public override void SetDefault()
      {
        RebarStr = FromCatalogue(RebarStr, ref ParamStirrup);
        RebarAddStr = FromCatalogue(RebarAddStr, ref ParamAddStr);
        RebarAddBar = FromCatalogue(RebarAddBar, ref ParamAddBar);
        HookStr1 = FromCatalogue(HookStr1, Owner.InfoData.CollectionReinfStirrupTieHook);
        HookStr11 = FromCatalogue(HookStr11, Owner.InfoData.CollectionReinfStirrupTieHook);
        HookStr2 = FromCatalogue(HookStr2, Owner.InfoData.CollectionReinfStirrupTieHook);
        HookStr21 = FromCatalogue(HookStr21, Owner.InfoData.CollectionReinfStirrupTieHook);
        HookAddStr = FromCatalogue(HookAddStr, Owner.InfoData.CollectionReinfStirrupTieHook);
        REXHook none = Owner.InfoData.Get_ReinfStirrupTieHook(0);
        if (HookStr1 == null) HookStr1 = none;
        if (HookStr11 == null) HookStr11 = none;
        if (HookStr2 == null) HookStr2 = none;
        if (HookStr21 == null) HookStr21 = none;
        if (HookAddStr == null) HookAddStr = none;
      }
    }

    /// <summary>
    /// Stirrup zones per span: the distance of the first and last stirrup from the support faces (SL, SR), the
    /// distribution type and its zones (lengths L1..L3, spacings D1..D3; a free one as text "n*s n*s ..."),
    /// and the stirrups over the end supports (left/right: distance DpL/DpR, spacing SpL/SpR).
    /// </summary>
    public class UserCntrlZoneStirr : UserCntrl
    {
      public int numSpan;
      public bool CheckL, CheckR;
      public double DpL, SpL, DpR, SpR;
      public RnfStirDistType[] TypeZone = new RnfStirDistType[0];
      public string[] AnyDistr = new string[0];
      public double[] SL = new double[0], SR = new double[0];
      public double[] L1 = new double[0], L2 = new double[0], L3 = new double[0];
      public double[] D1 = new double[0], D2 = new double[0], D3 = new double[0];

      public UserCntrlZoneStirr(Data owner) : base(owner) { }

      /// <summary>The end supports' stirrups, then the zones of each span.</summary>
      public void Save(BinaryWriter w)
      {
        w.Write(CheckL); w.Write(CheckR);
        w.Write(DpL); w.Write(SpL); w.Write(DpR); w.Write(SpR);
        w.Write(numSpan);
        for (int i = 0; i < numSpan; i++)
        {
          w.Write((int)TypeZone[i]); w.Write(AnyDistr[i] ?? "");
          w.Write(SL[i]); w.Write(SR[i]);
          w.Write(L1[i]); w.Write(L2[i]); w.Write(L3[i]);
          w.Write(D1[i]); w.Write(D2[i]); w.Write(D3[i]);
        }
      }

      public void Load(BinaryReader r)
      {
        CheckL = r.ReadBoolean(); CheckR = r.ReadBoolean();
        DpL = r.ReadDouble(); SpL = r.ReadDouble(); DpR = r.ReadDouble(); SpR = r.ReadDouble();
        Clear(r.ReadInt32());
        for (int i = 0; i < numSpan; i++)
        {
          TypeZone[i] = (RnfStirDistType)r.ReadInt32(); AnyDistr[i] = r.ReadString();
          SL[i] = r.ReadDouble(); SR[i] = r.ReadDouble();
          L1[i] = r.ReadDouble(); L2[i] = r.ReadDouble(); L3[i] = r.ReadDouble();
          D1[i] = r.ReadDouble(); D2[i] = r.ReadDouble(); D3[i] = r.ReadDouble();
        }
      }

      public void Clear(int spans)
      {
        numSpan = spans;
        TypeZone = new RnfStirDistType[spans];
        AnyDistr = new string[spans];
        SL = new double[spans]; SR = new double[spans];
        L1 = new double[spans]; L2 = new double[spans]; L3 = new double[spans];
        D1 = new double[spans]; D2 = new double[spans]; D3 = new double[spans];
        for (int i = 0; i < spans; i++)
        {
          TypeZone[i] = RnfStirDistType.BOTH_DENSE;
          AnyDistr[i] = "";
          SL[i] = SR[i] = 0.05;
          L1[i] = L3[i] = 0.8;
          D1[i] = D3[i] = 0.1;
          D2[i] = 0.2;
        }
      }

      public double GetSL(int i) { return SL[i]; }
      public double GetSR(int i) { return SR[i]; }
      public double GetL1(int i) { return L1[i]; }
      public double GetL2(int i) { return L2[i]; }
      public double GetL3(int i) { return L3[i]; }
      public double GetD1(int i) { return D1[i]; }
      public double GetD2(int i) { return D2[i]; }
      public double GetD3(int i) { return D3[i]; }

      /// <summary>Reads "n*s n*s ..." (count times spacing) into counts and spacings; false if a part does not read.</summary>
      public bool EncodeAnyValues(string text, out List<int> numbers, out List<double> spacings)
      {
        numbers = new List<int>();
        spacings = new List<double>();
        if (string.IsNullOrEmpty(text))
          return false;
        foreach (string part in text.Split(new[] { ' ', ';', '+' }, System.StringSplitOptions.RemoveEmptyEntries))
        {
          string[] ns = part.Split('*', 'x');
          int n;
          double s;
          if (ns.Length != 2 || !int.TryParse(ns[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out n)
            || !double.TryParse(ns[1], NumberStyles.Float, CultureInfo.InvariantCulture, out s) || n <= 0 || s <= 0)
            return false;
          numbers.Add(n);
          spacings.Add(s);
        }
        return numbers.Count > 0;
      }
    }
  }
}
