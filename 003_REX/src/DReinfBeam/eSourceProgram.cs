namespace REX.DReinfBeam
{
  /// <summary>The program the beam's data came from: none yet, the CAD host (RST) or the analysis host (RSA).</summary>
  public enum eSourceProgram
  {
    NONE,
    RST,
    RSA
  }
}
