namespace DeepL.Models.OptionsHandling;

/// <summary>
/// Responsible for loading/saving internal CEF settings.
/// </summary>
public interface ICefConfigurationHandling
{
    /// <summary>
    /// Last executed version of the application. Used to determine if the CEF installation folder needs to be
    /// re-deployed when app was reinstalled from scratch.
    /// </summary>
    string LastStartedCefVersion { get; set; }
}
