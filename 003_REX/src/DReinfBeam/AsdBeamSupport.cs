namespace REX.DReinfBeam
{
  /// <summary>Support kinds of a beam for the reinforcement manager, read from the supports' connection types.</summary>
  static class AsdBeamSupport
  {
    /// <summary>
    /// One support kind per support: no connection (a cantilever end) is free; a support the bars run
    /// through (a JOINT flag) is connected, on both sides where it lies between two spans; any other
    /// support is not connected.
    /// </summary>
    public static eBeamSupport[] GetSupportTypeFromConnectionType(TypeSupportConnect[] connect)
    {
      if (connect == null)
        return new eBeamSupport[0];

      TypeSupportConnect joint = TypeSupportConnect.DOWN_JOINT | TypeSupportConnect.CENTER_JOINT | TypeSupportConnect.UP_JOINT;
      eBeamSupport[] support = new eBeamSupport[connect.Length];
      for (int i = 0; i < connect.Length; i++)
      {
        if (connect[i] == TypeSupportConnect.NULL)
          support[i] = eBeamSupport.Free;
        else if ((connect[i] & joint) != 0)
          support[i] = (i == 0 || i == connect.Length - 1) ? eBeamSupport.Connected : eBeamSupport.ConnectedBoth;
        else
          support[i] = eBeamSupport.NotConnected;
      }
      return support;
    }
  }
}
