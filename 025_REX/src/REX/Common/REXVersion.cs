namespace REX.Common
{
  /// <summary>
  /// Tato třída obsahuje verzi dané připravku.
  ///
  /// Hodnota je podle specifikace dedikovaná a je uložena konstantě
  /// ve stringu. Hodnota bude použita pro tvorbu aplikačních
  /// registrů v REXExtension.
  /// </summary>
  public static class REXVersion
  {
    /// <summary>
    /// REX-Aplications version for concrete revit version.
    ///
    /// For the correct function, it is necessary to set this value as a CONST. Components obtain the value at load or run time via reflection.
    /// </summary>
    public const string DedicatedVersionName = "2022";
  }
}
