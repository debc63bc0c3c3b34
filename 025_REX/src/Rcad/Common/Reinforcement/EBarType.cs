/*
 * Bar element kinds numbered from 1; zero matches none.
 */
namespace Rcad.Common.Reinforcement
{
    public enum EBarType
    {
        Bar = 1,
        Stirrup = 2,
        Special = 3,
        Other = 4
    }
}
