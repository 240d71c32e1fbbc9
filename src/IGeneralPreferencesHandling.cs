namespace DeepL.Models.OptionsHandling;

/// <summary>
/// Responsible for loading/saving general preference settings.
/// </summary>
public interface IGeneralPreferencesHandling
{
    /// <summary>
    /// Determines what actions should be implemented when trying to close the app.
    /// </summary>
    ClosingBehavior ClosingBehavior { get; set; }
}
