namespace DeepL.Models.OptionsHandling;

/// <summary>
/// Responsible for loading/saving user installation settings.
/// </summary>
public interface IVoiceInstallationHandling
{
    /// <summary>
    /// The accepted state of installing the voice functionality.
    /// </summary>
    string InstallVoiceAtStartup { get; set; }
}
