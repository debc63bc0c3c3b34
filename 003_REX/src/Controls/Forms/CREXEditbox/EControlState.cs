namespace REX.Controls.Forms.CREXEditbox
{
  /// <summary>
  /// Helpful enum to define the state of the REX editbox
  /// </summary>
  public enum EControlState
  {
    /// <summary>
    /// eOK is zero, so an unset state reads as valid.
    /// </summary>
    eOK,
    eEMPTY,
    eFORMAT,
    eRANGE_MAX,
    eRANGE_MIN,
    eUNKNOWN
  }
}
