namespace DeepL.Models.OptionsHandling;

/// <summary>
/// This interface is for making changes to the users configuration/settings.
/// </summary>
public interface IHiddenMenuConfigurationHandling
{
    /// <summary>
    /// Will reset the users configuration/settings.
    /// </summary>
    void ResetUserSettings();
}
