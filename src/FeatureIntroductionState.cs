using System.Diagnostics.CodeAnalysis;

namespace DeepL.Models.OptionsHandling;

/// <summary>
/// Describes the state of the user experience about the feature introduction events.
/// </summary>
[SuppressMessage("ReSharper", "InconsistentNaming", Justification = "The value name is exported to JSON.")]
public enum FeatureIntroductionState
{
    /// <summary>
    /// Dialogs regarding application features have not shown yet.
    /// </summary>
    NotShown,

    /// <summary>
    /// New introduction dialogs regarding application features introduction has been shown while the user was using voice component.
    /// </summary>
    Delayed,

    /// <summary>
    /// Introduction dialog regarding application features shown before.
    /// </summary>
    WasShown
}
