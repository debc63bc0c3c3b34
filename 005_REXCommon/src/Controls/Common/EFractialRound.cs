namespace REX.Controls.Common
{
    /// <summary>
    /// How a unit control rounds the value it shows to its rounding increment: None (no fraction
    /// step) and Standard to the nearest, Up to the next. Spellings that mean the same share one value.
    /// </summary>
    public enum EFractialRound
    {
        None = 0,
        none = None,
        frNone = None,
        FR_NONE = None,
        efrNone = None,
        ROUND_NOTHING = None,
        NoRound = None,
        FRACTION_NONE = None,
        NoFracRound = None,
        FR_NO = None,
        /// <summary>
        /// To the nearest increment.
        /// </summary>
        Standard = 1,
        Base = Standard,
        efrDefault = Standard,
        eRoundDecimalDefault = Standard,
        TOEL = Standard,
        Default = Standard,
        RoundStandard = Standard,
        RoundOpt = Standard,
        frAccuracy = Standard,
        FR_Normal = Standard,
        FR_Standard = Standard,
        Regular = Standard,
        Math = Standard,
        Decimal = Standard,
        round = Standard,
        Round = Standard,
        FR_ROUND = Standard,
        STANDARD = Standard,
        cfRound = Standard,
        ToDefault = Standard,
        ROUND_8 = Standard,
        Digits = Standard,
        Natural = Standard,
        Nearest = Standard,
        FRACTIONAL_ROUND_DEFAULT = Standard,
        DIG_3 = Standard,
        FR_ROUNDING = Standard,
        Auto = Standard,
        ROUNDING_1 = Standard,
        FR_NEAR = Standard,
        Hundredth = Standard,
        Rounding = Standard,
        /// <summary>
        /// Up to the next increment.
        /// </summary>
        Up = 2,
        UpFractionalRound = Up
    }
}
