/*
 * A REX application that owns the single beam reinforcement extension created with it; text
 * lookups go through that extension's resources, while the version and unique id are fixed values.
 */
using System;
using REX.Common;

namespace REX.DReinfBeam
{
  public class FoundationApplication : REXApplication
  {
    private readonly Extension AppExtension;

    public FoundationApplication()
    {
      AppExtension = new Extension(this);
    }

    public override REXExtension GetExtension()
    {
      return AppExtension;
    }

    public override string GetText(string Name)
    {
      return GetExtension().OnGetText(Name);
    }

    public override string GetVersion(Autodesk.REX.Framework.REXVersionType Version)
    {
      return "1.0";
    }

    public override Guid GetUniqueId()
    {
      return new Guid("00000000-5c1e-4b3a-9d6e-3b0eaf7d2e03");
    }
  }
}
