namespace DeepL.Models.Oidc.Api;

/// <summary>
/// The user's personal data.
/// </summary>
public interface IUser
{
    /// <summary>
    /// The user's name.
    /// </summary>
    string Name { get; }

    /// <summary>
    /// The user's email address.
    /// </summary>
    string Email { get; }
}
