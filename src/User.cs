namespace DeepL.Models.Oidc.Api;

/// <summary>
/// The user's personal data, compared by value.
/// </summary>
public record User(string Name, string Email) : IUser;
