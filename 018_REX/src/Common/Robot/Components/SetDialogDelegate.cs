namespace REX.Common.Robot.Components
{
    /// <summary>
    /// The page's refresh that a profile control calls after the user has edited its section
    /// (the page's SetDialog).
    /// </summary>
    public delegate void SetDialogDelegate();
}
