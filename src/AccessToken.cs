namespace DeepL.Models.Oidc.Api;

/// <summary>
/// The user's access token.
/// </summary>
public record AccessToken(string Token);
