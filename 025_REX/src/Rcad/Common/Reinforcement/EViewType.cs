/*
 * View directions: X is 0, Y is 1, free is 3.
 */
namespace Rcad.Common.Reinforcement
{
    public enum EViewType   //OBJECT_VIEW_DIRECTION
    {
        I_VIEW_X,
        I_VIEW_Y,
        I_VIEW_FREE = 3
    };
}
