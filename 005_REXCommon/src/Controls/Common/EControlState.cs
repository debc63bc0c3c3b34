namespace REX.Controls.Common
{
    /// <summary>
    /// The state of a unit control's text: right (CS_OK), edited and right (CS_TextChanged), or
    /// why it is wrong.
    /// </summary>
    public enum EControlState
    {
        CS_OK = 0,
        csNormal = CS_OK,
        standard = CS_OK,
        STANDARD = CS_OK,
        Okay = CS_OK,
        eControlOk = CS_OK,
        Standard = CS_OK,
        CS_ENTERED = CS_OK,
        CS_Standard = CS_OK,
        STATE_OK = CS_OK,
        ecsCorrect = CS_OK,
        Ok = CS_OK,
        Neutral = CS_OK,
        CS_TextChanged = 1,
        CS_Empty = 2,
        CS_Format = 3,
        CS_RangeMax = 4,
        CS_RangeMin = 5,
        CS_UserValidation = 6
    }
}
