using System;

namespace REX.Common.Math
{
  /// <summary>
  /// Třída REXConstData uchovává konstanty.
  /// </summary>
  static class REXConstData
  {
    /// <summary>
    /// Ludolfovo číslo Z ISO 31-11 (1993, MOD).
    /// </summary>
    public const double pi = 3.14159265358979323846264338327951;

    /// <summary>
    /// Epsilon pro hodnotu délky z mat. knihovny REXGeometry.<br/>
    /// Hodnota odpovídá konstatě používané v Revitu pro floating point compare.<br/>
    /// Kontanta odpovída i hodnotě TOLERANCE, která se používá pro sovnání souřadnic v jednom bodu v rámci 0.001 mm.
    /// </summary>
    public const double Epsilon = 1.0E-5;

    /// <summary>
    /// Konstanta pro konverzi stupňů na radiány.
    /// </summary>
    public const double DegToRad = pi / 180.0;

    /// <summary>
    /// Konstanta pro konverzi radiánů na stupně.
    /// </summary>
    public const double RadToDeg = 180.0 / pi;

    /// <summary>
    /// Radians are rounded to the nearest whole degree, so 0.5 rad becomes 29.
    /// </summary>
    public static int ToDeg(double a) { return (int)System.Math.Round(a * REXConstData.RadToDeg); }
    /// <summary>
    /// Takes whole degrees only, so a fractional angle cannot be converted back exactly.
    /// </summary>
    public static double ToRad(int a) { return (double)a * REXConstData.DegToRad; }
  }
}
