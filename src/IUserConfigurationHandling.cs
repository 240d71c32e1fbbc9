using DeepL.Models.Oidc.Api;

namespace DeepL.Models.OptionsHandling;

/// <summary>
/// Responsible for loading/saving user tokens.
/// </summary>
public interface IUserConfigurationHandling
{
    /// <summary>
    /// True if old refresh token exists, false otherwise
    /// </summary>
    bool HasOldUserInformation { get; }

    /// <summary>
    /// Loads the user's refresh token.
    /// </summary>
    /// <returns>The refresh token or null if none was stored.</returns>
    RefreshToken? LoadRefreshToken();

    /// <summary>
    /// Deletes the user's refresh token.
    /// </summary>
    void ClearRefreshToken();

    /// <summary>
    /// Loads the user's access token.
    /// </summary>
    /// <returns>The access token or null if none was stored.</returns>
    AccessToken? LoadAccessToken();

    /// <summary>
    /// Deletes the user's access token.
    /// </summary>
    void ClearAccessToken();

    /// <summary>
    /// Loads the user's pro country state such as forbidden or prompt states.
    /// </summary>
    ProCountryState LoadProCountryState();

    /// <summary>
    /// Saves the user's pro country state such as forbidden or prompt states.
    /// </summary>
    void SaveProCountryState(ProCountryState newProCountryState);

    /// <summary>
    /// Loads the current user's personal data.
    /// </summary>
    IUser? LoadUser();

    /// <summary>
    /// Deletes the user's old user information.
    /// </summary>
    void ClearOldUserInformation();
}
