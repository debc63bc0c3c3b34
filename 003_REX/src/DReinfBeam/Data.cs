using REX.Common;

namespace REX.DReinfBeam
{
  /// <summary>
  /// The module's data: the beam geometry, the catalogues of the host (bars, hooks, covers) and where the
  /// data came from. The page data (Forms*) and the reinforcement made (ParamRnf, ArbitRnf) are in the
  /// other parts of this class.
  /// </summary>
  internal partial class Data : REXData
  {
    public Data(REXExtension Ext)
      : base(Ext)
    {
      GeomData = new DataGeometry();
      InfoData = new InfoContx();
      Sections = new SectionsData();
      FormsBarDivision = new UserCntrlBarDivision();
      SourceProgram = eSourceProgram.NONE;
      BarDbName = "";
      ShapeDbName = "";
      RsaRcCode = "";
    }

    /// <summary>Geometry of the beam.</summary>
    public DataGeometry GeomData { get; set; }

    /// <summary>The host's catalogues: bars, hooks, covers.</summary>
    public InfoContx InfoData { get; private set; }

    /// <summary>Division of the long main bars.</summary>
    public UserCntrlBarDivision FormsBarDivision { get; private set; }

    /// <summary>Which sections the drawings show.</summary>
    public SectionsData Sections { get; private set; }

    public eSourceProgram SourceProgram { get; set; }

    /// <summary>Names of the analysis host's bar and shape databases and of its RC design code.</summary>
    public string BarDbName { get; set; }
    public string ShapeDbName { get; set; }
    public string RsaRcCode { get; set; }

    /// <summary>Set when the run must not write any reinforcement (formwork only).</summary>
    public bool NoReinfGeneration { get; set; }

    /// <summary>Set when the bar types come from the content generator.</summary>
    public bool UsingContentGenerator { get; set; }

    /// <summary>Width of support i; 0 outside the supports.</summary>
    public double GetGeomSupp(int i)
    {
      if (GeomData.GeomSupp == null || i < 0 || i >= GeomData.GeomSupp.Length)
        return 0.0;
      return GeomData.GeomSupp[i];
    }

    /// <summary>The sections of the beam the drawings show (one flag per section).</summary>
    public class SectionsData
    {
      public SectionsData()
      {
        SectionDraw = new bool[] { true, true, true };
      }

      public bool[] SectionDraw;
    }
  }
}
