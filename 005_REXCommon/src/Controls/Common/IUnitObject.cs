using System;
using System.Collections.Generic;

namespace REX.Controls.Common
{
    /// <summary>
    /// An input control that holds a number (or a list of numbers) in display units, checks it
    /// against a range and user validators, and shows it with a unit symbol. REXDFM registers such
    /// controls and converts their values to base units.
    /// </summary>
    public interface IUnitObject
    {
        EControlState GetState();
        EControlType DataType { get; set; }
        double GetValue();
        void SetValue(double Value);
        void SetValue(string Value);
        List<double> GetComplexDoubleValue();
        void SetComplexValue(List<double> Values);
        bool Complex { get; set; }
        string Text { get; set; }
        object Tag { get; set; }
        double RangeMin { get; set; }
        double RangeMax { get; set; }
        bool RangeMinCheck { get; set; }
        bool RangeMaxCheck { get; set; }
        void Reset();
        string Separator { get; set; }
        bool EngineeringFormat { get; set; }
        double RoundingIncrement { get; set; }
        string UnitSymbol { get; set; }
        string GetUniqueName();
        void AddTextChangedHandler(EventHandler Handler);
        void AddLostFocusHandler(EventHandler Handler);
        void AddEnabledChangedHandler(EventHandler Handler);
        void SetUserValidation(UserValidation ValidFunction);
        void SetUserValidationComplex(UserValidationComplex ValidFunction);
        void SetExternalUnitBody(RevitUnitBody UnitBody);
    }
}
