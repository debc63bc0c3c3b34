namespace REX.DReinfBeam;

/// <summary>
/// The type of the support
/// </summary>
public enum eBeamSupport
{
    /// <summary>
    /// Unknown type
    /// </summary>
    Null,
    /// <summary>
    /// Not connected
    /// </summary>
    NotConnected,
    /// <summary>
    /// One side connected
    /// </summary>
    Connected,
    /// <summary>
    /// Both sides connected
    /// </summary>
    ConnectedBoth,
    /// <summary>
    /// Beam on beam
    /// </summary>
    Beam,
    /// <summary>
    /// Free has the value 5; keeping it last leaves earlier values unchanged.
    /// </summary>
    Free
};
