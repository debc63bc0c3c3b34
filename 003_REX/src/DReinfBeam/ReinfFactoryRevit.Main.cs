using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.REX.Framework;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using REX.API.Reinforcement;
using REX.Common;
using REX.Common.Geometry;
using REX.Common.Reinforcement;
using REX.Common.Revit.Concrete;
using REX.Common.Revit.Geometry;
using REX.Common.Structural.Concrete;
using Rcad.Common;
using REX.Common.Robot;
using REX.DReinfBeam.Resources.Strings;
using Rebar = Autodesk.Revit.DB.Structure.Rebar;

namespace REX.DReinfBeam
{
  /// <summary>
  /// The CAD host's beam factory, main part: its fields, constructor and the ReinfFactory members; the
  /// other parts hold the bar generation (ReinfFactoryRevit.cs), the dialog check, the export to the
  /// analysis host and the bar type lists (.2) and the refresh from the bar database (.3).
  /// The module works in metres in the beam's system (x across, y up from the top face, z along the beam
  /// from the outer face of its first support); the element and rebar managers convert to the host's feet.
  /// </summary>
  internal partial class ReinfFactoryRevit : ReinfFactoryBase, ReinfFactory
  {
    private readonly Extension m_Ext;
    protected REXElementMngr m_REXSectMng;
    protected REXRebarMngr m_REXRebarMng;
    protected REXMountPartMngr m_REXMountPartMng;
    protected List<Rebar> m_delRebarREX, m_delRebarOTHER, m_delRebarUSER;
    protected ReinforcementSettings m_Settings;
    protected RobotOM.IRConcrBeam m_RobotBeam;
    protected ExternalCommandData m_commandData;
    protected Document m_activeDocument;
    protected bool m_flagProgressRevit;
    protected int m_numberReinf;
    protected double m_originalFirstSupWidth;

    public ReinfFactoryRevit(REXExtension Ext)
      : base(Ext)
    {
      m_Ext = (Extension)Ext;
      m_commandData = Ext.Revit.CommandData();
      m_activeDocument = m_commandData.Application.ActiveUIDocument.Document;
      m_delRebarREX = new List<Rebar>();
      m_delRebarOTHER = new List<Rebar>();
      m_delRebarUSER = new List<Rebar>();
      m_REXRebarMng = new REXRebarMngr(Ext);
      m_REXSectMng = new REXElementMngr(Ext, REXObjectType.BEAM);
      m_REXRebarMng.REXElementMngr = m_REXSectMng;
      m_REXMountPartMng = new REXMountPartMngr(m_REXRebarMng);
      m_Settings = new ReinforcementSettings();
      m_flagProgressRevit = false;
    }

    #region ReinfFactory

    /// <summary>
    /// Reads the selected beam (its section, spans and the supports under it), the document's bar, hook and cover
    /// types, and sorts the rebar the beam hosts into the module's (the ids its data keeps), the user's (the rest).
    /// </summary>
    public void OnCreate()
    {
      Data data = m_Ext.Data;
      foreach (ElementId id in m_commandData.Application.ActiveUIDocument.Selection.GetElementIds())
      {
        FamilyInstance beam = m_activeDocument.GetElement(id) as FamilyInstance;
        if (beam != null && beam.StructuralType == StructuralType.Beam)
          m_REXSectMng.Add(beam);
      }
      if (m_REXSectMng.Count == 0 || !m_REXSectMng.Analize(true, REXPlaceSupport.DOWN, null))
      {
        m_Ext.SetCreateFail(Texts.ErrorReinforcementInfo);
        return;
      }
      data.SourceProgram = eSourceProgram.RST;
      data.UsingContentGenerator = true;
      data.ShapeDbName = "ISO";
      data.GeomData = InitializeGeometry();
      m_originalFirstSupWidth = data.GeomData.GeomSupp[0];
      FillInfoData(data.InfoData);
      SortRebar();
      CheckDialog(new[] { m_Ext.Revit.Parameters.State(m_REXSectMng.FamilyObj()) });
    }

    /// <summary>The stored data is the beam's: it is read again from the host where it changed.</summary>
    public bool OnDataLoaded(bool Result)
    {
      if (!Result)
        return false;
      Data data = m_Ext.Data;
      DataGeometry geom = InitializeGeometry();
      if (data.GeomData != geom)
        data.GeomData = geom;
      FillInfoData(data.InfoData);
      SortRebar();
      // data that came from the analysis host: its bars as that host's bar database gives them
      if (data.SourceProgram == eSourceProgram.RSA)
        DbRnfUpdate(data.BarDbName, m_Settings.RsaBarDiamName, m_Settings.RsaBarSteel, m_Settings.RsaStirDiamName, m_Settings.RsaStirSteel, true, false);
      return true;
    }

    /// <summary>The pages' defaults for what the data does not hold yet: per-span data, bars, hooks and covers.</summary>
    public void OnSetDialogs()
    {
      Data data = m_Ext.Data;
      if (data.FormsZone.numSpan != data.GeomData.GeomNumberSpan)
        data.OnClearLoadedData(data.GeomData.GeomNumberSpan);
      data.FormsStrr.SpanStirr = data.GeomData.GeomNumberSpan;
      REXUnitsSystemType units = ThisApplication.Context2.Control.UnitsSystem;
      string steel = data.InfoData.Count_ReinfBar > 0 && data.InfoData.Get_ReinfBar(0).CountParameter > 0
        ? data.InfoData.Get_ReinfBar(0).GetParameter(0).Material.Name : "";
      data.FormsGeom.SetDefault();
      data.FormsStrr.SetDefault(REXInterfaceType.RevitNative, units, steel, steel);
      data.FormsZone.SetDefault();
      data.FormsMain.SetDefault(REXInterfaceType.RevitNative, units, steel);
      data.FormsAdd.SetDefault(REXInterfaceType.RevitNative, units, steel);
      data.FormsAdd2.SetDefault(REXInterfaceType.RevitNative, units, steel);
      if (data.FormsStrr.NewCover == null)
        data.FormsStrr.NewCover = data.InfoData.CollectionReinfCover.OrderBy(c => Math.Abs(c.Distance - data.FormsStrr.Cover)).FirstOrDefault()
          ?? new REXCover("", data.FormsStrr.Cover);
      m_Ext.IsArbitrary = false;
    }

    /// <summary>
    /// Makes the reinforcement the pages hold: the module's rebar of an earlier run goes, the generator's shapes
    /// are made as rebar in the beam (GenerateReinforcement), and their ids go with the data.
    /// </summary>
    public void OnRun()
    {
      Data data = m_Ext.Data;
      RnfBeamSteelElemParam steelPar;
      RnfBeamGeomParam geom;
      RnfBeamStirParam stir;
      RnfBeamBarParam bar;
      RnfBeamShrParam shr;
      RnfBeamReinforcement reinf = Reinforcement(out geom, out stir, out bar, out shr, out steelPar);
      data.ParamRnf.Clear();
      data.ParamRnf.Exist = true;
      data.BarDbName = m_REXRebarMng.DbNameCG;
      GetParametricShapesCG(reinf, steelPar, data.ShapeDbName);

      RCAD_DB_Bar[] dbParm = new RCAD_DB_Bar[0];
      if (data.ArbitRnf.Exist)
        UpdateArbitMaterials(ref steelPar, ref dbParm);
      m_Settings.REXdiams = GetDiamList();
      DeleteRebar(m_delRebarREX);
      m_REXRebarMng.Clear();
      GenerateReinforcement(reinf, steelPar, dbParm, m_Ext, data.ArbitRnf.Exist);
      GenerateMountingParts(m_Ext);
      data.RebarIds.Clear();
      data.RebarIds.AddRange(m_REXRebarMng.GetDrawRebar.Select(r => r.Id.IntegerValue));
      m_delRebarREX.Clear();
      m_delRebarREX.AddRange(m_REXRebarMng.GetDrawRebar);

      // the analysis host, where it is open in the run: the beam and its bars go to its current RC beam
      RobotImport import = new RobotImport((RobotOM.RobotApplication)ThisExtension.Robot.RobotApplication, new RobotReinfSettings());
      m_RobotBeam = import.GetCurrentRnfBeam();
      m_Settings.LongSteelName = data.FormsMain.ParamBot != null ? data.FormsMain.ParamBot.Material.Name : "";
      m_Settings.TranSteelName = data.FormsStrr.ParamStirrup != null ? data.FormsStrr.ParamStirrup.Material.Name : "";
      int errCode;
      ExportToRobot(import, geom, stir, bar, shr, steelPar, reinf, new RCAD_DB_Bar[0], m_Ext, true, true, true, true, m_REXSectMng.REXMaterial(), out errCode);
    }

    /// <summary>Deletes the module's rebar of the beam (the user's and other rebar stay) and forgets their ids.</summary>
    public bool OnClear()
    {
      if (m_delRebarREX.Count == 0)
        return false;
      DeleteRebar(m_delRebarREX);
      m_delRebarREX.Clear();
      m_Ext.Data.RebarIds.Clear();
      return true;
    }

    public void OnDataBack()
    {
    }

    public void OnClose()
    {
      m_REXSectMng.Close();
      m_REXRebarMng.CloseConverters();
    }

    #endregion

    /// <summary>The bar parameters and the reinforcement the pages give (the bar division's preview).</summary>
    public override void GetReinforcementParameters(ref RnfBeamBarParam BarParam, ref RnfBeamReinforcement Rnf)
    {
      RnfBeamGeomParam geom;
      RnfBeamStirParam stir;
      RnfBeamShrParam shr;
      RnfBeamSteelElemParam steelPar;
      Rnf = Reinforcement(out geom, out stir, out BarParam, out shr, out steelPar);
    }

    /// <summary>The generator's reinforcement of what the pages hold, and the steel of each of its parts.</summary>
    private RnfBeamReinforcement Reinforcement(out RnfBeamGeomParam geom, out RnfBeamStirParam stir, out RnfBeamBarParam bar,
      out RnfBeamShrParam shr, out RnfBeamSteelElemParam steelPar)
    {
      Data data = m_Ext.Data;
      geom = ReinfFactoryRobot.CreateBeamGeomParam(m_Ext);
      SortedList<int, RnfSteelElem> steel = new SortedList<int, RnfSteelElem>();
      int n = 0;
      stir = new RnfBeamStirParam();
      SetBaseBeamStirParam(ref stir, ref n);
      Data.UserCntrlStirr s = data.FormsStrr;
      bool u = s.TypeReinf == RnfStirType.U_LETTER;
      steel.Add(stir.intStirIdx, Steel(s.RebarStr, s.ParamStirrup, u ? s.HookStr2 : s.HookStr1, u ? s.HookStr21 : s.HookStr11, true));
      shr = new RnfBeamShrParam();
      SetBaseBeamShrinkParam(ref shr, ref n);
      steel.Add(shr.intShrStirIdx, Steel(s.RebarAddStr, s.ParamAddStr, s.HookAddStr, s.HookAddStr, true));
      steel.Add(shr.intShrBarIdx, Steel(s.RebarAddBar, s.ParamAddBar, null, null, false));
      bar = new RnfBeamBarParam();
      Data.UserCntrlBarMain main = data.FormsMain;
      SetBaseBeamBarMainParam(ref bar, geom, ref n);
      steel[bar.intDownBarIdx[0]] = Steel(main.RebarBot, main.ParamBot, main.HookBot, main.HookBot, false);
      steel[bar.intUpBarIdx[0]] = Steel(main.RebarTop, main.ParamTop, main.HookTop, main.HookTop, false);
      SetBaseBeamBarAddParam(ref bar, geom, ref n);
      int spans = geom.intSpanNum;
      for (int i = 0; i <= spans; i++)
      {
        Data.UserCntrlBarAdd top = data.FormsAdd2, bot = data.FormsAdd;
        int j = i < spans ? i : i - 1;
        steel[bar.intAddUpBarIdx[i]] = i < spans ? Steel(top.Rebar1[j], top.ParamBar1[j], top.Hook1[j], top.Hook1[j], false) : Steel(top.Rebar3[j], top.ParamBar3[j], top.Hook3[j], top.Hook3[j], false);
        steel[bar.intAddDownBarIdx[i]] = i < spans ? Steel(bot.Rebar1[j], bot.ParamBar1[j], bot.Hook1[j], bot.Hook1[j], false) : Steel(bot.Rebar3[j], bot.ParamBar3[j], bot.Hook3[j], bot.Hook3[j], false);
      }
      for (int i = 0; i < spans; i++)
        steel[bar.intAddDownBarIdx[spans + 1 + i]] = Steel(data.FormsAdd.Rebar2[i], data.FormsAdd.ParamBar2[i], data.FormsAdd.Hook2[i], data.FormsAdd.Hook2[i], false);
      bar.intDefBarIdx = shr.intShrBarIdx;

      steelPar = new RnfBeamSteelElemParam();
      steelPar.intElemNum = steel.Count;
      steelPar.Elem = steel.Values.ToArray();
      return new AREXRnfBeamMngr().GetBeamReinf(geom, stir, bar, shr, steelPar);
    }

    /// <summary>A part's steel: its bar (diameter, steel, bend diameters), its hooks (angles in degrees, lengths).</summary>
    private RnfSteelElem Steel(REXBar bar, REXBarParam param, REXHook start, REXHook end, bool stirrup)
    {
      RnfSteelElem e = new RnfSteelElem();
      if (bar == null)
        return e;
      e.dblDiam = bar.Diameter;
      e.strSteel = param != null && param.Material != null ? param.Material.Name : "";
      e.dblBendDiam = param != null ? (stirrup ? param.BendStirrupDiameter : param.BendDiameter) : 0.0;
      e.dblHookBendDiam = param != null ? param.BendHookDiameter : 0.0;
      e.intHookStart = start != null ? REXGeometry.RadiansToDegrees(start.Angle) : 0;
      e.intHookEnd = end != null ? REXGeometry.RadiansToDegrees(end.Angle) : 0;
      e.dblHookStartLen = start != null ? start.Length * bar.Diameter : 0.0;
      e.dblHookEndLen = end != null ? end.Length * bar.Diameter : 0.0;
      e.RebarObj = bar;
      e.HookObjStart = start;
      e.HookObjEnd = end;
      return e;
    }

    /// <summary>
    /// The beam's geometry (metres): its rectangle, its supports (the columns under it: their width along the
    /// beam; none at an end: width 0) and the clear spans between their faces.
    /// </summary>
    private DataGeometry InitializeGeometry()
    {
      DataGeometry g = new DataGeometry();
      REXElement beam = m_REXSectMng.REXElement();
      if (beam == null)
        return g;
      double b = beam.sectionBase.Dimens.b, h = beam.sectionBase.Dimens.h, length = beam.Length;
      g.Section = eBeamSection.Rectangular;
      g.GeomBBeam = b;
      g.GeomHBeam = h;
      g.OutlineContur = new double[] { 0.5 * b, 0, 0, 0.5 * b, -h, 0, -0.5 * b, -h, 0, -0.5 * b, 0, 0 };

      List<double> at = new List<double>(), width = new List<double>();
      REXSupport supports = m_REXSectMng.REXSupport();
      for (int i = 0; i < supports.Get_CountSupp; i++)
      {
        REXElement c = supports.Get_REXElement(i);
        REXxyz top = c.Origin + c.AxisZ * c.Length;
        at.Add((top - beam.Origin).DotProduct(beam.AxisZ));
        // the column's side that lies along the beam
        double alongX = Math.Abs(c.AxisX.DotProduct(beam.AxisZ));
        width.Add(alongX > 0.5 ? c.sectionBase.Dimens.h : Math.Max(c.sectionBase.Dimens.b, c.sectionBase.Dimens.bf));
      }
      if (at.Count == 0 || at[0] > 1e-3)
      {
        at.Insert(0, 0.0);
        width.Insert(0, 0.0);
      }
      if (at[at.Count - 1] < length - 1e-3)
      {
        at.Add(length);
        width.Add(0.0);
      }
      int spans = at.Count - 1;
      g.GeomNumberSpan = spans;
      g.GeomNumberSupp = spans + 1;
      g.GeomSupp = width.ToArray();
      g.GeomSuppConnect = new TypeSupportConnect[spans + 1];
      g.GeomSpan = new double[spans];
      g.GeomSpanSupp = new double[spans];
      g.GeomLength = width[0];
      for (int i = 0; i < spans; i++)
      {
        g.GeomSpan[i] = at[i + 1] - at[i];
        g.GeomSpanSupp[i] = g.GeomSpan[i] - 0.5 * (width[i] + width[i + 1]);
        g.GeomLength += g.GeomSpanSupp[i] + width[i + 1];
      }
      return g;
    }

    /// <summary>The document's bar, hook and cover types as the pages' catalogues (metres; no hook first).</summary>
    private void FillInfoData(Data.InfoContx info)
    {
      info.Clear();
      m_REXRebarMng.InitializeCG(false);
      foreach (REXBar bar in m_REXRebarMng.REXFamilyBars)
        info.Add_ReinfBar(bar);
      info.Add_ReinfHook(new REXHook(Texts.ComboNull, 0, 0));
      info.Add_ReinfStirrupTieHook(new REXHook(Texts.ComboNull, 0, 0));
      foreach (RebarHookType hook in m_REXRebarMng.FamilyHooks)
      {
        REXHook h = new REXHook(hook.Name, hook.HookAngle, hook.StraightLineMultiplier);
        if (hook.Style == RebarStyle.StirrupTie)
          info.Add_ReinfStirrupTieHook(h);
        else
          info.Add_ReinfHook(h);
      }
      foreach (RebarCoverType cover in m_REXSectMng.FamilyCover)
        info.Add_ReinfCover(new REXCover(cover.Name, cover.CoverDistance * REXRebar.HostFoot));
      m_REXRebarMng.DbNameCG = m_REXRebarMng.REXFamilyBars.Count > 0 ? "Revit" : "";
    }

    /// <summary>The rebar the beam hosts: the module's (the ids its data keeps), other modules' (holding their data), the user's.</summary>
    private void SortRebar()
    {
      m_delRebarREX.Clear();
      m_delRebarOTHER.Clear();
      m_delRebarUSER.Clear();
      Element beam = m_REXSectMng.FamilyObj();
      foreach (Rebar rebar in m_activeDocument.Elements.OfType<Rebar>().Where(r => r.GetHostId().IntegerValue == beam.Id.IntegerValue))
      {
        if (m_Ext.Data.RebarIds.Contains(rebar.Id.IntegerValue))
          m_delRebarREX.Add(rebar);
        else if (REX.Common.Revit.Parameters.REXRevitParameters.ExtensionIds(rebar).Count > 0)
          m_delRebarOTHER.Add(rebar);
        else
          m_delRebarUSER.Add(rebar);
      }
    }

    private void DeleteRebar(List<Rebar> rebar)
    {
      foreach (Rebar r in rebar)
        if (m_activeDocument.GetElement(r.Id) != null)
          m_activeDocument.Delete(r.Id);
    }

    #region Helpers of the other parts

    /// <summary>Shapes of the generator's reinforcement, with the bar database of the run.</summary>
    private bool GetParametricShapesCG(RnfBeamReinforcement Reinf, RnfBeamSteelElemParam SteelPar, string ShapeDbName)
    {
      return GetParametricShapes(Reinf, SteelPar, m_REXRebarMng.GetDbPath(), m_Ext.Data.BarDbName, ShapeDbName);
    }

    /// <summary>The number of parts to make (bars and stirrups of the generator, arbitrary bars).</summary>
    private int SetCountProgress(RnfBeamReinforcement Reinf)
    {
      Data d = m_Ext.Data;
      int count = d.ParamRnf.Stirrups.Count + d.ParamRnf.ShrStirrups.Count + d.ParamRnf.ShrBars.Count;
      foreach (List<AREXRnfShapeBar> line in d.ParamRnf.DownBars.Concat(d.ParamRnf.UpBars).Concat(d.ParamRnf.AddDownBars).Concat(d.ParamRnf.AddUpBars))
        count += line.Count;
      return count + d.ArbitRnf.Bars.Count + d.ArbitRnf.Stirrups.Count;
    }

    /// <summary>A direction of the module in the host (turned only).</summary>
    private void OnConvertCoor(ref double[] vector)
    {
      REXElement beam = m_REXSectMng.REXElement();
      if (vector == null || beam == null)
        return;
      REXxyz across = beam.AxisZ.CrossProduct(new REXxyz(0, 0, 1)).GetUnitVector();
      vector = new double[] {
        vector[0] * across.x + vector[2] * beam.AxisZ.x,
        vector[0] * across.y + vector[2] * beam.AxisZ.y,
        vector[0] * across.z + vector[1] + vector[2] * beam.AxisZ.z };
    }

    /// <summary>
    /// Points of the module (metres, moved by the first cut as GenerateReinforcement moves them: z from the first
    /// support's centre plus its width) in the host's axes (metres: the rebar manager converts), the beam's top face at its location line.
    /// </summary>
    private void OnConvertCoor(ref double[] points, REXBar bar)
    {
      REXElement beam = m_REXSectMng.REXElement();
      if (points == null || beam == null)
        return;
      REXxyz across = beam.AxisZ.CrossProduct(new REXxyz(0, 0, 1)).GetUnitVector();
      double[] r = new double[points.Length];
      for (int i = 0; i + 2 < points.Length; i += 3)
      {
        double x = points[i], y = points[i + 1], z = points[i + 2] - m_originalFirstSupWidth;
        r[i] = beam.Origin.x + x * across.x + z * beam.AxisZ.x;
        r[i + 1] = beam.Origin.y + x * across.y + z * beam.AxisZ.y;
        r[i + 2] = beam.Origin.z + x * across.z + y + z * beam.AxisZ.z;
      }
      points = r;
    }

    private void OnConvertCoor(ref double[] points, RebarBarType type, RebarStyle style)
    {
      OnConvertCoor(ref points, (REXBar)null);
    }

    /// <summary>A seismic stirrup's points: open where it closes, its 135° hooks overlap there.</summary>
    private double[] GetPointStirrCG(double[] points, REXBar bar)
    {
      int n = points.Length;
      if (n >= 6 && Math.Abs(points[0] - points[n - 3]) < 1e-9 && Math.Abs(points[1] - points[n - 2]) < 1e-9 && Math.Abs(points[2] - points[n - 1]) < 1e-9)
        return points.Take(n - 3).ToArray();
      return points;
    }

    private double[] GetPointStirr(double[] points, RebarBarType type)
    {
      return GetPointStirrCG(points, null);
    }

    /// <summary>The document's bar type of the name; null when none.</summary>
    private RebarBarType GetRevitRebar(string name)
    {
      return m_REXRebarMng.FamilyBars.FirstOrDefault(t => t.Name == name);
    }

    /// <summary>The document's bar type of the diameter (metres) whose material is the steel (any material when none is).</summary>
    private RebarBarType GetRevitRebar(double diam, string steel)
    {
      List<RebarBarType> types = m_REXRebarMng.FamilyBars.Where(t => Math.Abs(m_REXRebarMng.GetDiameter(t) - diam) < 1e-6).ToList();
      return types.FirstOrDefault(t => { object m = m_REXRebarMng.REXMaterial(t); return m is REX.Common.Structural.Material.REXMaterial && ((REX.Common.Structural.Material.REXMaterial)m).Name == steel; })
        ?? types.FirstOrDefault();
    }

    /// <summary>The catalogue's bar name of the diameter (metres) in the steel (any steel when none has it).</summary>
    private string GetNameRebarCG(double diam, string steel)
    {
      REXBarParam param;
      REXBar bar = GetRexBar(diam, steel, out param)
        ?? m_Ext.Data.InfoData.CollectionReinfBar.FirstOrDefault(b => Math.Abs(b.Diameter - diam) < 1e-6);
      return bar != null ? bar.Name : "";
    }

    /// <summary>The catalogue's bar of the name and its parameters of the steel (else its first).</summary>
    private REXBar GetRexRebarCG(string name, string steel, out REXBarParam param)
    {
      REXBar bar = m_Ext.Data.InfoData.CollectionReinfBar.FirstOrDefault(b => b.Name == name);
      param = bar == null ? null : bar.CollectionParameter.FirstOrDefault(p => p.Material != null && p.Material.Name == steel)
        ?? (bar.CountParameter > 0 ? bar.GetParameter(0) : null);
      return bar;
    }

    /// <summary>The catalogue's hook of the angle (degrees); the first (no hook) for 0 or an angle it lacks.</summary>
    private REXHook GetRexHookCG(int angle)
    {
      return (angle != 0 ? GetRexHook(Math.Abs(angle)) : null) ?? m_Ext.Data.InfoData.Get_ReinfHook(0);
    }

    /// <summary>
    /// The index of the steel element of the bar, its steel and hooks in SteelPar; one is added (to SteelPar and
    /// dbParm) when none is the same.
    /// </summary>
    private int GetMaterialDataCG(ref RnfBeamSteelElemParam SteelPar, ref RCAD_DB_Bar[] dbParm, bool stirrup,
      REXBar bar, REXBarParam param, REXHook hookStart, REXHook hookEnd)
    {
      RnfSteelElem e = Steel(bar, param, hookStart, hookEnd, stirrup);
      RnfSteelElem[] elems = SteelPar.Elem ?? new RnfSteelElem[0];
      for (int i = 0; i < elems.Length; i++)
        if (Math.Abs(elems[i].dblDiam - e.dblDiam) < 1e-9 && elems[i].strSteel == e.strSteel
          && elems[i].intHookStart == e.intHookStart && elems[i].intHookEnd == e.intHookEnd)
          return i;
      SteelPar.Elem = elems.Concat(new[] { e }).ToArray();
      SteelPar.intElemNum = SteelPar.Elem.Length;
      dbParm = (dbParm ?? new RCAD_DB_Bar[0]).Concat(new[] { new RCAD_DB_Bar() }).ToArray();
      return SteelPar.Elem.Length - 1;
    }

    #endregion

    /// <summary>The longest bar of the diameter in the bar database the data names (the largest of its steels); 0 when none.</summary>
    public double GetMaxLength(REXBar bar)
    {
      double max = 0.0;
      if (bar != null)
        foreach (REXBarParam param in bar.CollectionParameter)
          if (param.MaxLength > max)
            max = param.MaxLength;
      return max;
    }
  }
}
