using System.Diagnostics.CodeAnalysis;

namespace DeepL.Models.OptionsHandling;

/// <summary>
/// The visibility mode on the current window
/// </summary>
[SuppressMessage("ReSharper", "InconsistentNaming", Justification = "The value name is exported to JSON.")]
public enum MainWindowState
{
    /// <summary>
    /// Member names are exported to JSON, so renaming one changes saved settings.
    /// </summary>
    Normal,
    Minimized,
    Maximized
}
