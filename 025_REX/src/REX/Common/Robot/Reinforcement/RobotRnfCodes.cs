/*
 * Reinforcement codes and shape standards, both numbered from 1, so zero matches no member.
 */
namespace REX.Common.Robot.Reinforcement
{
  public enum eRobotRnfCode
  {
    PN = 1,
    BA = 2,
    BS = 3
  }

  public enum eRobotRnfShapeCode
  {
    ISO = 1,
    ACI_2009 = 2,
    NF = 3,
    BS = 4,
    NS = 5,
    SABS = 6,
    DBJ_M50 = 7,
    GOST = 8
  }
}
