using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using REX.Controls.Common;

namespace REX.Controls.Forms
{
    /// <summary>
    /// A text box that holds a number (or, when Complex, a list of numbers) in display units. Each
    /// edit is parsed and checked (format, range, token count, user validator); the state tells
    /// the result and a wrong value is shown on a coloured background. A value set by the program
    /// is shown rounded to RoundingIncrement and leaves the state CS_OK; a right user edit gives
    /// CS_TextChanged until the box is left, which confirms it and raises TextChanged again.
    /// </summary>
    public class REXEditBox : TextBox, IUnitObject2
    {
        private static int s_Serial;

        private readonly int m_Serial;
        private EControlState m_State = EControlState.CS_OK;
        private double m_Value;
        private List<double> m_Values = new List<double>();
        private string m_LastCorrectText = "";
        private bool m_Setting;
        private Color m_ForeColor;
        private UserValidation m_UserValidation;
        private UserValidationComplex m_UserValidationComplex;

        public REXEditBox()
        {
            m_Serial = ++s_Serial;
            DataType = EControlType.Float_Data;
            Separator = ".";
            ComplexSeparator = ";";
            RangeMin = double.MinValue;
            RangeMax = double.MaxValue;
            InvalidCharacters = "";
            CorrectValue = "";
            UnitSymbol = "";
            RoundingFractional = EFractialRound.Standard;
            ColorBackgroundStandard = SystemColors.Window;
            ColorBackgroundNeutral = SystemColors.Window;
            ColorBackgroundDisabled = SystemColors.Control;
            ColorBackgroundError = Color.MistyRose;
        }

        #region Properties

        public EControlType DataType { get; set; }
        public bool Complex { get; set; }
        public string ComplexSeparator { get; set; }
        public bool ComplexSpaceSeparator { get; set; }
        public bool ComplexUnitOnEnd { get; set; }
        public int MinTokens { get; set; }

        /// <summary>
        /// Whether a complex box with fewer values than MinTokens is refused (on unless turned off).
        /// </summary>
        public bool TokensRangeMinCheck { get; set; } = true;
        public int MaxTokens { get; set; }

        public double RangeMin { get; set; }
        public double RangeMax { get; set; }
        public bool RangeMinCheck { get; set; }
        public bool RangeMaxCheck { get; set; }
        /// <summary>
        /// How far a value may pass a limit and still count as inside it.
        /// </summary>
        public double Epsilon { get; set; }
        /// <summary>
        /// The decimal separator shown; both '.' and ',' are read (',' only when it separates no list).
        /// </summary>
        public string Separator { get; set; }
        public bool EngineeringFormat { get; set; }
        public double RoundingIncrement { get; set; }
        public EFractialRound RoundingFractional { get; set; }
        public string UnitSymbol { get; set; }
        /// <summary>
        /// Characters that make the text wrong.
        /// </summary>
        public string InvalidCharacters { get; set; }
        /// <summary>
        /// When the box is left with a wrong text, the last right text comes back.
        /// </summary>
        public bool RememberCorrect { get; set; }
        public string CorrectValue { get; set; }
        public bool OriginalTextOnEnter { get; set; }
        public EOnDisable OnDisableAction { get; set; }
        public Color ColorBackgroundStandard { get; set; }
        public Color ColorBackgroundNeutral { get; set; }
        public Color ColorBackgroundDisabled { get; set; }
        public Color ColorBackgroundError { get; set; }

        [Browsable(false)]
        public RevitUnitBody ExternalUnitBody { get; private set; }

        #endregion

        #region IUnitObject

        public EControlState GetState()
        {
            return m_State;
        }

        /// <summary>
        /// Whether the value is right (CS_OK, edited or not) or why it is wrong.
        /// </summary>
        public EControlState ControlState
        {
            get { return m_State == EControlState.CS_TextChanged ? EControlState.CS_OK : m_State; }
        }

        /// <summary>
        /// Checks the text again against the present range and validators, as an edit would.
        /// </summary>
        public void RefreshValidationStatus()
        {
            if (m_State != EControlState.CS_OK || Text.Trim().Length > 0)
                Validate(m_State == EControlState.CS_OK ? EControlState.CS_OK : EControlState.CS_TextChanged);
        }

        public double GetValue()
        {
            return Complex ? (m_Values.Count > 0 ? m_Values[0] : 0) : m_Value;
        }

        public void SetValue(double Value)
        {
            if (Complex)
            {
                SetComplexValue(new List<double> { Value });
                return;
            }
            m_Value = Value;
            SetTextQuietly(Format(Value));
        }

        /// <summary>
        /// Sets the text as if the user typed it; it is checked as an edit, and a right text is
        /// confirmed at once (CS_OK), as a value set by the program.
        /// </summary>
        public void SetValue(string Value)
        {
            Text = Value ?? "";
            if (m_State == EControlState.CS_TextChanged)
            {
                m_State = EControlState.CS_OK;
                UpdateBackColor();
            }
        }

        public List<double> GetComplexDoubleValue()
        {
            return Complex ? new List<double>(m_Values) : new List<double> { m_Value };
        }

        public void SetComplexValue(List<double> Values)
        {
            m_Values = new List<double>(Values);
            m_Value = m_Values.Count > 0 ? m_Values[0] : 0;
            string separator = ComplexSeparator + (ComplexSpaceSeparator ? " " : "");
            SetTextQuietly(string.Join(separator, m_Values.Select(Format).ToArray()));
        }

        /// <summary>
        /// Drops the range checks and the state; the value stays.
        /// </summary>
        public void Reset()
        {
            RangeMinCheck = false;
            RangeMaxCheck = false;
            RangeMin = double.MinValue;
            RangeMax = double.MaxValue;
            m_State = EControlState.CS_OK;
            UpdateBackColor();
        }

        public string GetUniqueName()
        {
            return Name + "#" + m_Serial;
        }

        public void AddTextChangedHandler(EventHandler Handler)
        {
            TextChanged += Handler;
        }

        public void AddLostFocusHandler(EventHandler Handler)
        {
            LostFocus += Handler;
        }

        public void AddEnabledChangedHandler(EventHandler Handler)
        {
            EnabledChanged += Handler;
        }

        public void SetUserValidation(UserValidation ValidFunction)
        {
            m_UserValidation = ValidFunction;
        }

        public void SetUserValidationComplex(UserValidationComplex ValidFunction)
        {
            m_UserValidationComplex = ValidFunction;
        }

        public void SetExternalUnitBody(RevitUnitBody UnitBody)
        {
            ExternalUnitBody = UnitBody;
        }

        public bool ValidateValue(double Value)
        {
            return Check(new List<double> { Value }) == EControlState.CS_OK;
        }

        #endregion

        #region Checking

        /// <summary>
        /// The state the values would give: range, token count and user validator.
        /// </summary>
        private EControlState Check(List<double> values)
        {
            foreach (double v in values)
            {
                if (RangeMinCheck && v < RangeMin - Epsilon)
                    return EControlState.CS_RangeMin;
                if (RangeMaxCheck && v > RangeMax + Epsilon)
                    return EControlState.CS_RangeMax;
                if (DataType == EControlType.NumberPositive && v < 0)
                    return EControlState.CS_RangeMin;
                if (DataType == EControlType.Integer && v != Math.Round(v))
                    return EControlState.CS_Format;
            }
            if (Complex)
            {
                if ((TokensRangeMinCheck && MinTokens > 0 && values.Count < MinTokens) || (MaxTokens > 0 && values.Count > MaxTokens))
                    return EControlState.CS_Format;
                if (m_UserValidationComplex != null && !m_UserValidationComplex(values, this))
                    return EControlState.CS_UserValidation;
            }
            else if (m_UserValidation != null && values.Count > 0 && !m_UserValidation(values[0], this))
                return EControlState.CS_UserValidation;
            return EControlState.CS_OK;
        }

        private bool TryParse(string text, out List<double> values)
        {
            values = new List<double>();
            if (InvalidCharacters.Length > 0 && text.IndexOfAny(InvalidCharacters.ToCharArray()) >= 0)
                return false;
            string[] tokens = Complex ? text.Split(new[] { ComplexSeparator }, StringSplitOptions.RemoveEmptyEntries) : new[] { text };
            foreach (string token in tokens)
            {
                string t = token.Trim();
                if (UnitSymbol.Length > 0 && t.EndsWith(UnitSymbol))
                    t = t.Substring(0, t.Length - UnitSymbol.Length).Trim();
                if (!Complex || ComplexSeparator != ",")
                    t = t.Replace(',', '.');
                if (Separator.Length > 0 && Separator != ".")
                    t = t.Replace(Separator, ".");
                double v;
                if (!double.TryParse(t, NumberStyles.Float, CultureInfo.InvariantCulture, out v))
                    return false;
                values.Add(v);
            }
            return true;
        }

        /// <summary>
        /// The value rounded to RoundingIncrement, with as many decimals as the increment has.
        /// </summary>
        private string Format(double value)
        {
            if (EngineeringFormat)
                return value.ToString("0.###E+0", CultureInfo.InvariantCulture).Replace(".", Separator);
            string text;
            if (RoundingIncrement > 0)
            {
                double steps = value / RoundingIncrement;
                steps = RoundingFractional == EFractialRound.Up ? Math.Ceiling(steps - 1e-9) : Math.Round(steps, MidpointRounding.AwayFromZero);
                int decimals = Math.Max(0, (int)Math.Ceiling(-Math.Log10(RoundingIncrement) - 1e-9));
                text = (steps * RoundingIncrement).ToString("F" + decimals, CultureInfo.InvariantCulture);
            }
            else
                text = value.ToString("G10", CultureInfo.InvariantCulture);
            return string.IsNullOrEmpty(Separator) ? text : text.Replace(".", Separator);
        }

        private void SetTextQuietly(string text)
        {
            m_Setting = true;
            m_State = EControlState.CS_OK;
            m_LastCorrectText = text;
            Text = text;
            m_Setting = false;
            UpdateBackColor();
        }

        private void UpdateBackColor()
        {
            if (!Enabled)
                BackColor = ColorBackgroundDisabled;
            else if (m_State == EControlState.CS_OK || m_State == EControlState.CS_TextChanged)
                BackColor = ColorBackgroundStandard;
            else
                BackColor = ColorBackgroundError;
        }

        #endregion

        #region Events

        /// <summary>
        /// A user's edit is checked before the handlers hear of it, so they read its state.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            if (!m_Setting)
                Validate(EControlState.CS_TextChanged);
            base.OnTextChanged(e);
        }

        /// <summary>
        /// Parses and checks the text; a right value takes the state given.
        /// </summary>
        private void Validate(EControlState right)
        {
            if (DataType == EControlType.NoData)
                m_State = EControlState.CS_TextChanged;
            else
            {
                List<double> values;
                if (Text.Trim().Length == 0)
                    m_State = EControlState.CS_Empty;
                else if (!TryParse(Text, out values))
                    m_State = EControlState.CS_Format;
                else
                {
                    m_State = Check(values);
                    if (m_State == EControlState.CS_OK)
                    {
                        m_State = right;
                        m_Values = values;
                        m_Value = values.Count > 0 ? values[0] : 0;
                        m_LastCorrectText = Text;
                    }
                }
            }
            UpdateBackColor();
        }

        /// <summary>
        /// Leaving confirms a right edit, and the handlers hear of it (TextChanged) in the confirmed
        /// state; a wrong one goes back to the last right text when RememberCorrect is set.
        /// </summary>
        protected override void OnLeave(EventArgs e)
        {
            if (m_State == EControlState.CS_TextChanged)
            {
                m_State = EControlState.CS_OK;
                UpdateBackColor();
                base.OnTextChanged(EventArgs.Empty);
            }
            else if (m_State != EControlState.CS_OK && RememberCorrect)
            {
                m_Setting = true;
                Text = m_LastCorrectText;
                m_Setting = false;
                m_State = EControlState.CS_OK;
                UpdateBackColor();
            }
            base.OnLeave(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            if (!Enabled && (OnDisableAction == EOnDisable.Clear || OnDisableAction == EOnDisable.Reset))
            {
                m_ForeColor = ForeColor;
                ForeColor = BackColor == Color.Empty ? ColorBackgroundDisabled : ColorBackgroundDisabled;
            }
            else if (Enabled && m_ForeColor != Color.Empty)
            {
                ForeColor = m_ForeColor;
                m_ForeColor = Color.Empty;
            }
            UpdateBackColor();
            base.OnEnabledChanged(e);
        }

        #endregion
    }
}
