/*
 * Direction choices, numbered from zero in declaration order.
 */
namespace Rcad.Common.Reinforcement
{
    public enum EDescDirection
    {
        HORIZONTAL,
        VERTICAL,
        PERPENDICULAR
    }
}
