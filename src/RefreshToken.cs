namespace DeepL.Models.Oidc.Api;

/// <summary>
/// The user's refresh token.
/// </summary>
public record RefreshToken(string Token);
