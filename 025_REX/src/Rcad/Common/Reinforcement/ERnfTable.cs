/*
 * Reinforcement tables with fixed, non-sequential identifiers; the values identify each table, not
 * the order.
 */
using Rcad.Common;
using Rcad.Common.Acad;
using Rcad.Common.Reinforcement;

namespace Rcad.Common.Reinforcement
{      
    public enum ERnfTable
    {
        BAR_ELEMENT = 31,
        BAR = 26,
        COLUMN = 33,
        BEAM = 34,
        STEEL = 32
    }
}
