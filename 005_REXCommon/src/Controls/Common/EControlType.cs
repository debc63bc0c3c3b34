/*
 * Names what a unit control holds; many spellings are aliases sharing one numeric value, so
 * comparisons and switches see only the value and cannot tell two names with the same value apart.
 */
namespace REX.Controls.Common
{
    /// <summary>
    /// What a unit control holds. Spellings that mean the same share one value.
    /// </summary>
    public enum EControlType
    {
        /// <summary>
        /// Text only; no number.
        /// </summary>
        NoData = 0,
        /// <summary>
        /// REXEditBox.Validate skips parsing for a NoData box and marks every edit CS_TextChanged.
        /// </summary>
        ASCIIString = NoData,
        eControlTypeString = NoData,
        ctNone = NoData,
        Text = NoData,
        ControlNcrSelection = NoData,
        ctStandard = NoData,
        CCT_TEXT_SELECTION = NoData,
        /// <summary>
        /// Every name from here through DatatypeDouble equals 1, so a box of any of them is parsed
        /// as a plain number with no sign or whole-number check.
        /// </summary>
        Float_Data = 1,
        Double = Float_Data,
        ctDouble = Float_Data,
        FT_Double = Float_Data,
        DoubleControlType = Float_Data,
        standard = Float_Data,
        Standard = Float_Data,
        ectiNumeric = Float_Data,
        Float = Float_Data,
        ControlNumber = Float_Data,
        number3 = Float_Data,
        RECT_SCALAR = Float_Data,
        DOUBLE = Float_Data,
        Complex = Float_Data,
        CT_DOUBLE = Float_Data,
        Distance = Float_Data,
        NumericEdit = Float_Data,
        UNIT_CONTROL = Float_Data,
        IC_Money = Float_Data,
        TYPE_FLOAT = Float_Data,
        Real = Float_Data,
        CONTROL_DECIMAL = Float_Data,
        CONTROL_FLOAT = Float_Data,
        DECIMAL = Float_Data,
        Length = Float_Data,
        Str = Float_Data,
        CT_String = Float_Data,
        ecTextString = Float_Data,
        ecTSelection = Float_Data,
        Int = Float_Data,
        CT_NUMBER = Float_Data,
        DatatypeDouble = Float_Data,
        Fraction_Data = 2,
        DMS_Data = 3,
        /// <summary>
        /// A number not below zero.
        /// </summary>
        NumberPositive = 4,
        /// <summary>
        /// REXEditBox.Check gives CS_RangeMin for a value below zero under this value and its
        /// aliases; zero itself passes.
        /// </summary>
        NumberUDouble = NumberPositive,
        REAL_LABEL_NONEGATIVE = NumberPositive,
        /// <summary>
        /// A whole number.
        /// </summary>
        Integer = 5
    }
}
