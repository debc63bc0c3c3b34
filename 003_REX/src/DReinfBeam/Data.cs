using System.Collections.Generic;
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
      // 2: OnSave writes the data after the version (1 wrote the version only); 3: and the ids of the rebar made.
      VersionCurrent = 3;
      GeomData = new DataGeometry();
      InfoData = new InfoContx();
      Sections = new SectionsData();
      FormsBarDivision = new UserCntrlBarDivision();
      FormsGeom = new UserCntrlGeom(this);
      FormsAreas = new UserCntrlAreas(this);
      FormsMain = new UserCntrlBarMain(this);
      FormsAdd = new UserCntrlBarAdd(this);
      FormsAdd2 = new UserCntrlBarAdd(this);
      FormsStrr = new UserCntrlStirr(this);
      FormsZone = new UserCntrlZoneStirr(this);
      ParamRnf = new ParametricReinf();
      ArbitRnf = new ArbitraryReinf();
      Arbitrary = new ArbitraryInfo();
      Ident = new IdentData();
      FormsMountParts = new MountParts();
      SourceProgram = eSourceProgram.NONE;
      BarDbName = "";
      ShapeDbName = "";
      RsaRcCode = "";
    }

    /// <summary>Geometry of the beam.</summary>
    public DataGeometry GeomData { get; set; }

    /// <summary>The host's catalogues: bars, hooks, covers.</summary>
    public InfoContx InfoData;

    /// <summary>Pages: geometry, areas, main bars, additional bars (FormsAdd bottom, FormsAdd2 top), stirrups, stirrup zones.</summary>
    public UserCntrlGeom FormsGeom { get; private set; }
    public UserCntrlAreas FormsAreas { get; private set; }
    public UserCntrlBarMain FormsMain { get; private set; }
    public UserCntrlBarAdd FormsAdd { get; private set; }
    public UserCntrlBarAdd FormsAdd2 { get; private set; }
    public UserCntrlStirr FormsStrr { get; private set; }
    public UserCntrlZoneStirr FormsZone { get; private set; }

    /// <summary>The reinforcement generated, and the one found on the element (arbitrary) with its page rows.</summary>
    public ParametricReinf ParamRnf { get; private set; }
    public ArbitraryReinf ArbitRnf;
    public ArbitraryInfo Arbitrary;
    public IdentData Ident { get; private set; }

    /// <summary>Cover of the main bars (top, bottom, sides).</summary>
    public double Cover = 0.025;

    /// <summary>Set once the pages' per-span data are sized for the element.</summary>
    public bool InitializeData;

    /// <summary>Sizes the pages' per-span data for spanNum spans (their values back to the defaults).</summary>
    public void OnClearLoadedData(int spanNum)
    {
      FormsZone.Clear(spanNum);
      FormsMain.Clear(spanNum);
      FormsAdd.Clear(spanNum);
      FormsAdd2.Clear(spanNum);
      InitializeData = true;
    }

    /// <summary>The ids of the rebar the last run made in the CAD host (the module's; Clear deletes them).</summary>
    public readonly List<int> RebarIds = new List<int>();

    /// <summary>The mounting parts of the cage.</summary>
    public MountParts FormsMountParts { get; private set; }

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

    /// <summary>Lists the covers in the combo and selects the chosen one (by name); false when none is selected.</summary>
    public bool FillCoverComboBox(REX.Controls.Forms.REXComboBox combo, System.Collections.ObjectModel.ReadOnlyCollection<REX.Common.Structural.Concrete.REXCover> covers, REX.Common.Structural.Concrete.REXCover selected)
    {
      combo.Items.Clear();
      foreach (REX.Common.Structural.Concrete.REXCover cover in covers)
        combo.Items.Add(cover);
      foreach (REX.Common.Structural.Concrete.REXCover cover in covers)
        if (selected != null && (cover == selected || cover.Name == selected.Name))
        {
          combo.SelectedItem = cover;
          return true;
        }
      return false;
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
