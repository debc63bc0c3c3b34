namespace REX.Controls.Common
{
    /// <summary>
    /// A unit control that can check a value (in display units) without taking it.
    /// </summary>
    public interface IUnitObject2 : IUnitObject
    {
        bool ValidateValue(double Value);
    }
}
