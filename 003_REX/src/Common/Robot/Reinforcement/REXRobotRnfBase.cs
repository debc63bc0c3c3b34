namespace REX.Common.Robot.Reinforcement
{
  /// <summary>
  /// Standard for a reinforcement bars or fabricss
  /// </summary>
  public enum eRobotRnfCode
  {
    /// <summary>
    /// PN standard
    /// </summary>
    PN = 1,
    /// <summary>
    /// BA standard
    /// </summary>
    BA = 2,
    /// <summary>
    /// BS standard
    /// </summary>
    BS = 3
  }

  /// <summary>
  /// Shape standard for a reinforcement bars or fabricss
  /// </summary>
  public enum eRobotRnfShapeCode
  {
    /// <summary>
    /// ISO standard
    /// </summary>
    ISO = 1,
    /// <summary>
    /// ACI 2009 standard
    /// </summary>
    ACI_2009 = 2,
    /// <summary>
    /// NF standard
    /// </summary>
    NF = 3,
    /// <summary>
    /// BS standard
    /// </summary>
    BS = 4,
    /// <summary>
    /// NS standard
    /// </summary>
    NS = 5,
    /// <summary>
    /// SABS standard
    /// </summary>
    SABS = 6
  }
}
