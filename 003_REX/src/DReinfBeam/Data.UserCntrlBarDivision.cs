using System.Collections.Generic;
using System.IO;

namespace REX.DReinfBeam
{
  internal partial class Data
  {
    /// <summary>
    /// The division of the long top and bottom main bars (page uctrBarDivision): on/off, the kind
    /// (BarDivisionType), the longest segment, the lap splice (as a multiple of the diameter or as a length),
    /// the segment lengths and the length of the bars over the supports (metres).
    /// </summary>
    public class UserCntrlBarDivision
    {
      public bool TopBarDivision;
      public int TopBarDivisionType;
      public double TopLmax;
      public bool TopLapSpliceMultiplierSet;
      public bool TopLapSpliceLengthSet;
      public double TopLapSpliceMultiplier;
      public double TopLapSpliceLength;
      public List<double> TopSegmentLength;
      public double TopLapSplice;
      public double TopLengthOverSupport;

      public bool BottomBarDivision;
      public int BottomBarDivisionType;
      public double BottomLmax;
      public bool BottomLapSpliceMultiplierSet;
      public bool BottomLapSpliceLengthSet;
      public double BottomLapSpliceMultiplier;
      public double BottomLapSpliceLength;
      public List<double> BottomSegmentLength;
      public double BottomLapSplice;
      public double BottomLengthOverSupport;

      public UserCntrlBarDivision()
      {
        SetDefault();
      }

      /// <summary>No division; lap splices of 50 diameters, segments at most 12 m, 1 m over the supports.</summary>
      public void SetDefault()
      {
        TopBarDivision = false;
        TopBarDivisionType = (int)BarDivisionType.kLapSplice;
        TopLmax = 12.0;
        TopLapSpliceMultiplierSet = true;
        TopLapSpliceLengthSet = false;
        TopLapSpliceMultiplier = 50.0;
        TopLapSpliceLength = 0.5;
        TopLapSplice = 0.0;
        TopLengthOverSupport = 1.0;
        ResetTopLapSpliceDivision();

        BottomBarDivision = false;
        BottomBarDivisionType = (int)BarDivisionType.kLapSplice;
        BottomLmax = 12.0;
        BottomLapSpliceMultiplierSet = true;
        BottomLapSpliceLengthSet = false;
        BottomLapSpliceMultiplier = 50.0;
        BottomLapSpliceLength = 0.5;
        BottomLapSplice = 0.0;
        BottomLengthOverSupport = 1.0;
        ResetBottomLapSpliceDivision();
      }

      public void Save(BinaryWriter w)
      {
        w.Write(TopBarDivision); w.Write(TopBarDivisionType); w.Write(TopLmax);
        w.Write(TopLapSpliceMultiplierSet); w.Write(TopLapSpliceLengthSet);
        w.Write(TopLapSpliceMultiplier); w.Write(TopLapSpliceLength);
        WriteDoubles(w, TopSegmentLength); w.Write(TopLapSplice); w.Write(TopLengthOverSupport);
        w.Write(BottomBarDivision); w.Write(BottomBarDivisionType); w.Write(BottomLmax);
        w.Write(BottomLapSpliceMultiplierSet); w.Write(BottomLapSpliceLengthSet);
        w.Write(BottomLapSpliceMultiplier); w.Write(BottomLapSpliceLength);
        WriteDoubles(w, BottomSegmentLength); w.Write(BottomLapSplice); w.Write(BottomLengthOverSupport);
      }

      public void Load(BinaryReader r)
      {
        TopBarDivision = r.ReadBoolean(); TopBarDivisionType = r.ReadInt32(); TopLmax = r.ReadDouble();
        TopLapSpliceMultiplierSet = r.ReadBoolean(); TopLapSpliceLengthSet = r.ReadBoolean();
        TopLapSpliceMultiplier = r.ReadDouble(); TopLapSpliceLength = r.ReadDouble();
        TopSegmentLength = new List<double>(ReadDoubles(r) ?? new double[0]); TopLapSplice = r.ReadDouble(); TopLengthOverSupport = r.ReadDouble();
        BottomBarDivision = r.ReadBoolean(); BottomBarDivisionType = r.ReadInt32(); BottomLmax = r.ReadDouble();
        BottomLapSpliceMultiplierSet = r.ReadBoolean(); BottomLapSpliceLengthSet = r.ReadBoolean();
        BottomLapSpliceMultiplier = r.ReadDouble(); BottomLapSpliceLength = r.ReadDouble();
        BottomSegmentLength = new List<double>(ReadDoubles(r) ?? new double[0]); BottomLapSplice = r.ReadDouble(); BottomLengthOverSupport = r.ReadDouble();
      }

      /// <summary>Drops the top segments, so the page divides the bars again.</summary>
      public void ResetTopLapSpliceDivision()
      {
        TopSegmentLength = new List<double>();
      }

      /// <summary>Drops the bottom segments, so the page divides the bars again.</summary>
      public void ResetBottomLapSpliceDivision()
      {
        BottomSegmentLength = new List<double>();
      }
    }
  }
}
