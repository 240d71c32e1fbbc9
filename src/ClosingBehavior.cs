using System.Diagnostics.CodeAnalysis;

namespace DeepL.Models.OptionsHandling;

/// <summary>
/// Describes the behavior the app should implement when the user closes it.
/// </summary>
[SuppressMessage("ReSharper", "InconsistentNaming", Justification = "The value name is exported to JSON.")]
public enum ClosingBehavior
{
    /// <summary>
    /// The app should keep running in the background and periodically check for new updates.
    /// </summary>
    KeepRunningInBackground,

    /// <summary>
    /// The app should quit.
    /// </summary>
    Quit,

    /// <summary>
    /// The app should ask what to do on every closing attempt.
    /// </summary>
    AskOnClose
}
