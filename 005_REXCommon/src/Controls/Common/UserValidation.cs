namespace REX.Controls.Common
{
    /// <summary>
    /// A user's check of a control's value; false marks the value wrong.
    /// </summary>
    public delegate bool UserValidation(double Value, IUnitObject UnitObject);
}
