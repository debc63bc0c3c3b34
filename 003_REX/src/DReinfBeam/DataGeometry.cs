using System;
using REX.Common.Geometry;

namespace REX.DReinfBeam
{
  /// <summary>
  /// Geometry of the beam the module reinforces: the section, the spans and the supports (lengths in metres).
  /// </summary>
  public class DataGeometry : API.REXElementData
  {
    /// <summary>Section shape.</summary>
    public eBeamSection Section;
    /// <summary>Width and height of the web.</summary>
    public double GeomBBeam;
    public double GeomHBeam;
    /// <summary>Flange widths (left, right) and flange height of a T or L section.</summary>
    public double GeomL1;
    public double GeomL2;
    public double GeomH1;
    /// <summary>Section outline, x,y,z of each corner.</summary>
    public double[] OutlineContur;
    /// <summary>Spans: centre-to-centre of supports (GeomSpan) and clear between support faces (GeomSpanSupp).</summary>
    public int GeomNumberSpan;
    public double[] GeomSpan;
    public double[] GeomSpanSupp;
    /// <summary>Supports: widths and connection types, one more than the spans.</summary>
    public int GeomNumberSupp;
    public double[] GeomSupp;
    public TypeSupportConnect[] GeomSuppConnect;
    /// <summary>Total length, outer face to outer face.</summary>
    public double GeomLength;

    public DataGeometry()
    {
      Section = eBeamSection.Rectangular;
    }

    private static bool Same(double a, double b)
    {
      return Math.Abs(a - b) <= REXGeometry.EpsilonLength;
    }

    private static bool Same(double[] a, double[] b)
    {
      if (a == null || b == null)
        return a == b;
      if (a.Length != b.Length)
        return false;
      for (int i = 0; i < a.Length; i++)
        if (!Same(a[i], b[i]))
          return false;
      return true;
    }

    /// <summary>Two geometries are equal when section, dimensions, spans and supports agree within the length tolerance.</summary>
    public static bool operator ==(DataGeometry g1, DataGeometry g2)
    {
      if ((object)g1 == null || (object)g2 == null)
        return (object)g1 == (object)g2;
      if (g1.Section != g2.Section || g1.GeomNumberSpan != g2.GeomNumberSpan || g1.GeomNumberSupp != g2.GeomNumberSupp)
        return false;
      if (!Same(g1.GeomBBeam, g2.GeomBBeam) || !Same(g1.GeomHBeam, g2.GeomHBeam) || !Same(g1.GeomL1, g2.GeomL1)
        || !Same(g1.GeomL2, g2.GeomL2) || !Same(g1.GeomH1, g2.GeomH1) || !Same(g1.GeomLength, g2.GeomLength))
        return false;
      if (!Same(g1.GeomSpan, g2.GeomSpan) || !Same(g1.GeomSpanSupp, g2.GeomSpanSupp) || !Same(g1.GeomSupp, g2.GeomSupp))
        return false;
      if (g1.GeomSuppConnect == null || g2.GeomSuppConnect == null)
        return g1.GeomSuppConnect == g2.GeomSuppConnect;
      if (g1.GeomSuppConnect.Length != g2.GeomSuppConnect.Length)
        return false;
      for (int i = 0; i < g1.GeomSuppConnect.Length; i++)
        if (g1.GeomSuppConnect[i] != g2.GeomSuppConnect[i])
          return false;
      return true;
    }

    public static bool operator !=(DataGeometry g1, DataGeometry g2)
    {
      return !(g1 == g2);
    }

    public override bool Equals(object obj)
    {
      return this == (obj as DataGeometry);
    }

    public override int GetHashCode()
    {
      return Section.GetHashCode() ^ GeomNumberSpan;
    }
  }
}
