using REX.Common;
using REX.Common.Structural.Concrete;

namespace REX.DReinfBeam
{
  /// <summary>
  /// The CAD host's beam factory, main part: its fields, constructor and the ReinfFactory members; the
  /// other parts hold the bar generation (ReinfFactoryRevit.cs), the dialog check, the export to the
  /// analysis host and the bar type lists (.2) and the refresh from the bar database (.3).
  /// </summary>
  internal partial class ReinfFactoryRevit : ReinfFactoryBase
  {
    private readonly Extension m_Ext;

    public ReinfFactoryRevit(REXExtension Ext)
      : base(Ext)
    {
      m_Ext = (Extension)Ext;
    }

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
