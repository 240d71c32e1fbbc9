namespace DeepL.Models.OptionsHandling;

/// <summary>
/// Describes the state of the login wall.
/// </summary>
public enum LoginWallState
{
    /// <summary>
    /// The wall has not shown yet.
    /// </summary>
    NotWalled,

    /// <summary>
    /// The wall has shown.
    /// </summary>
    Walled,

    /// <summary>
    /// We might have to re-show the login wall once on next unwall, e.g. when speich update happens while walled.
    /// </summary>
    WalledRetry
}
