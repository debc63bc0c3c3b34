using System;
using System.Collections.Generic;
using REX.Common.Reinforcement;

namespace REX.DReinfBeam
{
  /// <summary>
  /// The beam reinforcement generator. Frame of the beam: x across the section (0 on its axis), y up (0 on the
  /// top face, -h at the bottom), z along the beam (0 at the outer face of the first support, supports at
  /// dblSupPos). Makes a closed stirrup (cover to its outer face) with its zones per span, the top and bottom
  /// longitudinal bars inside the stirrup corners from end to end (cover at the ends; per span when divided, over
  /// the supports by the given lengths; in lapped segments under the lap splice division; legs of LenLeft/LenRight
  /// bent into the section at the beam ends), the additional bars at supports and in spans, and the shrinkage bars
  /// and ties.
  /// </summary>
  class AREXRnfBeamMngr
  {
    private RnfBeamGeomParam geom;
    private RnfBeamSteelElemParam steel;
    private double length;
    private double cover;

    public RnfBeamReinforcement GetBeamReinf(RnfBeamGeomParam Geom, RnfBeamStirParam Stir, RnfBeamBarParam Bar, RnfBeamShrParam Shr, RnfBeamSteelElemParam Steel)
    {
      geom = Geom;
      steel = Steel;
      int last = geom.dblSupPos.Length - 1;
      length = geom.dblSupPos[last] + 0.5 * geom.dblSupWidth[last];
      cover = Stir.dblStirCover;

      RnfBeamReinforcement rnf = new RnfBeamReinforcement();
      RnfSteelElem st = steel.Elem[Stir.intStirIdx];
      double ds = st.dblDiam;

      // stirrup: closed rectangle through the bar axes, in the plane z = 0
      double xs = 0.5 * geom.dblB - cover - 0.5 * ds;
      double yTop = -(cover + 0.5 * ds);
      double yBot = -(geom.dblH - cover - 0.5 * ds);
      RnfStirrup stirrup = NewStirrup(Stir.intStirIdx, new double[] { -xs, yTop, 0, xs, yTop, 0, xs, yBot, 0, -xs, yBot, 0 }, true);
      rnf.StirType = Stir.eStirType;
      rnf.intStirNum = 1;
      rnf.Stir = new RnfStirrup[] { stirrup };
      rnf.DZone = new RnfDistZone[][][] { StirrupZones(Stir, 0) };

      // main bars
      RnfSteelElem top = steel.Elem[Bar.intUpBarIdx[0]];
      RnfSteelElem bot = steel.Elem[Bar.intDownBarIdx[0]];
      double yUp = -(cover + ds + 0.5 * top.dblDiam);
      double yDown = -(geom.dblH - cover - ds - 0.5 * bot.dblDiam);
      rnf.intUpBarNum = Bar.intUpBarNum;
      rnf.UpBar = MainBars(Bar.intUpBarIdx, Bar.intUpBarNum, yUp, -1, Bar.dblUpBarLenLeft, Bar.dblUpBarLenRight, ds);
      rnf.intDownBarNum = Bar.intDownBarNum;
      rnf.DownBar = MainBars(Bar.intDownBarIdx, Bar.intDownBarNum, yDown, 1, Bar.dblDownBarLenLeft, Bar.dblDownBarLenRight, ds);
      if (Bar.blnTopBarDivision && Bar.intTopBarDivisionType == (int)BarDivisionType.kLapSplice)
        rnf.UpDivBar = DividedBars(rnf.UpBar[0], Bar.dblTopLmax, Bar.dblTopLapSplice, Bar.dblTopSegmentLength);
      if (Bar.blnBottomBarDivision && Bar.intBottomBarDivisionType == (int)BarDivisionType.kLapSplice)
        rnf.DownDivBar = DividedBars(rnf.DownBar[0], Bar.dblBottomLmax, Bar.dblBottomLapSplice, Bar.dblBottomSegmentLength);

      // additional bars: at the supports (top and bottom), in the spans (bottom)
      int spN = geom.intSpanNum;
      rnf.intAddUpBarNum = new int[Bar.intAddUpBarNum.Length];
      rnf.AddUpBar = new RnfBar[Bar.intAddUpBarNum.Length][];
      for (int i = 0; i < Bar.intAddUpBarNum.Length; i++)
      {
        rnf.AddUpBar[i] = AddBars(Bar.intAddUpBarIdx[i], Math.Max(0, Bar.intAddUpBarNum[i]), Bar.intUpBarNum, top.dblDiam, yUp, geom.dblSupPos[i] - Bar.dblAddUpBarLenLeft[i], geom.dblSupPos[i] + Bar.dblAddUpBarLenRight[i], ds);
        rnf.intAddUpBarNum[i] = rnf.AddUpBar[i].Length;
      }
      rnf.intAddDownBarNum = new int[Bar.intAddDownBarNum.Length];
      rnf.AddDownBar = new RnfBar[Bar.intAddDownBarNum.Length][];
      for (int i = 0; i < Bar.intAddDownBarNum.Length; i++)
      {
        double centre = i <= spN ? geom.dblSupPos[i] : 0.5 * (geom.dblSupPos[i - spN - 1] + geom.dblSupPos[i - spN]);
        rnf.AddDownBar[i] = AddBars(Bar.intAddDownBarIdx[i], Math.Max(0, Bar.intAddDownBarNum[i]), Bar.intDownBarNum, bot.dblDiam, yDown, centre - Bar.dblAddDownBarLenLeft[i], centre + Bar.dblAddDownBarLenRight[i], ds);
        rnf.intAddDownBarNum[i] = rnf.AddDownBar[i].Length;
      }

      // shrinkage: one bar on each side at mid-height, tied across by straight ties
      if (Shr.blnShrink)
      {
        RnfSteelElem sb = steel.Elem[Shr.intShrBarIdx];
        RnfSteelElem sst = steel.Elem[Shr.intShrStirIdx];
        double y = -0.5 * geom.dblH;
        double xb = xs - 0.5 * ds - 0.5 * sb.dblDiam;
        rnf.intShrBarNum = 2;
        rnf.ShrBar = new RnfBar[] { NewBar(Shr.intShrBarIdx, new double[] { -xb, y, cover, -xb, y, length - cover }), NewBar(Shr.intShrBarIdx, new double[] { xb, y, cover, xb, y, length - cover }) };
        double xt = xs + 0.5 * ds + 0.5 * sst.dblDiam;
        rnf.intShrStirNum = 1;
        rnf.ShrStir = new RnfStirrup[] { NewStirrup(Shr.intShrStirIdx, new double[] { -xt, y, 0, xt, y, 0 }, false) };
        rnf.ShrDZone = new RnfDistZone[][][] { Shr.blnSameAsStirs ? StirrupZones(Stir, 0) : StirrupZones(Stir, Shr.dblShrDistSpacing) };
      }
      else
      {
        rnf.ShrBar = new RnfBar[0];
        rnf.ShrStir = new RnfStirrup[0];
        rnf.ShrDZone = new RnfDistZone[0][][];
      }
      rnf.DefBar = new RnfBar[0];
      return rnf;
    }

    /// <summary>
    /// Zones of the stirrups in each span, from the left support face + SL to the right face - SR: one zone
    /// (D1), dense at the start (L1 at D1, the rest at D2), dense at both ends (L1 at D1, L3 at D3 laid back from
    /// the end, D2 between)
    /// or free (the given lengths in turn). spacing > 0: one zone at that spacing instead.
    /// </summary>
    private RnfDistZone[][] StirrupZones(RnfBeamStirParam Stir, double spacing)
    {
      RnfDistZone[][] spans = new RnfDistZone[geom.intSpanNum][];
      for (int i = 0; i < geom.intSpanNum; i++)
      {
        double start = geom.dblSupPos[i] + 0.5 * geom.dblSupWidth[i] + (i < Stir.dblLeftSuppDistance.Length ? Stir.dblLeftSuppDistance[i] : 0);
        double end = geom.dblSupPos[i + 1] - 0.5 * geom.dblSupWidth[i + 1] - (i < Stir.dblRightSuppDistance.Length ? Stir.dblRightSuppDistance[i] : 0);
        double[] len = i < Stir.dblStirDistZoneLen.Length ? Stir.dblStirDistZoneLen[i] : new double[0];
        double[] sp = i < Stir.dblStirDistSpacing.Length ? Stir.dblStirDistSpacing[i] : new double[0];
        List<double> pos = new List<double>();
        List<double> spc = new List<double>();
        pos.Add(start);
        if (spacing > 0 || sp.Length == 0)
        {
          spc.Add(spacing > 0 ? spacing : 0.2);
        }
        else if (i < Stir.blnFreeDistribution.Length && Stir.blnFreeDistribution[i])
        {
          for (int j = 0; j < sp.Length; j++)
          {
            double next = Math.Min(pos[pos.Count - 1] + len[j], end);
            if (j == sp.Length - 1 || next >= end) { spc.Add(sp[j]); break; }
            spc.Add(sp[j]);
            pos.Add(next);
          }
        }
        else if (sp.Length == 3 && len[0] + len[2] < end - start)
        {
          spans[i] = BothDenseZones(start, end, len, sp);
          continue;
        }
        else if (sp.Length >= 2 && len[0] < end - start)
        {
          pos.Add(start + len[0]);
          spc.Add(sp[0]); spc.Add(sp[1]);
        }
        else
        {
          spc.Add(sp[0]);
        }
        pos.Add(end);
        spans[i] = new AREXRnfDistZone(pos.ToArray(), spc.ToArray()).GetZonesArray();
      }
      return spans;
    }

    /// <summary>
    /// A span dense at both supports (BOTH_DENSE): the left zone from its start on, the right one from its end
    /// back (its last stirrup on end), each with as many stirrups as its length holds; the middle zone from one
    /// of its spacings after the left zone's last stirrup, up to before the right zone's first.
    /// </summary>
    private static RnfDistZone[] BothDenseZones(double start, double end, double[] len, double[] sp)
    {
      RnfDistZone left = new AREXRnfDistZone(new double[] { start, start + len[0] }, new double[] { sp[0] }).GetZonesArray()[0];
      RnfDistZone right = new AREXRnfDistZone(new double[] { end - len[2], end }, new double[] { sp[2] }).GetZonesArray()[0];
      right.dblStartPos = end - (right.intElemNum - 1) * sp[2];
      double last = left.dblStartPos + (left.intElemNum - 1) * sp[0];
      RnfDistZone middle = new RnfDistZone();
      middle.SetZone(last + sp[1], 0, sp[1], Math.Max(0, (int)Math.Ceiling((right.dblStartPos - last) / sp[1] - 1e-6) - 1));
      return new RnfDistZone[] { left, middle, right };
    }

    /// <summary>x of bar k of n spread between the stirrup legs.</summary>
    private double BarX(int k, int n, double barDiam, double stirDiam)
    {
      double xs = 0.5 * geom.dblB - cover - stirDiam - 0.5 * barDiam;
      return n <= 1 ? 0.0 : -xs + 2 * xs * k / (n - 1);
    }

    /// <summary>
    /// Longitudinal bars: one group (end to end) or one group a span (idx per span), each from its left to its
    /// right end: at a beam end the cover from the face, with a leg of the end's length bent towards the
    /// section's inside (legDir: +1 up, -1 down); inside the beam the given length past the support centre.
    /// </summary>
    private RnfBar[][] MainBars(int[] idx, int count, double y, int legDir, double[] lenLeft, double[] lenRight, double stirDiam)
    {
      RnfBar[][] groups = new RnfBar[idx.Length][];
      for (int g = 0; g < idx.Length; g++)
      {
        bool first = g == 0, lastGroup = g == idx.Length - 1;
        double z0 = first ? cover : geom.dblSupPos[g] - lenLeft[g];
        double z1 = lastGroup ? length - cover : geom.dblSupPos[g + 1] + lenRight[g];
        double legL = first ? lenLeft[g] : 0, legR = lastGroup ? lenRight[g] : 0;
        double diam = steel.Elem[idx[g]].dblDiam;
        groups[g] = new RnfBar[Math.Max(count, 0)];
        for (int k = 0; k < count; k++)
        {
          double x = BarX(k, count, diam, stirDiam);
          List<double> pts = new List<double>();
          if (legL > 0) pts.AddRange(new double[] { x, y + legDir * legL, z0 });
          pts.AddRange(new double[] { x, y, z0, x, y, z1 });
          if (legR > 0) pts.AddRange(new double[] { x, y + legDir * legR, z1 });
          groups[g][k] = NewBar(idx[g], pts.ToArray());
        }
      }
      return groups;
    }

    /// <summary>
    /// Lap splice division (type 1, "by equal segments", RnfBeamBarParam): each bar longer than lmax is cut along
    /// its length into the fewest equal segments no longer than lmax, each overlapping the next by lap; the start
    /// hook stays on the first, the end hook on the last. Segment lengths the page holds (its grid) are taken in
    /// turn instead, the last running to the bar end; the list gets the lengths made (the page shows them).
    /// </summary>
    private List<AREXRnfDividedBar> DividedBars(RnfBar[] bars, double lmax, double lap, List<double> seg)
    {
      List<AREXRnfDividedBar> divided = new List<AREXRnfDividedBar>();
      foreach (RnfBar bar in bars)
      {
        double len = 0;
        for (int i = 3; i < bar.dblPoints.Length; i += 3)
          len += Leg(bar.dblPoints, i);
        if (seg.Count == 0)
        {
          int n = len <= lmax ? 1 : (int)Math.Ceiling((len - lap) / (lmax - lap));
          for (int i = 0; i < n; i++)
            seg.Add((len + (n - 1) * lap) / n);
        }
        AREXRnfDividedBar d = new AREXRnfDividedBar();
        double a = 0;
        for (int i = 0; i < seg.Count; i++)
        {
          double b = i == seg.Count - 1 ? len : Math.Min(a + seg[i], len);
          RnfBar s = bar;
          s.dblPoints = Cut(bar.dblPoints, a, b);
          s.intNumPts = s.dblPoints.Length / 3;
          if (a > 0) s.intHookStart = 0;
          if (b < len) s.intHookEnd = 0;
          d.Segments.Add(s);
          if (b >= len) { seg[i] = b - a; seg.RemoveRange(i + 1, seg.Count - i - 1); }
          a = b - lap;
        }
        divided.Add(d);
      }
      return divided;
    }

    /// <summary>The part of the polyline pts from the length a to the length b along it.</summary>
    private static double[] Cut(double[] pts, double a, double b)
    {
      List<double> res = new List<double>();
      double s = 0;
      for (int i = 3; i < pts.Length; i += 3)
      {
        double l = Leg(pts, i);
        if (s + l > a && s < b)
          foreach (double t in res.Count == 0 ? new double[] { (a - s) / l, Math.Min(b - s, l) / l } : new double[] { Math.Min(b - s, l) / l })
            for (int c = 0; c < 3; c++)
              res.Add(pts[i - 3 + c] + t * (pts[i + c] - pts[i - 3 + c]));
        s += l;
      }
      return res.ToArray();
    }

    /// <summary>Length of the polyline's leg ending at the point starting at index i.</summary>
    private static double Leg(double[] p, int i)
    {
      return Math.Sqrt(Math.Pow(p[i] - p[i - 3], 2) + Math.Pow(p[i + 1] - p[i - 2], 2) + Math.Pow(p[i + 2] - p[i - 1], 2));
    }

    /// <summary>n additional straight bars in each gap between the count main bars (the count the user gave, over
    /// the gaps), spread evenly in it, from z0 to z1 kept inside the covers.</summary>
    private RnfBar[] AddBars(int idx, int n, int count, double mainDiam, double y, double z0, double z1, double stirDiam)
    {
      int gaps = Math.Max(0, count - 1);
      RnfBar[] bars = new RnfBar[n * gaps];
      z0 = Math.Max(z0, cover);
      z1 = Math.Min(z1, length - cover);
      for (int g = 0; g < gaps; g++)
        for (int k = 0; k < n; k++)
        {
          double xa = BarX(g, count, mainDiam, stirDiam), xb = BarX(g + 1, count, mainDiam, stirDiam);
          double x = xa + (xb - xa) * (k + 1) / (n + 1);
          bars[g * n + k] = NewBar(idx, new double[] { x, y, z0, x, y, z1 });
        }
      return bars;
    }

    private RnfBar NewBar(int idx, double[] pts)
    {
      RnfSteelElem e = steel.Elem[idx];
      RnfBar bar = new RnfBar();
      bar.dblPoints = pts;
      bar.intNumPts = pts.Length / 3;
      bar.dblDiam = e.dblDiam;
      bar.strSteel = e.strSteel;
      bar.dblBend = e.dblBendDiam;
      bar.dblHookBend = e.dblHookBendDiam;
      bar.intHookStart = e.intHookStart;
      bar.intHookEnd = e.intHookEnd;
      bar.dblHookStartLen = e.dblHookStartLen;
      bar.dblHookEndLen = e.dblHookEndLen;
      bar.dblDistributionDir = new double[] { 1, 0, 0 };
      bar.dblNormal = new double[] { 1, 0, 0 };
      bar.intMaterialIdx = idx;
      bar.dblCover = cover;
      bar.Visible = true;
      return bar;
    }

    private RnfStirrup NewStirrup(int idx, double[] pts, bool closed)
    {
      RnfSteelElem e = steel.Elem[idx];
      RnfStirrup s = new RnfStirrup();
      // a closed stirrup repeats its first point at the end (RnfStirrup), its closing leg
      if (closed) { Array.Resize(ref pts, pts.Length + 3); Array.Copy(pts, 0, pts, pts.Length - 3, 3); }
      s.dblPoints = pts;
      s.intNumPts = pts.Length / 3;
      s.blnIsClosed = closed;
      s.dblDiam = e.dblDiam;
      s.strSteel = e.strSteel;
      s.dblCover = cover;
      s.dblBend = e.dblBendDiam;
      s.dblHookBend = e.dblHookBendDiam;
      s.intHookStart = e.intHookStart;
      s.intHookEnd = e.intHookEnd;
      s.dblHookStartLen = e.dblHookStartLen;
      s.dblHookEndLen = e.dblHookEndLen;
      s.dblDistributionDir = new double[] { 0, 0, 1 };
      s.dblNormal = new double[] { 0, 0, 1 };
      s.intMaterialIdx = idx;
      return s;
    }
  }
}
