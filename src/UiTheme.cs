namespace DeepL.Models.Theming;

/// <summary>
/// The theme applied to the user interface.
/// </summary>
public enum UiTheme
{
    System,
    Light,
    Dark
}
