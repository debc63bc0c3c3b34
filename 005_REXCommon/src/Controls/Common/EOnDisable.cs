namespace REX.Controls.Common
{
    /// <summary>
    /// What a unit control shows while it is disabled. Spellings that mean the same share one
    /// value.
    /// </summary>
    public enum EOnDisable
    {
        /// <summary>
        /// The value stays shown.
        /// </summary>
        None = 0,
        none = None,
        odaNone = None,
        EOD_NONE = None,
        Standard = None,
        eSTANDARD = None,
        Default = None,
        odWork = None,
        autoDisable = None,
        ShowCorrectValue = None,
        showStandardColor = None,
        OnDisableColorBackground = None,
        odLabel = None,
        OD_Nothing = None,
        showGrayColor = None,
        Gray = None,
        standard = None,
        ON_DISABLE_NOTHING = None,
        DoNothing = None,
        Disable = None,
        ContinueDisplay = None,
        DIS_ACTION_FILL = None,
        OD_COLOR = None,
        OD_FALSE = None,
        OnDisableDisabled = None,
        DISABLE_NONE = None,
        DISABLED_ACTION_DENIED = None,
        SetEnabled = None,
        /// <summary>
        /// The text is hidden and comes back when the control is enabled.
        /// </summary>
        SelectAllOnly = None,
        ODA_DONOTHING = None,
        OnDisableButtonEnableEdit = None,
        Clear = 1,
        CLEAR = Clear,
        Blank = Clear,
        odaClear = Clear,
        odEmpty = Clear,
        EOD_REMEMBER_AS_EMPTY = Clear,
        eHIDE_FOREGROUND = Clear,
        ShowClearValue = Clear,
        EMPTY_VALUE = Clear,
        HideContents = Clear,
        Hide = Clear,
        DIS_ACTION_EMPTY = Clear,
        ClearText = Clear,
        eOnDisable_ClearText = Clear,
        DISABLED_CLEAR = Clear,
        DISABLE_INVISIBLE = Clear,
        OnDisableInvisible = Clear,
        ODA_CLEAR = Clear,
        DISABLE_CONTENT = Clear,
        /// <summary>
        /// The text is hidden and the value is dropped.
        /// </summary>
        Reset = 2,
        SetZero = Reset,
        Delete = Reset,
        ResetDefault = Reset,
        cdClearData = Reset,
        SetDataToZero = Reset,
        /// <summary>
        /// The value stays shown and is kept while disabled.
        /// </summary>
        Remember = 3,
        odaMemory = Remember,
        RETAIN = Remember,
        Block = Remember,
        edOnDisableFixTheText = Remember,
        DontChange = Remember,
        Nothing = Remember,
        OD_NOTHING = Remember,
        MAINTAIN = Remember,
        CURRENT = Remember,
        LeaveActual = Remember,
        GrayBackgroundSelectAll = Remember,
        /// <summary>
        /// The value stays shown, read-only.
        /// </summary>
        TransparentReadOnly = 4,
        eVISIBLE = TransparentReadOnly
    }
}
