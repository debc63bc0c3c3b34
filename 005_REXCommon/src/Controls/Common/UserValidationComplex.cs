using System.Collections.Generic;

namespace REX.Controls.Common
{
    /// <summary>
    /// A user's check of a control's list of values; false marks the list wrong.
    /// </summary>
    public delegate bool UserValidationComplex(List<double> Values, IUnitObject UnitObject);
}
