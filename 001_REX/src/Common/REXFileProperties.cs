using System;

namespace REX.Common
{
  /// <summary>
  /// Classe che raggruppa le costanti usate per indicare la versione dell'assembly.
  /// </summary>
  internal class REXFileProperties
  {
    public const string Major = "2022";
    public const string Minor = "0";
    public const string Patch = "1";
    public const string Compilation = "4742";

    /// <summary>
    /// Concatenated at compile time; with the values above it reads "2022.0.1.4742".
    /// </summary>
    public const string Version = Major + "." + Minor + "." + Patch + "." + Compilation;
    public const string Company = "Example Structures, Inc.";
    public const string Copyright = "© 2020 Example Structures, Inc. All rights reserved.";
    public const string Trademark = "Example Structures, Inc.";
  }
}
