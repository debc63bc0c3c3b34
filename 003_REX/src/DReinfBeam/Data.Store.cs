/*
 * Saves and restores the module's state as a binary stream. OnSave writes the source, database
 * names, flags, cover, section drawing switches, geometry, the six pages' data and the rebar ids,
 * and OnLoad reads them back in the same order. The static helpers give arrays, bars and hooks one
 * layout, which both directions and the pages' own Save and Load use. A value that may be null
 * carries a marker (length -1 or a false flag), so null comes back as null. Data older than
 * version 2 is left untouched, and rebar ids are read only from version 3 on.
 */
using System.Collections.Generic;
using System.IO;
using REX.Common.Structural.Concrete;
using REX.Common.Structural.Material;

namespace REX.DReinfBeam
{
  internal partial class Data
  {
    /// <summary>
    /// Writes what the factory and the pages read back on the next start: where the data came from, the host's
    /// database names, the geometry, the covers and the page data. The catalogues (InfoData) come from the host
    /// and the reinforcement (ParamRnf, ArbitRnf) is made again, so they are not written.
    /// </summary>
    protected override bool OnSave(ref BinaryWriter Data)
    {
      // Each field must be written in the exact order OnLoad reads it; a change on one side alone
      // shifts every later value.
      Data.Write((int)SourceProgram);
      // Null names are written as empty strings, so they load back as empty rather than null.
      Data.Write(BarDbName ?? "");
      Data.Write(ShapeDbName ?? "");
      Data.Write(RsaRcCode ?? "");
      Data.Write(NoReinfGeneration);
      Data.Write(UsingContentGenerator);
      Data.Write(InitializeData);
      Data.Write(Cover);
      WriteBools(Data, Sections.SectionDraw);

      DataGeometry g = GeomData;
      Data.Write((int)g.Section);
      Data.Write(g.GeomBBeam);
      Data.Write(g.GeomHBeam);
      Data.Write(g.GeomL1);
      Data.Write(g.GeomL2);
      Data.Write(g.GeomH1);
      WriteDoubles(Data, g.OutlineContur);
      Data.Write(g.GeomNumberSpan);
      WriteDoubles(Data, g.GeomSpan);
      WriteDoubles(Data, g.GeomSpanSupp);
      Data.Write(g.GeomNumberSupp);
      WriteDoubles(Data, g.GeomSupp);
      // -1 marks a null array so that loading leaves it null; 0 would give an empty array instead.
      Data.Write(g.GeomSuppConnect == null ? -1 : g.GeomSuppConnect.Length);
      if (g.GeomSuppConnect != null)
        foreach (TypeSupportConnect c in g.GeomSuppConnect)
          Data.Write((int)c);
      Data.Write(g.GeomLength);

      // Each page writes its own block, and the order here must match the Load calls.
      FormsMain.Save(Data);
      FormsAdd.Save(Data);
      FormsAdd2.Save(Data);
      FormsStrr.Save(Data);
      FormsZone.Save(Data);
      FormsBarDivision.Save(Data);
      Data.Write(RebarIds.Count);
      foreach (int id in RebarIds)
        Data.Write(id);
      return true;
    }

    /// <summary>Reads what OnSave wrote; data of version 1 held only the version, so it leaves the data as it is.</summary>
    protected override bool OnLoad(ref BinaryReader Data)
    {
      // The stream holds nothing more for these versions, so returning here keeps the current
      // values.
      if (VersionLoaded < 2)
        return true;
      SourceProgram = (eSourceProgram)Data.ReadInt32();
      BarDbName = Data.ReadString();
      ShapeDbName = Data.ReadString();
      RsaRcCode = Data.ReadString();
      NoReinfGeneration = Data.ReadBoolean();
      UsingContentGenerator = Data.ReadBoolean();
      InitializeData = Data.ReadBoolean();
      Cover = Data.ReadDouble();
      Sections.SectionDraw = ReadBools(Data);

      // A fresh geometry is filled and assigned to GeomData only after all its fields are read.
      DataGeometry g = new DataGeometry();
      g.Section = (eBeamSection)Data.ReadInt32();
      g.GeomBBeam = Data.ReadDouble();
      g.GeomHBeam = Data.ReadDouble();
      g.GeomL1 = Data.ReadDouble();
      g.GeomL2 = Data.ReadDouble();
      g.GeomH1 = Data.ReadDouble();
      g.OutlineContur = ReadDoubles(Data);
      g.GeomNumberSpan = Data.ReadInt32();
      g.GeomSpan = ReadDoubles(Data);
      g.GeomSpanSupp = ReadDoubles(Data);
      g.GeomNumberSupp = Data.ReadInt32();
      g.GeomSupp = ReadDoubles(Data);
      // n is -1 when OnSave had no connections, and GeomSuppConnect then stays null.
      int n = Data.ReadInt32();
      if (n >= 0)
      {
        g.GeomSuppConnect = new TypeSupportConnect[n];
        for (int i = 0; i < n; i++)
          g.GeomSuppConnect[i] = (TypeSupportConnect)Data.ReadInt32();
      }
      g.GeomLength = Data.ReadDouble();
      GeomData = g;

      FormsMain.Load(Data);
      FormsAdd.Load(Data);
      FormsAdd2.Load(Data);
      FormsStrr.Load(Data);
      FormsZone.Load(Data);
      FormsBarDivision.Load(Data);
      // Cleared first, so version 2 data, which has no ids, leaves an empty list rather than the
      // previous ids.
      RebarIds.Clear();
      if (VersionLoaded >= 3)
        for (int i = Data.ReadInt32(); i > 0; i--)
          RebarIds.Add(Data.ReadInt32());
      return true;
    }

    /// <summary>An array as its length (-1 for none) and its values.</summary>
    internal static void WriteDoubles(BinaryWriter w, IList<double> values)
    {
      // Example: null writes -1 alone; {2.5, 3.0} writes 2, 2.5, 3.0.
      w.Write(values == null ? -1 : values.Count);
      if (values != null)
        foreach (double v in values)
          w.Write(v);
    }

    internal static double[] ReadDoubles(BinaryReader r)
    {
      int n = r.ReadInt32();
      // A negative count restores null, which keeps null and empty arrays apart.
      if (n < 0)
        return null;
      double[] values = new double[n];
      for (int i = 0; i < n; i++)
        values[i] = r.ReadDouble();
      return values;
    }

    internal static void WriteBools(BinaryWriter w, bool[] values)
    {
      w.Write(values == null ? -1 : values.Length);
      if (values != null)
        foreach (bool v in values)
          w.Write(v);
    }

    internal static bool[] ReadBools(BinaryReader r)
    {
      int n = r.ReadInt32();
      if (n < 0)
        return null;
      bool[] values = new bool[n];
      for (int i = 0; i < n; i++)
        values[i] = r.ReadBoolean();
      return values;
    }

    /// <summary>A bar (or none) with all its steel parameters and which of them is chosen.</summary>
    internal static void WriteBar(BinaryWriter w, REXBar bar, REXBarParam param)
    {
      // The presence flag comes first; a null bar writes only false, and ReadBar then returns null
      // without reading more.
      w.Write(bar != null);
      if (bar == null)
        return;
      w.Write(bar.Name ?? "");
      w.Write(bar.Diameter);
      w.Write(bar.CountParameter);
      foreach (REXBarParam p in bar.CollectionParameter)
      {
        // A parameter without a material writes an empty name; only the name is kept, and loading
        // builds a new material from it.
        w.Write(p.Material != null ? p.Material.Name ?? "" : "");
        w.Write(p.BendDiameter);
        w.Write(p.BendStirrupDiameter);
        w.Write(p.BendHookDiameter);
        w.Write(p.BendStirrupHookDiameter);
        w.Write(p.Area);
        w.Write(p.MaxLength);
      }
      // The chosen parameter, which ReadBar reads back as a 32-bit index into the bar's list.
      w.Write(bar.GetParameter(param));
    }

    internal static REXBar ReadBar(BinaryReader r, out REXBarParam param)
    {
      param = null;
      if (!r.ReadBoolean())
        return null;
      // C# evaluates arguments left to right, so the name is read before the diameter, as they
      // were written.
      REXBar bar = new REXBar(r.ReadString(), r.ReadDouble());
      int n = r.ReadInt32();
      for (int i = 0; i < n; i++)
      {
        // Built with zeros and a material that holds only the saved name; the six stored values
        // are then assigned in write order.
        REXBarParam p = new REXBarParam(0, 0, 0, new REXMaterial(r.ReadString()));
        p.BendDiameter = r.ReadDouble();
        p.BendStirrupDiameter = r.ReadDouble();
        p.BendHookDiameter = r.ReadDouble();
        p.BendStirrupHookDiameter = r.ReadDouble();
        p.Area = r.ReadDouble();
        p.MaxLength = r.ReadDouble();
        bar.AddParameter(p);
      }
      int chosen = r.ReadInt32();
      // An index out of range, such as -1, leaves param null, but the bar is still returned.
      if (chosen >= 0 && chosen < n)
        param = bar.GetParameter(chosen);
      return bar;
    }

    internal static void WriteHook(BinaryWriter w, REXHook hook)
    {
      w.Write(hook != null);
      if (hook == null)
        return;
      w.Write(hook.Name ?? "");
      w.Write(hook.Angle);
      w.Write(hook.Length);
    }

    internal static REXHook ReadHook(BinaryReader r)
    {
      // Reads the flag, then the name, angle and length left to right, mirroring WriteHook; a
      // false flag reads nothing more.
      return r.ReadBoolean() ? new REXHook(r.ReadString(), r.ReadDouble(), r.ReadDouble()) : null;
    }
  }
}
