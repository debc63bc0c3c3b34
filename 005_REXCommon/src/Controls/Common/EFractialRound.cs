namespace REX.Controls.Common
{
    /// <summary>
    /// How a unit control rounds the value it shows to its rounding increment. Spellings that mean
    /// the same share one value.
    /// </summary>
    public enum EFractialRound
    {
        None = 0,
        none = None,
        frNone = None,
        NoRound = None,
        /// <summary>
        /// To the nearest increment.
        /// </summary>
        Standard = 1,
        Base = Standard,
        efrDefault = Standard,
        TOEL = Standard,
        Default = Standard,
        Digits = Standard,
        round = Standard,
        /// <summary>
        /// Up to the next increment.
        /// </summary>
        Up = 2,
        UpFractionalRound = Up
    }
}
