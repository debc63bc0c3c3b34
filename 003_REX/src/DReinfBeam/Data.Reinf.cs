using System.Collections.Generic;
using REX.Common.Reinforcement;

namespace REX.DReinfBeam
{
  internal partial class Data
  {
    /// <summary>The reinforcement the module generated (parametric), as shapes: groups of bars, stirrups and their zones.</summary>
    public class ParametricReinf
    {
      public bool Exist;
      public List<List<AREXRnfShapeBar>> DownBars = new List<List<AREXRnfShapeBar>>();
      public List<List<AREXRnfShapeBar>> UpBars = new List<List<AREXRnfShapeBar>>();
      public List<List<AREXRnfShapeBar>> AddDownBars = new List<List<AREXRnfShapeBar>>();
      public List<List<AREXRnfShapeBar>> AddUpBars = new List<List<AREXRnfShapeBar>>();
      public List<AREXRnfShapeBar> ShrBars = new List<AREXRnfShapeBar>();
      public List<AREXRnfShapeStirrup> Stirrups = new List<AREXRnfShapeStirrup>();
      public List<AREXRnfShapeStirrup> ShrStirrups = new List<AREXRnfShapeStirrup>();
      public List<List<AREXRnfDistZone>> StirZones = new List<List<AREXRnfDistZone>>();
      public List<List<AREXRnfDistZone>> ShrStirZones = new List<List<AREXRnfDistZone>>();

      /// <summary>Empties the shapes; Exist stays as it is.</summary>
      public void Clear()
      {
        DownBars.Clear(); UpBars.Clear(); AddDownBars.Clear(); AddUpBars.Clear(); ShrBars.Clear();
        Stirrups.Clear(); ShrStirrups.Clear(); StirZones.Clear(); ShrStirZones.Clear();
      }
    }

    /// <summary>Reinforcement found on the host's element that the module did not generate (arbitrary): bars and stirrups with their zones.</summary>
    public class ArbitraryReinf
    {
      public bool Exist;
      public List<AREXRnfShapeBar> Bars = new List<AREXRnfShapeBar>();
      public List<AREXRnfDistZone> BarZones = new List<AREXRnfDistZone>();
      public List<AREXRnfShapeStirrup> Stirrups = new List<AREXRnfShapeStirrup>();
      public List<AREXRnfDistZone> StirZones = new List<AREXRnfDistZone>();

      public void Clear()
      {
        Exist = false;
        Bars.Clear(); BarZones.Clear(); Stirrups.Clear(); StirZones.Clear();
      }
    }

    /// <summary>One row of the arbitrary page.</summary>
    public class ArbitraryBarInfo
    {
      public string BarShape = "";
      public string Style = "";
      public string BarType = "";
      public string Material = "";
      public double Diameter;
      public int Count;
      public double Spacing;
    }

    /// <summary>The rows of the arbitrary page.</summary>
    public class ArbitraryInfo
    {
      public List<ArbitraryBarInfo> ArbitraryBars = new List<ArbitraryBarInfo>();
    }

    /// <summary>The catalogues with what the host tells of the element (family, section, count of elements).</summary>
    public class InfoContxRevit : InfoContx
    {
      public string GeomFamilyName = "";
      public string GeomSectionName = "";
      public int GeomGroupsCount;

      /// <summary>Takes the catalogues of another.</summary>
      public void SetValue(InfoContx other)
      {
        Clear();
        foreach (var bar in other.CollectionReinfBar) Add_ReinfBar(bar);
        foreach (var hook in other.CollectionReinfHook) Add_ReinfHook(hook);
        foreach (var hook in other.CollectionReinfStirrupTieHook) Add_ReinfStirrupTieHook(hook);
        foreach (var cover in other.CollectionReinfCover) Add_ReinfCover(cover);
      }
    }

    /// <summary>Name and count of the elements reinforced.</summary>
    public class IdentData
    {
      public string Name = "";
      public int Count;
    }
  }
}
