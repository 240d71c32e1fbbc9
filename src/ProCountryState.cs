namespace DeepL.Models.Oidc.Api;

/// <summary>
/// The user's pro country state.
/// </summary>
public enum ProCountryState
{
    None,
    Prompt,
    Forbidden
}
